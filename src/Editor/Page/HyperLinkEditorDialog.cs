/*
 * Edits a hyperlink in a modal dialog. The link's target is either a page model picked in the
 * metadata selector or a free URL, and the link also has an open mode, a window size and a grid of
 * parameters. LoadMetadata must run before the dialog is shown, because it stores the link, fills
 * the controls and binds the grid to a cloned parameter list. Edits stay in the controls and in
 * that list until OK, when btnOk_Click writes them all back into the stored link, while Cancel
 * leaves the link untouched. Both radio buttons share one handler, which enables one source and
 * clears the other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Editor.Utils;
using DevExpress.XtraGrid.Columns;
using VALRELIO.Runtime.Metadata.Utils;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Studio.Common.Utils;

namespace VALRELIO.Studio.Controls.Editor.Page
{
    public partial class HyperLinkEditorDialog : StudioForm
    {
        /// <summary>
        /// Passed to the metadata selector in LoadMetadata.
        /// </summary>
        private StudioContext _context;

        /// <summary>
        /// Set by LoadMetadata and written by btnOk_Click; it is null until LoadMetadata runs.
        /// </summary>
        private IHyperlinkInfo _linkInfo;

        public HyperLinkEditorDialog(StudioContext context)
        {
            InitializeComponent();
            _context = context;
            // Every ParameterType value is offered in the type column's combo editor.
            foreach (ParameterType type in Enum.GetValues(typeof(ParameterType)))
            {
                ricmbType.Items.Add(type);
            }

            // targetItems already holds one empty string, so the open-mode choices are the empty
            // choice followed by each Target name; LoadMetadata puts them into the combo.
            foreach (var item in Enum.GetValues(typeof(Target)))
            {
                targetItems.Add(item.ToString());
            }
            msePage.TextChanged += tbUrl_TextChanged;
            txtUrlAddress.TextChanged += TxtUrlAddress_TextChanged; ;
            msePage.SelectedMetadataChanged += msePage_OnSelectedMetadataOK;
            this.comboTarget.SelectedIndexChanged += ComboTarget_SelectedIndexChanged;
            // OK starts enabled only if either source box already holds text.
            this.btnOk.Enabled = txtUrlAddress.Text + msePage.Text == "" ? false : true;
        }
        /// <summary>
        /// 打开方式改变事件，仅在新窗口打开时可设置窗口大小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboTarget_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Window size applies only when the link opens in a new window (Target._blank); for
            // any other text, including a typed custom value, the size panel is disabled.
            this.plPageSize.Enabled = (this.comboTarget.Text == Target._blank.ToString());
        }
        private void tbUrl_TextChanged(object sender, EventArgs e)
        {
            // Each text handler checks only its own box, so whichever box changed last decides
            // whether OK is enabled.
            btnOk.Enabled = !string.IsNullOrEmpty(msePage.Text);
        }
        /// <summary>
        /// Url地址的TextChanged事件，当TextBox中的Text不为空时则按钮可用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtUrlAddress_TextChanged(object sender, EventArgs e)
        {
            btnOk.Enabled = !string.IsNullOrEmpty(txtUrlAddress.Text);
        }

        /// <summary>
        /// 选择元数据对象改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void msePage_OnSelectedMetadataOK(object sender, EventArgs e)
        {
            // A selection that is not a page, or no selection, disables OK.
            if (msePage.SelectedmetadataObject != null && msePage.SelectedmetadataObject is PageInfo)
            {
                PageInfo page = (PageInfo) msePage.SelectedmetadataObject;

                // An abstract page is refused and the selector is cleared, while the current
                // parameters are kept.
                if (page.IsAbstracted)
                {
                    UIUtils.ShowPrompt("链接页面不能是抽象的。");
                    msePage.Text = "";
                    return;
                }
                // Choosing a page replaces every grid parameter with one InParam per output
                // parameter of that page, carrying only the name, so values entered earlier are
                // lost.
                list.Clear();
                foreach (var p in page.Params.OutputParams)
                {
                    ParameterInfo param = new ParameterInfo();
                    param.Name = p.Name;
                    param.Type = ParameterType.InParam;
                    list.Add(param);
                }
                btnOk.Enabled = true;
            }
            else
            {
                 btnOk.Enabled = false;
            }
        }
        public void LoadMetadata(IHyperlinkInfo linkInfo)
        {
            _linkInfo = linkInfo;
            // A target that is not among the known choices, such as one typed earlier, is added so
            // the combo can show it; an empty target is already the first item.
            if ((!string.IsNullOrEmpty(linkInfo.Target)) && (!targetItems.Contains(linkInfo.Target)))
            {
                targetItems.Add(linkInfo.Target);
            }
            this.comboTarget.Items.AddRange(targetItems.ToArray());
            this.comboTarget.Text = linkInfo.Target;
           
            this.plPageSize.Enabled = (linkInfo.Target == Target._blank.ToString());
            // NumericUpDown throws if a stored size lies outside 0 to its maximum, which is 1000
            // for height and 2000 for width.
            this.txtPageHeight.Value = linkInfo.PageHeight;
            this.txtPageWidth.Value = linkInfo.PageWidth;

            msePage.MetadataType = new[] { RootObjectType.Page };
            // The selector offers only page metadata, with a filter built from the page that
            // contains this link.
            PageInfo parentPage = _linkInfo.GetParent<PageInfo>();
            msePage.Context = _context;
            msePage.Filter = new SingleMetadataFilter(parentPage.FullName);

            // Only the box that matches the stored url type receives the url; the other box is
            // emptied.
            if (_linkInfo.UrlType == UrlType.PageModel)
            {
                msePage.Text = _linkInfo.Url;
                txtUrlAddress.Text = string.Empty;
                rabtnPageModel.Checked = true;
            }
            else
            {
                msePage.Text = string.Empty;
                txtUrlAddress.Text = _linkInfo.Url;
                raBtnUrlAddress.Checked = true;
            }
            // rabtnPageModel is already checked by the designer, so checking it again raises no
            // CheckedChanged; calling the handler directly keeps the enabled states in line with
            // the chosen source.
            this.rabtnPageModel_CheckedChanged(null, null);
            // Parameters are deep-cloned so that grid edits reach the link only when OK is
            // pressed.
            IParameterInfo[] paramInfoArray = linkInfo.Params.ToArray();
            list.Clear();
            foreach (IParameterInfo item in paramInfoArray)
            {
                list.Add((ParameterInfo)item.DeepClone());
            }
            gdParam.DataSource = list;
        }

        private void tsBtnAddInParam_Click(object sender, EventArgs e)
        {
            ParameterInfo item = new ParameterInfo();
            // The new name is made unique against the names already in the list, starting from
            // "Param".
            item.Name = EditorUtils.GetUniqueName(list.ToArray(), "Param");
            item.Type = ParameterType.InParam;
            list.Add(item);
        }

        private void tsBtnDelInParam_Click(object sender, EventArgs e)
        {
            GridViewUtils.DeleteSelected(gvParam);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (rabtnPageModel.Checked)
            {
                _linkInfo.Url = msePage.Text;
                _linkInfo.UrlType = UrlType.PageModel;
            }
            else
            {
                _linkInfo.Url = txtUrlAddress.Text;
                _linkInfo.UrlType = UrlType.UrlAddress;
            }

            // The link's parameters are replaced by the grid's list objects, which are the clones
            // made in LoadMetadata plus any added rows.
            _linkInfo.Params.Clear();
            foreach (ParameterInfo item in list)
            {
                _linkInfo.Params.Add(item);
            }
            // Target is the combo's text, so a typed value is saved as well as a listed one. Sizes
            // are saved even while the size panel is disabled.
            _linkInfo.Target = this.comboTarget.Text;
            // The cast from decimal to int drops any fraction.
            _linkInfo.PageHeight = (int)this.txtPageHeight.Value;
            _linkInfo.PageWidth = (int)this.txtPageWidth.Value;
        }

        private void rabtnPageModel_CheckedChanged(object sender, EventArgs e)
        {
            // Switching source raises this handler once for each radio button, but it reads only
            // rabtnPageModel.Checked, so both runs give the same result. Clearing the other source
            // keeps btnOk_Click from saving stale text from it.
            if (rabtnPageModel.Checked)
            {
                this.msePage.Enabled = true;
                this.txtUrlAddress.Enabled = false;
                this.txtUrlAddress.Text = "";
            }
            else
            {
                this.msePage.Enabled = false;
                this.txtUrlAddress.Enabled = true;
                this.msePage.Text = "";
            }
        }
    }
}
