/*
 * Edits one named-SQL statement. ModelToUI drops earlier mappings, stores the statement and its
 * parent named-SQL container, and sets up the result-type area for the statement's kind. It then
 * binds the name, GSql text, collection flag and alias, registering each property path with its
 * control. For a select statement, the two radio buttons switch between a simple data type and a
 * named result map, blanking the other model field and rebinding the matching combo box. The GSql
 * toolbar tests the text, clears it, and restores it through tempGsql.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Core.Data;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.NamedSql;
using VALRELIO.Runtime.Metadata.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Common.Utils;


namespace VALRELIO.Studio.Controls.Editor.NamedSql
{
    public partial class StatementInfoCtrl : StudioModelEditorBaseCtrl
    {
        /// <summary>
        /// Holds the GSql text saved by the last clear. Revert writes it back, so only one level of
        /// undo exists.
        /// </summary>
        private string tempGsql;
        /// <summary>
        /// Parent container found from the edited statement; the result-map combo box is filled
        /// from its ResultMaps.
        /// </summary>
        private INamedSqlInfo _namedSqlInfo;
        private IStatementInfo _statementInfo;
        #region 方法

        public StatementInfoCtrl()
        {
            InitializeComponent();
            // Lets the parameter control push new GSql text into the editor through
            // GsqlStatementChanged.
            this.sqlParamInfoCtrl.gsqlChanged = GsqlStatementChanged;
            // The items are enum names as strings, so the SelectedItem binding matches a string
            // ResultDataType against these names.
            foreach (var item in Enum.GetValues(typeof(SimpleDataType)))
            {
                cbResultDataType.Items.Add(item.ToString());
            }
        }

        protected override void ModelToUI(object editorModel)
        {
            // Clears the previous statement's registered paths before this statement registers its
            // own.
            ClearMapping();
            EditorObject = editorModel;
            _namedSqlInfo = MetadataUtils.GetParent<INamedSqlInfo>((IMetadataObject)editorModel);
            _statementInfo = editorModel as IStatementInfo;
            // Runs after EditorObject is set, because SwitchStatement builds its property paths
            // from EditorObject.
            SwitchStatement(_statementInfo);
            // Bindings are cleared first because this method runs again for each model, and adding
            // a second binding for the same control property throws.
            tbName.DataBindings.Clear();
            gsqlEditorCtrl.DataBindings.Clear();
            cbIsCollection.DataBindings.Clear();
            base.ModelToUI(editorModel);
            var propertyPath = MetadataPath.Combine(_statementInfo.ObjectPath, "Name");
            this.RegistMapping(propertyPath, new Control[] { this.tbName });
            tbName.DataBindings.Add("Text", editorModel, "Name");
            propertyPath = MetadataPath.Combine(_statementInfo.ObjectPath, "GSql");
            this.RegistMapping(propertyPath, new Control[] { this.gsqlEditorCtrl});
            gsqlEditorCtrl.DataBindings.Add("SqlText", editorModel, "GSql");
            propertyPath = MetadataPath.Combine(_statementInfo.ObjectPath, "IsCollection");
            this.RegistMapping(propertyPath, new Control[] { this.cbIsCollection });
            // OnPropertyChanged writes the flag to the model as soon as the box is toggled, not
            // when the control is validated.
            cbIsCollection.DataBindings.Add("Checked", _statementInfo, "IsCollection").DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            propertyPath = MetadataPath.Combine(_statementInfo.ObjectPath, "Alias");
            this.RegistMapping(propertyPath, new Control[] { this.meAlias });
            // The alias is handed to the multi-language editor as a field object instead of a data
            // binding.
            this.meAlias.BindingField = (MultilingualField)_statementInfo.Alias;
           
        }

        private void SwitchStatement(IStatementInfo statementInfo)
        {
            if (statementInfo is SelectStatementInfo)
            {
                var selectStatementInfo = statementInfo as SelectStatementInfo;
                this.cbIsCollection.Enabled = true;
                // A select statement with a non-empty ResultDataType opens in simple-type mode; an
                // empty one opens in result-map mode. Setting a radio button's Checked to a new
                // value raises its CheckedChanged handler as well.
                if (!string.IsNullOrEmpty(statementInfo.ResultDataType))
                {
                    this.cbResultDataType.Enabled = this.rBtnResultMap.Enabled = this.rBtnSimpleType.Enabled = this.rBtnSimpleType.Checked = true;
                    this.cbResultDataType.DataBindings.Clear();
                    var propertyPath1 = MetadataPath.Combine(((IMetadataObject)this.EditorObject).ObjectPath, "ResultDataType");
                    this.RegistMapping(propertyPath1, new Control[] { this.cbResultDataType });
                    cbResultDataType.DataBindings.Add("SelectedItem", selectStatementInfo, "ResultDataType");
                }
                else
                {
                    this.rBtnSimpleType.Enabled = this.rBtnResultMap.Enabled = this.rBtnResultMap.Checked = true;
                    this.cbResultDataType.Visible = false;
                    this.cbResultMap.Visible = true;
                    // The list is filled before binding, so the model's ResultMap name can be
                    // found among the items.
                    this.cbResultMapRefreshData();
                    cbResultMap.DataBindings.Clear();
                    var propertyPath1 = MetadataPath.Combine(((IMetadataObject)this.EditorObject).ObjectPath, "ResultMap");
                    this.RegistMapping(propertyPath1, new Control[] { this.cbResultMap });
                    cbResultMap.DataBindings.Add("SelectedItem", selectStatementInfo, "ResultMap");
                }
            }
            else if (statementInfo is InsertStatementInfo)
            {
                // Insert statements fix the result to a disabled simple type. Only the mapping is
                // registered and no binding is added, so the value shown here is not written to
                // the model.
                rBtnSimpleType.Checked=true;
                this.cbIsCollection.Enabled = this.rBtnSimpleType.Enabled = this.cbResultDataType.Enabled = this.rBtnResultMap.Enabled = false;
                this.cbResultDataType.Text = "";
                cbResultDataType.DataBindings.Clear();
                var propertyPath1 = MetadataPath.Combine(((IMetadataObject)this.EditorObject).ObjectPath, "ResultDataType");
                this.RegistMapping(propertyPath1, new Control[] { this.cbResultDataType });
                cbResultDataType.SelectedText = "Void";
            }
            else
            {
                // Any other statement kind shows its ResultDataType bound but read-only, with
                // every result control disabled.
                rBtnSimpleType.Checked = true;
                this.cbIsCollection.Enabled = this.rBtnSimpleType.Enabled = this.cbResultDataType.Enabled = this.rBtnResultMap.Enabled = false;
                cbResultDataType.DataBindings.Clear();
                var propertyPath1 = MetadataPath.Combine(((IMetadataObject)this.EditorObject).ObjectPath, "ResultDataType");
                this.RegistMapping(propertyPath1, new Control[] { this.cbResultDataType });
                cbResultDataType.DataBindings.Add("SelectedItem", statementInfo, "ResultDataType");
            }
        }

        private void rBtnSimpleType_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking a radio button also raises CheckedChanged, so work is done only for the
            // button that became checked.
            if (((RadioButton)sender).Checked)
            {
                cbResultMap.DataBindings.Clear();
                cbResultDataType.DataBindings.Clear();
                var propertyPath1 = MetadataPath.Combine(((IMetadataObject)this.EditorObject).ObjectPath, "ResultDataType");
                this.RegistMapping(propertyPath1, new Control[] { this.cbResultDataType });
                cbResultDataType.DataBindings.Add("SelectedItem", _statementInfo, "ResultDataType");
                if (rBtnSimpleType.Checked)
                {
                    // Blanking ResultMap keeps only one result form set on a select statement.
                    if (_statementInfo is SelectStatementInfo)
                    {
                        ((SelectStatementInfo)_statementInfo).ResultMap = string.Empty;
                    }
                    cbResultDataType.Enabled = cbResultDataType.Visible = true;
                    cbResultMap.Visible = false;
                    cbResultDataType.Width = 170;
                    // Dock Fill then sizes the combo box to the panel, overriding the width set
                    // just before.
                    cbResultDataType.Dock = DockStyle.Fill;
                }
            }
        }

        /// <summary>
        /// Rebuilds the result-map names from the parent container each time the list drops down
        /// and when a select statement loads in map mode.
        /// </summary>
        private void cbResultMapRefreshData()
        {
            // The current text is saved so the same map can be selected again after the list is
            // rebuilt.
            string text = cbResultMap.Text;
            cbResultMap.Items.Clear();
            if (_namedSqlInfo != null && _namedSqlInfo.ResultMaps != null && _namedSqlInfo.ResultMaps.Count > 0)
            {
                IResultMapInfo[] statements = _namedSqlInfo.ResultMaps.ToArray();

                Array.ForEach(statements, (r) => { cbResultMap.Items.Add(r.Name); });
            }
            // With no maps, the box is disabled and the user may switch to result-map editing.
            // Either way, the control falls back to simple type, whose handler rebinds
            // ResultDataType and hides this box. The question appears on every refresh while the
            // list stays empty.
            if (cbResultMap.Items.Count < 1)
            {
                cbResultMap.Enabled = false;
                if (UIUtils.ConfirmYesNo("结果映射不存在,是否现在创建？"))
                {
                    var editor = this.GetParent<NamedSqlCtrl>(this);
                    editor.SwitchResultMap();
                }
                rBtnSimpleType.Checked = true;
            }
            else
            {
                // For example, if "m2" is still among the maps it stays selected; otherwise the
                // first map, at index 0, is chosen.
                if (cbResultMap.Items.Contains(text))
                    cbResultMap.Text = text;
                else
                    cbResultMap.SelectedIndex = 0;
                cbResultMap.Enabled = true;
                cbResultMap.Focus();
            }
        }
        /// <summary>
        /// Callback given to the parameter control; it replaces the editor's whole GSql text with
        /// the string it receives.
        /// </summary>
        private void GsqlStatementChanged(string s)
        {
            gsqlEditorCtrl.Focus();
            gsqlEditorCtrl.SqlText = s;
        }

        #endregion

        private void tsbTest_Click(object sender, EventArgs e)
        {
            // An empty editor shows a warning instead of sending the command.
            if (!string.IsNullOrEmpty(gsqlEditorCtrl.SqlText))
            {
                VSExtensionCmdCall.ExecuteVSExtensionCommand(VSExtensionCommand.NamedSqlTestByGsqlCmd, gsqlEditorCtrl.SqlText);
            }
            else {
                UIUtils.ShowWarn("Gsql语句不能为空，请先编辑！");
            }
          
        }

        /// <summary>
        /// Choosing the result map clears ResultDataType on a select statement, so only one of the
        /// two result forms stays set; the map names are loaded when the list drops down.
        /// </summary>
        private void rBtnResultMap_CheckedChanged(object sender, EventArgs e)
        {
            // Non-select statements and the unchecking event are ignored here.
            if (!rBtnResultMap.Checked || !(_statementInfo is SelectStatementInfo))
                return;
            cbResultDataType.DataBindings.Clear();
            cbResultMap.DataBindings.Clear();
            _statementInfo.ResultDataType = string.Empty;
            cbResultDataType.Visible = false;
            cbResultMap.Visible = true;
            this.RegistMapping(MetadataPath.Combine(_statementInfo.ObjectPath, "ResultMap"), new Control[] { this.cbResultMap });
            cbResultMap.DataBindings.Add("SelectedItem", _statementInfo, "ResultMap");
        }

        private void cbResultMap_DropDown(object sender, EventArgs e)
        {
            cbResultMapRefreshData();
        }

        /// <summary>
        /// Clear disables itself and enables Revert, so a second clear cannot overwrite the saved
        /// text with an empty string.
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            tempGsql = gsqlEditorCtrl.SqlText;
            gsqlEditorCtrl.SqlText = string.Empty;
            tsbRevert.Enabled = true;
            tsbClear.Enabled = false;
        }

        /// <summary>
        /// Revert starts disabled in the designer, so it can only run after a clear has filled
        /// tempGsql.
        /// </summary>
        private void tsbRevert_Click(object sender, EventArgs e)
        {
            gsqlEditorCtrl.Focus();
            gsqlEditorCtrl.SqlText = tempGsql;
            tsbClear.Enabled = true;
            tsbRevert.Enabled = false;
        }

    }
}
