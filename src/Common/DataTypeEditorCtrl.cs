/*
 * Edits a DataType value in a WinForms control: a drop-down picks the basic kind, a check box sets
 * IsCollection, and a second table row holds a kind-specific editor for FullTypeName. Bind reads
 * the DataType from a named property of a host object by reflection. The DataType setter then
 * loads it into the controls with the combo and check-box handlers detached, so loading writes
 * nothing back. A user change of kind runs ReloadComplexCtrl, which copies the UI into the
 * DataType, swaps the second-row editor (metadata picker, runtime-class combo, dictionary selector
 * or none) and raises DataTypeChanged. When a host property is bound, Void writes null into it,
 * and any other kind writes the DataType back if the property is null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using VALRELIO.Studio.Editor.Utils;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata;

namespace VALRELIO.Studio.Controls.Common
{
    public class DataTypeEditorCtrl : StudioModelEditorBaseCtrl
    {
        /// <summary>
        /// Text of the optional first combo item. SelectedBasicType maps it to null, meaning no
        /// type. FillBasicType adds it first, so with ShowVoidType it sits at index 0.
        /// </summary>
        private const String VoidType = "Void";
        /// <summary>
        /// The kind-specific editor now in row 1 of the table. AddFullTypeControl removes it from
        /// the table before placing another.
        /// </summary>
        private Control _currentControl;
        /// <summary>
        /// Host object and property name given to Bind. When both are set, ReloadComplexCtrl and
        /// SetVoidTypeValue read and write that property by reflection.
        /// </summary>
        private Object _datasource;
        private String _propertyName;
        /// <summary>
        /// Created once and reused on each switch back to RuntimeClass. Its TextChanged handler is
        /// therefore detached and reattached on every reuse.
        /// </summary>
        private ComboBox _runtimeClassCtrl;
        private MetadataSelectEditor _metadataSelectCtrl;
        private DataType _dataType;
        private Boolean _showVoidType;
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private ComboBox cmbBasicType;
        private CheckBox cbCollection;

        /// <summary>
        /// Starts true, matching the visible check box.
        /// </summary>
        private Boolean _isCollectionVisible = true;

        public DataTypeEditorCtrl()
        {
            InitializeComponent();
            // At this point ShowVoidType is false and UseDataTypes is null, so the combo stays
            // empty until one of those setters refills it.
            FillBasicType();
        }

        private ComboBox RuntimeClassCtrl
        {
            get
            {
                if (_runtimeClassCtrl == null)
                {
                    _runtimeClassCtrl = new ComboBox();
                    // The runtime class names are read once, when the combo is first used.
                    var strArray = EditorUtils.GetSysRuntimeClass();
                    _runtimeClassCtrl.Items.AddRange(strArray);
                }
                return _runtimeClassCtrl;
            }
        }

        private MetadataSelectEditor MetadataSelectCtrl
        {
            get
            {
                if (_metadataSelectCtrl == null)
                {
                    _metadataSelectCtrl = new MetadataSelectEditor();
                }
                return _metadataSelectCtrl;
            }
        }

        /// <summary>
        /// Copies the check state into IsCollection only while the box is shown; a hidden box
        /// forces false.
        /// </summary>
        private void cbCollection_CheckedChanged(object sender, EventArgs e)
        {
            if (this.IsCollectionVisible)
            {
                _dataType.IsCollection = this.cbCollection.Checked;
            }
            else
            {
                _dataType.IsCollection = false;
            }
        }

        /// <summary>
        /// Does nothing: values move through Bind, the DataType setter and the control handlers
        /// instead.
        /// </summary>
        protected override void ModelToUI(object editorModel)
        {
        }

        protected override void UIToModel()
        {
        }

        /// <summary>
        /// The property must exist on the host's runtime type and hold a DataType. An unknown name
        /// leaves info null, so GetValue is never reached and a NullReferenceException is thrown.
        /// Assigning through the DataType setter loads the controls without firing the change
        /// handlers.
        /// </summary>
        public void Bind(Object datasource, String propertyName)
        {
            _datasource = datasource;
            _propertyName = propertyName;
            PropertyInfo info = _datasource.GetType().GetProperty(propertyName);
            this.DataType = (DataType)info.GetValue(datasource, null);
        }

        [Browsable(false)]
        public DataType DataType
        {
            get
            {
                return _dataType;
            }

            set
            {
                _dataType = value;

                // 避免数据更新触发事件更新
                cmbBasicType.SelectedIndexChanged -= cmbBasicType_SelectedIndexChanged;
                cbCollection.CheckedChanged -= cbCollection_CheckedChanged;

                // 由于加载值设置选项的时候可能会触发 OnDataDictSelectChanged 从而影响到 Model 层
                LoadValue();

                // The handlers are reattached only after LoadValue. The selection and check state
                // set during loading therefore neither run ReloadComplexCtrl(false) nor raise
                // DataTypeChanged.
                cmbBasicType.SelectedIndexChanged += cmbBasicType_SelectedIndexChanged;

                cbCollection.CheckedChanged += cbCollection_CheckedChanged;
            }
        }

        public Boolean ShowVoidType
        {
            get
            {
                return _showVoidType;
            }
            set
            {
                // Refilling keeps the previous selection if its text is still an item.
                _showVoidType = value;
                FillBasicType();
            }
        }

        public event EventHandler DataTypeChanged;

        public Boolean IsCollectionVisible
        {
            get
            {
                return _isCollectionVisible;
            }
            set
            {
                _isCollectionVisible = value;
                // The old binding is cleared first so the Add below can run on every set. WinForms
                // rejects two bindings on the same property.
                cbCollection.DataBindings.Clear();
                this.cbCollection.Visible = value;
                if (value)
                {
                    tableLayoutPanel1.SetColumnSpan(this.cmbBasicType, 1);
                    if (DataType != null)
                    {
                        cbCollection.DataBindings.Add("Checked", this.DataType, "IsCollection").DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
                    }
                }
                else
                {
                    // With the box hidden, the combo widens over both columns.
                    tableLayoutPanel1.SetColumnSpan(this.cmbBasicType, 2);
                }
            }
        }

        /// <summary>
        /// Kinds offered in the combo, in array order. Null offers nothing except Void.
        /// </summary>
        private BasicDataType[] _useDataTypes = null;
        public BasicDataType[] UseDataTypes
        {
            get
            {
                return _useDataTypes;
            }
            set
            {
                _useDataTypes = value;
                FillBasicType();
            }
        }
        
        /// <summary>
        /// Rebuilds the combo: Void first when ShowVoidType is set, then each entry of
        /// _useDataTypes by its enum name. The selected text is captured before Clear and
        /// reselected if it is still an item. Example: Class is selected and UseDataTypes changes
        /// from {Enum, Class} to {Class, Structure}; Class stays selected. Removing Class instead
        /// leaves no selection. If the DataType setter has already attached the selection handler,
        /// this reselection runs it.
        /// </summary>
        private void FillBasicType()
        {
            string selectedItemText = cmbBasicType.SelectedItem as String;
            
            cmbBasicType.Items.Clear();
            if (ShowVoidType)
            {
                cmbBasicType.Items.Add(VoidType);
            }
            if (_useDataTypes != null)
            {
                foreach (var _type in _useDataTypes)
                {
                    cmbBasicType.Items.Add(_type.ToString());
                }
            }

            // Clear drops the selection, so the last test normally passes and only stops a
            // redundant reassignment.
            if (!string.IsNullOrEmpty(selectedItemText)
                && cmbBasicType.Items.Contains(selectedItemText)
                && (cmbBasicType.SelectedItem == null || cmbBasicType.SelectedItem.ToString() != selectedItemText))
            {
                cmbBasicType.SelectedItem = selectedItemText;
            }
        }

        private void DataTypeChange()
        {
            if (DataTypeChanged != null)
            {
                DataTypeChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Pushes _dataType into the controls. A kind that is not among the items leaves the combo
        /// as it was and builds no second-row editor. A null DataType selects Void only when
        /// ShowVoidType is set; otherwise nothing changes.
        /// </summary>
        private void LoadValue()
        {
            if (_dataType != null)
            {
                // Looks up the enum name, the same text FillBasicType used for the items.
                int index = cmbBasicType.Items.IndexOf(_dataType.BasicType.ToString());
                if (index >= 0)
                {
                    cmbBasicType.SelectedIndex = index;
                    //根据指定的类型加载复杂的类型。
                    ReloadComplexCtrl(true);
                }
                if (this.IsCollectionVisible)
                {
                    if ((cbCollection.Checked) != _dataType.IsCollection)
                    {
                        // The binding may still point at a DataType set earlier. Clearing it keeps
                        // the direct assignment below from being written into that object.
                        cbCollection.DataBindings.Clear();
                        cbCollection.Checked = _dataType.IsCollection;
                    }
                }
            }
            else
            {
                if (this.ShowVoidType)
                {
                    cmbBasicType.SelectedIndex = 0;
                    // ReloadComplexCtrl creates a fresh DataType internally, writes null into any
                    // bound host property and empties row 1.
                    ReloadComplexCtrl(false);
                    if (cbCollection.Checked)
                    {
                        cbCollection.DataBindings.Clear();
                        cbCollection.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Parses the combo text as an enum name; empty text or Void gives null. The combo is a
        /// DropDownList filled with enum names, so the text is always a parseable member.
        /// </summary>
        private BasicDataType? SelectedBasicType
        {
            get
            {
                if (String.IsNullOrEmpty(cmbBasicType.Text) || cmbBasicType.Text == VoidType)
                {
                    return null;
                }
                return (BasicDataType)Enum.Parse(typeof(BasicDataType), cmbBasicType.Text);
            }
        }

        /// <summary>
        /// First applies this editor's read-only state to the incoming control: a TextBox through
        /// ReadOnly, a control without children through Enabled, a StudioModelEditorBaseCtrl
        /// through SetReadOnly, and other containers recursively. Then the control is swapped into
        /// row 1, spanning both columns and docked to fill. Null only removes the current control.
        /// The read-only step also runs when the same control is passed again, so a reused instance
        /// picks up a changed state.
        /// </summary>
        private void AddFullTypeControl(Control control)
        {
            if (control != null)
            {
                if (control is TextBox)
                {
                    (control as TextBox).ReadOnly = this.IsReadOnly();
                }
                else if (control.HasChildren == false)
                {
                    control.Enabled = !this.IsReadOnly();
                }
                else
                {
                    if (control is StudioModelEditorBaseCtrl)
                    {
                        (control as StudioModelEditorBaseCtrl).SetReadOnly(this.IsReadOnly());
                    }
                    else
                    {
                        this.ResursiveSetReadOnly(control, this.IsReadOnly());
                    }
                }
            }
            // Passing the control already shown skips the remove and re-add.
            if (this._currentControl == control)
            {
                return;
            }
            if (_currentControl != null)
            {
                tableLayoutPanel1.Controls.Remove(_currentControl);
            }
            _currentControl = control;
            if (control == null)
            {
                return;
            }
            control.Dock = DockStyle.Fill;
            tableLayoutPanel1.Controls.Add(control);
            tableLayoutPanel1.SetRow(control, 1);
            tableLayoutPanel1.SetColumn(control, 0);
            tableLayoutPanel1.SetColumnSpan(control, 2);
        }

        /// <summary>
        /// Returns the shared runtime-class combo, with its text set to FullTypeName. The handler
        /// is detached while the text is assigned, so loading does not write back or raise
        /// DataTypeChanged. Doing -= before += keeps a single subscription however often this runs.
        /// </summary>
        private Control CreateRuntimeClassEditor()
        {
            ComboBox ctrl = RuntimeClassCtrl;
            ctrl.TextChanged -= RuntimeClass_TextChanged;
            if (_dataType != null)
            {
                ctrl.Text = _dataType.FullTypeName;
            }
            ctrl.TextChanged += RuntimeClass_TextChanged;
            return ctrl;
        }

        /// <summary>
        /// Writes the typed text into FullTypeName and raises DataTypeChanged; the event is raised
        /// even when no DataType is present.
        /// </summary>
        private void RuntimeClass_TextChanged(object sender, EventArgs e)
        {
            if (_dataType != null)
            {
                _dataType.FullTypeName = RuntimeClassCtrl.Text;
            }
            DataTypeChange();
        }

        /// <summary>
        /// Reuses the shared picker, binds it to FullTypeName of the current DataType, and limits
        /// it to the one RootObjectType that matches the selected kind. For example, Object maps to
        /// Entity and CLR_OBJECT maps to Poco. The delegate DataTypeChanged holds at this moment is
        /// attached to the picker's TextChanged, so the subscribers present now hear picker edits
        /// directly.
        /// </summary>
        private Control CreateMetadataSelectEditor()
        {
            MetadataSelectEditor ctrl = MetadataSelectCtrl;
            ctrl.TextChanged -= DataTypeChanged;
            ctrl.Margin = new Padding(0);
            ctrl.BindingObject = _dataType;
            ctrl.BindingField = "FullTypeName";

            var selectedBasicType = SelectedBasicType;
            // Only the metadata kinds are valid here. Any other kind throws.
            if (selectedBasicType == BasicDataType.Class && selectedBasicType != null)
            {
                ctrl.MetadataType = new RootObjectType[] { RootObjectType.Class };
            }
            else if (selectedBasicType == BasicDataType.Structure && selectedBasicType != null)
            {
                ctrl.MetadataType = new RootObjectType[] { RootObjectType.Structure };
            }
            else if (selectedBasicType == BasicDataType.Cube && selectedBasicType != null)
            {
                ctrl.MetadataType = new RootObjectType[] { RootObjectType.Cube };
            }
            else if (selectedBasicType == BasicDataType.Subprogram && selectedBasicType != null)
            {
                ctrl.MetadataType = new RootObjectType[] { RootObjectType.Subprogram };
            }
            else if (selectedBasicType == BasicDataType.Object && selectedBasicType != null)
            {
                ctrl.MetadataType = new RootObjectType[] { RootObjectType.Entity };
            }
            else if (selectedBasicType == BasicDataType.QueryEntity && selectedBasicType != null)
            {
                ctrl.MetadataType = new RootObjectType[] { RootObjectType.QueryEntity };
            }
            else if (selectedBasicType == BasicDataType.CLR_OBJECT && selectedBasicType != null)
            {
                ctrl.MetadataType = new RootObjectType[] { RootObjectType.Poco };
            }
            else
            {
                // Reached for any other kind, and for Void, where SelectedBasicType is null.
                throw new Exception("不支持的基础类型");
            }
            ctrl.TextChanged += DataTypeChanged;
            return ctrl;
        }

        /// <summary>
        /// Builds a new selector on each call, unlike the two shared editors. It gets this editor's
        /// Context and the current DataType.
        /// </summary>
        private Control CreateDataDictSelector()
        {
            DataDictSelector selector = new DataDictSelector();
            selector.OnDataDictSelectChanged += new DataDictSelector.DataDictSelectChanged(selector_OnDictSelectChanged);
            selector.Context = Context;
            selector.DataType = _dataType;
            return selector;
        }

        /// <summary>
        /// A dictionary pick becomes FullTypeName and raises DataTypeChanged.
        /// </summary>
        void selector_OnDictSelectChanged(string value)
        {
            _dataType.FullTypeName = value;
            DataTypeChange();
        }

        private void cmbBasicType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // false means the user chose the kind, so the UI is copied into the model before the
            // editor is swapped.
            ReloadComplexCtrl(false);
            DataTypeChange();
        }

        protected override void DoSetReadOnly(Boolean readOnly)
        {
            base.DoSetReadOnly(readOnly);
        }

        /// <summary>
        /// isLoading false copies IsCollection and the selected kind into _dataType; true leaves
        /// the model as loaded. A null _dataType is replaced with a new one first. Void clears the
        /// check box, nulls the bound host property and empties row 1. Every other kind installs
        /// its editor and then fills a null host property with _dataType. Kinds outside the listed
        /// cases also lose FullTypeName; for example, switching from Class to such a kind drops the
        /// class name.
        /// </summary>
        private void ReloadComplexCtrl(Boolean isLoading)
        {
            if (_dataType == null)
            {
                _dataType = new DataType();
            }
            if (this.ShowVoidType && cmbBasicType.SelectedIndex == 0)
            {
                // Void is never a collection. If the box handler is attached, this also sets
                // IsCollection to false.
                this.cbCollection.Checked = false;
            }
            if (!isLoading)
            {
                _dataType.IsCollection = this.cbCollection.Checked;
                // Void has no enum value, so BasicType keeps its previous kind.
                if (SelectedBasicType != null)
                {
                    _dataType.BasicType = SelectedBasicType.Value;
                }
            }
            var selectedBasicType = SelectedBasicType;
            if (selectedBasicType == null)
            {
                if (_datasource != null && !string.IsNullOrEmpty(_propertyName))
                {
                    // The host property is set to null, but _dataType keeps its object, so picking
                    // a kind again can restore it through SetVoidTypeValue.
                    PropertyInfo info = _datasource.GetType().GetProperty(_propertyName);
                    info.SetValue(_datasource, null, null);
                }
                AddFullTypeControl(null);
                return;
            }
            //根据类型加载元数据。
            switch (selectedBasicType.Value)
            {
                case BasicDataType.Subprogram:
                case BasicDataType.Class:
                case BasicDataType.Structure:
                case BasicDataType.Cube:
                case BasicDataType.Object:
                case BasicDataType.QueryEntity:
                case BasicDataType.CLR_OBJECT:
                    AddFullTypeControl(CreateMetadataSelectEditor());
                    SetVoidTypeValue();
                    break;
                case BasicDataType.RuntimeClass:
                    AddFullTypeControl(CreateRuntimeClassEditor());
                    SetVoidTypeValue();
                    break;
                case BasicDataType.Enum:
                    AddFullTypeControl(CreateDataDictSelector());
                    SetVoidTypeValue();
                    break;
                default:
                    AddFullTypeControl(null);
                    _dataType.FullTypeName = null;
                    SetVoidTypeValue();
                    break;
            }
        }

        /// <summary>
        /// Writes _dataType into the bound host property only when that property is currently null,
        /// for example after Void nulled it. A non-null value is left untouched.
        /// </summary>
        private void SetVoidTypeValue()
        {
            if (_datasource != null && !string.IsNullOrEmpty(_propertyName))
            {
                PropertyInfo info = _datasource.GetType().GetProperty(_propertyName);
                if (info.GetValue(_datasource, null) == null)
                {
                    info.SetValue(_datasource, _dataType, null);
                }
            }
        }

        #region Designer Code
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Lays out a two-column table with the kind combo at column 0, row 0 and the collection
        /// box at column 1, row 0; row 1 is filled later by AddFullTypeControl. Sizes and texts
        /// come from the control's resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataTypeEditorCtrl));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cmbBasicType = new System.Windows.Forms.ComboBox();
            this.cbCollection = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.cmbBasicType, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbCollection, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // cmbBasicType
            // 
            resources.ApplyResources(this.cmbBasicType, "cmbBasicType");
            this.cmbBasicType.DropDownHeight = 300;
            this.cmbBasicType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBasicType.FormattingEnabled = true;
            this.cmbBasicType.Name = "cmbBasicType";
            // 
            // cbCollection
            // 
            resources.ApplyResources(this.cbCollection, "cbCollection");
            this.cbCollection.Name = "cbCollection";
            this.cbCollection.UseVisualStyleBackColor = true;
            // 
            // DataTypeEditorCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "DataTypeEditorCtrl";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
