/*
 * Edits one form field of a data-bound view in a property panel. ModelToUI binds the name, data
 * binding path, component type, spans, hidden flag and edit mode to controls, then hosts a
 * sub-editor for the chosen type in panelField. Picking a binding rewrites the field's Path,
 * rebuilds the allowed component types, copies the bound data field's label and renames the field
 * from a prefix plus the path. Renaming runs a two-step refactor: the changing hook asks and
 * stores a command, and the changed hook attaches it. Combo handlers are detached whenever code
 * sets combo values itself.
 */
using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Utils;
using VALRELIO.Studio.Common;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Metadata.References.Command;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Studio.Controls.Refactoring;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.FormControl;

namespace VALRELIO.Studio.Controls.Editor.Page {
    public class BaseFieldPropertyCtrl : StudioModelEditorBaseCtrl {
        /// <summary>
        /// Prefix for names built from the binding path. It starts as "Qfd_", and GetDataField
        /// resets it to "Qfd_" for query views or "Efd_" otherwise, so it reflects the last
        /// GetDataField call.
        /// </summary>
        String fieldPrev = "Qfd_";
        /// <summary>
        /// Source of sub-editor controls; GetEditor asks it for an instance tied to the current
        /// formfield.
        /// </summary>
        ViewsCtrlCache _ViewsCtrlCache;

        /// <summary>
        /// Parent view of formfield, set in ModelToUI. Whether it is an IQueryViewInfo decides
        /// where binding items, data fields and the name prefix come from.
        /// </summary>
        DataSouceBindingView view;
        FormFieldInfo formfield;

        public BaseFieldPropertyCtrl() {
            InitializeComponent();
            _ViewsCtrlCache = new ViewsCtrlCache();
        }

        protected override void ModelToUI(object editorModel) {
            formfield = (FormFieldInfo)editorModel;
            view = formfield.GetParent<DataSouceBindingView>();
            this.EditorObject = formfield;

            // Detached so that filling the combos below does not write back into the model or
            // rename the field; both are reattached only after every value is set.
            cmbDataBinding.SelectedIndexChanged -= cmbDataBinding_SelectedIndexChanged;
            cmbCtrlType.SelectedIndexChanged -= cmbCtrlType_SelectedIndexChanged;

            var propertyPath = MetadataPath.Combine(formfield.ObjectPath, "Name");
            RegistMapping(propertyPath, new Control[] { tbName });
            tbName.DataBindings.Clear();
            tbName.DataBindings.Add("Text", formfield, "Name");
            tbName.ReadOnly = formfield.IsInherited;

            ListControlHelper dataSource = null;
            // Query views offer the query plan's non-group filters as binding targets; other views
            // offer all sub-fields of the data source.
            if (view is IQueryViewInfo) {
                IQueryViewInfo queryDataView = view as IQueryViewInfo;
                dataSource = new ListControlHelper(queryDataView.QueryPlan.Filters.Where(f => !f.IsGroup).Cast<AbstractMetadataObject>(), true);
            } else {
                var items = view.DataSourceObject.GetDataItemAllSubFields();
                dataSource = new ListControlHelper(items.Cast<AbstractMetadataObject>(), true);
            }
            dataSource.Init(cmbDataBinding, true);

            propertyPath = MetadataPath.Combine(formfield.ObjectPath, "Path");
            RegistMapping(propertyPath, new Control[] { cmbDataBinding });
            // A null Path is passed as an empty string.
            cmbDataBinding.SelectedValue = formfield.Path ?? "";

            // Must run after cmbDataBinding is selected, because the type list is filtered by the
            // selected item's data field. The stored Type is then selected over the first entry
            // that ResetCtrlType picked.
            ResetCtrlType();
            propertyPath = MetadataPath.Combine(formfield.ObjectPath, "Type");
            RegistMapping(propertyPath, new Control[] { cmbCtrlType });
            cmbCtrlType.SelectedValue = formfield.Type;

            propertyPath = MetadataPath.Combine(formfield.ObjectPath, "ColSpan");
            RegistMapping(propertyPath, new Control[] { nudColSpan });
            nudColSpan.DataBindings.Clear();
            // OnPropertyChanged pushes each edit into the model immediately rather than on
            // validation.
            nudColSpan.DataBindings.Add("Text", formfield, "ColSpan").DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            propertyPath = MetadataPath.Combine(formfield.ObjectPath, "RowSpan");
            RegistMapping(propertyPath, new Control[] { nudRowSpan });
            nudRowSpan.DataBindings.Clear();
            nudRowSpan.DataBindings.Add("Text", formfield, "RowSpan").DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            propertyPath = MetadataPath.Combine(formfield.ObjectPath, "Hidden");
            RegistMapping(propertyPath, new Control[] { cbHidden });
            cbHidden.DataBindings.Clear();
            cbHidden.DataBindings.Add("Checked", formfield, "Hidden").DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            StudioModelEditorBaseCtrl editor = CreateEditor(formfield);

            if (editor != null) {
                this.panelField.Controls.Add(editor);
                editor.ModelToEditor(formfield);
                this.panelField.Height = editor.Height;
                // The control grows with the sub-editor: an editor 200 pixels tall makes this
                // control 368.
                this.Height = 168 + editor.Height;
            } else {
                this.panelField.Controls.Clear();
            }

            cmbCtrlType.SelectedIndexChanged += cmbCtrlType_SelectedIndexChanged;
            cmbDataBinding.SelectedIndexChanged += cmbDataBinding_SelectedIndexChanged;

            // The edit-mode selector is only filled when the field carries an EditMode property.
            // Its handler is detached during InitItems so the initial value is not written back.
            if (formfield.Properties.ContainsKey("EditMode")) {
                this.editModelCtrl1.OnSelectedIndexChanged -= editModelCtrl1_OnSelectedIndexChanged;
                this.editModelCtrl1.InitItems(false, formfield.Properties["EditMode"].Value);
                this.editModelCtrl1.OnSelectedIndexChanged += editModelCtrl1_OnSelectedIndexChanged;
            }
        }

