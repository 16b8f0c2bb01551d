/*
 * Shows a business entity's non-key properties in a read-only grid with a toolbar, and keeps that
 * grid in step with the entity's own property list. ModelToUI takes the entity, loads the command
 * target, copies the properties whose target is not a key into the bound list, and then subscribes
 * to the entity's ListChanged so later adds and deletes are mirrored. The subscription is removed
 * before each reload and again when the control is disposed. Double-clicking a row either runs the
 * modify command or opens the property dialog in view mode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BizForm;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Commands;
using System.Collections.Generic;
using VALRELIO.Studio.Metadata;


namespace VALRELIO.Studio.Controls.Editor.BizForm.BizEntity
{
	/// <summary>
	/// Biz实体的属性列表
	/// </summary>
    public class BizEntityPropertiesCtrl : StudioModelEditorBaseCtrl
    {
        /// <summary>
        /// Built over the grid and toolbar; supplies the modify command state and runs it on
        /// double-click.
        /// </summary>
        private BizPropertiesCmdTarget _cmdTarget;
        /// <summary>
        /// Grid data source: a filtered copy of the entity's properties, not the entity's list
        /// itself.
        /// </summary>
        BindingListEx<BizPropertyInfo> _properties = new BindingListEx<BizPropertyInfo>();
        /// <summary>
        /// Entity last passed to ModelToUI; stays null until then, which the Disposed handler
        /// checks.
        /// </summary>
        BizEntityInfo _bizEntity;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip tsBizProperties;
        private DevExpress.XtraGrid.GridControl grdProperties;
        private DevExpress.XtraGrid.Views.Grid.GridView gvProperties;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colAlias;
        private DevExpress.XtraGrid.Columns.GridColumn colDataType;
        private DevExpress.XtraGrid.Columns.GridColumn colDataSource;
        private DevExpress.XtraGrid.Columns.GridColumn colBizDim;
        private DevExpress.XtraGrid.Columns.GridColumn colUserDefine;
        private DevExpress.XtraGrid.Columns.GridColumn colModifyable;
        private DevExpress.XtraGrid.Columns.GridColumn colSavable;
        private DevExpress.XtraGrid.Columns.GridColumn colShowable;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraGrid.Columns.GridColumn colIsAuthControl;

		/// <summary>
		/// 创建实例
		/// </summary>
        public BizEntityPropertiesCtrl() : base()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the grid and toolbar exist only after it
            // runs.
            _cmdTarget = new BizPropertiesCmdTarget(grdProperties, tsBizProperties);
            grdProperties.DataSource = _properties;
			gvProperties.DoubleClick += new EventHandler(gvProperties_DoubleClick);
			this.gvProperties.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(gvProperties_CustomColumnDisplayText);
			this.Disposed += new EventHandler(BizEntityPropertiesCtrl_Disposed);
        }

		protected override void DoSetReadOnly(bool readOnly)
		{
			base.DoSetReadOnly(readOnly);

			// Whatever readOnly is, every column ends non-editable; changes go through the command
			// target and the dialog instead of in-cell editing.
			foreach (GridColumn col in this.gvProperties.Columns)
			{
				col.OptionsColumn.AllowEdit = false;
			}
		}

		void gvProperties_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
		{
			// The dimension column holds a string identifier that is shown by the alias of the
			// object the engine resolves. If the alias is empty the raw identifier is shown, and
			// if nothing resolves the grid's default text is kept.
			if(e.Column.FieldName == "BizDimension")
			{
				var value = e.Value as string;
				if (string.IsNullOrEmpty(value))
				{
					e.DisplayText = string.Empty;
					return;
				}
				var dim = Context.Engine.TryGetObject(value);
				if (dim != null)
				{
					e.DisplayText = dim.Alias.ToString();
					if(string.IsNullOrEmpty(e.DisplayText))
						e.DisplayText = value;
				}
			}
			else
			{
				// Every other column is formatted by BizFormHelper.GetDisplayName.
				e.DisplayText = BizFormHelper.GetDisplayName(e.Value);
			}
		}
        
		void gvProperties_DoubleClick(object sender, EventArgs e)
        {
			// Converted to grid coordinates so double-clicks on headers or empty space fail the
			// InRow test and do nothing.
			Point p = this.grdProperties.PointToClient(Control.MousePosition);
            GridHitInfo hitInfo = gvProperties.CalcHitInfo(p);
            if (!hitInfo.InRow)
            {
                return;
            }
            
            BizPropertyInfo rt = this.gvProperties.GetFocusedRow() as BizPropertyInfo;
            if (rt == null)
            {
                return;
            }

            // Editing is preferred when the editor is writable and the command is enabled; the
            // return keeps the view dialog from also opening.
            if (!this.IsReadOnly() && _cmdTarget.GetCommandState(StudioCmdID.cmdidModify) == CommandState.Enabled)
			{
				_cmdTarget.ExecuteCommand(StudioCmdID.cmdidModify);
				return;
			}

            // Fallback when read-only or modify is unavailable: the same property is opened in
            // view mode.
            BizPropertyEditDialog.Excute(new BizPropertyEditContext(this.Context, this._bizEntity, rt, EditType.View));
        }
                  
        void _bizProperties_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Only Add and Delete are mirrored into the grid list; other action types are ignored.
            switch (e.ActionType)
            {
                case ActionType.Add:
                    BizPropertyInfo newProperty = (BizPropertyInfo)e.NewValue;
                    _properties.Add(newProperty);
                    break;
                case ActionType.Delete:
                    BizPropertyInfo oldproperty = (BizPropertyInfo)e.OldValue;
                    _properties.Remove(oldproperty);
                    break;
            }
        }


		protected override void ModelToUI(object editorModel)
		{
            _properties.Clear();
			EditorObject = editorModel;

            this._bizEntity = (BizEntityInfo)editorModel;
            // Detaching first keeps a repeated load of the same entity from attaching the handler
            // twice.
            _bizEntity.Properties.ListChanged -= _bizProperties_ListChanged;

            // The command target is loaded with the entity before the grid list is rebuilt.
            _cmdTarget.Load(this.Context, this._bizEntity);
            MergeProperties();

            // Subscribed only after MergeProperties, so the initial fill produces no mirrored
            // events.
            _bizEntity.Properties.ListChanged += new ListChangedEventHandler(_bizProperties_ListChanged);
		}

		void BizEntityPropertiesCtrl_Disposed(object sender, EventArgs e)
		{
			if (this._bizEntity != null)
			{
				// Detaching stops the entity's event from holding a reference to this disposed
				// control.
				this._bizEntity.Properties.ListChanged -= _bizProperties_ListChanged;
			}
		}

        private void MergeProperties()
        {
            this._properties.Clear();
            foreach (BizPropertyInfo item in this._bizEntity.Properties)
            {
				// Key properties are skipped: an entity with one key and two other properties
				// shows two rows.
				if(item.TargetProperty.IsKey)
					continue;
                this._properties.Add(item);
            }
        }

        private void toolTipController1_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e) {
            if (e.SelectedControl != this.grdProperties) return;
            DevExpress.XtraGrid.Views.Grid.GridView view = this.grdProperties.GetViewAt(e.ControlMousePosition) as DevExpress.XtraGrid.Views.Grid.GridView;
            if (view == null) return;

            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hInfo = view.CalcHitInfo(e.ControlMousePosition);
            // Only cells of the dimension column get a tooltip; it shows the raw identifier, while
            // the cell shows the resolved alias.
            if (hInfo.InRowCell && hInfo.Column != null && hInfo.Column.FieldName == "BizDimension") {
                IBizPropertyInfo row = this.gvProperties.GetRow(hInfo.RowHandle) as IBizPropertyInfo;
                if (row != null && !String.IsNullOrEmpty(row.BizDimension)) {
                    e.Info = new DevExpress.Utils.ToolTipControlInfo(row, row.BizDimension);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The container owns toolTipController1, so disposing it disposes the controller
                // as well.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tsBizProperties = new System.Windows.Forms.ToolStrip();
            this.grdProperties = new DevExpress.XtraGrid.GridControl();
            this.gvProperties = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAlias = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataSource = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBizDim = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUserDefine = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colModifyable = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSavable = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShowable = new DevExpress.XtraGrid.Columns.GridColumn();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.colIsAuthControl = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // tsBizProperties
            // 
            this.tsBizProperties.Location = new System.Drawing.Point(0, 0);
            this.tsBizProperties.Name = "tsBizProperties";
            this.tsBizProperties.Size = new System.Drawing.Size(733, 25);
            this.tsBizProperties.TabIndex = 0;
            this.tsBizProperties.Text = "toolStrip1";
            // 
            // grdProperties
            // 
            this.grdProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdProperties.Location = new System.Drawing.Point(0, 25);
            this.grdProperties.MainView = this.gvProperties;
            this.grdProperties.Name = "grdProperties";
            this.grdProperties.Size = new System.Drawing.Size(733, 439);
            this.grdProperties.TabIndex = 1;
            this.grdProperties.ToolTipController = this.toolTipController1;
            this.grdProperties.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvProperties});
            // 
            // gvProperties
            // 
            this.gvProperties.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colAlias,
            this.colDataType,
            this.colDataSource,
            this.colBizDim,
            this.colUserDefine,
            this.colModifyable,
            this.colSavable,
            this.colShowable,
            this.colIsAuthControl});
            this.gvProperties.GridControl = this.grdProperties;
            this.gvProperties.Name = "gvProperties";
            this.gvProperties.OptionsView.ShowDetailButtons = false;
            this.gvProperties.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gvProperties.OptionsView.ShowGroupPanel = false;
            this.gvProperties.PaintStyleName = "WindowsXP";
            this.gvProperties.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedCell;
            // 
            // colName
            // 
            this.colName.Caption = "名称";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.OptionsFilter.AllowFilter = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            // 
            // colAlias
            // 
            this.colAlias.Caption = "标题";
            this.colAlias.FieldName = "Alias";
            this.colAlias.Name = "colAlias";
            this.colAlias.OptionsColumn.AllowEdit = false;
            this.colAlias.OptionsFilter.AllowFilter = false;
            this.colAlias.Visible = true;
            this.colAlias.VisibleIndex = 1;
            // 
            // colDataType
            // 
            this.colDataType.Caption = "数据类型";
            this.colDataType.FieldName = "DataType";
            this.colDataType.Name = "colDataType";
            this.colDataType.OptionsColumn.AllowEdit = false;
            this.colDataType.OptionsFilter.AllowFilter = false;
            this.colDataType.Visible = true;
            this.colDataType.VisibleIndex = 2;
            // 
            // colDataSource
            // 
            this.colDataSource.Caption = "数据来源";
            this.colDataSource.FieldName = "PropertyType";
            this.colDataSource.Name = "colDataSource";
            this.colDataSource.OptionsColumn.AllowEdit = false;
            this.colDataSource.OptionsFilter.AllowFilter = false;
            this.colDataSource.Visible = true;
            this.colDataSource.VisibleIndex = 3;
            // 
            // colBizDim
            // 
            this.colBizDim.Caption = "业务维度";
            this.colBizDim.FieldName = "BizDimension";
            this.colBizDim.Name = "colBizDim";
            this.colBizDim.OptionsColumn.AllowEdit = false;
            this.colBizDim.OptionsFilter.AllowFilter = false;
            this.colBizDim.Visible = true;
            this.colBizDim.VisibleIndex = 4;
            // 
            // colUserDefine
            // 
            this.colUserDefine.Caption = "用户定义";
            this.colUserDefine.FieldName = "IsUserDefine";
            this.colUserDefine.Name = "colUserDefine";
            this.colUserDefine.OptionsColumn.AllowEdit = false;
            this.colUserDefine.Visible = true;
            this.colUserDefine.VisibleIndex = 5;
            // 
            // colModifyable
            // 
            this.colModifyable.Caption = "可修改";
            this.colModifyable.FieldName = "CanModify";
            this.colModifyable.Name = "colModifyable";
            this.colModifyable.OptionsColumn.AllowEdit = false;
            this.colModifyable.OptionsFilter.AllowFilter = false;
            this.colModifyable.Visible = true;
            this.colModifyable.VisibleIndex = 6;
            // 
            // colSavable
            // 
            this.colSavable.Caption = "可保存";
            this.colSavable.FieldName = "CanSave";
            this.colSavable.Name = "colSavable";
            this.colSavable.OptionsColumn.AllowEdit = false;
            this.colSavable.OptionsFilter.AllowFilter = false;
            this.colSavable.Visible = true;
            this.colSavable.VisibleIndex = 7;
            // 
            // colShowable
            // 
            this.colShowable.Caption = "可显示";
            this.colShowable.FieldName = "CanDisplay";
            this.colShowable.Name = "colShowable";
            this.colShowable.OptionsColumn.AllowEdit = false;
            this.colShowable.OptionsFilter.AllowFilter = false;
            this.colShowable.Visible = true;
            this.colShowable.VisibleIndex = 8;
            // 
            // toolTipController1
            // 
            this.toolTipController1.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController1_GetActiveObjectInfo);
            // 
            // colIsAuthControl
            // 
            this.colIsAuthControl.Caption = "可授权";
            this.colIsAuthControl.FieldName = "IsAuthControl";
            this.colIsAuthControl.Name = "colIsAuthControl";
            this.colIsAuthControl.OptionsColumn.AllowEdit = false;
            this.colIsAuthControl.OptionsFilter.AllowFilter = false;
            this.colIsAuthControl.Visible = true;
            this.colIsAuthControl.VisibleIndex = 9;
            // 
            // BizEntityPropertiesCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdProperties);
            this.Controls.Add(this.tsBizProperties);
            this.Name = "BizEntityPropertiesCtrl";
            this.Size = new System.Drawing.Size(733, 464);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
	}


    /// <summary>
    /// Bundles the studio context, entity, property and edit mode handed to BizPropertyEditDialog;
    /// only Property can be reassigned after construction.
    /// </summary>
    internal class BizPropertyEditContext
    {
        public BizPropertyEditContext(StudioContext context, BizEntityInfo bizEntity, BizPropertyInfo property,EditType editType)
        {
            this.StudioContext = context;
            this.Property = property;
            this.BizEntity = bizEntity;
            this.EditType = editType;
        }
        public BizPropertyInfo Property { get; set; }

        public EditType EditType { get; private set; }
        public BizEntityInfo BizEntity { get; private set; }
        public StudioContext StudioContext { get; private set; }
    }
}
