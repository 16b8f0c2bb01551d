/*
 * Edits a color field component. ModelToUI binds its Editable property to a check box. It then
 * hands the same component to the embedded label editor for the shared label settings.
 */
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.Page
{
    /// <summary>
    /// 颜色字段：字段属性编辑控件
    /// </summary>
    public partial class ColorFieldPropertyCtrl : StudioModelEditorBaseCtrl
    {
        /// <summary>
        /// 颜色字段：字段属性编辑控件
        /// </summary>
        public ColorFieldPropertyCtrl()
        {
            InitializeComponent();
        }

        protected override void ModelToUI(object editorModel)
        {
            IBaseComponent bc = (IBaseComponent)editorModel;

            EditorObject = editorModel;
            // Mappings from any earlier component are dropped before the new one is registered.
            ClearMapping();
            // 允许编辑
            var mapping = MetadataPath.Combine(bc.Properties["Editable"].ObjectPath, "Value");
            RegistMapping(mapping, cbEditable);
            // Cleared first so that loading another component does not add a second binding to the
            // check box.
            cbEditable.DataBindings.Clear();
            cbEditable.DataBindings.Add("Checked", bc.Properties["Editable"], "Value").DataSourceUpdateMode =
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged;

            fieldLabelPropertyCtrl1.ModelToEditor(bc);
        }
    }
}
