/*
 * Edits a persistent entity's primary-key property by binding the name, alias, data type, column
 * name and length editors to an IPersistentPropertyInfo. ModelToUI drops earlier mappings and
 * bindings before binding the new model, so one control instance can show a different property
 * later. Metadata change notifications then arrive through two hooks. A rename is vetoed before it
 * happens if the name is not unique. After a rename, the entity key and the column name follow the
 * new name.
 */
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Editor.Utils;

namespace VALRELIO.Studio.Controls.Editor.Entity
{
    /// <summary>
    /// 主键属性编辑控件: 名称、别名、数据类型(整数、长整数、字符串、Guid)、列名、长度; 改名时实体主键随之改名
    /// </summary>
    public partial class PrimaryPropertyCtrl : StudioModelEditorBaseCtrl
    {
        private IPersistentPropertyInfo _property;

        public PrimaryPropertyCtrl()
        {
            InitializeComponent();
            // A key property may only be Int32, Int64, String or Guid, so the data type editor
            // offers just these four.
            dteDataType.UseDataTypes = new[] { BasicDataType.Int32, BasicDataType.Int64, BasicDataType.String, BasicDataType.Guid };
        }

        protected override void ModelToUI(object editorModel)
        {
            ClearMapping();
            _property = (IPersistentPropertyInfo)editorModel;
            base.ModelToUI(editorModel);

            // Old bindings must be cleared first, because WinForms rejects a second binding to the
            // same control property such as "Text".
            tbName.DataBindings.Clear();
            tbColumnName.DataBindings.Clear();
            numLength.DataBindings.Clear();
            RegistMapping(MetadataPath.Combine(_property.ObjectPath, "Name"), tbName);
            // OnPropertyChanged refreshes the text box whenever the model raises a change, not
            // only when the user edits it.
            tbName.DataBindings.Add("Text", editorModel, "Name").ControlUpdateMode = ControlUpdateMode.OnPropertyChanged;
            RegistMapping(MetadataPath.Combine(_property.ObjectPath, "Alias"), meAlias);
            meAlias.BindingField = (MultilingualField)_property.Alias;
            RegistMapping(MetadataPath.Combine(_property.ObjectPath, "DataType"), dteDataType);
            dteDataType.Bind(_property, "DataType");
            RegistMapping(MetadataPath.Combine(_property.ObjectPath, "ColumnName"), tbColumnName);
            tbColumnName.DataBindings.Add("Text", editorModel, "ColumnName").ControlUpdateMode = ControlUpdateMode.OnPropertyChanged;
            RegistMapping(MetadataPath.Combine(_property.ObjectPath, "Length"), numLength);
            numLength.DataBindings.Add("Value", editorModel, "Length").ControlUpdateMode = ControlUpdateMode.OnPropertyChanged;
        }

        protected override void OnMetadataPropertyChanging(object sender, PropertyChangingArgs e)
        {
            // Only renames of this control's own property are checked, and only while the editor
            // is visible and editable.
            if (IsReadOnly() || !Visible || sender != _property || e.PropertyName != "Name")
                return;
            // Setting Cancel rejects the new name and keeps the old one.
            if (!EditorUtils.ValidatMetadataListItemUnique(tbName, _property, e.NewValue as string, "已经存在同名的属性，请重新输入."))
                e.Cancel = true;
        }

        protected override void OnMetadataPropertyChanged(object sender, PropertyChangedArgs e)
        {
            base.OnMetadataPropertyChanged(sender, e);
            if (sender != _property || e.PropertyName != "Name")
                return;
            IEntityInfo entity = _property.Entity;
            // The entity key names its property by string, so the key would dangle after a rename.
            // For example, when "Id" becomes "OrderId" and the key named "Id", the key is
            // repointed to "OrderId".
            if (entity != null && entity.EntityKey != null && entity.EntityKey.PropertyName == (string)e.OldValue)
                entity.EntityKey.PropertyName = (string)e.NewValue;
            EditorUtils.SynchronousPropertyColumnName(_property, tbColumnName, e, false);
        }
    }
}