        /// <summary>
        /// Stores the chosen mode on the field, then gathers the EditMode of every field in the
        /// enclosing category that has one. If both WriteAndSave and ReadOnly occur, the category's
        /// EditMode becomes None. For example, {WriteAndSave, ReadOnly} gives None, while
        /// {ReadOnly, ReadOnly} leaves the category unchanged.
        /// </summary>
        private void editModelCtrl1_OnSelectedIndexChanged(FieldEditMode selectedValue) {
            formfield.Properties["EditMode"].Value = selectedValue;
            IEntityCategoryInfo entityView = formfield.GetParent<IEntityCategoryInfo>();
            var categoryfields = entityView.Fields.Where(x => x.Properties.ContainsKey("EditMode")).Select(x => (FieldEditMode)x.Properties["EditMode"].Value);
            
            if (categoryfields.Contains(FieldEditMode.WriteAndSave)
                && categoryfields.Contains(FieldEditMode.ReadOnly)) {
                entityView.EditMode = FieldEditMode.None;
            }
        }

        bool _needRefactor;
        IRefactorCommand _refactorCommand;

        /// <summary>
        /// Before a rename of this field, and only while editable and visible, asks whether to
        /// refactor references; the answer and command are kept for OnMetadataPropertyChanged.
        /// </summary>
        protected override void OnMetadataPropertyChanging(object sender, PropertyChangingArgs e) {
            if (!IsReadOnly() && this.Visible) {
                if (sender == this.EditorObject) {
                    if (string.Equals(e.PropertyName, "Name", StringComparison.OrdinalIgnoreCase)) {
                        _needRefactor = RefactorExuteHandler.AskToRefactor(tbName, sender, e, out _refactorCommand);
                    }
                }
            }
        }

        /// <summary>
        /// After the rename, attaches the stored command with the old and new names and clears the
        /// flag, so one prompt leads to at most one attach.
        /// </summary>
        protected override void OnMetadataPropertyChanged(object sender, PropertyChangedArgs e) {
            base.OnMetadataPropertyChanged(sender, e);
            if (!IsReadOnly() && this.Visible) {
                if (sender == this.EditorObject) {
                    if (string.Equals(e.PropertyName, "Name", StringComparison.OrdinalIgnoreCase) && _needRefactor) {
                        _needRefactor = false;
                        RefactorExuteHandler.AttachRefactor(tbName, _refactorCommand, e.OldValue, e.NewValue);
                    }
                }
            }
        }

