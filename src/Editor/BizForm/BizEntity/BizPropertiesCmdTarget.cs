/*
 * Carries out the business-property grid's commands: add, delete, modify and copy. The constructor
 * builds the toolbar and the grid's context menu from a StudioCommandContainer whose target is
 * this object. Load must then supply the context and entity, because GetCommandState disables
 * every command while either is null. ExecuteCommand reads the grid's current selection and
 * changes _bizEntity.Properties, and delete may also change the target persistent entity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using VALRELIO.Runtime.Metadata.Model.BizForm;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Editor.BizForm.BizEntity.Commands;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Runtime.Metadata.Model.Entity;

namespace VALRELIO.Studio.Controls.Editor.BizForm.BizEntity
{
  #region BizPropertiesCmdTarget
  /// <summary>
    /// 业务字段列表命令目标的实现
    /// </summary>
    class BizPropertiesCmdTarget : IStudioCommandTarget
    {
        GridControl _grdProperties;
        StudioContext _context;
        BizEntityInfo _bizEntity;
        ToolStrip _toolStrip;
        GridView _gvProperties;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="grdProperties"></param>
        /// <param name="toolStrip"></param>
        public BizPropertiesCmdTarget(GridControl grdProperties, ToolStrip toolStrip)
        {
            _grdProperties = grdProperties;
            // An "as" cast, so this is null when the grid's main view is not a GridView.
            _gvProperties = _grdProperties.MainView as GridView;
            _toolStrip = toolStrip;
            StudioCommandContainer container = new StudioCommandContainer();
            container.Target = this;

            container.AddCommand(new AddBizPropertyCmd());
            container.AddCommand(new Common.Commands.CommonCommands.DeleteCmd());
            container.AddCommand(new Common.Commands.CommonCommands.ModifyCmd());
            container.BuildToolStrip(_toolStrip);
            _grdProperties.ContextMenuStrip = container.BuildContextMenu();
        }
        
        /// <summary>
        /// 装载数据
        /// </summary>
        /// <param name="context">编辑上下文</param>
        /// <param name="bizEntity">业务实体节点</param>
        public void Load(StudioContext context, BizEntityInfo bizEntity)
        {
            _context = context;
            _bizEntity = bizEntity;
        }
        
        /// <summary>
        /// 执行命令
        /// </summary>
        /// <param name="commandId"></param>
        public void ExecuteCommand(StudioCmdID commandId)
        {
            if (StudioCmdID.cmdidAddBizProperty == commandId)
            {
                // No property is passed in add mode. The dialog supplies editContext.Property,
                // which is added only on success and only if it is not already in the list.
                BizPropertyEditContext editContext = new BizPropertyEditContext(_context, _bizEntity, null, EditType.Add);
                if (BizPropertyEditDialog.Excute(editContext))
                {
                    if (!_bizEntity.Properties.Contains(editContext.Property))
                        _bizEntity.Properties.Add(editContext.Property);
                }
            }
            else if (StudioCmdID.cmdidDelete == commandId)
            {
                if (UIUtils.ConfirmYesNo("是否确定删除选择的字段?"))
                {
                    // Ends any in-cell edit before the selection is read and rows are removed.
                    _gvProperties.CloseEditor();
                    int[] rows = _gvProperties.GetSelectedRows();
                    // Finds the lowest selected row handle, so rows 2 and 5 give 2. With no
                    // selection it stays int.MaxValue and no row is reselected later.
                    int firstRow = int.MaxValue;
                    foreach (int row in rows)
                    {
                        if (row < firstRow)
                            firstRow = row;
                    }

                    // May be null, and then only the business properties are removed.
                    IPersistentEntityInfo targetEntity = _context.Engine.TryGetObject<IPersistentEntityInfo>(_bizEntity.TargetEntityName);
                    BizPropertyInfo[] bizObjects = VALRELIO.Studio.Editor.Utils.GridViewUtils.GetSelectedObjects<BizPropertyInfo>(_gvProperties);
                    for (int i = 0; i < bizObjects.Length; i++)
                    {
                        // A business property mapped to a target property also removes that
                        // property from the persistent entity.
                        if (targetEntity != null && bizObjects[i].TargetProperty != null)
                        {
                            if (targetEntity.Properties.Contains(bizObjects[i].TargetProperty))
                            {
                                targetEntity.Properties.Remove(bizObjects[i].TargetProperty);
                            }
                        }
                        _bizEntity.Properties.Remove(bizObjects[i]);
                    }
                    _gvProperties.ClearSelection();

                    // Reselects near the deleted block. Deleting rows 2–3 of 6 leaves 4 rows and
                    // selects row 2. Deleting rows 4–5 of 6 leaves 4 rows, so firstRow equals
                    // RowCount and row 3 is selected.
                    if (0 < _gvProperties.RowCount)
                    {
                        if (firstRow < _gvProperties.RowCount)
                            _gvProperties.SelectRow(firstRow);
                        else if (firstRow == _gvProperties.RowCount)
                            _gvProperties.SelectRow(firstRow - 1);
                    }
                }
            }

            // Starts a separate if chain, so the delete branch above does not exclude it.
            if (StudioCmdID.cmdidMakeCopy == commandId)
            {
                //多选复制粘贴，暂时先用复制的方式，剪切的意义不大
                BizPropertyInfo[] properties = VALRELIO.Studio.Editor.Utils.GridViewUtils.GetSelectedObjects<BizPropertyInfo>(_gvProperties);
                if (null != properties)
                {
                    VALRELIO.Studio.Controls.Utils.ClipboardUtils<BizPropertyInfo[]>.CopyToClipboard(properties);

                    BizPropertyInfo[] pasteBizProperties = Controls.Utils.ClipboardUtils<BizPropertyInfo[]>.GetFromClipboard();

                    IPersistentEntityInfo entityInfo = _bizEntity.TargetEntity;
                    foreach (BizPropertyInfo pasteBizProperty in pasteBizProperties)
                    {
                        // Makes the name unique against all properties of the target entity, not
                        // against the business property list.
                        pasteBizProperty.Name = VALRELIO.Studio.Editor.Utils.EditorUtils.GetUniqueName(entityInfo.GetAllProperties(), pasteBizProperty.Name);

                        // Skips objects already in the collection so no duplicate entry is added.
                        if (!_bizEntity.Properties.Contains(pasteBizProperty))
                        {
                            _bizEntity.Properties.Add(pasteBizProperty);
                        }
                    }
                }
            }
            else if (StudioCmdID.cmdidModify == commandId)
            {
                var selectedBizPropertyInfo = VALRELIO.Studio.Editor.Utils.GridViewUtils.GetSelectedObjects<BizPropertyInfo>(_gvProperties);
                if (null != selectedBizPropertyInfo && selectedBizPropertyInfo.Length > 0)
                {
                    var _ = _bizEntity.TargetEntity;
                    // Only the first selected property is edited, even when several are selected.
                    var context = new BizPropertyEditContext(_context, _bizEntity, selectedBizPropertyInfo[0], EditType.Modify);
                    BizPropertyEditDialog.Excute(context);
                }
            }
        }

        /// <summary>
        /// Builds a name from "Property" that is unique among the target entity's properties.
        /// </summary>
        private string GetUniquePropertyName(BizEntityInfo bizEntity)
        {
            string name = "Property";
            
            IPersistentEntityInfo _entityInfo = bizEntity.TargetEntity;
            string newName = VALRELIO.Studio.Editor.Utils.EditorUtils.GetUniqueName(_entityInfo.GetAllProperties(), name);
            return newName;
        }
        
        /// <summary>
        /// 获取指定命令是否有效
        /// </summary>
        /// <param name="commandId"></param>
        /// <returns></returns>
        public CommandState GetCommandState(StudioCmdID commandId)
        {
            // Disables everything until Load has supplied both the context and the entity.
            if (null == _context || null == _bizEntity)
            {
                return CommandState.Disabled;
            }

            if (StudioCmdID.cmdidAddBizProperty == commandId)
            {
                return CommandState.Enabled;
            }
            else if (StudioCmdID.cmdidMakeCopy == commandId)
            {
                // Copy needs only a selection and, unlike delete and modify, does not check
                // IsUserDefine.
                if (_gvProperties.GetSelectedRows().Length > 0)
                    return CommandState.Enabled;
                else
                    return CommandState.Disabled;
            }
            else if (StudioCmdID.cmdidDelete == commandId ||
                StudioCmdID.cmdidModify  == commandId )
            {
                BizPropertyInfo[] bizObjects = VALRELIO.Studio.Editor.Utils.GridViewUtils.GetSelectedObjects<BizPropertyInfo>(_gvProperties);

                if (null == bizObjects || bizObjects.Length == 0)
                {
                    return CommandState.Disabled;
                }

                // A single selected property that is not user-defined disables both delete and
                // modify.
                foreach (BizPropertyInfo bizInfo in bizObjects)
                {
                    if (!bizInfo.IsUserDefine)
                        return CommandState.Disabled;
                }

                return CommandState.Enabled;
            }

            // Any command not handled above is reported as disabled.
            return CommandState.Disabled;
        }
    }
    #endregion
}
