/*
 * Split editor for a business form's authorization items. The list control above raises selection
 * and deletion events, and this class shows or hides the binding control below and loads the
 * selected item's bindings into it.
 */
using VALRELIO.Runtime.Metadata.Model.BizForm;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.BizForm.AuthItem
{
    /// <summary>
    /// 权限项编辑器: 上为权限项列表, 下为选中权限项的绑定
    /// </summary>
    public partial class BizAuthItemEditor : StudioModelEditorBaseCtrl
    {
        public BizAuthItemEditor()
        {
            InitializeComponent();
            bizAuthItemListCtrl1.AuthItemSelectIndexChanged += new AuthItemSelectIndexChangedEventHandler(bizAuthItemListCtrl1_AuthItemSelectIndexChanged);
            bizAuthItemListCtrl1.AuthItemDeleted += new AuthItemDeletedEventHandler(bizAuthItemListCtrl1_AuthItemDeleted);
        }

        protected override void ModelToUI(object editorModel)
        {
            EditorObject = editorModel;
            authBindingInfoCtrl1.BizForm = (IBizFormInfo)editorModel;
            // The binding pane stays hidden until the list reports a selected item.
            authBindingInfoCtrl1.Visible = false;
            bizAuthItemListCtrl1.ModelToEditor(editorModel);
        }

        private void bizAuthItemListCtrl1_AuthItemSelectIndexChanged(object sender, AuthItemChangedEventArgs e)
        {
            // A null NewValue means no item is selected, so the pane is hidden and nothing is
            // loaded.
            authBindingInfoCtrl1.Visible = e.NewValue != null;
            if (e.NewValue != null)
            {
                authBindingInfoCtrl1.ModelToEditor(e.NewValue.Bindings);
            }
        }

        /// <summary>
        /// Only the empty case is handled; with items left, visibility follows the next selection
        /// event.
        /// </summary>
        private void bizAuthItemListCtrl1_AuthItemDeleted()
        {
            // 删除后若已无权限项, 绑定区不再显示被删项的绑定
            if (((IBizFormInfo)EditorObject).AuthItems.Count == 0)
            {
                authBindingInfoCtrl1.Visible = false;
            }
        }
    }
}
