/*
 * Edits the properties of a lookup component in the page editor. ModelToUI takes the edited
 * component and shows one of two panels: input/output parameter mappings for fields and grid
 * columns, or key and display field lists for any other component. It then binds the checkboxes,
 * the dialog size boxes and the lookup page selector to the component's properties, pushing
 * changes back as each property changes. When the chosen lookup page changes, SetLookupPageParams
 * passes it and the component's data item to both mapping controls. In the second mode it also
 * calls SetPkFieldCombox, which refills both field lists from the page's output data item.
 */
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model.UI.EntityView;
using VALRELIO.Runtime.Metadata.Utils;
using VALRELIO.Studio.Controls.Common.FormControl;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.Page
{
    public partial class LookupFieldPropertyCtrl : StudioModelEditorBaseCtrl
    {

        /// <summary>
        /// Component being edited; set by ModelToUI and read by SetLookupPageParams and
        /// SetPkFieldCombox, so ModelToUI must run before either.
        /// </summary>
        IBaseComponent bc;
        /// <summary>
        /// True when the component is neither an IBaseField nor an IGridColumnInfo; only then are
        /// the key and display field lists filled.
        /// </summary>
        bool isInToolbarView;

        public LookupFieldPropertyCtrl()
            : base()
        {
            InitializeComponent();
            // The designer sets both mapping controls to In; here the second one is switched to
            // Out.
            inParamsCtrl.ParameterInOut = ParameterInOut.In;
            outParamsCtrl.ParameterInOut = ParameterInOut.Out;
        }

        void mseLookupPage_TextChanged(object sender, System.EventArgs e)
        {
            SetLookupPageParams();
        }

        /// <summary>
        /// Runs from ModelToUI and again whenever the selector's text changes, so the mapping
        /// controls follow the current selection.
        /// </summary>
        void SetLookupPageParams()
        {
            var lookupPage = (IPageInfo)mseLookupPage.SelectedmetadataObject;
            inParamsCtrl.PageLookup = lookupPage;
            outParamsCtrl.PageLookup = lookupPage;

            // With no page selected, both mapping controls are disabled and SetPkFieldCombox is
            // skipped.
            inParamsCtrl.Enabled = outParamsCtrl.Enabled = lookupPage != null;

            IDataItem dataItem = null;
            IDataFieldInfo field = null;
            DataItemHelper.GetDataItem(
                bc, out dataItem, out field);
            inParamsCtrl.DataItem = dataItem;
            outParamsCtrl.DataItem = dataItem;

            if (isInToolbarView && lookupPage != null)
            {
                SetPkFieldCombox(lookupPage);
            }
        }

        protected override void ModelToUI(object editorModel)
        {
            // The handler is removed first and added back as the last step, so repeated calls keep
            // exactly one subscription. Bindings set up in between do not fire the handler;
            // SetLookupPageParams is instead called once, directly.
            mseLookupPage.TextChanged -= mseLookupPage_TextChanged;
            bc = (IBaseComponent)editorModel;
            // Fields and grid columns get the parameter panel; anything else gets the key/display
            // field panel.
            if (bc is IBaseField || bc is IGridColumnInfo)
            {
                isInToolbarView = false;
                pFieldsBind.Visible = false;
                pParams.Visible = true;
            }
            else
            {
                isInToolbarView = true;
                pFieldsBind.Visible = true;
                pParams.Visible = false;
            }

            // Done before any RegistMapping call for the new component.
            ClearMapping();
            this.EditorObject = editorModel;
            var path = "";

            // 公用属性
            fieldLabelPropertyCtrl1.ModelToEditor(bc);


            // 字段 或者 列 的 属性
            inputFieldPropertyCtrl1.ModelToEditor(bc);

            path = MetadataPath.Combine(bc.Properties[ComponentPropertyType.I18n].ObjectPath, ComponentPropertyInfo.PROPERTY_NAME_VALUE);
            RegistMapping(path, chkI18n);

            // WinForms throws when one control property is bound twice, so each binding is cleared
            // before it is added again on a repeat call.
            chkI18n.DataBindings.Clear();
            chkI18n.DataBindings.Add(
                "Checked",
                bc.Properties[ComponentPropertyType.I18n],
                "Value").DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;


            // 是否允许编辑
            path = MetadataPath.Combine(bc.Properties[ComponentPropertyType.Editable].ObjectPath, ComponentPropertyInfo.PROPERTY_NAME_VALUE);
            RegistMapping(path, cbEditable);
            cbEditable.DataBindings.Clear();
            cbEditable.DataBindings.Add(
                "Checked", bc.Properties[ComponentPropertyType.Editable],
                "Value").DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            // 弹窗高度
            RegistMapping(path, txtDialogHeight);
            txtDialogHeight.DataBindings.Clear();
            txtDialogHeight.DataBindings.Add(
                "Text", 
                bc.Properties[ComponentPropertyType.DialogHeight],
                "Value")
                .DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged;
            // 弹窗宽度
            RegistMapping(path, txtDialogWidth);
            txtDialogWidth.DataBindings.Clear();
            txtDialogWidth.DataBindings.Add(
                "Text",
                bc.Properties[ComponentPropertyType.DialogWidth],
                "Value")
                .DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged;

            // 参照页面
            path = MetadataPath.Combine(
                        bc.Properties[ComponentPropertyType.RefPage].ObjectPath,
                        ComponentPropertyInfo.PROPERTY_NAME_VALUE);
            RegistMapping(path, mseLookupPage);

            mseLookupPage.DefaultFilterString = "lookup";
            // Only lookup pages can be chosen; the choice is written to the Value of the RefPage
            // property.
            mseLookupPage.MetadataType = new[]{RootObjectType.LookupPage};
            mseLookupPage.BindingField = ComponentPropertyInfo.PROPERTY_NAME_VALUE;
            mseLookupPage.BindingObject = bc.Properties[ComponentPropertyType.RefPage];

            var page = MetadataUtils.GetParent<PageInfo>(bc);

            // The filter is built from the full name of the PageInfo that contains the component.
            mseLookupPage.Filter = new SingleMetadataFilter(page.FullName);

            // Empties both field lists so none of the previous component's items remain. They are
            // refilled only in toolbar view with a page selected.
            cBoxPkField.DataBindings.Clear();
            cBoxPkField.DataSource = null;
            cBoxPkField.Items.Clear();
            combDisplayField.DataBindings.Clear();
            combDisplayField.DataSource = null;
            combDisplayField.Items.Clear();

            // Runs before the mapping controls are bound below, so they already hold the page and
            // data item when Bind is called.
            SetLookupPageParams();

            path = MetadataPath.Combine(
                        bc.Properties[ComponentPropertyType.RefPageInput].ObjectPath,
                        ComponentPropertyInfo.PROPERTY_NAME_VALUE);
            RegistMapping(path, inParamsCtrl);

            // A missing mapping set is replaced by a new empty LookupMappings stored on the
            // property, so Bind edits the stored object.
            if (bc.Properties[ComponentPropertyType.RefPageInput].Value == null)
                bc.Properties[ComponentPropertyType.RefPageInput].Value = new LookupMappings();
            inParamsCtrl.Bind(bc.Properties[ComponentPropertyType.RefPageInput].Value as LookupMappings);

            path = MetadataPath.Combine(
                        bc.Properties[ComponentPropertyType.RefPageOutput].ObjectPath,
                        ComponentPropertyInfo.PROPERTY_NAME_VALUE);
            RegistMapping(path, outParamsCtrl);

            if (bc.Properties[ComponentPropertyType.RefPageOutput].Value == null)
                bc.Properties[ComponentPropertyType.RefPageOutput].Value = new LookupMappings();
            outParamsCtrl.Bind(bc.Properties[ComponentPropertyType.RefPageOutput].Value as LookupMappings);

            mseLookupPage.TextChanged += mseLookupPage_TextChanged;
        }

        private void SetPkFieldCombox(IPageInfo lookupPage)
        {
            // Bindings are cleared before the early returns, so a page without a usable data item
            // leaves both lists unbound.
            cBoxPkField.DataBindings.Clear();
            combDisplayField.DataBindings.Clear();
            if (!lookupPage.Params.OutputParams.Any(p => p.Type ==
                                        ParameterType.DataItem && !string.IsNullOrEmpty(p.Value)))
            {
                return;
            }

            // Only the first output parameter of type DataItem with a non-empty value is used, and
            // it names the data item in DataContext.
            var para = lookupPage.Params.OutputParams
                .First(p => p.Type ==
                    ParameterType.DataItem && !string.IsNullOrEmpty(p.Value));

            if (!lookupPage.DataContext.Any(d => d.Name == para.Value))
            {
                return;
            }
            var dataItem = lookupPage.DataContext.First(d => d.Name == para.Value);
            var fields = DataItemHelper.GetDataItemAllSubFields(dataItem);
            string primaryKeyFieldName = "";
            // Example: fields Id (primary key) and Name give "Id" here. With no primary key field,
            // the empty string stays.
            if (fields.Any(f => f.PrimaryKey))
            {
                primaryKeyFieldName = fields.First(f => f.PrimaryKey).Name;
            }

            // One list of items, with the alias as text and the name as value, fills both combo
            // boxes.
            var control = new ListControlHelper(true);
            foreach (var field in fields)
            {
                control.Add(new ListBoxItemModel
                {
                    Text = field.Alias.ToString(),
                    Value = field.Name,
                });
            }
            control.Init(cBoxPkField, true);
            cBoxPkField.DataBindings.Add("SelectedValue", bc.Properties[ComponentPropertyType.KeyField],
                "Value").DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            // Set after the binding is added, and only when the stored key field is not one of
            // this data item's fields (none stored yet, or one of another lookup page), so the
            // first primary key becomes the default; with no primary key field it is set to the
            // empty string.
            var keyField = System.Convert.ToString(bc.Properties[ComponentPropertyType.KeyField].Value);
            if (!fields.Any(f => f.Name == keyField))
                cBoxPkField.SelectedValue = primaryKeyFieldName;

            control.Init(combDisplayField, true);

            // Unlike the key field, the display field gets no default when its stored value is not
            // in the list.
            combDisplayField.DataBindings.Add("SelectedValue", bc.Properties[ComponentPropertyType.DisplayField],
                "Value").DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
        }
    }
}
