namespace VALRELIO.Studio.Controls.Editor.Page.Rule
{
    partial class RulesGridCtrl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gbInParams = new System.Windows.Forms.GroupBox();
            this.gridRules = new DevExpress.XtraGrid.GridControl();
            this.gvRules = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colEnabled = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPropertyName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRuleTypeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsRef = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRuleDiscription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tsbCmd = new System.Windows.Forms.ToolStrip();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.gbInParams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridRules)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRules)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.gbInParams, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(674, 329);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // gbInParams
            // 
            this.gbInParams.Controls.Add(this.gridRules);
            this.gbInParams.Controls.Add(this.tsbCmd);
            this.gbInParams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbInParams.Location = new System.Drawing.Point(3, 3);
            this.gbInParams.Name = "gbInParams";
            this.gbInParams.Size = new System.Drawing.Size(668, 323);
            this.gbInParams.TabIndex = 8;
            this.gbInParams.TabStop = false;
            this.gbInParams.Text = "数据规则编辑";
            // 
            // gridRules
            // 
            this.gridRules.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.RelationName = "Level1";
            this.gridRules.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gridRules.Location = new System.Drawing.Point(3, 42);
            this.gridRules.MainView = this.gvRules;
            this.gridRules.Name = "gridRules";
            this.gridRules.Size = new System.Drawing.Size(662, 278);
            this.gridRules.TabIndex = 3;
            this.gridRules.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRules});
            this.gridRules.DoubleClick += new System.EventHandler(this.gridRules_DoubleClick);
            // 
            // gvRules
            // 
            this.gvRules.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colEnabled,
            this.colPropertyName,
            this.colRuleTypeName,
            this.colIsRef,
            this.colRuleDiscription});
            this.gvRules.GridControl = this.gridRules;
            this.gvRules.Name = "gvRules";
            this.gvRules.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
            this.gvRules.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
            this.gvRules.OptionsDetail.AllowZoomDetail = false;
            this.gvRules.OptionsDetail.ShowDetailTabs = false;
            this.gvRules.OptionsDetail.SmartDetailExpand = false;
            this.gvRules.OptionsFilter.AllowFilterEditor = false;
            this.gvRules.OptionsSelection.MultiSelect = true;
            this.gvRules.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvRules.OptionsView.AnimationType = DevExpress.XtraGrid.Views.Base.GridAnimationType.NeverAnimate;
            this.gvRules.OptionsView.ShowDetailButtons = false;
            this.gvRules.OptionsView.ShowGroupPanel = false;
            this.gvRules.PaintStyleName = "WindowsXP";
            this.gvRules.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gvRules_ShowingEditor);
            this.gvRules.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvRules_CellValueChanging);
            // 
            // colEnabled
            // 
            this.colEnabled.AppearanceCell.Options.UseTextOptions = true;
            this.colEnabled.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colEnabled.AppearanceHeader.Options.UseTextOptions = true;
            this.colEnabled.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colEnabled.Caption = "启用";
            this.colEnabled.FieldName = "Enabled";
            this.colEnabled.Name = "colEnabled";
            this.colEnabled.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colEnabled.OptionsFilter.AllowFilter = false;
            this.colEnabled.Visible = true;
            this.colEnabled.VisibleIndex = 0;
            this.colEnabled.Width = 41;
            // 
            // colPropertyName
            // 
            this.colPropertyName.AppearanceCell.Options.UseTextOptions = true;
            this.colPropertyName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colPropertyName.Caption = "数据字段";
            this.colPropertyName.FieldName = "PropertyName";
            this.colPropertyName.Name = "colPropertyName";
            this.colPropertyName.OptionsColumn.AllowEdit = false;
            this.colPropertyName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colPropertyName.OptionsFilter.AllowFilter = false;
            this.colPropertyName.Visible = true;
            this.colPropertyName.VisibleIndex = 1;
            this.colPropertyName.Width = 134;
            // 
            // colRuleTypeName
            // 
            this.colRuleTypeName.Caption = "规则类型";
            this.colRuleTypeName.FieldName = "RuleTypeName";
            this.colRuleTypeName.Name = "colRuleTypeName";
            this.colRuleTypeName.OptionsColumn.AllowEdit = false;
            this.colRuleTypeName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colRuleTypeName.OptionsFilter.AllowFilter = false;
            this.colRuleTypeName.Visible = true;
            this.colRuleTypeName.VisibleIndex = 2;
            this.colRuleTypeName.Width = 115;
            // 
            // colIsRef
            // 
            this.colIsRef.AppearanceCell.Options.UseTextOptions = true;
            this.colIsRef.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colIsRef.Caption = "来自实体";
            this.colIsRef.FieldName = "IsRef";
            this.colIsRef.Name = "colIsRef";
            this.colIsRef.OptionsColumn.AllowEdit = false;
            this.colIsRef.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colIsRef.OptionsFilter.AllowFilter = false;
            this.colIsRef.Visible = true;
            this.colIsRef.VisibleIndex = 3;
            this.colIsRef.Width = 53;
            // 
            // colRuleDiscription
            // 
            this.colRuleDiscription.Caption = "规则描述";
            this.colRuleDiscription.FieldName = "RuleDiscription";
            this.colRuleDiscription.Name = "colRuleDiscription";
            this.colRuleDiscription.OptionsColumn.AllowEdit = false;
            this.colRuleDiscription.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colRuleDiscription.OptionsFilter.AllowFilter = false;
            this.colRuleDiscription.Visible = true;
            this.colRuleDiscription.VisibleIndex = 4;
            this.colRuleDiscription.Width = 300;
            // 
            // tsbCmd
            // 
            this.tsbCmd.Location = new System.Drawing.Point(3, 17);
            this.tsbCmd.Name = "tsbCmd";
            this.tsbCmd.Size = new System.Drawing.Size(662, 25);
            this.tsbCmd.TabIndex = 2;
            this.tsbCmd.Text = "toolStrip2";
            // 
            // RulesGridCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "RulesGridCtrl";
            this.Size = new System.Drawing.Size(674, 329);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gbInParams.ResumeLayout(false);
            this.gbInParams.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridRules)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRules)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox gbInParams;
        private DevExpress.XtraGrid.GridControl gridRules;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRules;
        private DevExpress.XtraGrid.Columns.GridColumn colPropertyName;
        private System.Windows.Forms.ToolStrip tsbCmd;
        private DevExpress.XtraGrid.Columns.GridColumn colRuleTypeName;
        private DevExpress.XtraGrid.Columns.GridColumn colIsRef;
        private DevExpress.XtraGrid.Columns.GridColumn colRuleDiscription;
        private DevExpress.XtraGrid.Columns.GridColumn colEnabled;
    }
}