        /// <summary>
        /// A null SelectedValue is ignored. Otherwise the type is written to the model, the label
        /// is refreshed from the bound field, and the matching sub-editor is loaded; GetEditor
        /// registers it with panelField.
        /// </summary>
        void cmbCtrlType_SelectedIndexChanged(object sender, EventArgs e) {
            if (this.cmbCtrlType.SelectedValue == null) {
                return;
            }

            formfield.Type = (ComponentType)this.cmbCtrlType.SelectedValue;
            ResetFieldLabel(formfield.Path);

            var editor = CreateEditor(formfield);

            if (editor != null) {
                editor.Dock = DockStyle.Top;
                editor.ModelToEditor(formfield);
                this.panelField.Height = editor.Height;
            } else {
                this.panelField.Controls.Clear();
            }
        }

        void cmbDataBinding_SelectedIndexChanged(object sender, EventArgs e) {
            if (this.cmbDataBinding.SelectedValue == null) {
                return;
            }
            var selectItem = this.cmbDataBinding.SelectedItem as ListBoxItemModel;
            // An item with text but an empty value cannot be bound. A warning is shown, and the
            // previous Path is reselected with the handler detached so this method does not run
            // again.
            if(selectItem.Text != ""
                && selectItem.Value.ToString() == ""){
                    UIUtils.ShowWarn("只能选择 '" + selectItem.Text + "' 下的子项。");
                    this.cmbDataBinding.SelectedIndexChanged -= cmbDataBinding_SelectedIndexChanged;
                    this.cmbDataBinding.SelectedValue = formfield.Path;
                    this.cmbDataBinding.SelectedIndexChanged += cmbDataBinding_SelectedIndexChanged;
                    return;
            }

            // Path is set first because GetDataField, used by ResetCtrlType and ResetFieldLabel,
            // reads formfield.Path for entity views.
            formfield.Path = this.cmbDataBinding.SelectedValue.ToString();

            // The type list is rebuilt without firing the type handler, and the model takes the
            // type that ResetCtrlType selected.
            cmbCtrlType.SelectedIndexChanged -= cmbCtrlType_SelectedIndexChanged;
            ResetCtrlType();
            formfield.Type = (ComponentType)this.cmbCtrlType.SelectedValue;
            cmbCtrlType.SelectedIndexChanged += cmbCtrlType_SelectedIndexChanged;

            ResetFieldLabel(formfield.Path);
            // Runs the type handler once by hand to refresh the label and sub-editor for the new
            // type.
            cmbCtrlType_SelectedIndexChanged(null, null);

            // Builds the name from the prefix set by GetDataField: Path "Order.Customer" in an
            // entity view gives "Efd_Order_Customer". This assignment goes through the Name
            // refactor hooks.
            formfield.Name = fieldPrev + formfield.Path.Replace('.', '_');
        }

        /// <summary>
        /// Copies the bound field's alias into a new MultilingualField, so the label is not the
        /// alias object itself. A data field that disallows blanks forces AllowBlank to false when
        /// that property exists; it never sets it back to true.
        /// </summary>
        private void ResetFieldLabel(String formfieldPath) {
            IDataFieldInfo dataField = GetDataField(formfieldPath);
            if (dataField == null) {
                return;
            }
            MultilingualField multilang = new MultilingualField();
            multilang.Assign((MultilingualField)dataField.Alias);

            formfield.Properties["FieldLabel"].Value = multilang;

            if (!dataField.AllowBlank && formfield.Properties.ContainsKey("AllowBlank")) {
                formfield.Properties["AllowBlank"].Value = false;
            }
        }

