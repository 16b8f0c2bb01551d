/*
 * Edits the result mappings of a result map in a grid, one row per mapping, with a property name,
 * column name, data type and multilingual flag. ModelToUI loads the map's Results into a bound
 * list and then listens to that list, so adds and removes made in the grid are mirrored into the
 * model. Both the context menu and the tool strip send commands (add, cut, copy, paste, delete) to
 * ExecuteCommand, and GetCommandState enables or disables them. Combo choices come from the root
 * metadata object. A change to a DataType with a non-empty full type name rebuilds every row from
 * that object's simple-typed properties.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using VALRELIO.Studio.Common;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Controls.Editor.NamedSql.Commands;
using VALRELIO.Studio.Controls.Utils;
using VALRELIO.Studio.Editor.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.NamedSql;
using VALRELIO.Runtime.Metadata.Model.Query;

namespace VALRELIO.Studio.Controls.Editor.NamedSql
{
    public partial class ResultInfoCtrl : StudioModelEditorBaseCtrl, IStudioCommandTarget
    {
        /// <summary>
        /// 命名Sql对应的实体
        /// </summary>
        private IRootMetadataObject _rootMetadataObject;
        /// <summary>
        /// Grid data source. The same instance is reused for every model, because ModelToUI clears
        /// and refills it instead of replacing it. Its ListChanged handler only syncs into the
        /// model after ModelToUI has attached it.
        /// </summary>
        private BindingListEx<IResultInfo> _list = new BindingListEx<IResultInfo>();
        /// <summary>
        /// Set by ModelToUI. AddResultItem, ListChanged and the metadata handlers dereference it,
        /// so they rely on a model having been loaded first.
        /// </summary>
        private IResultMapInfo _resultMapInfo;

        public ResultInfoCtrl()
        {
            InitializeComponent();
            // Bound once here. Later loads change the list's contents, not the binding.
            grdResults.DataSource = _list;
            InitStudioCommandContainer();
        }

        private void InitStudioCommandContainer()
        {
            // One container feeds both the context menu and the tool strip, with this control as
            // target, so either route ends in ExecuteCommand and GetCommandState.
            StudioCommandContainer cmdContainer = new StudioCommandContainer();
            cmdContainer.Target = this;

            cmdContainer.AddCommand(new AddResultItemCmd());
            cmdContainer.AddCommand(new CommonCommands.CutCmd());
            cmdContainer.AddCommand(new CommonCommands.CopyCmd());
            cmdContainer.AddCommand(new CommonCommands.PasteCmd());
            cmdContainer.AddCommand(new CommonCommands.DeleteCmd());

            grdResults.ContextMenuStrip = cmdContainer.BuildContextMenu();
            cmdContainer.BuildToolStrip(toolStrip);
        }

        #region IStudioCommandTarget 成员

        public void ExecuteCommand(StudioCmdID commandId)
        {
            // Runs before every command, so each command works on the grid after the current edit
            // has been ended.
            UIUtils.EndCurrentEdit(this);

            switch (commandId)
            {
                case StudioCmdID.cmdidAddResultItem:
                    AddResultItem();
                    break;
                case StudioCmdID.cmdidCut:
                    // Cut copies before deleting, so the clipboard gets the selected rows while
                    // they still exist.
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

            }
        }

        public CommandState GetCommandState(StudioCmdID commandId)
        {
            switch (commandId)
            {
                case StudioCmdID.cmdidAddResultItem:
                    return CommandState.Enabled;

                case StudioCmdID.cmdidCut:
                case StudioCmdID.cmdidCopy:
                case StudioCmdID.cmdidDelete:
                    // Cut, copy and delete share one rule: at least one row is selected and no
                    // cell editor is open.
                    return CommonCmdState;
                case StudioCmdID.cmdidPaste:
                    return PasteCmdState;
            }

            return CommandState.Disabled;
        }

        private CommandState CommonCmdState
        {
            get
            {
                // A null gvResults yields Disabled instead of throwing.
                if (gvResults != null && gvResults.SelectedRowsCount > 0 && !gvResults.IsEditing)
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
                // Paste is disabled while a cell is being edited, and when the clipboard holds no
                // IResultInfo array.
                if (gvResults.IsEditing)
                {
                    return CommandState.Disabled;
                }
                if (!ClipboardUtils<IResultInfo[]>.ContainsData())
                {
                    return CommandState.Disabled;
                }
                return CommandState.Enabled;
            }
        }

        #endregion

        private void AddResultItem()
        {
            // A row can only be added once the map's complex data type has a runtime type name.
            // Otherwise the error "mapping type cannot be empty" is shown and nothing is added.
            if (string.IsNullOrEmpty(_resultMapInfo.ComplexDataType.BasicRuntimeTypeName))
            {
                UIUtils.ShowError("映射类型不能空，请输入！");
                return;
            }
            // New rows start with name "name", empty property and column names, a String_50 type
            // and multilingual off. They go through _list, so ListChanged inserts each one into
            // Results.
            GridViewUtils.AddNewRow(_list, gvResults, new ResultInfo { Name = "name", PropertyName = string.Empty, ColumnName = string.Empty,ResultDataType =new DataType(BasicDataType.String_50),IsMultilingual=false }, string.Empty);
        }

        public void Copy()
        {
            IResultInfo[] datas = GridViewUtils.GetSelectedObjects<IResultInfo>(gvResults);
            // When the selection yields null, the clipboard is left unchanged.
            if (datas != null)
            {
                ClipboardUtils<IResultInfo[]>.CopyToClipboard(datas);
            }
        }

        public void Paste()
        {
            IResultInfo[] datas = ClipboardUtils<IResultInfo[]>.GetFromClipboard();

            // Pasted rows are added through _list, so the Add case of ListChanged also inserts
            // them into the model's Results.
            GridViewUtils.AddRows<IResultInfo>(_list, gvResults, datas, "name");
        }

        public void Delete()
        {
            // Rows removed from _list reach the model through the Remove case of ListChanged.
            GridViewUtils.DeleteSelected(gvResults);
        }

        protected override void ModelToUI(object editorModel)
        {
            EditorObject = editorModel;

            _resultMapInfo = (IResultMapInfo)editorModel;

            // The handler is detached while the list is reloaded, so the model's own results are
            // not echoed back into Results as inserts.
            _list.ListChanged -= new ListChangedEventHandler(ListChanged);

            _list.Clear();
            foreach (IResultInfo resultInfo in _resultMapInfo.Results)
            {

                // The grid holds the same objects as Results, so cell edits change the model
                // directly. Only adds and removes need syncing.
                _list.Add(resultInfo);

            }

            _rootMetadataObject = _resultMapInfo.RootMetadataObject;
            // The combo lists are refilled only when a root object exists. ResetComboValue is the
            // step that clears them.
            if (_rootMetadataObject != null)
            {
                ResetComboValue();
            }

            // Reattached only after loading, so from here on grid adds and removes reach the
            // model.
            _list.ListChanged += new ListChangedEventHandler(ListChanged);

            //设置结果集中属性对应的GridView 列的类型  

            DataTypeGridEditor editor = new DataTypeGridEditor(gvResults, Context.Engine, BasicDataTypeUtils.GetSupportDataTypes(BasicDataTypeScope.NamesSqlResultMappingPropertyType));
            // A new editor is built on every load. It limits the type column to the types
            // supported for named SQL result mapping properties.
            colResultDataType.ColumnEdit = editor;
        }

        private void ListChanged(object sender, ListChangedEventArgs e)
        {
            switch (e.ActionType)
            {
                case ActionType.Add:
                    // Inserts at the list's own index, so the order of Results follows the order
                    // of the grid rows.
                    _resultMapInfo.Results.Insert(e.Index, (IResultInfo)e.NewValue);
                    break;
                case ActionType.Remove:
                    // Removal matches by the removed object itself. Other action types are
                    // ignored.
                    _resultMapInfo.Results.Remove((IResultInfo)e.OldValue);
                    break;
            }
        }

        protected override void OnMetadataListChanged(object sender, ListChangedEventArgs e)
        {
            // The base handler runs first, then the combo choices are rebuilt from the current
            // root object.
            base.OnMetadataListChanged(sender, e);
            //更新Combo的可选列表
            ResetComboValue();
        }

        protected override void OnMetadataPropertyChanged(object sender, PropertyChangedArgs e)
        {
            base.OnMetadataPropertyChanged(sender, e);
            //更新Combo的可选列表及 结果集合
            if (sender == null)
            {
                return;
            }
            // Only DataType senders with a non-empty full type name trigger a rebuild. Other
            // property changes leave the rows alone.
            if (sender is DataType)
            {
                if (string.IsNullOrEmpty(((DataType)sender).FullTypeName))
                {
                    return;
                }
                _rootMetadataObject = _resultMapInfo.RootMetadataObject;
                // The list and Results are both cleared, so Results ends up empty even if the
                // list's clear does not reach it. With no root object, the rows stay empty.
                _list.Clear();
                _resultMapInfo.Results.Clear();
                if (_rootMetadataObject != null)
                {
                    ResetListAndComboValueByEntity();
                }
            }
        }

        /// <summary>
        /// Rebuilds only the combo choices and leaves the rows untouched. The first matching type
        /// test wins, so PersistentEntityInfo and QueryEntityInfo are handled before the general
        /// EntityInfo case. With no match, or a null root, both combos end up empty.
        /// </summary>
        private void ResetComboValue()
        {
            cbPropertyName.Items.Clear();
            cbColumnName.Items.Clear();
            if (_rootMetadataObject is PersistentEntityInfo)
            {
                IPersistentEntityInfo entity = _rootMetadataObject as PersistentEntityInfo;
                InitCombox(entity, cbPropertyName, cbColumnName);
            }
            else if (_rootMetadataObject is QueryEntityInfo)
            {
                QueryEntityInfo entity = _rootMetadataObject as QueryEntityInfo;
                Array.ForEach(
                    entity.GetAllQueryProperties().ToArray(),
                    property =>
                    {
                        // Query entities offer visible, simple-typed properties, with the same
                        // name put in both the property combo and the column combo.
                        if (property != null && property.IsVisible && (_BasicTypeCode.IsSimpleType(property.DataType.BasicType)))
                        {
                            cbPropertyName.Items.Add(property.Name);
                            cbColumnName.Items.Add(property.Name);
                        }
                    });
            }
            else if (_rootMetadataObject is EntityInfo)
            {
                EntityInfo entity = _rootMetadataObject as EntityInfo;
                Array.ForEach(
                    entity.Properties.ToArray(),
                    property =>
                    {
                        // Plain entities fill only the property combo, so the column combo stays
                        // empty for them.
                        if (property != null && _BasicTypeCode.IsSimpleType(property.DataType.BasicType))
                        {
                            cbPropertyName.Items.Add(property.Name);
                        }
                    });
            }
        }

        /// <summary>
        /// Like ResetComboValue, but it also builds one result row for each qualifying property and
        /// then replaces the grid rows with them.
        /// </summary>
        private void ResetListAndComboValueByEntity()
        {
            cbPropertyName.Items.Clear();
            cbColumnName.Items.Clear();
            List<ResultInfo> resultList = new List<ResultInfo>();

            if (_rootMetadataObject is PersistentEntityInfo)
            {
                IPersistentEntityInfo entity = _rootMetadataObject as PersistentEntityInfo;

                InitListAndCombox(entity, cbPropertyName, cbColumnName, resultList);
            }
            else if (_rootMetadataObject is QueryEntityInfo)
            {
                QueryEntityInfo entity = _rootMetadataObject as QueryEntityInfo;
                Array.ForEach(
                    entity.GetAllQueryProperties().ToArray(),
                    property =>
                    {
                        if (property.IsVisible && (_BasicTypeCode.IsSimpleType(property.DataType.BasicType)))
                        {
                            // For example, a visible simple query property "Code" gives a row with
                            // PropertyName and ColumnName both "Code", plus that property's type
                            // (cloned) and multilingual flag.
                            ResultInfo result = new ResultInfo();
                            result.ResultDataType = property.DataType.Clone();
                            result.IsMultilingual = property.IsMultilingual;
                            result.PropertyName = property.Name;
                            cbPropertyName.Items.Add(property.Name);
                            cbColumnName.Items.Add(property.Name);
                            result.ColumnName = property.Name;

                            resultList.Add(result);
                        }
                    });
            }
            else if (_rootMetadataObject is EntityInfo)
            {
                EntityInfo entity = _rootMetadataObject as EntityInfo;
                Array.ForEach(
                    entity.Properties.ToArray(),
                    property =>
                    {
                        if (_BasicTypeCode.IsSimpleType(property.DataType.BasicType))
                        {
                            cbPropertyName.Items.Add(property.Name);
                            ResultInfo result = new ResultInfo();
                            result.ColumnName = result.PropertyName = property.Name;
                            result.ResultDataType = property.DataType.Clone();
                            result.IsMultilingual = property.IsMultilingual;
                            resultList.Add(result);
                        }

                    });
            }
            else 
            {
                    // A root of any other kind leaves no rows.
                    _list.Clear();
                    _resultMapInfo.Results.Clear();
            }

            // Rows are replaced only when something was collected. Each _list.Add passes through
            // ListChanged, which inserts the row into Results at the same index.
            if (resultList != null && resultList.Count > 0)
            {
                _list.Clear();
                _resultMapInfo.Results.Clear();
                resultList.ForEach(
                    r =>
                    {
                        _list.Add(r);
                    });
            }
        }

        /// <summary>
        /// Recurses to the parent first, so inherited properties come before the entity's own ones
        /// in the combos.
        /// </summary>
        private void InitCombox(IPersistentEntityInfo entity, RepositoryItemComboBox comPropery, RepositoryItemComboBox comColumn)
        {
            if (entity.ParentEntity != null)
            {
                InitCombox(entity.ParentEntity, comPropery, comColumn);
            }

            Array.ForEach(
                entity.Properties.ToArray(),
                property =>
                {
                    if (property != null && _BasicTypeCode.IsSimpleType(property.DataType.BasicType))
                    {
                        if (property is PersistentPropertyInfo)
                        {
                            PersistentPropertyInfo item = property as PersistentPropertyInfo;
                            comPropery.Items.Add(item.Name);
                            // A property name is always offered. Its column name is offered only
                            // when it is non-empty.
                            if (!string.IsNullOrEmpty(item.ColumnName))
                            {
                                comColumn.Items.Add(item.ColumnName);
                            }
                        }
                        else if (property is LinkPropertyInfo)
                        {
                            LinkPropertyInfo item = property as LinkPropertyInfo;
                            // A link property is offered only for a one-to-one relation, or for a
                            // many-to-one relation whose destination entity name equals this
                            // entity's FullName.
                            if (item.Relation.RelationType == RelationType.OneToOne ||
                                 (item.Relation.RelationType == RelationType.ManyToOne && entity.FullName.Equals(item.Relation.DestinationEntityName)))
                            {
                                comPropery.Items.Add(item.Name);
                                if (!string.IsNullOrEmpty(item.ColumnName))
                                {
                                    comColumn.Items.Add(item.ColumnName);
                                }
                            }
                        }
                    }
                });
        }

        /// <summary>
        /// Uses the same parent-first traversal and filters as InitCombox, and also collects a
        /// result row for each persistent property and for each link that passes the relation test.
        /// </summary>
        private void InitListAndCombox(IPersistentEntityInfo entity, RepositoryItemComboBox comPropery, RepositoryItemComboBox comColumn, List<ResultInfo> resultList)
        {
            if (entity.ParentEntity != null)
            {
                InitListAndCombox(entity.ParentEntity, comPropery, comColumn, resultList);
            }

            Array.ForEach(
                entity.Properties.ToArray(),
                property =>
                {
                    ResultInfo result = new ResultInfo();

                    if (property != null && _BasicTypeCode.IsSimpleType(property.DataType.BasicType))
                    {
                        result.PropertyName = property.Name;
                        result.ResultDataType = property.DataType.Clone();
                        result.IsMultilingual = property.IsMultilingual;
                        comPropery.Items.Add(property.Name);
                        
                        if (property is PersistentPropertyInfo)
                        {
                            PersistentPropertyInfo item = property as PersistentPropertyInfo;
                            if (!string.IsNullOrEmpty(item.ColumnName))
                            {
                                comColumn.Items.Add(item.ColumnName);
                                // ColumnName is set only when the property has a non-empty column
                                // name. Otherwise the row keeps whatever value ResultInfo starts
                                // with.
                                result.ColumnName = item.ColumnName;
                            }
                            resultList.Add(result);
                        }
                        else if (property is LinkPropertyInfo)
                        {
                            LinkPropertyInfo item = property as LinkPropertyInfo;
                            if (item.Relation.RelationType == RelationType.OneToOne ||
                                 (item.Relation.RelationType == RelationType.ManyToOne && entity.FullName.Equals(item.Relation.DestinationEntityName)))
                            {
                                comPropery.Items.Add(item.Name);
                                if (!string.IsNullOrEmpty(item.ColumnName))
                                {
                                    comColumn.Items.Add(item.ColumnName);
                                    result.ColumnName = item.ColumnName;
                                }
                                // Links that fail the relation test add no row, though their
                                // property name was already added to the combo before the type
                                // check.
                                resultList.Add(result);
                            }
                        }
                    }
                });
        }
    }
}
