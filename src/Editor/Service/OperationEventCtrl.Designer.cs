using System;
namespace VALRELIO.Studio.Controls.Editor.Service
{
    partial class OperationEventCtrl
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.gpParams = new System.Windows.Forms.GroupBox();
            this.grdArgs = new DevExpress.XtraGrid.GridControl();
            this.gvArgs = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ricmbName = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ricmbValue = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.label4 = new System.Windows.Forms.Label();
            this.mleDescription = new VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl();
            this.cmbEvent = new System.Windows.Forms.ComboBox();
            this.lbName = new System.Windows.Forms.Label();
            this.extDataCtrl1 = new VALRELIO.Studio.Controls.Common.ExtDataCtrl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.gpParams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdArgs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvArgs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricmbName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricmbValue)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.gpParams, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.mleDescription, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.cmbEvent, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.extDataCtrl1, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(279, 344);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 228);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 9;
            this.label3.Text = "描述信息:";
            // 
            // gpParams
            // 
            this.gpParams.Controls.Add(this.grdArgs);
            this.gpParams.Controls.Add(this.toolStrip1);
            this.gpParams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpParams.Location = new System.Drawing.Point(73, 31);
            this.gpParams.Name = "gpParams";
            this.tableLayoutPanel1.SetRowSpan(this.gpParams, 2);
            this.gpParams.Size = new System.Drawing.Size(96, 194);
            this.gpParams.TabIndex = 7;
            this.gpParams.TabStop = false;
            // 
            // grdArgs
            // 
            this.grdArgs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdArgs.Location = new System.Drawing.Point(3, 42);
            this.grdArgs.MainView = this.gvArgs;
            this.grdArgs.Name = "grdArgs";
            this.grdArgs.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ricmbName,
            this.ricmbValue});
            this.grdArgs.Size = new System.Drawing.Size(90, 149);
            this.grdArgs.TabIndex = 3;
            this.grdArgs.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvArgs});
            // 
            // gvArgs
            // 
            this.gvArgs.Appearance.FocusedCell.BorderColor = System.Drawing.Color.Blue;
            this.gvArgs.Appearance.FocusedCell.Options.UseBorderColor = true;
            this.gvArgs.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colValue});
            this.gvArgs.GridControl = this.grdArgs;
            this.gvArgs.Name = "gvArgs";
            this.gvArgs.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvArgs.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvArgs.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
            this.gvArgs.OptionsCustomization.AllowColumnMoving = false;
            this.gvArgs.OptionsCustomization.AllowFilter = false;
            this.gvArgs.OptionsCustomization.AllowGroup = false;
            this.gvArgs.OptionsCustomization.AllowSort = false;
            this.gvArgs.OptionsMenu.EnableColumnMenu = false;
            this.gvArgs.OptionsMenu.EnableFooterMenu = false;
            this.gvArgs.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvArgs.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gvArgs.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gvArgs.OptionsSelection.MultiSelect = true;
            this.gvArgs.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvArgs.OptionsView.ShowGroupPanel = false;
            this.gvArgs.PaintStyleName = "WindowsXP";
            // 
            // colName
            // 
            this.colName.Caption = "名称";
            this.colName.ColumnEdit = this.ricmbName;
            this.colName.FieldName = "Key";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 100;
            // 
            // ricmbName
            // 
            this.ricmbName.AutoHeight = false;
            this.ricmbName.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ricmbName.Name = "ricmbName";
            this.ricmbName.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            
            // 
            // colValue
            // 
            this.colValue.Caption = "值";
            this.colValue.ColumnEdit = this.ricmbValue;
            this.colValue.FieldName = "Value";
            this.colValue.Name = "colValue";
            this.colValue.Visible = true;
            this.colValue.VisibleIndex = 1;
            this.colValue.Width = 100;
            // 
            // ricmbValue
            // 
            this.ricmbValue.AutoHeight = false;
            this.ricmbValue.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ricmbValue.Name = "ricmbValue";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Location = new System.Drawing.Point(3, 17);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(90, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 36);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 12);
            this.label4.TabIndex = 10;
            this.label4.Text = "参数:";
            // 
            // mleDescription
            // 
            this.mleDescription.BindingField = null;
            this.mleDescription.Context = null;
            this.mleDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mleDescription.IsReadOnlyMode = false;
            this.mleDescription.Location = new System.Drawing.Point(70, 228);
            this.mleDescription.Margin = new System.Windows.Forms.Padding(0);
            this.mleDescription.MultiLine = true;
            this.mleDescription.Name = "mleDescription";
            this.mleDescription.Size = new System.Drawing.Size(102, 116);
            this.mleDescription.TabIndex = 11;
            // 
            // cmbEvent
            // 
            this.cmbEvent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbEvent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEvent.FormattingEnabled = true;
            this.cmbEvent.Location = new System.Drawing.Point(73, 3);
            this.cmbEvent.Name = "cmbEvent";
            this.cmbEvent.Size = new System.Drawing.Size(96, 20);
            this.cmbEvent.TabIndex = 6;
            this.cmbEvent.SelectedIndexChanged += new System.EventHandler(this.cmbEvent_SelectedIndexChanged);
            // 
            // lbName
            // 
            this.lbName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbName.AutoSize = true;
            this.lbName.Location = new System.Drawing.Point(3, 8);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(35, 12);
            this.lbName.TabIndex = 0;
            this.lbName.Text = "名称:";
            // 
            // extDataCtrl1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.extDataCtrl1, 2);
            this.extDataCtrl1.Context = null;
            this.extDataCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extDataCtrl1.IsReadOnlyMode = false;
            this.extDataCtrl1.Location = new System.Drawing.Point(175, 3);
            this.extDataCtrl1.Name = "extDataCtrl1";
            this.tableLayoutPanel1.SetRowSpan(this.extDataCtrl1, 4);
            this.extDataCtrl1.Size = new System.Drawing.Size(101, 338);
            this.extDataCtrl1.TabIndex = 12;
            // 
            // OperationEventCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "OperationEventCtrl";
            this.Size = new System.Drawing.Size(279, 344);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.gpParams.ResumeLayout(false);
            this.gpParams.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdArgs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvArgs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricmbName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricmbValue)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.GroupBox gpParams;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ComboBox cmbEvent;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private Common.MultiLanguageEditorCtrl mleDescription;
        private DevExpress.XtraGrid.GridControl grdArgs;
        private DevExpress.XtraGrid.Views.Grid.GridView gvArgs;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colValue;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricmbName;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricmbValue;
        private Common.ExtDataCtrl extDataCtrl1;
    }
}
