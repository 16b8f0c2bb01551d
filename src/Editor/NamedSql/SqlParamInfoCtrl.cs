/*
 * Edits the parameter list of a named SQL statement in a grid, and can generate Gsql statement
 * text from entity metadata. ModelToUI loads the statement's parameters into _list and then
 * attaches ListChanged, so rows the user adds or removes in the grid are copied into the
 * statement's Parameters collection. Toolbar and context-menu commands all go through
 * ExecuteCommand, which commits any open cell edit first. Importing from a business or query
 * entity rebuilds _list from the entity's properties. If the user agrees, it also builds SELECT,
 * INSERT, UPDATE or DELETE text for the current statement kind and passes it to the gsqlChanged
 * delegate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.NamedSql;
using VALRELIO.Runtime.Metadata.Model.Query;
using VALRELIO.Runtime.Metadata.Model.Table;
using VALRELIO.Studio.Common;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Controls.Editor.NamedSql.Commands;
using VALRELIO.Studio.Controls.Utils;
using VALRELIO.Studio.Editor.Utils;
using VALRELIO.Runtime.Metadata.Listener;
using System.Text;
using VALRELIO.Runtime.Metadata;
using VALRELIO.Runtime.Metadata.Model.Java;

namespace VALRELIO.Studio.Controls.Editor.NamedSql
{
    public partial class SqlParamInfoCtrl : StudioModelEditorBaseCtrl, IStudioCommandTarget
    {
        /// <summary>
        /// Appended after WHERE in the generated DELETE and UPDATE text, so those statements carry
        /// this fixed text in place of real conditions.
        /// </summary>
        private const string WHERE_PLACEHOLDER = "<搜索条件,,>";

        /// <summary>
        /// Grid data source. It holds the same SqlParamInfo instances as the statement's
        /// Parameters, so edits to a row's fields reach the statement without any copying; only
        /// adds and removes need ListChanged.
        /// </summary>
        private BindingListEx<SqlParamInfo> _list = new BindingListEx<SqlParamInfo>();
        /// <summary>
        /// Set in ModelToUI and null when the model is not an IStatementInfo. AddParams and Paste
        /// stop with a prompt in that case, and GetBaseName and ListChanged need it to be non-null.
        /// </summary>
        private IStatementInfo _statementInfo;

        /// <summary>
        /// Invoked directly by ImportParams with the generated text. It may receive an empty string
        /// or an error message string as well as a script.
        /// </summary>
        internal GsqlChanged gsqlChanged;

        public SqlParamInfoCtrl()
        {
            InitializeComponent();
            // The grid is bound before the direction combo and commands are set up. It is bound to
            // the same list instance for the control's whole life; only the list's contents
            // change.
            grdSqlParam.DataSource = _list;
            foreach (DirectionType item in Enum.GetValues(typeof(DirectionType)))
            {
                // The combo offers every DirectionType value, in the enum's declaration order.
                cbDirection.Items.Add(item);
            }
            InitStudioCommandContainer();
        }

        private void InitStudioCommandContainer()
        {
            // Both the context menu and the toolbar are built from this one container, so they
            // show the same six commands and route them back through Target to ExecuteCommand and
            // GetCommandState.
            StudioCommandContainer container = new StudioCommandContainer();

            container.Target = this;
            container.AddCommand(new ImportParamsCmd());
            container.AddCommand(new AddParamItemCmd());
            container.AddCommand(new CommonCommands.CutCmd());
            container.AddCommand(new CommonCommands.CopyCmd());
            container.AddCommand(new CommonCommands.PasteCmd());
            container.AddCommand(new CommonCommands.DeleteCmd());
            grdSqlParam.ContextMenuStrip = container.BuildContextMenu();
            container.BuildToolStrip(tsSqlParam);
        }

        public void ExecuteCommand(StudioCmdID commandId)
        {
            // Commits the cell being edited, so a value still being typed is saved before rows are
            // copied, deleted or added.
            UIUtils.EndCurrentEdit(this);
            switch (commandId)
            {
                case StudioCmdID.cmdidImportParams:
                    ImportParams();
                    break;
                case StudioCmdID.cmdidAddParamItem:
                    AddParams();
                    break;
                case StudioCmdID.cmdidCut:
                    // Copy must run before Delete: Delete removes the selected rows, so copying
                    // afterwards would find nothing to copy.
                    Copy();
                    Delete();
                    break;
                case StudioCmdID.cmdidCopy:
                    Copy();
                    break;
                case StudioCmdID.cmdidPaste:
                    Paste();
                    break;
                case StudioCmdID.cmdidDelete:
                    Delete();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Import and Add are always enabled. Paste depends on the clipboard, and Cut, Copy and
        /// Delete depend on the selection. Any other command id is disabled.
        /// </summary>
        public CommandState GetCommandState(StudioCmdID commandId)
        {
            switch (commandId)
            {
                case StudioCmdID.cmdidImportParams:
                case StudioCmdID.cmdidAddParamItem:
                    return CommandState.Enabled;
                case StudioCmdID.cmdidPaste:
                    return PasteCmdState;
                case StudioCmdID.cmdidCut:
                case StudioCmdID.cmdidCopy:
                case StudioCmdID.cmdidDelete:
                    return CommonCmdState;
                default:
                    return CommandState.Disabled;
            }
        }

        private CommandState CommonCmdState
        {
            get
            {
                // Enabled only when at least one row is selected and no cell editor is open, so a
                // half-typed value is not cut or deleted.
                if (gvSqlParam != null && gvSqlParam.SelectedRowsCount > 0 && !gvSqlParam.IsEditing)
                {
                    return CommandState.Enabled;
                }
                return CommandState.Disabled;
            }
        }

        private CommandState PasteCmdState
        {
            get
            {
                if (gvSqlParam.IsEditing)
                {
                    return CommandState.Disabled;
                }

                // Paste needs an SqlParamInfo[] on the clipboard, the same type that Copy writes.
                if (!ClipboardUtils<SqlParamInfo[]>.ContainsData())
                {
                    return CommandState.Disabled;
                }
                return CommandState.Enabled;
            }
        }

        private void ImportParams()
        {
            // Select statements may import from business or query entities; other statement kinds
            // may import only from business entities. This matches InitQueryEntityGsql, which
            // gives script text only for select statements.
            using (MetadataSelectDialog frm = new MetadataSelectDialog(Context.Engine, false, false))
            {
                if (_statementInfo is SelectStatementInfo)
                {
                    frm.MetadataType = new RootObjectType[] { 
                    RootObjectType.BusinessEntity, 
                    RootObjectType.QueryEntity
                };
                }
                else
                {
                    frm.MetadataType = new RootObjectType[] { 
                    RootObjectType.BusinessEntity 
                    };
                }

                if(frm.ShowDialog() ==DialogResult.OK)
                {
                    string moduleName = frm.Result;
                    // The dialog's Result is looked up as an object name. If no object is found,
                    // an exception is thrown and nothing in the list changes.
                    IMetadataObject obj = Context.Engine.TryGetObject(moduleName);
                    if (obj == null)
                    {
                        throw new Exception(string.Format("元数据：{0} 不存在，无法继续操作！"
                            , moduleName));
                    }
                    // Objects that are not entities are ignored, and the list is left as it was.
                    if (obj is IEntityInfo)
                    {
                        IEntityInfo entity = obj as EntityInfo;
                        _list.Clear();
                        //新增导入属性
                        ResetaListValues(entity);
                        // Script generation is optional and happens only after the list has been
                        // rebuilt. The delegate gets whatever InitGsql returns, including an empty
                        // string when the entity has no table.
                        if (UIUtils.ConfirmYesNo("是否自动生成Gsql脚本！"))
                        {
                            gsqlChanged(InitGsql(entity));
                        }
                    }
                }
            }
        }

        private void AddParams()
        {
            if (_statementInfo == null)
            {
                UIUtils.ShowPrompt("语句为空，请先维护语句列表！");
                return;
            }
            // The new row's name comes from GetBaseName; for example, an InsertStatementInfo gives
            // "InsertParam". Its data type starts as UnKnown until the user picks one.
            GridViewUtils.AddNewRow(_list, gvSqlParam, new SqlParamInfo
                                                            {
                                                                Name = GetBaseName(),
                                                                ParamDataType = new DataType(BasicDataType.UnKnown)
                                                            }, "");
        }

        public void Copy()
        {
            // Copies the selected row objects as an array. When there is no result, the clipboard
            // is left unchanged.
            SqlParamInfo[] objs = GridViewUtils.GetSelectedObjects<SqlParamInfo>(gvSqlParam);
            if (objs != null)
            {
                ClipboardUtils<SqlParamInfo[]>.CopyToClipboard(objs);
            }
        }

        public void Paste()
        {
            if (_statementInfo == null)
            {
                UIUtils.ShowPrompt("语句为空，请先维护语句列表！");
                return;
            }
            SqlParamInfo[] clipboardData = ClipboardUtils<SqlParamInfo[]>.GetFromClipboard();
            // Uses the same base name as AddParams, so pasted rows and added rows follow one
            // naming source.
            GridViewUtils.AddRows(_list, gvSqlParam, clipboardData, GetBaseName());
        }

        public void Delete()
        {
            GridViewUtils.DeleteSelected(gvSqlParam);
        }

        protected override void ModelToUI(object editorModel)
        {
            // Detaching the handler before refilling is required. ListChanged would otherwise
            // insert each loaded parameter back into the same Parameters collection it is being
            // read from, duplicating every entry.
            EditorObject = editorModel;
            _statementInfo = editorModel as IStatementInfo;
            _list.ListChanged -= ListChanged;
            _list.Clear();
            if (_statementInfo != null && _statementInfo.Parameters.Count > 0)
            {
                foreach (ISqlParamInfo param in _statementInfo.Parameters)
                {
                    // A direct cast, so any ISqlParamInfo that is not a SqlParamInfo throws
                    // InvalidCastException here.
                    SqlParamInfo paramInfo = (SqlParamInfo)param;
                    _list.Add(paramInfo);
                }
            }
            // Attached again only after loading, so that only later user changes are copied to the
            // statement.
            _list.ListChanged += ListChanged;

            //colParameterDescription,colParammeterAlias多语言编辑器
            colParameterDescription.ColumnEdit = new MultiLanguageGridEditor(gvSqlParam, true, this.Context.CurrentCulture, this.Context.SupportCultures);
            // Both editors are rebuilt on each model load with the context's current and supported
            // cultures. The description editor is created with true and the alias editor with
            // false.
            colParammeterAlias.ColumnEdit = new MultiLanguageGridEditor(gvSqlParam, false, this.Context.CurrentCulture, this.Context.SupportCultures);

            //DataType编辑器
            DataTypeGridEditor dataTypeEditor = new DataTypeGridEditor(this.gvSqlParam,
                                                                        this.Context.Engine,
                                                                        BasicDataTypeUtils.GetSupportDataTypes(
                                                                            BasicDataTypeScope.NameSqlArgument));
            // Limits type choices to the NameSqlArgument scope. Import uses the same set to decide
            // which properties become parameters.
            colSqlParamDataType.ColumnEdit = dataTypeEditor;
        }

        /// <summary>
        /// Only Add and Remove are mirrored. Assumes _statementInfo is non-null, which holds
        /// whenever rows could be added through AddParams or Paste.
        /// </summary>
        private void ListChanged(object sender, ListChangedEventArgs e)
        {
            switch (e.ActionType)
            {
                case ActionType.Add:
                    // Inserts at the list index rather than appending, so the statement's
                    // parameter order matches the grid row order.
                    _statementInfo.Parameters.Insert(e.Index, e.NewValue as ISqlParamInfo);
                    break;
                case ActionType.Remove:
                    _statementInfo.Parameters.Remove(e.OldValue as ISqlParamInfo);
                    break;
            }
        }

        #region 导入参数

        /// <summary>
        /// An entity that is neither persistent nor a query adds no rows; the list stays as
        /// ImportParams cleared it.
        /// </summary>
        void ResetaListValues(IEntityInfo entity)
        {
            if (entity is IPersistentEntityInfo)
            {
                ResetaPersistentEntityList(entity as IPersistentEntityInfo);
            }
            else if (entity is IQueryEntityInfo)
            {
                ResetQueryEntity(entity as IQueryEntityInfo);
            }
        }

        /// <summary>
        /// 以PersistentEntity为类型参数
        /// </summary>
        /// <param name="entity"></param>
        void ResetaPersistentEntityList(IPersistentEntityInfo entity)
        {
            if (entity == null)
            {
                return;
            }
            // An entity with no properties returns before clearing or adding anything.
            if (entity.GetAllProperties().Count() == 0)
            {
                return;
            }
            try
            {
                _list.Clear();
                foreach (IPropertyInfo propInfo in entity.GetAllProperties())
                {
                    // Link properties never become parameters here. Insert and update generation,
                    // however, do map their columns.
                    if (propInfo is ILinkPropertyInfo)
                    {
                        continue;
                    }

                    // A property whose basic type is outside the NameSqlArgument set is dropped
                    // silently, so the imported list can be shorter than the property list.
                    if (BasicDataTypeUtils.GetSupportDataTypes(BasicDataTypeScope.NameSqlArgument).Contains(
                        propInfo.DataType.BasicType))
                    {
                        SqlParamInfo paramInfo = new SqlParamInfo();
                        paramInfo.Name = propInfo.Name;
                        // Uses the concrete PersistentPropertyInfo type. For any other property
                        // type the cast yields null, and ParamDataType is not assigned here.
                        IPersistentPropertyInfo persistentPropInfo = propInfo as PersistentPropertyInfo;
                        if (persistentPropInfo != null)
                        {
                            paramInfo.ParamDataType = persistentPropInfo.DataType.Clone();
                        }
                        // Every imported parameter is an Input parameter; the user can change the
                        // direction later in the grid.
                        paramInfo.Direction = DirectionType.Input;
                        paramInfo.Description = propInfo.Description;
                        paramInfo.Alias = propInfo.Alias;
                        _list.Add(paramInfo);
                    }
                }
            }
            catch
            {
                // Any failure is replaced by this exception naming the entity. Rows added before
                // the failure stay in the list.
                throw new Exception(string.Format("实体：{0} 导入参数失败！"
                    , entity.FullName));
            }
        }

        void ResetQueryEntity(IQueryEntityInfo query)
        {
            if (query == null)
            {
                return;
            }
            if (query.GetAllQueryProperties().Count() == 0)
            {
                return;
            }
            try
            {
                _list.Clear();
                foreach (IQueryPropertyInfo queryPropInfo in query.GetAllQueryProperties())
                {
                    // Query properties must also be visible. A visible property of an unsupported
                    // type is still skipped.
                    if (BasicDataTypeUtils.GetSupportDataTypes(BasicDataTypeScope.NameSqlArgument).Contains(
                        queryPropInfo.DataType.BasicType) && queryPropInfo.IsVisible)
                    {
                        SqlParamInfo paramInfo = new SqlParamInfo();
                        paramInfo.Name = queryPropInfo.Name;

                        paramInfo.ParamDataType = queryPropInfo.DataType.Clone();
                        paramInfo.Direction = DirectionType.Input;
                        paramInfo.Alias = queryPropInfo.Alias;
                        paramInfo.Description = queryPropInfo.Description;

                        _list.Add(paramInfo);
                    }
                }
            }
            catch
            {
                // Same handling as the persistent case: the query is named in the message, and any
                // rows already added remain.
                throw new Exception(string.Format("查询：{0} 导入参数失败！"
                    , query.FullName));
            }
        }

        /// <summary>
        /// 从持久层寻找LinkPropertyInfo
        /// </summary>
        /// <param name="dataTableInfo"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        DataType GetLinkPropertyDataType(IDataTableInfo dataTableInfo, string columnName)
        {
            DataType dataType = null;
            // Takes the first column whose name matches exactly; string.Equals compares ordinally,
            // so case must match.
            IDataColumnInfo dataCol = dataTableInfo.Columns.Where(col => col.Name.Equals(columnName)).FirstOrDefault();
            if (dataCol != null)
            {
                // Length 19 with scale 0 gives Int64, and length 10 with scale 0 gives Int32. Any
                // other shape, for example length 19 with scale 2, keeps the column's own basic
                // type. If no column matches, the result is null.
                if (dataCol.Length == 19 && dataCol.Scale == 0)
                {
                    dataType = new DataType(BasicDataType.Int64);
                }
                else if (dataCol.Length == 10 && dataCol.Scale == 0)
                {
                    dataType = new DataType(BasicDataType.Int32);
                }
                else
                {
                    dataType = new DataType(dataCol.BasicDataType);
                }
            }
            return dataType;
        }

        #endregion

        #region 生成Gsql

        private string InitGsql(IEntityInfo entity)
        {
            if (entity is IPersistentEntityInfo)
            {
                return InitPersistentEntityGsql(entity as IPersistentEntityInfo);
            }
            else if (entity is IQueryEntityInfo)
            {
                return InitQueryEntityGsql(entity as IQueryEntityInfo);
            }
            else
            {
                // An entity of another kind yields this message text instead of a script, and the
                // message is still passed to gsqlChanged.
                return string.Format("生成Gsql出错，请检查元数据：{0}"
                    , entity.FullName);
            }
        }

        /// <summary>
        /// 以持久层属性为参数
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        private string InitPersistentEntityGsql(IPersistentEntityInfo persistentEntity)
        {
            // A missing table name or table shows a prompt and yields an empty string. The
            // builders below can therefore rely on TableName being set.
            if (string.IsNullOrEmpty(persistentEntity.TableName) || persistentEntity.Table == null)
            {
                UIUtils.ShowPrompt(string.Format("实体：{0}的数据表不存在，无法生成脚本！", persistentEntity.FullName));
                return string.Empty;
            }

            //select语句
            if (_statementInfo is SelectStatementInfo)
            {
                return BuildSelectStatement(persistentEntity);
            }
            //insert语句
            else if (_statementInfo is InsertStatementInfo)
            {
                return BuildInsertStatement(persistentEntity);
            }
            //delete语句
            else if (_statementInfo is DeleteStatementInfo)
            {
                return BuildDeleteStatement(persistentEntity);
            }
            //update语句
            else if (_statementInfo is UpdateStatementInfo)
            {
                return BuildUpdateStatement(persistentEntity);
            }
            else
            {
                return string.Format("生成Gsql语句异常，请检查实体：{0}"
                 , persistentEntity.FullName);
            }
        }

        /// <summary>
        /// 以查询定义为参数
        /// </summary>
        /// <param name="queryEntity"></param>
        /// <returns></returns>
        private string InitQueryEntityGsql(IQueryEntityInfo queryEntity)
        {
            if (_statementInfo is SelectStatementInfo)
            {
                // Query entities are handed to GSqlBuilder with ":" as its second argument; the
                // persistent builders also use ":" to prefix parameter names.
                GSqlBuilder sb = new GSqlBuilder(queryEntity, ":", "");
                return sb.ToGsql();
            }
            else
            {
                return string.Format("生成查询语句错误，请检查元数据：{0}"
                    , queryEntity.FullName);
            }
        }

        /// <summary>
        /// Lists every table column directly, without checking for mapped properties. For example,
        /// columns ID and NAME on table "dbo.ORDERS" give "SELECT\r\n \tID\r\n\t,NAME\r\nFROM
        /// ORDERS"; the schema prefix is removed by keeping the text after the last '.'.
        /// </summary>
        private string BuildSelectStatement(IPersistentEntityInfo entity)
        {
            StringBuilder statement = new StringBuilder();
            if (entity.Table != null && entity.Table.Columns.Count > 0)
            {
                statement.Append("SELECT");
                statement.Append("\r\n");
                IDataTableInfo dataTable = entity.Table;
                Array.ForEach(dataTable.Columns.ToArray(),
                              col =>
                                  {
                                      statement.AppendFormat("{0}{1}", col.Name.Equals(dataTable.Columns.First().Name)
                                                                           ? " \t"
                                                                           : "\r\n\t,", col.Name);
                                  });
                statement.Append("\r\n");
                statement.Append("FROM");
                statement.Append(" ");
                statement.Append(entity.TableName.Split('.').Last());
            }
            return statement.ToString();
        }

        private string BuildInsertStatement(IPersistentEntityInfo entity)
        {
            StringBuilder statement = new StringBuilder();
            StringBuilder cols = new StringBuilder();
            StringBuilder values = new StringBuilder();

            // Worked case: columns ID→Id, NAME→Name, plus an unmapped AUDIT column, on table
            // ORDERS. The result is "INSERT INTO
            // ORDERS(\r\n\tID\r\n\t,NAME)\r\nVALUES(\r\n\t:Id\r\n\t,:Name)\r\n". Because cols and
            // values skip the same unmapped columns, the two lists always stay the same length and
            // in the same order.
            if (entity.Table != null && entity.Table.Columns.Count > 0)
            {
                statement.Append("INSERT");
                statement.Append(" ");
                statement.Append("INTO");
                statement.Append(" ");
                statement.Append(entity.TableName.Split('.').Last());

                IDataTableInfo dataTable = entity.Table;
                Array.ForEach(dataTable.Columns.ToArray(),
                              col =>
                                  {
                                      string propName = GetPropNameByDataColumn(col, entity);
                                      // A column with no mapped property gets neither a column
                                      // nor a value entry.
                                      if (!string.IsNullOrEmpty(propName))
                                      {
                                          //生成 { Col,...,Col)
                                          cols.AppendFormat("{0}{1}",
                                                           cols.Length == 0
                                                               ? "(\r\n\t"
                                                               : "\r\n\t,", col.Name);

                                          //生成Values {:P, ...,:P,)
                                          // Each value is the mapped property name with a ":"
                                          // prefix, e.g. column ORDER_ID mapped to OrderId gives
                                          // ":OrderId".
                                          values.AppendFormat("{0}{1}{2}",
                                                          values.Length == 0 ? "(\r\n\t" : "\r\n\t,",
                                                          ":", propName);
                                      }
                                  });
                // Closes both parenthesised lists opened at the first mapped column.
                cols.Append(")\r\n");
                values.Append(")\r\n");
                // Column list, then the VALUES keyword, then the value list. The column list's
                // closing ")\r\n" puts VALUES on its own line.
                statement.Append(cols.ToString());
                statement.Append("VALUES");
                statement.Append(values.ToString());
            }
            return statement.ToString();
        }

        private string BuildDeleteStatement(IPersistentEntityInfo entity)
        {
            StringBuilder statement = new StringBuilder();
            // DELETE needs no columns, only a table name and table. The WHERE clause is always the
            // placeholder.
            if (!string.IsNullOrEmpty(entity.TableName) && entity.Table != null)
            {
                statement.Append("DELETE");
                statement.Append(" ");
                statement.Append("FROM");
                statement.Append(" ");
                statement.Append(entity.TableName.Split('.').Last());
                statement.Append(" ");
                statement.Append("WHERE");
                statement.Append(" ");
                statement.Append(WHERE_PLACEHOLDER);
            }
            return statement.ToString();
        }

        private string BuildUpdateStatement(IPersistentEntityInfo entity)
        {
            StringBuilder statement = new StringBuilder();
            // Example with ID→Id and NAME→Name on ORDERS: "UPDATE ORDERS\r\nSET ID =
            // :Id\r\n\t,NAME = :Name\r\nWHERE " followed by the placeholder.
            if (entity.Table != null && entity.Table.Columns.Count > 0)
            {
                statement.Append("UPDATE");
                statement.Append(" ");
                statement.Append(entity.TableName.Split('.').Last());
                statement.Append("\r\n");
                statement.Append("SET");
                IDataTableInfo dataTable = entity.Table;
                // Cleared only after the first mapped column is written, so unmapped columns
                // skipped at the start do not use up the leading space.
                bool isFirst = true;
                Array.ForEach(dataTable.Columns.ToArray(),
                              col =>
                                  {
                                      string propName = GetPropNameByDataColumn(col, entity);
                                      if (string.IsNullOrEmpty(propName))
                                      {
                                          return;
                                      }
                                      statement.AppendFormat("{0}{1}{2}{3}{4}{5}",
                                                     isFirst ? " " : "\r\n\t,",
                                                     col.Name,
                                                     " ",
                                                     "=",
                                                     " ",
                                                     ":" + propName);
                                      isFirst = false;
                                  });
                statement.Append("\r\n");
                statement.Append("WHERE");
                statement.Append(" ");
                statement.Append(WHERE_PLACEHOLDER);
            }
            return statement.ToString();
        }

        private string GetPropNameByDataColumn(IDataColumnInfo dataCol, IPersistentEntityInfo entity)
        {
            string propName = string.Empty;
            // Scans all of entity.Properties without stopping early, so if several properties map
            // to the same column, the last one wins. Both persistent and link properties are
            // matched by exact, case-sensitive ColumnName.
            Array.ForEach(entity.Properties.ToArray(),
                          prop =>
                              {
                                  if (prop is IPersistentPropertyInfo)
                                  {
                                      var persistentProp = prop as IPersistentPropertyInfo;
                                      if (!string.IsNullOrEmpty(persistentProp.ColumnName)
                                          && persistentProp.ColumnName.Equals(dataCol.Name))
                                      {
                                          propName = persistentProp.Name;
                                      }
                                  }
                                  if (prop is ILinkPropertyInfo)
                                  {
                                      var linkProp = prop as ILinkPropertyInfo;
                                      if (!string.IsNullOrEmpty(linkProp.ColumnName)
                                          && linkProp.ColumnName.Equals(dataCol.Name))
                                      {
                                          propName = linkProp.Name;
                                      }
                                  }
                              });
            // An empty string means no property maps to the column; insert and update generation
            // then leave that column out.
            return propName;
        }
        #endregion

        private string GetBaseName()
        {
            // Takes the runtime type's full name, keeps the part after the last '.', removes
            // "StatementInfo" and appends "Param". For example, an UpdateStatementInfo gives
            // "UpdateParam". Callers check _statementInfo for null before calling.
            return string.Concat(_statementInfo.GetType().ToString().Split('.').Last().Replace("StatementInfo", string.Empty), "Param");
        }

        public void ClearControlData()
        {
            // Empties only the grid's list; the ListChanged handler stays attached.
            _list.Clear();
        }
    }
}
