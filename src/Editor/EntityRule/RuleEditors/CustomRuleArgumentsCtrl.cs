/*
 * Edits the key/value arguments of a custom rule in a grid with a toolbar and context menu.
 * ModelToUI loads the argument items into the bindable list `_list` that backs the grid, then
 * subscribes `ListChanged` so that adds and removes in that list are repeated on `_Arguments`.
 * Add, cut, copy, paste and delete commands come back to `ExecuteCommand`, and `GetCommandState`
 * enables them by selection, editing state and clipboard content. New and pasted rows get keys
 * made unique by `GetUniqueKey`. `SetRuleInfo` copies the gathered arguments into a rule, and
 * `_Arguments` stays null until ModelToUI has run.
 */
namespace VALRELIO.Studio.Controls.Editor.EntityRule.RuleEditors
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraGrid.Views.Grid;
    using VALRELIO.Runtime.Metadata.Model;
    using VALRELIO.Runtime.Metadata.Model.Entity;
    using VALRELIO.Runtime.Metadata.Model.Entity.Rules;
    using VALRELIO.Studio.Common.Context;
    using VALRELIO.Studio.Common.Utils;
    using VALRELIO.Studio.Controls.Common.Commands;
    using VALRELIO.Studio.Controls.Common.GridContainer;
    using VALRELIO.Studio.Controls.Editor.EntityRule.Common;
    using VALRELIO.Studio.Controls.Resources.Cmd;
    using VALRELIO.Studio.Controls.Utils;
    using VALRELIO.Studio.Editor.Utils;
    using VALRELIO.Studio.Controls.Common;
    using VALRELIO.Runtime.Metadata.Listener;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using System.Drawing.Drawing2D;
    using DevExpress.Utils.Drawing;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraEditors;
    using DevExpress.Utils;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid;

    public class CustomRuleArgumentsCtrl : GridContainerBaseCtrl
        , IStudioCommandTarget, IControlRuleSpecificInfoSet
    {        
        #region Fields
        private IEntityInfo _Entity = null;
        /// <summary>
        /// Argument collection that mirrors the grid's adds and removes, and that `SetRuleInfo`
        /// copies into a new rule.
        /// </summary>
        private IExtendDataList _Arguments = null;
        /// <summary>
        /// Data source of the grid, created once in InitControls and refilled by each ModelToUI
        /// call.
        /// </summary>
        private BindingListEx<ExtendDataItem> _list = null;
        #endregion       

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gpExtData;
        private DevExpress.XtraGrid.GridControl grdExtData;
        private DevExpress.XtraGrid.Views.Grid.GridView gvExtData;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colValue;
        private System.Windows.Forms.ToolStrip toolStrip1;

        public CustomRuleArgumentsCtrl()
        {
            InitializeComponent();
            InitControls();
        }

        private void InitControls()
        {            
            _list = new BindingListEx<ExtendDataItem>();
            grdExtData.DataSource = _list;
            InitStudioCommandContainer();
            // Hands the view to the base-class `GridView` property.
            GridView = this.gvExtData;
        }

        /// <summary>
        /// The container's target is this control, so it calls back into ExecuteCommand and
        /// GetCommandState. The same five commands build both the grid's context menu and
        /// toolStrip1.
        /// </summary>
        private void InitStudioCommandContainer()
        {
            StudioCommandContainer scContainer = new StudioCommandContainer();
            scContainer.Target = this;
            scContainer.AddCommand(new VALRELIO.Studio.Controls.Common.Commands.CommonCommands.AddExtDataCmd());  
            scContainer.AddCommand(new VALRELIO.Studio.Controls.Common.Commands.CommonCommands.CutCmd());
            scContainer.AddCommand(new VALRELIO.Studio.Controls.Common.Commands.CommonCommands.CopyCmd());
            scContainer.AddCommand(new VALRELIO.Studio.Controls.Common.Commands.CommonCommands.PasteCmd());
            scContainer.AddCommand(new VALRELIO.Studio.Controls.Common.Commands.CommonCommands.DeleteCmd());
            grdExtData.ContextMenuStrip = scContainer.BuildContextMenu();
            scContainer.BuildToolStrip(this.toolStrip1);
        }

        #region IStudioCommandTarget 成员

        public void ExecuteCommand(VALRELIO.Studio.Controls.Common.Commands.StudioCmdID commandId)
        {
            // Ends any cell edit in progress before the command works on the rows.
            UIUtils.EndCurrentEdit(this);
            switch (commandId)
            {
                case VALRELIO.Studio.Controls.Common.Commands.StudioCmdID.cmdidAddExtData:
                    AddExtData();
                    break;
                case VALRELIO.Studio.Controls.Common.Commands.StudioCmdID.cmdidCut:
                    // Copy as shown always returns true, so a cut always deletes the selected rows
                    // after they are put on the clipboard.
                    if (this.Copy()) this.Delete();
                    break;
                case VALRELIO.Studio.Controls.Common.Commands.StudioCmdID.cmdidCopy:
                    this.Copy();
                    break;
                case VALRELIO.Studio.Controls.Common.Commands.StudioCmdID.cmdidPaste:
                    this.Paste();
                    break;
                case VALRELIO.Studio.Controls.Common.Commands.StudioCmdID.cmdidDelete:
                    this.Delete();
                    break;
                default:
                    break;
            }
        }

        public VALRELIO.Studio.Controls.Common.Commands.CommandState GetCommandState(VALRELIO.Studio.Controls.Common.Commands.StudioCmdID commandId)
        {
            switch (commandId)
            {
                case VALRELIO.Studio.Controls.Common.Commands.StudioCmdID.cmdidCut:
                case VALRELIO.Studio.Controls.Common.Commands.StudioCmdID.cmdidCopy:
                    return this.CutAndCopyCmdState;
                case VALRELIO.Studio.Controls.Common.Commands.StudioCmdID.cmdidPaste:
                    return this.PasteCmdState;
                case VALRELIO.Studio.Controls.Common.Commands.StudioCmdID.cmdidAddExtData:
                    return VALRELIO.Studio.Controls.Common.Commands.CommandState.Enabled;
                case VALRELIO.Studio.Controls.Common.Commands.StudioCmdID.cmdidDelete:
                    return this.CommonCmdState;
                default:
                    return VALRELIO.Studio.Controls.Common.Commands.CommandState.Disabled;
            }
        }

        private VALRELIO.Studio.Controls.Common.Commands.CommandState CutAndCopyCmdState
        {
            get
            {
                // Cut and copy are disabled while a cell editor is open or when nothing is
                // selected. Delete checks only the selection.
                if (this.gvExtData == null || this.gvExtData.SelectedRowsCount == 0 || this.gvExtData.IsEditing)
                {
                    return VALRELIO.Studio.Controls.Common.Commands.CommandState.Disabled;
                }
                else
                {
                    return VALRELIO.Studio.Controls.Common.Commands.CommandState.Enabled;
                }
            }
        }

        private VALRELIO.Studio.Controls.Common.Commands.CommandState CommonCmdState
        {
            get
            {
                if (this.gvExtData != null && this.gvExtData.SelectedRowsCount > 0)
                {
                    return VALRELIO.Studio.Controls.Common.Commands.CommandState.Enabled;
                }
                else
                {
                    return VALRELIO.Studio.Controls.Common.Commands.CommandState.Disabled;
                }
            }
        }

        private VALRELIO.Studio.Controls.Common.Commands.CommandState PasteCmdState
        {
            get
            {
                // Paste needs both a closed editor and an `ExtendDataItem[]` payload on the
                // clipboard.
                if (this.gvExtData.IsEditing) return VALRELIO.Studio.Controls.Common.Commands.CommandState.Disabled;
                if (!ClipboardUtils<ExtendDataItem[]>.ContainsData())
                {
                    return VALRELIO.Studio.Controls.Common.Commands.CommandState.Disabled;
                }
                return VALRELIO.Studio.Controls.Common.Commands.CommandState.Enabled;
            }
        }

        private void AddExtData()
        {
            // GetSelectedMaxIndex returns the highest selected row, and AddNewRow inserts after
            // it, or appends when the index is -1.
            int selectIndex = GridViewUtils.GetSelectedMaxIndex(this.gvExtData);
            this.gvExtData.ClearSelection();
            AddNewRow(selectIndex, new ExtendDataItem() { Key = "key", Value = string.Empty });
        }

        /// <summary>
        /// Rescans the whole list after every collision and appends a growing counter to the
        /// original base, not to the last candidate. For base "Key" with "Key" and "Key1" present:
        /// the first pass hits "Key" and tries "Key1", the second hits "Key1" and tries "Key2", and
        /// the third finds nothing and returns "Key2". The comparison is case-sensitive.
        /// </summary>
        private string GetUniqueKey(string baseKey)
        {
            string uniqueKey = baseKey;
            bool bstart = true;
            int icount = 0;
            while (bstart)
            {
                bstart = false;

                foreach (var extData in _list)
                {
                    if (extData.Key == uniqueKey)
                    {
                        bstart = true;
                        icount++;
                        uniqueKey = baseKey + icount.ToString();
                        break;
                    }
                }
            }

            return uniqueKey;
        }

        public bool Copy()
        {
            ExtendDataItem[] eds = GridViewUtils.GetSelectedObjects<ExtendDataItem>(this.gvExtData);
            // A null selection puts nothing on the clipboard, but the method still returns true.
            if (eds != null)
            {
                ClipboardUtils<ExtendDataItem[]>.CopyToClipboard(eds);
            }
            return true;
        }


        public void Paste()
        {
            ExtendDataItem[] eds = ClipboardUtils<ExtendDataItem[]>.GetFromClipboard();
            if (eds != null && eds.Length > 0)
            {
                // After each insert, AddNewRow selects the new row, and the max selected index is
                // read again. Each pasted item therefore lands after the one before it, keeping
                // clipboard order.
                int selectIndex = GridViewUtils.GetSelectedMaxIndex(this.gvExtData);
                this.gvExtData.ClearSelection();
                for (int ii = 0; ii < eds.Length; ii++)
                {
                    // Each pasted key is made unique against the current list. Pasting two items
                    // keyed "a" into a list holding "a" gives "a1", then "a2".
                    this.AddNewRow(selectIndex, eds[ii]);
                    selectIndex = GridViewUtils.GetSelectedMaxIndex(this.gvExtData);
                }
            }
        }

        public void Delete()
        {
            // Removals from `_list` raised as Remove changes reach `_Arguments` through
            // ListChanged.
            GridViewUtils.DeleteSelected(this.gvExtData);
        }

        #endregion

        #region IControlRuleSpecificInfoSet 成员

        /// <summary>
        /// Does nothing for a null rule. It copies only when EditorObject is an entity, where
        /// `_Arguments` is a detached collection. In rule mode, `_Arguments` is the rule's own
        /// Arguments and was updated as the list changed. The rule must be an ICustomRuleInfo, and
        /// `_Arguments` must be an ExtendDataList for the cast.
        /// </summary>
        public void SetRuleInfo(IRuleInfo rule)
        {
            if (rule == null)
            {
                return;
            }
            if (this.EditorObject is IEntityInfo)
            {
                ICustomRuleInfo customRuleInfo = rule as ICustomRuleInfo;
                customRuleInfo.Arguments.Clear();
                customRuleInfo.Arguments.Assign((ExtendDataList)this._Arguments);
            }
        }
        public bool ValidateRequiredInfoBeforeSave()
        {
            return true;
        }

        #endregion

        #region Override

        /// <summary>
        /// With an entity, the argument collection comes from a new CustomRuleInfo, so a new rule
        /// starts with no arguments. With a rule, the grid works on that rule's own Arguments.
        /// </summary>
        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);

            ICustomRuleInfo rule = editorModel as ICustomRuleInfo;
            if (rule == null)
            {
                _Entity = editorModel as IEntityInfo;
                _Arguments = new CustomRuleInfo().Arguments;
            }
            else
            {
                _Entity = EntityRuleHelper.GetEntityOfRule(rule);
                _Arguments = rule.Arguments;
            }

            // Handlers are detached before the clear and refill, so the reload does not echo
            // Remove and Add changes back into `_Arguments` and duplicate them. Removing before
            // adding also keeps one subscription each across repeated calls.
            _list.ListChanged -= new VALRELIO.Runtime.Metadata.Listener.ListChangedEventHandler(ListChanged);
            _list.AddingNew -= new AddingNewEventHandler(AddingNew);
            _list.Clear();
            if (_Arguments != null && _Arguments.Count > 0)
            {
                foreach (IExtendDataItem extData in _Arguments)
                {
                    _list.Add((ExtendDataItem)extData);
                }
            }
            _list.AllowEdit = _list.AllowNew = _list.AllowRemove = true;
            _list.ListChanged += new VALRELIO.Runtime.Metadata.Listener.ListChangedEventHandler(ListChanged);
            _list.AddingNew += new AddingNewEventHandler(AddingNew);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region etc
        /// <summary>
        /// Supplies the item for a row added through the grid itself: a unique key based on "Key"
        /// and an empty value.
        /// </summary>
        void AddingNew(object sender, AddingNewEventArgs e)
        {
            e.NewObject = new ExtendDataItem()
            {
                Key = GetUniqueKey("Key"),
                Value = string.Empty
            };
        }

        /// <summary>
        /// An Add is inserted at the same index, so `_Arguments` keeps the order of `_list`. A
        /// Remove is matched by object. Other action types, such as edits of Key or Value, are not
        /// repeated here.
        /// </summary>
        private void ListChanged(object sender, VALRELIO.Runtime.Metadata.Listener.ListChangedEventArgs e)
        {
            switch (e.ActionType)
            {
                case VALRELIO.Runtime.Metadata.Listener.ActionType.Add:
                    this._Arguments.Insert(e.Index, (ExtendDataItem)e.NewValue);
                    break;
                case VALRELIO.Runtime.Metadata.Listener.ActionType.Remove:
                    this._Arguments.Remove((ExtendDataItem)e.OldValue);
                    break;
            }
        }

        private void AddNewRow(int index, ExtendDataItem data)
        {
            // Rewrites the key on the passed item itself, including items taken from the
            // clipboard.
            data.Key = GetUniqueKey(data.Key);
            if (index == -1)
            {
                _list.Add(data);                
                gvExtData.SelectRow(_list.Count - 1);
            }
            else
            {
                // Inserts after the given row. For index 2, the item goes to position 3 and row 3
                // is selected.
                _list.Insert(index + 1, data);
                gvExtData.SelectRow(index + 1);
            }
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Sorting, filtering and grouping are turned off, so grid row handles follow list order,
        /// which AddNewRow relies on when it calls SelectRow. The Key and Value columns bind to the
        /// ExtendDataItem properties of those names, and multi-select works by cell.
        /// </summary>
        private void InitializeComponent()
        {
            this.gpExtData = new System.Windows.Forms.GroupBox();
            this.grdExtData = new DevExpress.XtraGrid.GridControl();
            this.gvExtData = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.gpExtData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdExtData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvExtData)).BeginInit();
            this.SuspendLayout();
            // 
            // gpExtData
            // 
            this.gpExtData.Controls.Add(this.grdExtData);
            this.gpExtData.Controls.Add(this.toolStrip1);
            this.gpExtData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpExtData.Location = new System.Drawing.Point(0, 0);
            this.gpExtData.Name = "gpExtData";
            this.gpExtData.Size = new System.Drawing.Size(410, 146);
            this.gpExtData.TabIndex = 62;
            this.gpExtData.TabStop = false;
            this.gpExtData.Text = "规则参数：";
            // 
            // grdExtData
            // 
            this.grdExtData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdExtData.Location = new System.Drawing.Point(3, 42);
            this.grdExtData.MainView = this.gvExtData;
            this.grdExtData.Name = "grdExtData";
            this.grdExtData.Size = new System.Drawing.Size(404, 101);
            this.grdExtData.TabIndex = 2;
            this.grdExtData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvExtData});
            // 
            // gvExtData
            // 
            this.gvExtData.Appearance.FocusedCell.BorderColor = System.Drawing.Color.Blue;
            this.gvExtData.Appearance.FocusedCell.Options.UseBorderColor = true;
            this.gvExtData.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colValue});
            this.gvExtData.GridControl = this.grdExtData;
            this.gvExtData.Name = "gvExtData";
            this.gvExtData.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvExtData.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvExtData.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
            this.gvExtData.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
            this.gvExtData.OptionsCustomization.AllowColumnMoving = false;
            this.gvExtData.OptionsCustomization.AllowFilter = false;
            this.gvExtData.OptionsCustomization.AllowGroup = false;
            this.gvExtData.OptionsCustomization.AllowSort = false;
            this.gvExtData.OptionsMenu.EnableColumnMenu = false;
            this.gvExtData.OptionsMenu.EnableFooterMenu = false;
            this.gvExtData.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvExtData.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gvExtData.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gvExtData.OptionsSelection.MultiSelect = true;
            this.gvExtData.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvExtData.OptionsView.ShowDetailButtons = false;
            this.gvExtData.OptionsView.ShowGroupPanel = false;
            this.gvExtData.PaintStyleName = "WindowsXP";
            // 
            // colName
            // 
            this.colName.Caption = "键";
            this.colName.FieldName = "Key";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.FixedWidth = true;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 100;
            // 
            // colValue
            // 
            this.colValue.Caption = "值";
            this.colValue.FieldName = "Value";
            this.colValue.Name = "colValue";
            this.colValue.Visible = true;
            this.colValue.VisibleIndex = 1;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Location = new System.Drawing.Point(3, 17);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(404, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // CustomRuleArgumentsCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gpExtData);
            this.Name = "CustomRuleTypeNameCtrl";
            this.Size = new System.Drawing.Size(410, 146);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.gpExtData.ResumeLayout(false);
            this.gpExtData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdExtData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvExtData)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
