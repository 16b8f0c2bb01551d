/*
 * Shows a business entity's reference entities in a grid, with toolbar and context-menu commands
 * handled by RefEntityCmdTarget. ModelToUI copies the entity's RefEntities into _refEntities, and
 * OnMetadataListChanged keeps that list matched to later adds and deletes. The same list is the
 * grid's data source and is also handed to the command target. Add and modify open
 * RefEntityEditorDialog, while delete goes through RemveRefEntity, which also removes the lookup
 * properties that depend on the reference entity. The command target must receive Load before its
 * commands become available.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using VALRELIO.Studio.Common;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Runtime.Metadata.Engine;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.BizForm;
using System.Linq.Expressions;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using VALRELIO.Studio.Controls.Editor.BizForm.BizEntity.Commands;
using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Editor.Utils;
using DevExpress.Utils;
using VALRELIO.BI.Cube;

namespace VALRELIO.Studio.Controls.Editor.BizForm.BizEntity
{
    public partial class RefEntitiesCtrl : StudioModelEditorBaseCtrl
    {
        RefEntityCmdTarget _cmdTarget = null;
        /// <summary>
        /// Mirror of _bizEntity.RefEntities that the grid binds to; it is rebuilt in ModelToUI and
        /// patched in OnMetadataListChanged.
        /// </summary>
        BindingListEx<RefEntityInfo> _refEntities = new BindingListEx<RefEntityInfo>();
        BizEntityInfo _bizEntity = null;

        public RefEntitiesCtrl()
        {
            InitializeComponent();

            // Must run after InitializeComponent, because the command target reads the grid's
            // MainView and builds its buttons into the designer's toolbar.
            _cmdTarget = new RefEntityCmdTarget(this.grdRefEntities, this.tsRefEntities, _refEntities);
            this.grdRefEntities.DataSource = _refEntities;

            gvRefEntities.DoubleClick += new EventHandler(gvRefEntities_DoubleClick);
            this.gvRefEntities.CustomColumnDisplayText += new CustomColumnDisplayTextEventHandler(gvRefEntities_CustomColumnDisplayText);
        }

        /// <summary>
        /// Columns stay non-editable whatever readOnly is, because rows are changed only through
        /// the editor dialogs.
        /// </summary>
        protected override void DoSetReadOnly(bool readOnly)
        {
            base.DoSetReadOnly(readOnly);
            foreach (GridColumn gcol in gvRefEntities.Columns)
            {
                gcol.OptionsColumn.AllowEdit = false;
            }
        }

        /// <summary>
        /// For the BizDimName column, shows the resolved dimension's alias, or its name when the
        /// alias is empty; if the dimension cannot be resolved, shows a missing-dimension message
        /// containing the stored name. For example, "Region" with a null BizDim is shown inside
        /// that message. Every other column is formatted by BizFormHelper.GetDisplayName.
        /// </summary>
        void gvRefEntities_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName == "BizDimName")
            {
                string dimName = e.Value as string;
                if (!string.IsNullOrEmpty(dimName))
                {
                    RefEntityInfo refEntity = this.gvRefEntities.GetRow(e.RowHandle) as RefEntityInfo;
                    if (refEntity != null && refEntity.BizDim != null)
                    {
                        string alias = refEntity.BizDim.Alias.ToString();
                        e.DisplayText = string.IsNullOrEmpty(alias) ? refEntity.BizDim.Name : alias;
                    }
                    else
                    {
                        e.DisplayText = string.Format("丢失业务维度\"{0}\"", dimName);
                    }
                }
                else
                {
                    // An empty or null stored dimension name shows as a blank cell rather than as
                    // the missing message.
                    e.DisplayText = string.Empty;
                }

            }
            else
            {
                e.DisplayText = BizFormHelper.GetDisplayName(e.Value);
            }


        }

        /// <summary>
        /// Acts only on the first selected row. It opens the view-only dialog when the control is
        /// read-only or Modify is disabled (for example, when a selected row is not user-defined);
        /// otherwise it opens the modify dialog.
        /// </summary>
        void gvRefEntities_DoubleClick(object sender, EventArgs e)
        {
            RefEntityInfo[] versSelected = GridViewUtils.GetSelectedObjects<RefEntityInfo>(this.gvRefEntities);
            if (versSelected == null || versSelected.Length == 0)
            {
                return;
            }

            if (IsReadOnly() || _cmdTarget.GetCommandState(StudioCmdID.cmdidModify) == CommandState.Disabled)
            {
                RefEntityEditorDialog.ExuteView(Context, versSelected[0]);
            }
            else
            {
                RefEntityEditorDialog.ExuteModify(Context, versSelected[0]);
            }
        }

        protected override void ModelToUI(object editorModel)
        {
            // Clearing first stops repeated loads from duplicating rows.
            _refEntities.Clear();
            this.EditorObject = editorModel;
            this._bizEntity = editorModel as BizEntityInfo;

            // Load is called before the rows are filled, so that command state already refers to
            // the new entity.
            _cmdTarget.Load(this.Context, _bizEntity);

            // Each item is cast to RefEntityInfo, so an item of another implementation would throw
            // InvalidCastException. ToArray takes a snapshot before the grid list is filled.
            Array.ForEach(this._bizEntity.RefEntities.ToArray(), delegate(IRefEntityInfo item) { _refEntities.Add((RefEntityInfo)item); });

        }

        /// <summary>
        /// Reacts only to changes in the shown entity's RefEntities, and only while the control is
        /// visible and not disposed. Add inserts at the same index so the row order matches the
        /// model; Delete removes by the old value. Other action types are ignored.
        /// </summary>
        protected override void OnMetadataListChanged(object sender, VALRELIO.Runtime.Metadata.Listener.ListChangedEventArgs e)
        {
            if (sender == _bizEntity.RefEntities && !IsDisposed && Visible)
            {
                switch (e.ActionType)
                {
                    case ActionType.Add:
                        _refEntities.Insert(e.Index, (RefEntityInfo)e.NewValue);
                        break;
                    case ActionType.Delete:
                        _refEntities.Remove((RefEntityInfo)e.OldValue);
                        break;
                }

            }
        }

    }

    /// <summary>
    /// Handles the Add, Modify and Delete commands for the grid, and builds both the toolbar and
    /// the grid's context menu from one command container that targets this object.
    /// </summary>
    class RefEntityCmdTarget : IStudioCommandTarget
    {
        GridControl _grdProperties = null;
        GridView _gvProperties = null;
        StudioContext _context = null;
        BizEntityInfo _bizEntity = null;
        ToolStrip _toolStrip = null;
        BindingListEx<RefEntityInfo> _properties = null;

        public RefEntityCmdTarget(GridControl grdProperties, ToolStrip toolStrip, BindingListEx<RefEntityInfo> properties)
        {
            this._grdProperties = grdProperties;
            this._gvProperties = _grdProperties.MainView as GridView;
            this._toolStrip = toolStrip;
            this._properties = properties;

            StudioCommandContainer cmdContainer = new StudioCommandContainer();
            cmdContainer.Target = this;
            cmdContainer.AddCommand(new AddBizLookupModelCmd());
            cmdContainer.AddCommand(new VALRELIO.Studio.Controls.Common.Commands.CommonCommands.ModifyCmd());
            cmdContainer.AddCommand(new VALRELIO.Studio.Controls.Common.Commands.CommonCommands.DeleteCmd());

            cmdContainer.BuildToolStrip(toolStrip);
            _grdProperties.ContextMenuStrip = cmdContainer.BuildContextMenu();
        }

        /// <summary>
        /// Until this is called, GetCommandState returns Disabled for every command.
        /// </summary>
        public void Load(StudioContext context, BizEntityInfo bizEntity)
        {
            _context = context;
            _bizEntity = bizEntity;
        }

        public void ExecuteCommand(StudioCmdID commandId)
        {
            if (StudioCmdID.cmdidAddBizLookupModel == commandId)
            {
                RefEntityEditorDialog.ExcuteAdd(_context, _bizEntity);
            }
            else if (StudioCmdID.cmdidModify == commandId)
            {
                // Like Delete, Modify acts only on the first selected row even though the view
                // allows multi-select.
                RefEntityInfo[] versSelected = GridViewUtils.GetSelectedObjects<RefEntityInfo>(this._gvProperties);
                if (versSelected == null || versSelected.Length == 0)
                {
                    return;
                }

                RefEntityEditorDialog.ExuteModify(_context, versSelected[0]);
            }
            else if (StudioCmdID.cmdidDelete == commandId)
            {
                RefEntityInfo[] currSelected = GridViewUtils.GetSelectedObjects<RefEntityInfo>(this._gvProperties);
                if (currSelected == null || currSelected.Length == 0)
                {
                    return;
                }

                // The prompt warns that the entity properties referring to the selected reference
                // entity will be deleted as well.
                if (UIUtils.ConfirmYesNo("如果删除所选参照对象，将会删除引用该参照对象的实体属性,确定删除选择的参照对象?"))
                {
                    RemveRefEntity(_context, _bizEntity, currSelected[0]);
                }
            }
        }

        /// <summary>
        /// Deletes a reference entity in cascade. It first removes each Lookup property pointing to
        /// it, together with that property's target property; then it removes the reference entity
        /// itself. Last, if the target entity has a link property with the same name, it marks the
        /// link's relation as modified and removes that property. A same-named property that is not
        /// a link is kept. The method always returns true.
        /// </summary>
        public static bool RemveRefEntity(StudioContext context, BizEntityInfo  bizEntity,RefEntityInfo refEntity)
        {
            // Iterates over a ToArray snapshot because properties are removed from the same
            // collection inside the loop.
            foreach (IBizPropertyInfo pro in bizEntity.Properties.ToArray())
            {
                if (pro.PropertyType == BizPropertyType.Lookup && pro.RefEntity == refEntity)
                {
                    bizEntity.TargetEntity.Properties.Remove((pro as BizPropertyInfo).TargetProperty);
                    bizEntity.Properties.Remove(pro);
                }
            }
            bizEntity.RefEntities.Remove(refEntity);
            if (bizEntity.TargetEntity.Properties.ContainsKey(refEntity.Name))
            {
                IPropertyInfo pro = bizEntity.TargetEntity.Properties[refEntity.Name];
                if (pro is ILinkPropertyInfo)// 链接属性
                {
                    String relationName = (pro as ILinkPropertyInfo).RelationName;
                    // The relation is marked dirty only when the engine holds it and the entity
                    // belongs to a BizForm; the link property is removed in either case.
                    if (context.Engine.HasObject(relationName))
                    {
                        IRootMetadataObject relation = context.Engine.TryGetObject(relationName);
                        if (bizEntity.BizForm != null)
                        { context.DirtyObjects.Add(bizEntity.BizForm, relation, DirtyState.Modify); }
                    }
                    bizEntity.TargetEntity.Properties.Remove(refEntity.Name);
                }
            }
            return true;
        }

        /// <summary>
        /// Add is enabled as soon as Load has run. Modify and Delete need a non-empty selection in
        /// which every row is user-defined; for example, selecting two rows where one has
        /// IsUserDefine false gives Disabled. Any other command is disabled.
        /// </summary>
        public CommandState GetCommandState(StudioCmdID commandId)
        {
            if (_context == null || _bizEntity == null)
            {
                return CommandState.Disabled;
            }

            if (StudioCmdID.cmdidAddBizLookupModel == commandId)
            {
                return CommandState.Enabled;
            }
            else if (StudioCmdID.cmdidModify == commandId || StudioCmdID.cmdidDelete == commandId)
            {
                RefEntityInfo[] currSelected = GridViewUtils.GetSelectedObjects<RefEntityInfo>(this._gvProperties);
                if (currSelected == null || currSelected.Length == 0)
                {
                    return CommandState.Disabled;
                }
                foreach (RefEntityInfo sp in currSelected)
                {
                    if (!sp.IsUserDefine)
                    {
                        return CommandState.Disabled;
                    }
                }
                return CommandState.Enabled;
            }

            return CommandState.Disabled;
        }


    }
}
