/*
 * Runs a new-business-form wizard. Step 0 is a panel for the form's name, title, namespace and
 * template, and steps 1 to Pages.Length show the library pages in order. Next checks the shown
 * step before moving on. Checking step 0 fills Context.BizForm and Context.Template, which the
 * later pages and the creation call rely on, so the info step must pass first. On the last page a
 * successful Next asks the template to create the form and moves _step past Pages.Length, which is
 * what makes the Next button close the dialog with OK.
 */
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BizForm;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Editor.BizForm;
using VALRELIO.Studio.Controls.Editor.BizForm.NewWizard;

namespace StudioHost
{
    /// <summary>
    /// The shell's new business form wizard: the form's name, title, namespace and template, then the
    /// library's wizard pages (the metadata it makes); Finish makes the form from the template.
    /// </summary>
    public class HostBizFormWizard : Form
    {
        /// <summary>
        /// Public so the caller can read or preset the entered values.
        /// </summary>
        public readonly TextBox FormName = new TextBox(), FormAlias = new TextBox(), FormNamespace = new TextBox();
        public readonly ComboBox Template = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        readonly Control _info;
        readonly Label _title = new Label { Dock = DockStyle.Top, Height = 36 };
        readonly Panel _body = new Panel { Dock = DockStyle.Fill };
        readonly Button _back = new Button { Text = "上一步" }, _next = new Button { Text = "下一步" };
        /// <summary>
        /// 0 means the info panel, n from 1 to Pages.Length means Pages[n - 1], and Pages.Length +
        /// 1 means the form has been created.
        /// </summary>
        int _step;

        public HostBizFormWizard(StudioContext studio)
        {
            Text = "新建业务表单";
            Width = 800;
            Height = 520;
            // One context is shared with every page; BizForm starts empty and ValidateInfo fills
            // it.
            Context = new NewBizFormContext(studio) { CreateType = BizFormCreateType.ByTemplate, BizForm = new BizFormInfo() };
            Pages = new IBizFormWizardPage[] { new MetadatasWizardPage { Context = Context } };
            // Fills the namespace with the template's full name up to its last dot, only while the
            // namespace box is empty, so a typed value is never overwritten; for example "A.B.Tpl"
            // gives "A.B".
            Template.SelectedIndexChanged += (s, e) => { string t = (string)Template.SelectedItem; if (FormNamespace.Text == "") FormNamespace.Text = t.Substring(0, t.LastIndexOf('.')); };
            // The handler is attached before the items are added, so selecting index 0 below also
            // fills the namespace.
            Template.Items.AddRange(studio.Engine.GetFullNames(RootObjectType.BizFormTemplate).ToArray());
            if (Template.Items.Count > 0) Template.SelectedIndex = 0;
            var info = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 5, Padding = new Padding(10) };
            // With two columns the table places controls left to right, so each label lands beside
            // its editor.
            foreach (var row in new[] { new { L = "名称", C = (Control)FormName }, new { L = "标题", C = (Control)FormAlias }, new { L = "命名空间", C = (Control)FormNamespace }, new { L = "模板", C = (Control)Template } })
            {
                info.Controls.Add(new Label { Text = row.L, AutoSize = true, Anchor = AnchorStyles.Left });
                row.C.Width = 300;
                info.Controls.Add(row.C);
                info.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            }
            // The last percent row takes the spare height, which keeps the four rows at the top.
            info.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            _info = info;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            // Right-to-left flow makes the first control added the rightmost, so the buttons read
            // Back, Next, Cancel from left to right.
            buttons.Controls.AddRange(new Control[] { cancel, _next, _back });
            _back.Click += (s, e) => ShowStep(_step - 1);
            // Only a Next that made the form leaves _step above Pages.Length, so failed checks
            // keep the dialog open.
            _next.Click += (s, e) => { if (Next() && _step > Pages.Length) DialogResult = DialogResult.OK; };
            CancelButton = cancel;
            // Docking is laid out from the last-added control back, so the buttons and title claim
            // their edges before the body fills the rest.
            Controls.Add(_body);
            Controls.Add(_title);
            Controls.Add(buttons);
            ShowStep(0);
        }

        public NewBizFormContext Context { get; private set; }

        public IBizFormWizardPage[] Pages { get; private set; }

        /// <summary>Checks the shown step and goes on; past the last page the form is made.</summary>
        public bool Next()
        {
            // Step 0 checks the info fields; any other step asks its own page.
            string error = _step == 0 ? ValidateInfo() : Pages[_step - 1].Validate();
            // Once on a page, any generated metadata whose full name equals the form's is
            // rejected.
            if (string.IsNullOrEmpty(error) && _step > 0 && Context.MetadataList.Any(m => m.FullName == Context.BizForm.FullName))
                error = string.Format("[{0}] 与表单同名", Context.BizForm.FullName);
            // Creation runs only on the last page and only after the checks pass; a failure
            // without a message gets a generic one.
            if (string.IsNullOrEmpty(error) && _step == Pages.Length && !((BizFormTemplateInfo)Context.Template).CreateBizForm(Context, out error) && string.IsNullOrEmpty(error))
                error = "创建业务表单失败";
            if (!string.IsNullOrEmpty(error))
            {
                UIUtils.ShowError(error);
                return false;
            }
            // On the last page _step only increments and the page stays shown; with one page,
            // Finish at step 1 gives 2, which is above 1, so the dialog closes.
            if (_step < Pages.Length) ShowStep(_step + 1);
            else _step++;
            return true;
        }

        string ValidateInfo()
        {
            string error;
            // The name check's message is prefixed with the field label.
            if (!MetaNameValidatorUtils.ValidateMetadataName(FormName.Text, out error, 30)) return "名称" + error;
            if (FormAlias.Text.Trim() == "") return "标题必须填写";
            if (FormNamespace.Text.Trim() == "") return "命名空间必须填写";
            if (Template.SelectedItem == null) return "请选择模板";
            // The form is filled before the engine lookup because that lookup reads form.FullName.
            var form = Context.BizForm;
            form.Name = FormName.Text;
            form.Namespace = FormNamespace.Text.Trim();
            form.Alias.SetValue(Context.StudioContext.CurrentCulture, FormAlias.Text.Trim());
            form.TemplateName = (string)Template.SelectedItem;
            if (Context.StudioContext.Engine.HasObject(form.FullName)) return string.Format("引擎中已经存在全名称为 [{0}] 的对象", form.FullName);
            // The template is loaded only once the full name is known to be free.
            Context.Template = Context.StudioContext.Engine.GetObject<BizFormTemplateInfo>(form.TemplateName);
            return null;
        }

        void ShowStep(int step)
        {
            _step = step;
            var page = step == 0 ? null : Pages[step - 1];
            _title.Text = page == null ? "  表单信息: 名称、标题、命名空间和模板" : "  " + page.GetPageName() + ": " + page.GetPageDescription();
            // PageLoad runs on every visit, including visits made by going back.
            if (page != null) page.PageLoad();
            // Clear removes without disposing, so _info and the page controls can be shown again.
            _body.Controls.Clear();
            var control = page == null ? _info : page.GetPageControl();
            control.Dock = DockStyle.Fill;
            _body.Controls.Add(control);
            _back.Enabled = step > 0;
            // The last page's button reads as Finish.
            _next.Text = step == Pages.Length ? "完成" : "下一步";
        }
    }
}