        /// <summary>
        /// Returns null for an empty argument. For query views the argument is a filter key, and
        /// the filter's own Path is looked up in the plan's data source. For entity views the
        /// lookup uses formfield.Path rather than the argument. Either branch also sets fieldPrev.
        /// An empty resolved path yields null.
        /// </summary>
        private IDataFieldInfo GetDataField(String fieldPath) {
            if (String.IsNullOrEmpty(fieldPath)) {
                return null;
            }
            String pathName = formfield.Path;
            IDataFieldInfo dataField = null;
            IDataItem dataSource;
            if (view is IQueryViewInfo) {
                IQueryViewInfo queryDataView = view as IQueryViewInfo;
                dataSource = queryDataView.QueryPlan.DataSourceObject;
                IComponentFilterInfo filter = queryDataView.QueryPlan.Filters[fieldPath];
                pathName = filter.Path;
                fieldPrev = "Qfd_";
            } else {
                dataSource = (view as IEntityViewInfo).DataSourceObject;
                fieldPrev = "Efd_";
            }

            if (String.IsNullOrEmpty(pathName)) {
                return dataField;
            }
            dataField = dataSource.GetFieldByName(pathName);
            return dataField;
        }
        /// <summary>
        /// An empty binding value restores the full component list. A missing field, or one of
        /// unknown basic type, shows a warning naming the data item and leaves the list unchanged.
        /// Otherwise the list keeps only the types that ContextFieldDIC maps to the field's basic
        /// type, and the first is selected. A type with no mapping also leaves the list unchanged.
        /// </summary>
        private void ResetCtrlType() {
            if (cmbDataBinding.SelectedItem == null) return;
            String fieldPath = ((ListBoxItemModel)cmbDataBinding.SelectedItem).Value.ToString();

            if (String.IsNullOrWhiteSpace(fieldPath)) {
                ListControlHelper.Init(this.cmbCtrlType, ComboBoxDataSourceRegistry.ComponentType_Source, false);
                return;
            }

            IDataFieldInfo dataField = GetDataField(fieldPath);
            if (dataField == null || dataField.DataType.BasicType == BasicDataType.UnKnown) {
                String dataItemName = dataField == null ? fieldPath : dataField.GetParent<DataItem>().Name;
                UIUtils.ShowWarn("数据上下文需要重新导入(名称：'" + dataItemName +"')");
                return;
            }

            List<ComponentType> comType = null;
            ViewBindingHelper.ContextFieldDIC.TryGetValue(dataField.DataType.BasicType, out comType);
            if (comType != null) {
                List<ListBoxItemModel> avaliableComponent = ComboBoxDataSourceRegistry.ComponentType_Source.Where(x => (comType.Contains((ComponentType)x.Value))).ToList();
                ListControlHelper.Init(this.cmbCtrlType, avaliableComponent, false);
                cmbCtrlType.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Several component types share one editor: TextField and StudioCtrl, Button and
        /// LinkButton, ColumnSet and ColumnContainer. Types not listed return null, which callers
        /// handle by clearing panelField.
        /// </summary>
        protected StudioModelEditorBaseCtrl CreateEditor(IFormFieldInfo fieldInfo) {
            switch (((IBaseComponent)fieldInfo).Type) {
                case ComponentType.WebEditor:
                    return GetEditor<WebEditorPropertyCtrl>();
                case ComponentType.TextField:
                case ComponentType.StudioCtrl:
                    return GetEditor<TextFieldPropertyCtrl>();
                case ComponentType.DateField:
                    return GetEditor<DateFieldPropertyCtrl>();
                case ComponentType.CheckBox:
                    return GetEditor<CheckBoxPropertyControl>();
                case ComponentType.NumberField:
                    return GetEditor<NumberFieldPropertyCtrl>();
                case ComponentType.TextArea:
                    return GetEditor<TextAreaPropertyCtrl>();
                case ComponentType.EnumField:
                    return GetEditor<EnumFieldPropertyCtrl>();
                case ComponentType.LookupList:
                    return GetEditor<LookupFieldPropertyCtrl>();
                case ComponentType.I18nField:
                    return GetEditor<I18nFieldPropertyCtrl>();
                case ComponentType.Button:
                case ComponentType.LinkButton:
                    return GetEditor<ButtonPropertyCtrl>();
                case ComponentType.TimeField:
                    return GetEditor<TimeFieldPropertyCtrl>();
                case ComponentType.ImageField:
                    return GetEditor<ImageFieldPropertyCtrl>();
                case ComponentType.IconCombo:
                    return GetEditor<IconComboPropertyCtrl>();
                case ComponentType.CurrencyField:
                    return GetEditor<CurrencyFieldPropertyCtrl>();
                case ComponentType.FormGrid:
                    return GetEditor<HtmlEditorPropertyCtrl>();
                case ComponentType.FormSeparator:
                    return GetEditor<FormSeparatorPropertyCtrl>();
                case ComponentType.GridField:
                    return GetEditor<Fields.ComboBoxPropertyCtrl>();
                case ComponentType.DictField:
                    return GetEditor<DictFieldPropertyCtrl>();
                case ComponentType.Display:
                    return GetEditor<DisplayFieldPropertyCtrl>();
                case ComponentType.FormLabel:
                    return GetEditor<FormLabelPropertyCtrl>();
                case ComponentType.ColumnSet:
                case ComponentType.ColumnContainer:
                    return GetEditor<GroupFieldPropertyCtrl>();
                case ComponentType.ColorField:
                    return GetEditor<ColorFieldPropertyCtrl>();
                default:
                    return null;
            }
        }

        /// <summary>
        /// Takes the editor from the cache entry for the current formfield and, when one is
        /// returned, hands it to the cache to place in panelField.
        /// </summary>
        private T GetEditor<T>() where T : StudioModelEditorBaseCtrl {
            var ctrl = _ViewsCtrlCache.GetInstance(formfield).GetEditorCtrl<T>();
            if (ctrl != null) {
                _ViewsCtrlCache.AddBaseCtrl<T>(ctrl, this.panelField);
            }
            return ctrl;
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the designer container, if any, before the base control disposes.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout grid: rows for name, binding, control type, column span, row span,
        /// hidden and edit mode, each 28 pixels, then an auto-sized row where panelField spans both
        /// columns. Both span boxes accept whole numbers with a minimum of 1.
        /// </summary>
        private void InitializeComponent() {
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.cbHidden = new System.Windows.Forms.CheckBox();
            this.nudRowSpan = new VALRELIO.Studio.Controls.Common.FormControl.NumberTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblColSpan = new System.Windows.Forms.Label();
            this.nudColSpan = new VALRELIO.Studio.Controls.Common.FormControl.NumberTextBox();
            this.lblRowSpan = new System.Windows.Forms.Label();
            this.lblCompType = new System.Windows.Forms.Label();
            this.cmbCtrlType = new System.Windows.Forms.ComboBox();
            this.tbName = new System.Windows.Forms.TextBox();
            this.cmbDataBinding = new System.Windows.Forms.ComboBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lblEntityPath = new System.Windows.Forms.Label();
            this.panelField = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.editModelCtrl1 = new EditModelCtrl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRowSpan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudColSpan)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.AutoSize = true;
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.editModelCtrl1, 1, 6);
            this.tableLayoutPanel.Controls.Add(this.label9, 0, 6);
            this.tableLayoutPanel.Controls.Add(this.cbHidden, 1, 5);
            this.tableLayoutPanel.Controls.Add(this.nudRowSpan, 1, 4);
            this.tableLayoutPanel.Controls.Add(this.label2, 0, 5);
            this.tableLayoutPanel.Controls.Add(this.lblColSpan, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.nudColSpan, 1, 3);
            this.tableLayoutPanel.Controls.Add(this.lblRowSpan, 0, 4);
            this.tableLayoutPanel.Controls.Add(this.lblCompType, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.cmbCtrlType, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.tbName, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.cmbDataBinding, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.lblName, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.lblEntityPath, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.panelField, 0, 7);
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 8;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(497, 431);
            this.tableLayoutPanel.TabIndex = 2;
            // 
            // cbHidden
            // 
            this.cbHidden.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbHidden.AutoSize = true;
            this.cbHidden.Location = new System.Drawing.Point(83, 147);
            this.cbHidden.Name = "cbHidden";
            this.cbHidden.Size = new System.Drawing.Size(15, 14);
            this.cbHidden.TabIndex = 39;
            this.cbHidden.UseVisualStyleBackColor = true;
            // 
            // nudRowSpan
            // 
            this.nudRowSpan.CountDot = 0;
            this.nudRowSpan.EnableValidMinMaxValue = false;
            this.nudRowSpan.Location = new System.Drawing.Point(83, 115);
            this.nudRowSpan.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.nudRowSpan.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudRowSpan.Name = "nudRowSpan";
            this.nudRowSpan.Size = new System.Drawing.Size(210, 21);
            this.nudRowSpan.TabIndex = 5;
            this.nudRowSpan.Text = "1";
            this.nudRowSpan.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 148);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 40;
            this.label2.Text = "隐藏控件:";
            // 
            // lblColSpan
            // 
            this.lblColSpan.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblColSpan.AutoSize = true;
            this.lblColSpan.Location = new System.Drawing.Point(3, 92);
            this.lblColSpan.Name = "lblColSpan";
            this.lblColSpan.Size = new System.Drawing.Size(59, 12);
            this.lblColSpan.TabIndex = 2;
            this.lblColSpan.Text = "横向跨格:";
            // 
            // nudColSpan
            // 
            this.nudColSpan.CountDot = 0;
            this.nudColSpan.EnableValidMinMaxValue = false;
            this.nudColSpan.Location = new System.Drawing.Point(83, 87);
            this.nudColSpan.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.nudColSpan.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudColSpan.Name = "nudColSpan";
            this.nudColSpan.Size = new System.Drawing.Size(210, 21);
            this.nudColSpan.TabIndex = 3;
            this.nudColSpan.Text = "1";
            this.nudColSpan.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblRowSpan
            // 
            this.lblRowSpan.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblRowSpan.AutoSize = true;
            this.lblRowSpan.Location = new System.Drawing.Point(3, 120);
            this.lblRowSpan.Name = "lblRowSpan";
            this.lblRowSpan.Size = new System.Drawing.Size(59, 12);
            this.lblRowSpan.TabIndex = 4;
            this.lblRowSpan.Text = "纵向跨格:";
            // 
            // lblCompType
            // 
            this.lblCompType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCompType.AutoSize = true;
            this.lblCompType.Location = new System.Drawing.Point(3, 64);
            this.lblCompType.Name = "lblCompType";
            this.lblCompType.Size = new System.Drawing.Size(59, 12);
            this.lblCompType.TabIndex = 10;
            this.lblCompType.Text = "控件类型:";
            // 
            // cmbCtrlType
            // 
            this.cmbCtrlType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCtrlType.FormattingEnabled = true;
            this.cmbCtrlType.ItemHeight = 12;
            this.cmbCtrlType.Location = new System.Drawing.Point(83, 59);
            this.cmbCtrlType.Name = "cmbCtrlType";
            this.cmbCtrlType.Size = new System.Drawing.Size(210, 20);
            this.cmbCtrlType.TabIndex = 14;
            // 
            // tbName
            // 
            this.tbName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbName.Location = new System.Drawing.Point(83, 3);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(210, 21);
            this.tbName.TabIndex = 9;
            // 
            // cmbDataBinding
            // 
            this.cmbDataBinding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataBinding.FormattingEnabled = true;
            this.cmbDataBinding.Location = new System.Drawing.Point(83, 31);
            this.cmbDataBinding.Name = "cmbDataBinding";
            this.cmbDataBinding.Size = new System.Drawing.Size(210, 20);
            this.cmbDataBinding.TabIndex = 13;
            // 
            // lblName
            // 
            this.lblName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(3, 8);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(59, 12);
            this.lblName.TabIndex = 8;
            this.lblName.Text = "名\u3000\u3000称:";
            // 
            // lblEntityPath
            // 
            this.lblEntityPath.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblEntityPath.AutoSize = true;
            this.lblEntityPath.Location = new System.Drawing.Point(3, 36);
            this.lblEntityPath.Name = "lblEntityPath";
            this.lblEntityPath.Size = new System.Drawing.Size(59, 12);
            this.lblEntityPath.TabIndex = 12;
            this.lblEntityPath.Text = "字段绑定:";
            // 
            // panelField
            // 
            this.tableLayoutPanel.SetColumnSpan(this.panelField, 2);
            this.panelField.Location = new System.Drawing.Point(0, 196);
            this.panelField.Margin = new System.Windows.Forms.Padding(0);
            this.panelField.Name = "panelField";
            this.panelField.Size = new System.Drawing.Size(497, 211);
            this.panelField.TabIndex = 15;
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(3, 176);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(59, 12);
            this.label9.TabIndex = 44;
            this.label9.Text = "编辑模式:";
            // 
            // editModelCtrl1
            // 
            this.editModelCtrl1.Context = null;
            this.editModelCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.editModelCtrl1.IsReadOnlyMode = false;
            this.editModelCtrl1.Location = new System.Drawing.Point(83, 171);
            this.editModelCtrl1.Name = "editModelCtrl1";
            this.editModelCtrl1.Size = new System.Drawing.Size(210, 20);
            this.editModelCtrl1.TabIndex = 45;
            // 
            // BaseFieldPropertyCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "BaseFieldPropertyCtrl";
            this.Size = new System.Drawing.Size(497, 431);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRowSpan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudColSpan)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private VALRELIO.Studio.Controls.Common.FormControl.NumberTextBox nudRowSpan;
        private System.Windows.Forms.Label lblColSpan;
        private VALRELIO.Studio.Controls.Common.FormControl.NumberTextBox nudColSpan;
        private System.Windows.Forms.Label lblRowSpan;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label lblCompType;
        private System.Windows.Forms.Label lblEntityPath;
        private System.Windows.Forms.ComboBox cmbDataBinding;
        private System.Windows.Forms.ComboBox cmbCtrlType;
        private System.Windows.Forms.Panel panelField;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox cbHidden;
        private System.Windows.Forms.Label label9;
        private EditModelCtrl editModelCtrl1;
    }
}
