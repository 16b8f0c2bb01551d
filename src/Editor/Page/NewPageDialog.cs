/*
 * Collects a page name, an optional sub-namespace and a creation mode, and fills one PageInfo that
 * the caller reads through PageInfo once the dialog returns OK. Each change to the name, namespace
 * or entity text, the parent page or the layout template reruns DoValidate, which writes every
 * problem into the red label and enables OK only when there is none. In blank mode the chosen
 * layout is copied into the page as soon as it is picked, and a read-only default state is added
 * on OK. In parent mode only the parent page name is stored.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Studio.Common.Utils;

namespace VALRELIO.Studio.Controls.Editor.Page
{
    /// <summary>
    /// 新建页面向导
    /// </summary>
    public partial class NewPageDialog : Common.StudioForm
    {
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="context"></param>
        /// <param name="nameSpace"></param>
        public NewPageDialog(StudioContext context,string nameSpace)
        {
            InitializeComponent();

            // The context is stored before the TextChanged handlers are wired, because setting the
            // page name below already runs DoValidate, and that calls Engine.HasObject.
            this.studioContext = context;
            this.pageInfo = new VALRELIO.Runtime.Metadata.Model.UI.PageInfo();

            this.tBoxNamespace.TextChanged += new EventHandler(Editor_TextChanged);
            this.tBoxPageName.TextChanged += new EventHandler(Editor_TextChanged);
            this.mseParentPage.TextChanged += new EventHandler(mseParentPage_TextChanged);
            this.txtDataItemName.TextChanged += new EventHandler(Editor_TextChanged);
            this.pageLayoutCtrl1.OnSelectedTemplate += new PageLayoutCtrl.Selected(pageLayoutCtrl1_OnSelectedTemplate);

            this.tBoxPageName.Text = "NewPage";

            // The fixed prefix ends with a dot. The namespace box is moved right by the label's
            // width and shrunk by the same amount, so label and box together span the page-name
            // box.
            lblNamespace.Text = nameSpace + ".";
            tBoxNamespace.Left = tBoxPageName.Left + lblNamespace.Width;
            tBoxNamespace.Width =  tBoxPageName.Width - lblNamespace.Width;

            this.pageLayoutCtrl1.Context = context;
            this.pageLayoutCtrl1.PageInfo = this.pageInfo;

            this.mseParentPage.Context = context;
            this.mseParentPage.OnlySelect = false;
            this.mseParentPage.BindingField = "ParentPageName";
            this.mseParentPage.Text = this.pageInfo.ParentPageName;
            this.mseParentPage.MetadataType = new RootObjectType[] { RootObjectType.Page };
        }

        void pageLayoutCtrl1_OnSelectedTemplate(LayoutInfo layout)
        {
            // The old parts are cleared and the new ones deep-cloned, so the page keeps no parts
            // from an earlier template and shares no part objects with the picked layout.
            this.pageInfo.Layout.Template = layout.Template;
            this.pageInfo.Layout.Parts.Clear();
            foreach (var part in layout.Parts)
            {
                this.pageInfo.Layout.Parts.Add(part.DeepClone());
            }
            DoValidate();
        }
        #region private
        bool DoValidate()
        {
            StringBuilder sb = new StringBuilder();

            // A message is added only when the selected object is an IPageInfo that is not
            // abstract. A null selection or one of another type passes.
            if (this.mseParentPage.Text != string.Empty)
            {
                var pageInfo = this.mseParentPage.SelectedmetadataObject as IPageInfo;
                if (pageInfo != null && pageInfo.IsAbstracted == false)
                {
                    sb.Append("选择的父页面必须是抽象的。");
                }
            }

            if (string.IsNullOrEmpty(this.tBoxPageName.Text.Trim()))
            {
                sb.Append("请输入‘页面名称’,");
            }
            var thisNameSpace = this.tBoxNamespace.Text.Trim();

            // 判断是否已存在同名的页面
            if (this.studioContext.Engine.HasObject(this.lblNamespace.Text + (thisNameSpace) + (thisNameSpace.Length == 0 ? "" : ".") + this.tBoxPageName.Text.Trim()))
            {
                sb.Append("已经存在页面：" + this.tBoxPageName.Text.Trim() + "，请重命名,");
            }

            if (!this.raBtnBlank.Checked && string.IsNullOrEmpty(this.mseParentPage.Text.Trim()))
            {
                sb.Append("请‘选择父页面’,");
            }

            // Messages are joined with their own trailing commas, and only the final comma is
            // stripped for display.
            this.lblErrorView.Text = sb.ToString().TrimEnd(',');

            var flag = sb.Length == 0;
            this.btnOK.Enabled = flag;
            return flag;
        }

        void Editor_TextChanged(object sender, EventArgs e)
        {
            DoValidate();
        }

        void mseParentPage_TextChanged(object sender, EventArgs e)
        {
            DoValidate();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The click validates again. On failure nothing is written and the dialog stays
                // open.
                if (DoValidate())
                {
                    if (this.raBtnBlank.Checked)
                    {
                        IStateInfo state = new StateInfo();
                        state.Default = true;
                        state.Name = "STATE_READONLY";
                        state.PageReadOnly = true;
                        this.pageInfo.States.Add(state);
                    }
                    else
                    {
                        this.pageInfo.ParentPageName = this.mseParentPage.Text;
                    }

                    this.pageInfo.Name = this.tBoxPageName.Text;
                    // For example "A.B." + "" gives "A.B." and then "A.B", while "A.B." + "Sub"
                    // gives "A.B.Sub".
                    this.pageInfo.Namespace = (this.lblNamespace.Text + (this.tBoxNamespace.Text.Trim())).TrimEnd('.');
                    this.pageInfo.SysVersion = this.pageSysVersion;
                    this.pageInfo.IsAbstracted = false;
                    // Setting DialogResult closes the modal dialog, and the caller then reads the
                    // filled PageInfo.
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                // Any exception is shown to the user, and the dialog stays open.
                UIUtils.ShowError(string.Format("创建页面时出错，信息如下:\n{0}", ex.Message));
            }
        }

        private void NewPageDialog_Load(object sender, EventArgs e)
        {
            // Applies the enabled state for the radio that is checked at load time.
            this.SetCreationWay(this.raBtnBlank.Checked);
        }

        void SetCreationWay(bool isBlank)
        {
            this.gBoxBlank.Enabled = isBlank;
            this.gBoxParent.Enabled = !isBlank;
            // Each switch clears the parent text, so a parent picked in one mode does not carry
            // over to the other.
            this.mseParentPage.Text = string.Empty;
        }

        private void raBtnBlank_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both when this radio is checked and when it is unchecked by
            // picking its sibling in the same group box.
            DoValidate();
            SetCreationWay(raBtnBlank.Checked);
        }

        private void btnSelectDataItem_Click(object sender, EventArgs e)
        {
            var frm = new DataContext.DataEntitySelectDialog(studioContext, null, true);
            // Nothing changes unless the user confirms with a non-null item. The read-only text
            // box changes only here, and that change triggers validation.
            if (frm.ShowDialog() == DialogResult.OK&&frm.SelectedDataItem!=null)
            {
                this.txtDataItemName.Text = frm.TypeFullName;

                // The list is cleared first, so the page holds exactly the one chosen data item.
                this.pageInfo.DataContext.Clear();
                this.pageInfo.DataContext.Add(frm.SelectedDataItem);
            }
        }
        #endregion

        VALRELIO.Runtime.Metadata.Model.UI.PageInfo pageInfo;
        public VALRELIO.Runtime.Metadata.Model.UI.PageInfo PageInfo { get { return pageInfo; } }

        private StudioContext studioContext;
        /// <summary>
        /// This value is written onto the page on OK.
        /// </summary>
        private string pageSysVersion = "1.0.0.0";
    }
}
