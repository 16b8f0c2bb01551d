/*
 * Provides the editors for view rules: the rule's name, title and triggering data item, a dialog
 * for adding a new rule, and the editor for one rule item. Like the other model editors, the
 * controls write changes straight into the loaded model, and loading clears the model field first
 * so the handlers skip their own updates. RuleItemCtrl also raises OnValueChanged after each
 * write.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model.UI.Rules;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.Page.Rule
{
    /// <summary>
    /// 视图规则: 名称, 标题(当前语言), 触发规则的数据项(页面数据上下文的路径)
    /// </summary>
    public class ViewRuleInfoCtrl : StudioModelEditorBaseCtrl
    {
        private readonly TextBox tbName = new TextBox { Dock = DockStyle.Fill };
        private readonly TextBox tbAlias = new TextBox { Dock = DockStyle.Fill };
        private readonly ComboBox cmbDataSource = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 220 };
        private IViewRuleInfo _rule;

        public ViewRuleInfoCtrl()
        {
            var table = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            table.Controls.Add(new Label { Text = "名　　称:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            table.Controls.Add(tbName, 1, 0);
            table.Controls.Add(new Label { Text = "标　　题:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 1);
            table.Controls.Add(tbAlias, 1, 1);
            table.Controls.Add(new Label { Text = "数 据 项:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 2);
            table.Controls.Add(cmbDataSource, 1, 2);
            Controls.Add(table);
            // Written on every keystroke. A blank name is ignored.
            tbName.TextChanged += (s, e) => { if (_rule != null && tbName.Text.Trim() != "") _rule.Name = tbName.Text.Trim(); };
            tbAlias.TextChanged += (s, e) => { if (_rule != null) _rule.Alias.SetValue(Context.CurrentCulture, tbAlias.Text); };
            // Becomes null when nothing is selected.
            cmbDataSource.SelectedIndexChanged += (s, e) => { if (_rule != null) _rule.DataSource = cmbDataSource.SelectedItem as string; };
        }

        public IPageInfo PageInfo { get; set; }

        protected override void ModelToUI(object editorModel)
        {
            EditorObject = editorModel;
            _rule = null;
            var rule = (IViewRuleInfo)editorModel;
            cmbDataSource.Items.Clear();
            // PageInfo must be set before loading. Every data item in the page context and its
            // nested items become dotted paths.
            foreach (var item in PageInfo.DataContext) AddPaths(item, item.Name);
            tbName.Text = rule.Name;
            tbName.ReadOnly = rule.IsInherited;
            tbAlias.Text = rule.Alias.GetValue(Context.CurrentCulture);
            cmbDataSource.SelectedItem = rule.DataSource;
            RegistMapping(MetadataPath.Combine(rule.ObjectPath, "Name"), tbName);
            _rule = rule;
        }

        private void AddPaths(IDataItem item, string path)
        {
            cmbDataSource.Items.Add(path);
            // Depth-first: a parent "Order" with a child "Lines" adds "Order" and then
            // "Order.Lines".
            foreach (var sub in item.Items) AddPaths(sub, path + "." + sub.Name);
        }
    }

    /// <summary>
    /// 新建视图规则窗口
    /// </summary>
    public class ViewRuleInfoDialog : Form
    {
        public ViewRuleInfoDialog(StudioContext context, IPageInfo pageInfo, ViewRuleInfo rule)
        {
            Text = "添加视图规则";
            Size = new System.Drawing.Size(420, 220);
            StartPosition = FormStartPosition.CenterParent;
            var ctrl = new ViewRuleInfoCtrl { Dock = DockStyle.Fill, Context = context, PageInfo = pageInfo };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            var btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            // This button closes the dialog with OK unless the Click handler below resets the
            // result.
            var btnOk = new Button { Text = "确定", DialogResult = DialogResult.OK };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);
            Controls.Add(ctrl);
            Controls.Add(buttons);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ctrl.ModelToEditor(rule);
            btnOk.Click += (s, e) =>
            {
                // The control has already written the name and data source into the rule, so both
                // are checked on the model.
                if (string.IsNullOrEmpty(rule.DataSource) || pageInfo.ViewRules.ContainsKey(rule.Name))
                {
                    MessageBox.Show(this, "请选择数据项, 名称不能与已有视图规则相同。", Text);
                    // Setting None after the button has set OK keeps the dialog open for
                    // correction.
                    DialogResult = DialogResult.None;
                }
            };
        }
    }

    /// <summary>
    /// 视图规则项: 目标组件, 设置的属性与值; 改动时发出 OnValueChanged
    /// </summary>
    public class RuleItemCtrl : StudioModelEditorBaseCtrl
    {
        private readonly TextBox tbTarget = new TextBox { Dock = DockStyle.Fill, ReadOnly = true };
        private readonly ComboBox cmbProperty = new ComboBox { Width = 160 };
        private readonly TextBox tbValue = new TextBox { Dock = DockStyle.Fill };
        private ViewRuleItemInfo _item;

        public event EventHandler OnValueChanged;

        public RuleItemCtrl()
        {
            var table = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            table.Controls.Add(new Label { Text = "目　　标:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            table.Controls.Add(tbTarget, 1, 0);
            table.Controls.Add(new Label { Text = "属　　性:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 1);
            table.Controls.Add(cmbProperty, 1, 1);
            table.Controls.Add(new Label { Text = "值:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 2);
            table.Controls.Add(tbValue, 1, 2);
            Controls.Add(table);
            // Suggested properties only: the combo keeps its default style, so free text is
            // allowed.
            cmbProperty.Items.AddRange(new object[] { "Hidden", "Disabled", "ReadOnly" });
            cmbProperty.TextChanged += (s, e) => Write(() => _item.Property = cmbProperty.Text);
            tbValue.TextChanged += (s, e) => Write(() => _item.Value = tbValue.Text);
        }

        /// <summary>
        /// Writes only while an item is loaded, then raises OnValueChanged.
        /// </summary>
        private void Write(System.Action set)
        {
            if (_item == null) return;
            set();
            if (OnValueChanged != null) OnValueChanged(this, EventArgs.Empty);
        }

        protected override void ModelToUI(object editorModel)
        {
            EditorObject = editorModel;
            // Cleared so that filling the boxes below fires no writes or change events.
            _item = null;
            var item = (ViewRuleItemInfo)editorModel;
            tbTarget.Text = item.Target;
            cmbProperty.Text = item.Property;
            tbValue.Text = item.Value;
            _item = item;
        }

        /// <summary>
        /// 清空并脱离规则项
        /// </summary>
        public void Clear()
        {
            // Detaches first, so that blanking the boxes leaves the old item unchanged and raises
            // no event.
            _item = null;
            EditorObject = null;
            tbTarget.Text = tbValue.Text = cmbProperty.Text = "";
        }
    }
}
