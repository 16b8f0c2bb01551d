/*
 * Binds one query property's fields to the editor's controls, and keeps the mapping list and the
 * name check in step with metadata change events. ModelToUI stores the property and binds each
 * simple member two-way, registering every control under that member's metadata path. Data type
 * and alias use their own editor controls. The listener overrides rebuild the mapping list when
 * the property's Mappings list or one of its mappings changes, and cancel a rename that the
 * uniqueness check rejects.
 */
using System;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Query;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Utils;
using VALRELIO.Studio.Editor.Utils;

namespace VALRELIO.Studio.Controls.Editor.Query
{
    /// <summary>
    /// 查询属性编辑器: 名称、别名、类型、聚合方式、表达式及其映射、可过滤/可排序/可见/多语言
    /// </summary>
    public partial class QueryPropertyCtrl : StudioModelEditorBaseCtrl
    {
        /// <summary>
        /// The property being edited; it stays null until ModelToUI runs, which is why every
        /// listener checks it first.
        /// </summary>
        private IQueryPropertyInfo _property;

        public QueryPropertyCtrl()
        {
            InitializeComponent();
            dteDataType.UseDataTypes = BasicDataTypeUtils.GetSupportDataTypes(BasicDataTypeScope.QueryProperty);
            // The combo holds the enum values themselves, so binding SelectedItem to Aggregator
            // passes Aggregator values straight through with no conversion.
            foreach (Aggregator aggregator in Enum.GetValues(typeof(Aggregator)))
                cmbAggregator.Items.Add(aggregator);
        }

        /// <summary>
        /// 查询实体支持分组时才可选聚合方式
        /// </summary>
        public bool SupportGroup
        {
            get { return cmbAggregator.Enabled; }
            set { cmbAggregator.Enabled = value; }
        }

        protected override void ModelToUI(object editorModel)
        {
            // Runs before _property is replaced and before any RegistMapping call below.
            ClearMapping();
            _property = (IQueryPropertyInfo)editorModel;
            base.ModelToUI(editorModel);
            Bind(tbName, "Text", "Name");
            Bind(tbExpression, "Text", "Expression");
            Bind(cmbAggregator, "SelectedItem", "Aggregator");
            Bind(cbFilterable, "Checked", "IsFilterable");
            Bind(cbSortable, "Checked", "IsSortable");
            Bind(cbVisible, "Checked", "IsVisible");
            Bind(cbMultilingual, "Checked", "IsMultilingual");
            RegistMapping(MetadataPath.Combine(_property.ObjectPath, "DataType"), dteDataType);
            dteDataType.Bind(_property, "DataType");
            RegistMapping(MetadataPath.Combine(_property.ObjectPath, "Alias"), meAlias);
            meAlias.BindingField = (MultilingualField)_property.Alias;
            IQueryEntityInfo queryEntity = _property.GetParent<IQueryEntityInfo>();
            // With no parent query entity found, aggregation stays selectable.
            SupportGroup = queryEntity == null || queryEntity.IsSupportGroup;
            // Runs last because it reads the newly stored _property.
            ResetMappings();
        }

        private void Bind(Control control, string controlProperty, string member)
        {
            // WinForms throws if a second binding is added for the same control property, so
            // bindings left from the previously shown model are removed first.
            control.DataBindings.Clear();
            RegistMapping(MetadataPath.Combine(_property.ObjectPath, member), control);
            // OnPropertyChanged writes to the model on every keystroke or check, not only when the
            // control loses focus.
            control.DataBindings.Add(controlProperty, _property, member).DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
        }

        /// <summary>
        /// 映射列表: #序号 别名.属性
        /// </summary>
        private void ResetMappings()
        {
            lbMappings.Items.Clear();
            for (int i = 0; i < _property.Mappings.Count; i++)
            {
                IQueryPropertyMapping mapping = _property.Mappings[i];
                // For example, a mapping at index 0 with alias "o" and property "Code" shows as
                // "#0  o.Code".
                lbMappings.Items.Add(string.Format("#{0}  {1}.{2}", i, mapping.RelatedEntityAlias, mapping.PropertyName));
            }
        }

        protected override void OnMetadataListChanged(object sender, ListChangedEventArgs e)
        {
            base.OnMetadataListChanged(sender, e);
            if (_property != null && sender == _property.Mappings)
                ResetMappings();
        }

        protected override void OnMetadataPropertyChanged(object sender, PropertyChangedArgs e)
        {
            base.OnMetadataPropertyChanged(sender, e);
            // Editing a mapping's alias or property changes its list text. Contains limits this to
            // mappings owned by the shown property.
            if (sender is IQueryPropertyMapping && _property != null && _property.Mappings.Contains((IQueryPropertyMapping)sender))
                ResetMappings();
        }

        protected override void OnMetadataPropertyChanging(object sender, PropertyChangingArgs e)
        {
            base.OnMetadataPropertyChanging(sender, e);
            // Only renames of the shown property are checked, and never in read-only mode. A
            // NewValue that is not a string is passed as null.
            if (sender == _property && e.PropertyName == "Name" && !this.IsReadOnly()
                && !EditorUtils.ValidatMetadataListItemUnique(tbName, _property, e.NewValue as string, "已经存在同名的属性，请重新输入."))
                e.Cancel = true;
        }
    }
}
