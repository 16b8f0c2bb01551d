/*
 * Edits one table column. The constructor fills the data-type list once. ModelToUI must run for
 * each shown column: it stores the column, binds name, type, length, scale and nullable to it,
 * maps each control under the column's metadata path, and gives the alias editor the column's
 * multilingual alias. Subclasses that return true from IsKeyColumn lock the name box and the
 * nullable check box. Before a Name change is applied, OnMetadataPropertyChanging cancels it when
 * EditorUtils.ValidatMetadataListItemUnique returns false.
 */
using System;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Table;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Editor.Utils;

namespace VALRELIO.Studio.Controls.Editor.Table
{
    /// <summary>
    /// 普通列编辑器: 名称、别名、数据类型、长度、精度、可空
    /// </summary>
    public partial class NorColumnCtrl : StudioModelEditorBaseCtrl
    {
        private IDataColumnInfo _column;

        public NorColumnCtrl()
        {
            InitializeComponent();
            // Only simple types plus Bool and Binary are offered, and the Contains test keeps any
            // value from being added to the list twice.
            foreach (BasicDataType type in Enum.GetValues(typeof(BasicDataType)))
                if (type.IsSimpleType() || type == BasicDataType.Bool || type == BasicDataType.Binary)
                    if (!cmbDataType.Items.Contains(type)) cmbDataType.Items.Add(type);
        }

        /// <summary>
        /// 主键列: 名称只读, 不可为空
        /// </summary>
        protected virtual bool IsKeyColumn
        {
            get { return false; }
        }

        protected override void ModelToUI(object editorModel)
        {
            // Runs before the new column is stored and any new mapping is registered below.
            ClearMapping();
            // _column must be set before any Bind call, because Bind reads its ObjectPath and uses
            // it as the binding source.
            _column = (IDataColumnInfo)editorModel;
            base.ModelToUI(editorModel);
            Bind(tbName, "Text", "Name");
            Bind(cmbDataType, "SelectedItem", "BasicDataType");
            Bind(nudLength, "Value", "Length");
            Bind(nudScale, "Value", "Scale");
            Bind(cbNullable, "Checked", "IsNullable");
            RegistMapping(MetadataPath.Combine(_column.ObjectPath, "Alias"), meAlias);
            meAlias.BindingField = (MultilingualField)_column.Alias;
            // IsKeyColumn is false in this class, so the name stays editable and nullable stays
            // enabled unless a subclass overrides it.
            tbName.ReadOnly = IsKeyColumn;
            cbNullable.Enabled = !IsKeyColumn;
        }

        private void Bind(Control control, string controlProperty, string member)
        {
            // ModelToUI calls Bind again for every column shown, and WinForms throws if a second
            // binding is added for the same control property, so the old binding is removed first.
            control.DataBindings.Clear();
            RegistMapping(MetadataPath.Combine(_column.ObjectPath, member), control);
            // 列表没有 SelectedItemChanged 事件, 离开时写回
            control.DataBindings.Add(controlProperty, _column, member).DataSourceUpdateMode = control is ComboBox ? DataSourceUpdateMode.OnValidation : DataSourceUpdateMode.OnPropertyChanged;
        }

        protected override void OnMetadataPropertyChanging(object sender, PropertyChangingArgs e)
        {
            base.OnMetadataPropertyChanging(sender, e);
            // Only the Name of the column being edited is checked, and only when the editor is not
            // read-only; setting e.Cancel rejects the new value.
            if (sender == _column && e.PropertyName == "Name" && !this.IsReadOnly()
                && !EditorUtils.ValidatMetadataListItemUnique(tbName, _column, e.NewValue as string, "已经存在同名的列，请重新输入."))
                e.Cancel = true;
        }
    }
}
