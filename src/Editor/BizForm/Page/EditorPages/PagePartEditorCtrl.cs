/*
 * Edits page-level settings: the title, the popup flag and the popup window size, all bound to the
 * BizPageInfo given to ModelToUI. The size boxes are editable only while the popup flag is
 * checked, a rule applied by the checkbox handler and again when read-only mode is lifted.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VALRELIO.Studio.Common;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Studio.Controls.Common.FormControl;
using VALRELIO.Runtime.Metadata.Model.BizForm;
using VALRELIO.Runtime.Metadata.Model.UI;

namespace VALRELIO.Studio.Controls.Editor.BizForm.Page.EditorPages
{
    public partial class PagePartEditorCtrl : BasePagePartEditor
    {
        BizPageInfo bizPage;
        public PagePartEditorCtrl()
        {
            InitializeComponent();
        }

        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);
            // The model must be a BizPageInfo; otherwise bizPage is null and reading Alias throws.
            this.bizPage = editorModel as BizPageInfo;
            this.mlecTitle.Context = this.Context;
            this.mlecTitle.BindingField = this.bizPage.Alias;
            this.cbEJCT.DataBindings.Clear();
            this.cbEJCT.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bizPage, "IsPopupWindow"));
            this.nudWidth.DataBindings.Clear();
            this.nudWidth.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bizPage, "PageWidth"));
            this.nudHeight.DataBindings.Clear();
            this.nudHeight.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bizPage, "PageHeight"));
        }
        #region IBasePagePartEditorCtrl 成员

        public override  string GetPagePartID()
        {
            return typeof(VALRELIO.Runtime.Metadata.Model.BizForm.BizPageInfo).FullName ;
        }
        #endregion

        private void cbEJCT_CheckedChanged(object sender, EventArgs e)
        {
            // Width and height unlock only while the popup box is checked.
            this.nudWidth.ReadOnly = this.nudHeight.ReadOnly =!this.cbEJCT.Checked;
        }

        protected override void DoSetReadOnly(bool readOnly)
        {
            base.DoSetReadOnly(readOnly);
            // Leaving read-only mode re-applies the popup rule after the base call, so a non-popup
            // page keeps its size boxes locked.
            if (!readOnly)
            {
                this.nudWidth.ReadOnly = this.nudHeight.ReadOnly = !this.cbEJCT.Checked;
            }
        }
    }
}
