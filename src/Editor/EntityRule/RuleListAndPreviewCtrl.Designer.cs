namespace VALRELIO.Studio.Controls.Editor.EntityRule
{
    partial class RuleListAndPreviewCtrl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gBox_RuleList = new System.Windows.Forms.GroupBox();
            this.splitContainer_RuleListAndInfo = new System.Windows.Forms.SplitContainer();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.grv_RuleList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colEnable = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPropertyName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRunAt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.tLayPnl_RuleInfo = new System.Windows.Forms.TableLayoutPanel();
            this.gBox_RuleDescription = new System.Windows.Forms.GroupBox();
            this.txt_RuleDescription = new System.Windows.Forms.TextBox();
            this.triggerEventsCtrl1 = new VALRELIO.Studio.Controls.Editor.EntityRule.Common.TriggerEventsCtrl();
            this.toolStrip_RuleActions = new System.Windows.Forms.ToolStrip();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.gBox_RuleList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_RuleListAndInfo)).BeginInit();
            this.splitContainer_RuleListAndInfo.Panel1.SuspendLayout();
            this.splitContainer_RuleListAndInfo.Panel2.SuspendLayout();
            this.splitContainer_RuleListAndInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grv_RuleList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.tLayPnl_RuleInfo.SuspendLayout();
            this.gBox_RuleDescription.SuspendLayout();
            this.SuspendLayout();
            // 
            // gBox_RuleList
            // 
            this.gBox_RuleList.Controls.Add(this.splitContainer_RuleListAndInfo);
            this.gBox_RuleList.Controls.Add(this.toolStrip_RuleActions);
            this.gBox_RuleList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gBox_RuleList.Location = new System.Drawing.Point(0, 0);
            this.gBox_RuleList.Name = "gBox_RuleList";
            this.gBox_RuleList.Size = new System.Drawing.Size(739, 539);
            this.gBox_RuleList.TabIndex = 4;
            this.gBox_RuleList.TabStop = false;
            this.gBox_RuleList.Text = "规则列表";
            // 
            // splitContainer_RuleListAndInfo
            // 
            this.splitContainer_RuleListAndInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_RuleListAndInfo.Location = new System.Drawing.Point(3, 42);
            this.splitContainer_RuleListAndInfo.Name = "splitContainer_RuleListAndInfo";
            this.splitContainer_RuleListAndInfo.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer_RuleListAndInfo.Panel1
            // 
            this.splitContainer_RuleListAndInfo.Panel1.Controls.Add(this.gridControl1);
            // 
            // splitContainer_RuleListAndInfo.Panel2
            // 
            this.splitContainer_RuleListAndInfo.Panel2.Controls.Add(this.tLayPnl_RuleInfo);
            this.splitContainer_RuleListAndInfo.Size = new System.Drawing.Size(733, 494);
            this.splitContainer_RuleListAndInfo.SplitterDistance = 294;
            this.splitContainer_RuleListAndInfo.TabIndex = 1;
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.grv_RuleList;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.gridControl1.Size = new System.Drawing.Size(733, 294);
            this.gridControl1.TabIndex = 9;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grv_RuleList});
            // 
            // grv_RuleList
            // 
            this.grv_RuleList.Appearance.FocusedCell.BorderColor = System.Drawing.Color.Blue;
            this.grv_RuleList.Appearance.FocusedCell.Options.UseBorderColor = true;
            this.grv_RuleList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colEnable,
            this.colPropertyName,
            this.colType,
            this.colRunAt});
            this.grv_RuleList.GridControl = this.gridControl1;
            this.grv_RuleList.Name = "grv_RuleList";
            this.grv_RuleList.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.grv_RuleList.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.grv_RuleList.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
            this.grv_RuleList.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
            this.grv_RuleList.OptionsCustomization.AllowColumnMoving = false;
            this.grv_RuleList.OptionsCustomization.AllowFilter = false;
            this.grv_RuleList.OptionsCustomization.AllowGroup = false;
            this.grv_RuleList.OptionsMenu.EnableColumnMenu = false;
            this.grv_RuleList.OptionsMenu.EnableFooterMenu = false;
            this.grv_RuleList.OptionsMenu.EnableGroupPanelMenu = false;
            this.grv_RuleList.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.grv_RuleList.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.grv_RuleList.OptionsSelection.MultiSelect = true;
            this.grv_RuleList.OptionsView.RowAutoHeight = true;
            this.grv_RuleList.OptionsView.ShowDetailButtons = false;
            this.grv_RuleList.OptionsView.ShowGroupPanel = false;
            this.grv_RuleList.PaintStyleName = "WindowsXP";
            this.grv_RuleList.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.grv_RuleList_RowClick);
            this.grv_RuleList.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grv_RuleList_CellValueChanging);
            this.grv_RuleList.DoubleClick += new System.EventHandler(this.grv_RuleList_DoubleClick);
            // 
            // colEnable
            // 
            this.colEnable.AppearanceCell.Options.UseTextOptions = true;
            this.colEnable.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colEnable.Caption = "启用";
            this.colEnable.FieldName = "Rule.Enable";
            this.colEnable.Name = "colEnable";
            this.colEnable.OptionsColumn.FixedWidth = true;
            this.colEnable.Visible = true;
            this.colEnable.VisibleIndex = 0;
            this.colEnable.Width = 41;
            // 
            // colPropertyName
            // 
            this.colPropertyName.AppearanceCell.Options.UseTextOptions = true;
            this.colPropertyName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colPropertyName.Caption = "属性";
            this.colPropertyName.FieldName = "PropertyName";
            this.colPropertyName.Name = "colPropertyName";
            this.colPropertyName.OptionsColumn.AllowEdit = false;
            this.colPropertyName.Visible = true;
            this.colPropertyName.VisibleIndex = 1;
            this.colPropertyName.Width = 177;
            // 
            // colType
            // 
            this.colType.AppearanceCell.Options.UseTextOptions = true;
            this.colType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colType.Caption = "类型";
            this.colType.FieldName = "RuleTypeName";
            this.colType.Name = "colType";
            this.colType.OptionsColumn.AllowEdit = false;
            this.colType.Visible = true;
            this.colType.VisibleIndex = 2;
            this.colType.Width = 160;
            // 
            // colRunAt
            // 
            this.colRunAt.Caption = "执行环境";
            this.colRunAt.FieldName = "ExecuteEnvironment";
            this.colRunAt.Name = "colRunAt";
            this.colRunAt.OptionsColumn.AllowEdit = false;
            this.colRunAt.Visible = true;
            this.colRunAt.VisibleIndex = 3;
            this.colRunAt.Width = 336;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            // 
            // tLayPnl_RuleInfo
            // 
            this.tLayPnl_RuleInfo.ColumnCount = 2;
            this.tLayPnl_RuleInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tLayPnl_RuleInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tLayPnl_RuleInfo.Controls.Add(this.gBox_RuleDescription, 1, 0);
            this.tLayPnl_RuleInfo.Controls.Add(this.triggerEventsCtrl1, 0, 0);
            this.tLayPnl_RuleInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLayPnl_RuleInfo.Location = new System.Drawing.Point(0, 0);
            this.tLayPnl_RuleInfo.Name = "tLayPnl_RuleInfo";
            this.tLayPnl_RuleInfo.RowCount = 1;
            this.tLayPnl_RuleInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tLayPnl_RuleInfo.Size = new System.Drawing.Size(733, 196);
            this.tLayPnl_RuleInfo.TabIndex = 0;
            // 
            // gBox_RuleDescription
            // 
            this.gBox_RuleDescription.Controls.Add(this.txt_RuleDescription);
            this.gBox_RuleDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gBox_RuleDescription.Location = new System.Drawing.Point(369, 3);
            this.gBox_RuleDescription.Name = "gBox_RuleDescription";
            this.gBox_RuleDescription.Size = new System.Drawing.Size(361, 190);
            this.gBox_RuleDescription.TabIndex = 1;
            this.gBox_RuleDescription.TabStop = false;
            this.gBox_RuleDescription.Text = "规则描述";
            // 
            // txt_RuleDescription
            // 
            this.txt_RuleDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_RuleDescription.Location = new System.Drawing.Point(3, 17);
            this.txt_RuleDescription.Multiline = true;
            this.txt_RuleDescription.Name = "txt_RuleDescription";
            this.txt_RuleDescription.ReadOnly = true;
            this.txt_RuleDescription.Size = new System.Drawing.Size(355, 170);
            this.txt_RuleDescription.TabIndex = 0;
            // 
            // triggerEventsCtrl1
            // 
            this.triggerEventsCtrl1.Context = null;
            this.triggerEventsCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.triggerEventsCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.triggerEventsCtrl1.IsReadOnlyMode = false;
            this.triggerEventsCtrl1.Location = new System.Drawing.Point(3, 3);
            this.triggerEventsCtrl1.Name = "triggerEventsCtrl1";
            this.triggerEventsCtrl1.PersistentEntity = null;
            this.triggerEventsCtrl1.Size = new System.Drawing.Size(360, 190);
            this.triggerEventsCtrl1.TabIndex = 2;
            this.triggerEventsCtrl1.ToolBarEnable = false;
            this.triggerEventsCtrl1.ToolBarVisible = false;
            this.triggerEventsCtrl1.TriggerEvents = null;
            // 
            // toolStrip_RuleActions
            // 
            this.toolStrip_RuleActions.Location = new System.Drawing.Point(3, 17);
            this.toolStrip_RuleActions.Name = "toolStrip_RuleActions";
            this.toolStrip_RuleActions.Size = new System.Drawing.Size(733, 25);
            this.toolStrip_RuleActions.TabIndex = 0;
            this.toolStrip_RuleActions.Text = "toolStrip1";
            // 
            // RuleListAndPreviewCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gBox_RuleList);
            this.Name = "RuleListAndPreviewCtrl";
            this.Size = new System.Drawing.Size(739, 539);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.gBox_RuleList.ResumeLayout(false);
            this.gBox_RuleList.PerformLayout();
            this.splitContainer_RuleListAndInfo.Panel1.ResumeLayout(false);
            this.splitContainer_RuleListAndInfo.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_RuleListAndInfo)).EndInit();
            this.splitContainer_RuleListAndInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grv_RuleList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.tLayPnl_RuleInfo.ResumeLayout(false);
            this.gBox_RuleDescription.ResumeLayout(false);
            this.gBox_RuleDescription.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion


        private System.Windows.Forms.GroupBox gBox_RuleList;
        private System.Windows.Forms.SplitContainer splitContainer_RuleListAndInfo;
        private System.Windows.Forms.TableLayoutPanel tLayPnl_RuleInfo;
        private System.Windows.Forms.GroupBox gBox_RuleDescription;
        private System.Windows.Forms.TextBox txt_RuleDescription;
        private System.Windows.Forms.ToolStrip toolStrip_RuleActions;
        private VALRELIO.Studio.Controls.Editor.EntityRule.Common.TriggerEventsCtrl triggerEventsCtrl1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView grv_RuleList;
        private DevExpress.XtraGrid.Columns.GridColumn colEnable;
        private DevExpress.XtraGrid.Columns.GridColumn colPropertyName;
        private DevExpress.XtraGrid.Columns.GridColumn colType;
        private DevExpress.XtraGrid.Columns.GridColumn colRunAt;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;


    }
}
