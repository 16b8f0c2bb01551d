/*
 * Edits one persistent property of an entity. ModelToUI stores the model, fills the column-name
 * list, binds each control to a model property and records each control's metadata path, so
 * GetBindCtrl can send validation results back to the right control. Choosing a basic data type
 * runs ResetLenScale, which clamps length and scale, writes them back and decides which of length,
 * scale, Unicode and multilingual can be edited; the two check-box handlers keep Unicode and the
 * length cap in line with the multilingual choice. A rename is checked before it happens, and a
 * refactor the user accepts is carried through _needRefactor and _refactorCommand into
 * OnMetadataPropertyChanged, which also renames the matching table column.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Engine;
using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Table;
using VALRELIO.Runtime.Metadata.Utils;
using VALRELIO.Runtime.Validation;
using VALRELIO.Studio.Editor.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.FormControl;
using VALRELIO.Studio.Controls.Refactoring;
using VALRELIO.Studio.Controls.Utils;
using VALRELIO.Studio.Metadata.Engine;
using VALRELIO.Studio.Metadata.References;
using VALRELIO.Studio.Metadata.References.Command;

namespace VALRELIO.Studio.Controls.Editor.Entity
{
    public partial class PersistentPropertyCtrl : StudioModelEditorBaseCtrl
    {
        /// <summary>
        /// Model being edited. ModelToUI sets it, and it stays null until then, which is why
        /// ResetLenScale and GetFieldsDataSource test it before use.
        /// </summary>
        private PersistentPropertyInfo _property;

        /// <summary>
        /// 是否需要进行元数据的重构
        /// </summary>
        private bool _needRefactor = false;
        /// <summary>
        /// Re-entry guard for the ColumnName branch of OnMetadataPropertyChanged. It is true only
        /// while that branch is renaming the table column and re-reading the binding, so ColumnName
        /// changes raised during that work are ignored.
        /// </summary>
        private bool _changing = false;
        /// <summary>
        /// Command returned by AskToRefactor when a Name change is about to happen, kept until the
        /// matching Name change arrives and is passed to AttachRefactor.
        /// </summary>
        private IRefactorCommand _refactorCommand = null;

        /// <summary>
        /// The designer builds the controls first, and the data-type list is narrowed only
        /// afterwards, because the designer leaves UseDataTypes null.
        /// </summary>
        public PersistentPropertyCtrl()
        {
            InitializeComponent();

            // Limits the data-type editor to the basic types allowed for persistent entity
            // properties, so ResetLenScale only ever sees types from that scope.
            this.dteDataType.UseDataTypes = BasicDataTypeUtils.GetSupportDataTypes(BasicDataTypeScope.EntityPersistentProperty);
        }


        /// <summary>
        /// Runs whenever the Unicode box toggles, including when other handlers set it in code. It
        /// reads the multilingual box, not the Unicode box, to pick the length cap.
        /// </summary>
        private void cbIsUnicode_CheckedChanged(object sender, EventArgs e)
        {
            if (dteDataType.DataType == null)
                return;
            BasicDataType basicDataType = this.dteDataType.DataType.BasicType;

            // Only String has a variable cap here. Example: a String that is not multilingual gets
            // a maximum of 4000; once it is multilingual the cap drops to 2000.
            if (basicDataType == BasicDataType.String)
            {
                if (this.cbMultiLanguage.Checked == true)
                    this.numLength.Maximum = 2000;
                else
                    this.numLength.Maximum = 4000;

            }

        }

        /// <summary>
        /// DoSetReadOnly also calls this with null arguments to reapply the Unicode box state, so
        /// the sender and the event arguments are never read.
        /// </summary>
        private void cbMultiLanguage_CheckedChanged(object sender, EventArgs e)
        {
            if (dteDataType.DataType == null)
                return;
            // Multilingual values force Unicode on and lock the box. If Unicode was off, the
            // change raises cbIsUnicode_CheckedChanged (while it is attached), which lowers a
            // String's length cap to 2000.
            if (this.cbMultiLanguage.Checked == true)
            {
                this.cbIsUnicode.Enabled = false;
                this.cbIsUnicode.Checked = true;
            }
            else
            {
                // Without multilingual, Unicode can be chosen only for String and Text; for every
                // other type it is cleared and locked.
                if (dteDataType.DataType.BasicType == BasicDataType.String || dteDataType.DataType.BasicType == BasicDataType.Text)
                {
                    this.cbIsUnicode.Enabled = true;
                }
                else
                {
                    this.cbIsUnicode.Enabled = false;
                    this.cbIsUnicode.Checked = false;
                }
            }
        }


        /// <summary>
        /// Order matters here: old path mappings and bindings are removed before new ones are
        /// added, and the three change handlers are detached while values load, so loading a model
        /// does not run the reset logic that writes length and scale back to it.
        /// </summary>
        protected override void ModelToUI(object editorModel)
        {
            // Drops the path-to-control entries of the previous model, so GetBindCtrl cannot match
            // a path from an object that is no longer shown.
            ClearMapping();

            _property = (PersistentPropertyInfo)editorModel;
            // Fills the column combo before binding, so the bound ColumnName text is set against
            // the new item list.
            SetFieldComboxDataSource();

            base.ModelToUI(editorModel);

            // Adding a second binding for the same control property throws in WinForms, so each
            // control's earlier bindings are removed before rebinding.
            tbName.DataBindings.Clear();
            tbFieldName.DataBindings.Clear();
            tbDefaultValue.DataBindings.Clear();
            numLength.DataBindings.Clear();
            numScale.DataBindings.Clear();
            cbNullable.DataBindings.Clear();
            cbMultiLanguage.DataBindings.Clear();
            cbIsUnicode.DataBindings.Clear();
            cbCreateIndex.DataBindings.Clear();


            // Detached so that bindings pushing stored values into the check boxes and the type
            // editor do not run their side effects. If DataTypeChanged fired while loading,
            // ResetLenScale(…, true) would overwrite the stored Length and Scale.
            cbMultiLanguage.CheckedChanged -= cbMultiLanguage_CheckedChanged;
            cbIsUnicode.CheckedChanged -= cbIsUnicode_CheckedChanged;
            dteDataType.DataTypeChanged -= dteDataType_DataTypeChanged;

            // Each RegistMapping pairs the model path "<ObjectPath>/<Property>" with its control.
            // GetBindCtrl later searches these pairs by path.
            dteDataType.Bind(_property, "DataType");
            string modelPath = MetadataPath.Combine(_property.ObjectPath, "DataType");
            RegistMapping(modelPath, dteDataType);

            modelPath = MetadataPath.Combine(_property.ObjectPath, "Alias");
            RegistMapping(modelPath, meAlias);
            meAlias.BindingField = (MultilingualField)_property.Alias;

            modelPath = MetadataPath.Combine(_property.ObjectPath, "Name");
            RegistMapping(modelPath, tbName);
            // Name uses the default source update mode, so the model gets the new name when the
            // box validates, not on every keystroke. The rename check in
            // OnMetadataPropertyChanging therefore runs once per edit.
            Binding bind = tbName.DataBindings.Add("Text", editorModel, "Name");
            bind.ControlUpdateMode = ControlUpdateMode.OnPropertyChanged;


            modelPath = MetadataPath.Combine(_property.ObjectPath, "ColumnName");
            RegistMapping(modelPath, tbFieldName);
            // ColumnName also commits on validation. The ColumnName branch of
            // OnMetadataPropertyChanged calls ReadValue on this binding to pull back a value
            // changed outside the box.
            tbFieldName.DataBindings.Add("Text", editorModel, "ColumnName");

            modelPath = MetadataPath.Combine(_property.ObjectPath, "DefaultValue");
            RegistMapping(modelPath, tbDefaultValue);
            // Default value, length, nullability and the three flag boxes below push to the model
            // on every property change, so values set in code (for example by ResetLenScale) reach
            // the model at once.
            tbDefaultValue.DataBindings.Add("Text", editorModel, "DefaultValue").DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            modelPath = MetadataPath.Combine(_property.ObjectPath, "Length");
            RegistMapping(modelPath, numLength);
            numLength.DataBindings.Add("Value", editorModel, "Length").DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            modelPath = MetadataPath.Combine(_property.ObjectPath, "Scale");
            RegistMapping(modelPath, numScale);
            // Scale keeps the default update mode, so a value set in code stays in the control
            // until validation or until WriteValue pushes it explicitly.
            numScale.DataBindings.Add("Value", editorModel, "Scale");

            modelPath = MetadataPath.Combine(_property.ObjectPath, "IsNullable");
            RegistMapping(modelPath, cbNullable);
            cbNullable.DataBindings.Add("Checked", editorModel, "IsNullable").DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            modelPath = MetadataPath.Combine(_property.ObjectPath, "IsUnicode");
            RegistMapping(modelPath, cbIsUnicode);
            // Both directions update on property change: toggling the box writes IsUnicode at
            // once, and a model change to IsUnicode updates the box.
            Binding bind2 = cbIsUnicode.DataBindings.Add("Checked", editorModel, "IsUnicode");
            bind2.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            bind2.ControlUpdateMode = ControlUpdateMode.OnPropertyChanged;


            modelPath = MetadataPath.Combine(_property.ObjectPath, "CreateIndex");
            RegistMapping(modelPath, cbCreateIndex);
            Binding bind3 = cbCreateIndex.DataBindings.Add("Checked", editorModel, "CreateIndex");
            bind3.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            bind3.ControlUpdateMode = ControlUpdateMode.OnPropertyChanged;

            modelPath = MetadataPath.Combine(_property.ObjectPath, "IsMultilingual");
            RegistMapping(modelPath, cbMultiLanguage);
            Binding bind4 = cbMultiLanguage.DataBindings.Add("Checked", editorModel, "IsMultilingual");
            bind4.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            bind4.ControlUpdateMode = ControlUpdateMode.OnPropertyChanged;

            // Reattached only after all bindings exist, so the initial Checked values set by
            // binding did not run the handlers.
            cbMultiLanguage.CheckedChanged += cbMultiLanguage_CheckedChanged;
            cbIsUnicode.CheckedChanged += cbIsUnicode_CheckedChanged;
            // Sets the starting enabled state to match cbMultiLanguage_CheckedChanged, but leaves
            // Checked alone so the loaded IsUnicode value is kept. This path reads
            // DataType.BasicType directly.
            if (_property.IsMultilingual)
            {
                this.cbIsUnicode.Enabled = false;
            }
            else if (this.dteDataType.DataType.BasicType == BasicDataType.String || this.dteDataType.DataType.BasicType == BasicDataType.Text)
            {
                this.cbIsUnicode.Enabled = true;
            }
            else
            {
                this.cbIsUnicode.Enabled = false;
            }

            // Reattached last, so later type changes made by the user reset length and scale.
            dteDataType.DataTypeChanged += dteDataType_DataTypeChanged;

        }

        /// <summary>
        /// Maps a validation result to the controls that show it, so the base class can mark them.
        /// A null key yields an empty array rather than null.
        /// </summary>
        protected override Control[] GetBindCtrl(ValidationResult validationResult)
        {
            string uriStr = validationResult.ValidationUri.Key;
            if (uriStr == null)
                return new Control[0];

            // Paths are compared without regard to case, because both sides are lowered.
            uriStr = uriStr.ToLower();

            // The first mapping whose path equals the key or is a prefix of it wins. Example: a
            // key ".../Alias/xx" matches the entry ".../Alias" and returns meAlias.
            foreach (var item in ModelPathMapping)
            {
                string path = item.Key.ToLower();
                if (path == uriStr || uriStr.StartsWith(path))
                    return item.Value;
            }
            return new Control[0];
        }

        /// <summary>
        /// Runs before a model property changes. Only Name changes on a persistent property are
        /// handled, and only while the editor is editable and visible.
        /// </summary>
        protected override void OnMetadataPropertyChanging(object sender, PropertyChangingArgs e)
        {
            if (IsReadOnly() == false && this.Visible
                && sender is IPersistentPropertyInfo
                && string.Equals(e.PropertyName, "Name", StringComparison.OrdinalIgnoreCase))
            {
                //检查本属性中是否已存在名称为新名称的属性
                bool validate = EditorUtils.ValidatMetadataListItemUnique(this.tbName, sender as IMetadataObject, e.NewValue as string,
                                                        "已经存在同名的属性，请重新输入.");
                if (validate)
                {
                    // A unique new name asks whether to refactor references. The answer and the
                    // command are kept for OnMetadataPropertyChanged, which uses them once the
                    // change has happened.
                    _needRefactor = RefactorExuteHandler.AskToRefactor(tbName, sender, e, out _refactorCommand);
                }
                else
                {
                    // A duplicate name cancels the change, so the model keeps its old name and no
                    // refactor is set up.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Leaving read-only mode re-enables controls in the base class. The type rules are then
        /// reapplied, because the base class alone would enable controls that this type does not
        /// allow.
        /// </summary>
        protected override void DoSetReadOnly(bool readOnly)
        {
            base.DoSetReadOnly(readOnly);

            if (!readOnly)
            {
                // Reapplies the Unicode box state for the current multilingual choice before the
                // per-type rules run.
                cbMultiLanguage_CheckedChanged(null, null);
                if (this.dteDataType.DataType != null)
                {
                    var basicType = this.dteDataType.DataType.BasicType;
                    // Passes false so the model's stored length and scale are kept and only the
                    // enabled and checked states are refreshed.
                    this.ResetLenScale(basicType, false);
                    ResetCollectionVisible();
                }
            }
        }

        /// <summary>
        /// A type chosen by the user resets length and scale to the new type's limits and writes
        /// them to the model, unlike the load and read-only paths.
        /// </summary>
        void dteDataType_DataTypeChanged(object sender, EventArgs e)
        {
            if (dteDataType.DataType == null)
                return;
            var basicType = dteDataType.DataType.BasicType;
            // Collection visibility is updated after the reset, so both follow the same new basic
            // type.
            this.ResetLenScale(basicType, true);
            ResetCollectionVisible();
        }

        /// <summary>
        /// 集合不能作为非列表
        /// </summary>
        private void ResetCollectionVisible()
        {
            // Callers check DataType for null before calling, because BasicType is read directly
            // here.
            var basicType = dteDataType.DataType.BasicType;

            if (basicType == BasicDataType.String || basicType == BasicDataType.Guid || basicType == BasicDataType.Binary)
            {
                this.dteDataType.IsCollectionVisible = true;
            }
            else
            {
                // For other types the collection flag is cleared on the type itself before the
                // option is hidden, so no hidden collection setting stays on the model.
                this.dteDataType.DataType.IsCollection = false;
                this.dteDataType.IsCollectionVisible = false;
            }
        }

        #region private methods

        /// <summary>
        /// With resetValue true, each case brings the length within the type's cap, sets the new
        /// maximum, zeroes scale and then writes both controls back; with false, only enabled and
        /// checked states change. Basic types without a case leave the controls as they are, though
        /// a reset still writes the current values back.
        /// </summary>
        private void ResetLenScale(BasicDataType basicType, bool resetValue)
        {
            switch (basicType)
            {
                case BasicDataType.ClobO:
                    if (resetValue)
                    {
                        // The value is brought within range before the lower maximum is set, so
                        // Value is never above Maximum at any step. Example: length 3000 becomes
                        // 2000, then the cap becomes 2000.
                        if (this.numLength.Value > 2000)
                            this.numLength.Value = 2000;
                        this.numLength.Maximum = 2000;
                        if (this._property != null)
                            this._property.Scale = 0;
                        this.numScale.Value = 0;

                    }

                    this.numLength.Enabled = true;
                    this.numScale.Enabled = false;
                    // Unchecking these boxes writes IsMultilingual and IsUnicode to the model
                    // immediately, because their bindings update on property change.
                    this.cbMultiLanguage.Checked = false;
                    this.cbIsUnicode.Checked = false;
                    this.cbIsUnicode.Enabled = false;
                    this.cbMultiLanguage.Enabled = false;
                    break;
                // Select takes no length: a non-zero length becomes 0, but the maximum is left as
                // it was.
                case BasicDataType.Select:
                    if (resetValue)
                    {
                        if (this.numLength.Value != 0)
                            this.numLength.Value = 0;
                        if (this._property != null)
                            this._property.Scale = 0;
                        this.numScale.Value = 0;
                    }

                    this.numLength.Enabled = false;
                    this.numScale.Enabled = false;
                    this.cbIsUnicode.Checked = false;
                    this.cbIsUnicode.Enabled = false;
                    this.cbMultiLanguage.Checked = false;
                    this.cbMultiLanguage.Enabled = false;
                    break;
                case BasicDataType.Boolean:
                    if (resetValue)
                    {
                        if (this.numLength.Value > 1)
                            this.numLength.Value = 1;
                        this.numLength.Maximum = 1;
                        this.numLength.Value = 1;
                        if (this._property != null)
                            this._property.Scale = 0;
                        this.numScale.Value = 0;
                    }
                    this.numLength.Enabled = false;
                    this.numScale.Enabled = false;
                    this.cbIsUnicode.Checked = false;
                    this.cbIsUnicode.Enabled = false;
                    this.cbMultiLanguage.Checked = false;
                    this.cbMultiLanguage.Enabled = false;
                    break;
                case BasicDataType.Byte:
                    if (resetValue)
                    {
                        if (this.numLength.Value > 1)
                            this.numLength.Value = 1;
                        this.numLength.Maximum = 1;
                        this.numLength.Value = 1;
                        if (this._property != null)
                            this._property.Scale = 0;
                        this.numScale.Value = 0;
                    }
                    this.numLength.Enabled = false;
                    this.numScale.Enabled = false;
                    this.cbIsUnicode.Enabled = false;
                    this.cbMultiLanguage.Checked = false;
                    this.cbMultiLanguage.Enabled = false;
                    break;
                // Character both clamps and caps length at 0. Boolean and Byte instead fix it at
                // 1, and Byte leaves the Unicode box's checked state alone.
                case BasicDataType.Character:
                    if (resetValue)
                    {
                        if (this.numLength.Value > 0)
                            this.numLength.Value = 0;
                        this.numLength.Maximum = 0;
                        this.numLength.Value = 0;
                        if (this._property != null)
                            this._property.Scale = 0;
                        this.numScale.Value = 0;
                    }
                    this.numLength.Enabled = false;
                    this.numScale.Enabled = false;
                    this.cbIsUnicode.Checked = false;
                    this.cbIsUnicode.Enabled = false;
                    this.cbMultiLanguage.Checked = false;
                    this.cbMultiLanguage.Enabled = false;
                    break;
                // SByte and Int16 are the only types here with editable scale: length is capped at
                // 20 and scale at 6. Scale reaches the model only through WriteValue at the end.
                case BasicDataType.SByte:
                    if (resetValue)
                    {
                        if (this.numLength.Value > 20)
                            this.numLength.Value = 20;
                        this.numLength.Maximum = 20;
                        this.numScale.Value = 0;
                        this.numScale.Maximum = 6;
                    }
                    this.numLength.Enabled = true;
                    this.numScale.Enabled = true;
                    this.cbIsUnicode.Checked = false;
                    this.cbIsUnicode.Enabled = false;
                    this.cbMultiLanguage.Checked = false;
                    this.cbMultiLanguage.Enabled = false;
                    break;
                case BasicDataType.Int16:
                    if (resetValue)
                    {
                        if (this.numLength.Value > 20)
                            this.numLength.Value = 20;
                        this.numLength.Maximum = 20;
                        this.numScale.Value = 0;
                        this.numScale.Maximum = 6;
                    }
                    this.numLength.Enabled = true;
                    this.numScale.Enabled = true;
                    this.cbIsUnicode.Checked = false;
                    this.cbIsUnicode.Enabled = false;
                    this.cbMultiLanguage.Checked = false;
                    this.cbMultiLanguage.Enabled = false;
                    break;

                case BasicDataType.DateTime:
                    if (resetValue)
                    {
                        if (this.numLength.Value != 0)
                            this.numLength.Value = 0;
                        this.numLength.Maximum = 0;
                        if (this._property != null)
                            this._property.Scale = 0;
                        this.numScale.Value = 0;
                    }

                    this.numLength.Enabled = false;
                    this.numScale.Enabled = false;
                    this.cbIsUnicode.Checked = false;
                    this.cbIsUnicode.Enabled = false;
                    this.cbMultiLanguage.Checked = false;
                    this.cbMultiLanguage.Enabled = false;
                    break;
                case BasicDataType.Guid:
                    if (resetValue)
                    {
                        if (this.numLength.Value > 50)
                            this.numLength.Value = 50;
                        this.numLength.Maximum = 50;
                        this.numLength.Value = 50;
                        if (this._property != null)
                            this._property.Scale = 0;
                        this.numScale.Value = 0;
                    }
                    this.numLength.Enabled = false;
                    this.numScale.Enabled = false;
                    this.cbIsUnicode.Checked = false;
                    this.cbIsUnicode.Enabled = false;
                    this.cbMultiLanguage.Checked = false;
                    this.cbMultiLanguage.Enabled = false;
                    break;
                // Integer types fix length at their cap and disable it. Example: Int32 becomes 10
                // of 10, Int64 19 of 19, Guid 50 of 50.
                case BasicDataType.Int32:
                    if (resetValue)
                    {
                        if (this.numLength.Value > 10)
                            this.numLength.Value = 10;
                        this.numLength.Maximum = 10;
                        this.numLength.Value = 10;
                        if (this._property != null)
                            this._property.Scale = 0;
                        this.numScale.Value = 0;
                    }
                    this.numLength.Enabled = false;
                    this.numScale.Enabled = false;
                    this.cbIsUnicode.Checked = false;
                    this.cbIsUnicode.Enabled = false;
                    this.cbMultiLanguage.Checked = false;
                    this.cbMultiLanguage.Enabled = false;
                    break;
                case BasicDataType.Int64:
                    if (resetValue)
                    {
                        if (this.numLength.Value > 19)
                            this.numLength.Value = 19;
                        this.numLength.Maximum = 19;
                        this.numLength.Value = 19;
                        if (this._property != null)
                            this._property.Scale = 0;
                        this.numScale.Value = 0;
                    }
                    this.numLength.Enabled = false;
                    this.numScale.Enabled = false;
                    this.cbIsUnicode.Checked = false;
                    this.cbIsUnicode.Enabled = false;
                    this.cbMultiLanguage.Checked = false;
                    this.cbMultiLanguage.Enabled = false;
                    break;
                case BasicDataType.Double:
                    if (resetValue)
                    {
                        if (this.numLength.Value != 0)
                            this.numLength.Value = 0;
                        this.numLength.Maximum = 0;
                        if (this._property != null)
                            this._property.Scale = 0;
                        this.numScale.Value = 0;
                    }
                    this.numLength.Enabled = false;
                    this.numScale.Enabled = false;
                    this.cbIsUnicode.Checked = false;
                    this.cbIsUnicode.Enabled = false;
                    this.cbMultiLanguage.Checked = false;
                    this.cbMultiLanguage.Enabled = false;
                    break;


                // String is the only type that can be multilingual. Length is capped at 2000 on
                // reset; toggling Unicode afterwards may raise the cap to 4000 through
                // cbIsUnicode_CheckedChanged.
                case BasicDataType.String:
                    if (resetValue)
                    {
                        if (this.numLength.Value > 2000)
                            this.numLength.Value = 2000;
                        this.numLength.Maximum = 2000;
                        if (this._property != null)
                            this._property.Scale = 0;
                        this.numScale.Value = 0;
                    }

                    this.numLength.Enabled = true;
                    this.numScale.Enabled = false;
                    // The model's IsMultilingual is preferred over the box, because during
                    // ModelToUI-related calls the box and the model may not agree yet.
                    bool ischecked2 = cbMultiLanguage.Checked;
                    if (_property != null)
                        ischecked2 = _property.IsMultilingual;

                    if (ischecked2)
                    {
                        if (!cbIsUnicode.Checked)
                        {
                            this.cbIsUnicode.Checked = true;
                        }
                        this.cbIsUnicode.Enabled = false;
                    }
                    else
                    {
                        this.cbIsUnicode.Enabled = true;
                    }

                    this.cbMultiLanguage.Enabled = true;
                    break;
                case BasicDataType.Text:
                    if (resetValue)
                    {
                        if (this.numLength.Value != 0)
                            this.numLength.Value = 0;
                        this.numLength.Maximum = 0;
                        if (this._property != null)
                            this._property.Scale = 0;
                        this.numScale.Value = 0;
                    }

                    this.numLength.Enabled = false;
                    this.numScale.Enabled = false;
                    this.cbIsUnicode.Enabled = true;
                    this.cbMultiLanguage.Checked = false;
                    this.cbMultiLanguage.Enabled = false;
                    break;
                // Binary sets Scale on _property without a null test and leaves the Unicode and
                // multilingual boxes as they are.
                case BasicDataType.Binary:
                    if (resetValue)
                    {
                        this._property.Scale = 0;
                    }
                    this.numLength.Enabled = true;
                    this.numScale.Enabled = false;
                    break;
            }

            // Needed mostly for Scale, whose binding otherwise commits only on validation; Length
            // is written again so both reach the model together.
            if (resetValue)
            {
                WriteValue(this.numLength, this.numScale);
            }
        }

        /// <summary>
        /// Pushes each control's "Value" binding to the model. A control with no such binding is
        /// skipped, because the ControlBindingsCollection indexer returns null for an unbound
        /// property.
        /// </summary>
        private void WriteValue(params NumberTextBox[] ctrls)
        {
            Binding bind = null;
            foreach (var ctrl in ctrls)
            {
                bind = ctrl.DataBindings["Value"];
                if (bind != null)
                    bind.WriteValue();
            }
        }

        /// <summary>
        /// When no candidate list can be built, the combo's earlier items are left in place rather
        /// than cleared.
        /// </summary>
        private void SetFieldComboxDataSource()
        {
            string[] fields = GetFieldsDataSource();

            if (fields != null)
            {
                this.tbFieldName.Items.Clear();
                Array.ForEach(fields, (fileName) => { this.tbFieldName.Items.Add(fileName); });
            }
        }

        /// <summary>
        /// Candidates are the parent entity's table columns minus the columns other properties
        /// already use. Example: columns A, B_K, C, F_ENTITY_TYPE become A and C after filtering;
        /// if another property uses C, only A is offered.
        /// </summary>
        private string[] GetFieldsDataSource()
        {
            if (_property == null)
                return null;

            var entity = _property.GetParent<IPersistentEntityInfo>();
            if (entity == null || entity.Table == null)
                return null;

            string[] tableFields = GetDataTableFieldName(entity.Table);
            string[] usedFields = GetEntityUsedFieldName(entity);

            // Except also drops duplicate names, so each column appears once.
            if (tableFields != null && tableFields.Length > 0)
                return tableFields.Except(usedFields).ToArray();
            else
                return null;
        }

        /// <summary>
        /// Returns null for a missing or empty table, which GetFieldsDataSource treats as no list.
        /// </summary>
        private string[] GetDataTableFieldName(IDataTableInfo dataTable)
        {
            if (dataTable == null || dataTable.Columns.Count == 0)
                return null;
            // Excluded columns are mapped to an empty string and then removed with Except, which
            // also removes any duplicate names.
            return dataTable.Columns.Select((column) =>
            {
                // 过滤数据表中关联实体的外键列(以_K结尾) 过滤 实体类型列
                return column.Name.EndsWith("_K") || column.Name.Equals("F_ENTITY_TYPE") ? string.Empty : column.Name;
            }).Except(new string[] { string.Empty }).ToArray(); ;
        }

        /// <summary>
        /// Lists the columns taken by the entity's other properties. It reads _property.Name, so it
        /// is only called after GetFieldsDataSource has checked _property.
        /// </summary>
        private string[] GetEntityUsedFieldName(IPersistentEntityInfo entityInfo)
        {
            List<string> fields = new List<string>();
            if (entityInfo != null)
            {
                // This property is skipped by a case-sensitive name comparison, so its own current
                // column stays selectable.
                foreach (var property in entityInfo.GetAllProperties())
                {
                    if (property is IPersistentPropertyInfo)
                    {
                        //如果不是这个属性，就添加已经使用了的属性
                        if (!property.Name.Equals(this._property.Name))
                            fields.Add(((IPersistentPropertyInfo)property).ColumnName);
                    }
                    else if (property is ILinkPropertyInfo)
                    {
                        ILinkPropertyInfo linkProperty = property as ILinkPropertyInfo;
                        // A link to several entities always holds its column.
                        if (linkProperty.Relation != null && linkProperty.Relation.RelationType == RelationType.AssociateWithMultipleEntities)
                        {
                            fields.Add(linkProperty.ColumnName);//关联多实体的字段不允许修改更改数据表中的F_*字段
                        }
                        else if (linkProperty.Relation != null && linkProperty.Relation.RelationType == RelationType.AssociateWithOneEntity)//实体被其他实体关联
                        {
                            if (linkProperty.Entity != null)
                            {
                                // A link to a single entity holds its column only when the linked
                                // entity's full name equals the relation's destination entity
                                // name.
                                if (linkProperty.Entity.FullName.Equals(linkProperty.Relation.DestinationEntityName))
                                {
                                    fields.Add(linkProperty.ColumnName);//关联一实体,当前实体若跟本属性实体一致，则不允修改更改数据表中的Id_*字段
                                }
                            }
                        }
                    }
                }
            }
            return fields.ToArray();
        }

        #endregion
        /// <summary>
        /// Runs after a model property has changed. It synchronizes the column name with a new
        /// property name, then finishes any refactor that OnMetadataPropertyChanging agreed to.
        /// </summary>
        protected override void OnMetadataPropertyChanged(object sender, PropertyChangedArgs e)
        {
            base.OnMetadataPropertyChanged(sender, e);
            // The comparison is made after lowering, so any casing of "Name" triggers the
            // column-name sync.
            if (e.PropertyName.ToLower() == "name")
            {
                //当发生实体属性名改变时，修改其列名
                EditorUtils.SynchronousPropertyColumnName(_property, tbFieldName, e, false);
            }
            // The ColumnName branch below can run only while a Name refactor is pending, because
            // the Name branch clears _needRefactor.
            if (IsReadOnly() == false && this.Visible
        && sender is IPersistentPropertyInfo
        && _needRefactor)
            {
                // Only the Name change uses up the pending refactor: the column-name sync above
                // raises a nested ColumnName change first.
                if (string.Equals(e.PropertyName, "Name", StringComparison.OrdinalIgnoreCase))
                {
                    _needRefactor = false;
                    RefactorExuteHandler.AttachRefactor(tbName, _refactorCommand, e.OldValue, e.NewValue);
                }
                else if (string.Equals(e.PropertyName, "ColumnName", StringComparison.OrdinalIgnoreCase))
                {
                    // Stops re-entry while this branch is renaming the column or re-reading the
                    // binding, either of which may raise another ColumnName change.
                    if (_changing)
                        return;

                    // An empty new column name gives no column to rename, so nothing is done.
                    if (string.IsNullOrEmpty(e.NewValue as string))
                        return;

                   try
                    {
                        _changing = true;

                        var owner = sender as IOwnerAware;
                        var engine = RefactorExuteHandler.GetEngine(owner);
                        if (engine == null)
                            return;

                        var entity = owner.GetParent<IPersistentEntityInfo>();
                        if (string.IsNullOrEmpty(entity.TableName))
                            return;

                        // Each lookup below ends quietly when a step fails: no engine, no table
                        // name, no table, or an old column that is missing from the table.
                        var table = engine.TryGetObject<IDataTableInfo>(entity.TableName);
                        if (table == null)
                            return;

                        string oldName = e.OldValue as string;
                        if (string.IsNullOrEmpty(oldName) || !table.Columns.Contains(e.OldValue as string))
                            return;

                        var col = table.Columns[oldName];

                        //检查数据表中是否已存在名称为新名称的列
                        bool validate = EditorUtils.ValidatMetadataListItemUnique(this.tbName, col, e.NewValue as string,
                                                                "表模型中已经存在同名的列名，请重新输入.");
                        // A name already used by another column in the table stops the rename, and
                        // the property's new ColumnName stays as it is.
                        if (!validate)
                            return;

                        // The refactor describes the column's Name path in the table, so
                        // references to the old column name are updated through the engine's
                        // reference manager.
                        string modelPath = MetadataPath.Combine(col.ObjectPath, "Name");

                        try
                        {
                            var descriptions = new MetadataDescription[]
                                                   {
                                                       new MetadataDescription(table.FullName, table.ObjectType, modelPath,
                                                                               e.OldValue, e.NewValue)
                                                   };

                            // A command that fails or throws ends the branch without re-reading
                            // the binding; the finally block still clears _changing.
                            var cmd = new DefaultRefactorCommand(engine.RefManager, descriptions);
                            if (!cmd.Excute())
                                return;
                        }
                        catch (Exception)
                        {
                            return;
                        }

                        // Re-reads ColumnName from the model into the combo, because its binding
                        // otherwise updates the model only on validation.
                        foreach (var bin in tbFieldName.DataBindings)
                        {
                            var binding = bin as Binding;
                            if (binding != null)
                                binding.ReadValue();
                        }
                    }
                    finally
                    {
                        // Always cleared, so a failed rename does not block later ColumnName
                        // changes.
                        _changing = false;
                    }
                }
            }
        }
    }
}
