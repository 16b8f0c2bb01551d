namespace VALRELIO.Studio.Controls.Editor.Service
{
    partial class EventCtrl
    {
        private System.ComponentModel.IContainer components = null;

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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lblAlias = new System.Windows.Forms.Label();
            this.meAlias = new VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl();
            this.descriptionCtrl1 = new VALRELIO.Studio.Controls.Common.DescriptionCtrl();
            this.gbArguments = new System.Windows.Forms.GroupBox();
            this.grdArguments = new DevExpress.XtraGrid.GridControl();
            this.gvArguments = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsEntityOrIdMark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAlias = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tsArguments = new System.Windows.Forms.ToolStrip();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.gbArguments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdArguments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvArguments)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tbName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblAlias, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.meAlias, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.descriptionCtrl1, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(480, 160);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblName
            // 
            this.lblName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblName.AutoSize = true;
            this.lblName.Name = "lblName";
            this.lblName.Text = "名称";
            // 
            // tbName
            // 
            this.tbName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbName.Name = "tbName";
            this.tbName.TabIndex = 1;
            // 
            // lblAlias
            // 
            this.lblAlias.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAlias.AutoSize = true;
            this.lblAlias.Name = "lblAlias";
            this.lblAlias.Text = "别名";
            // 
            // meAlias
            // 
            this.meAlias.BindingField = null;
            this.meAlias.Context = null;
            this.meAlias.Dock = System.Windows.Forms.DockStyle.Fill;
            this.meAlias.MultiLine = false;
            this.meAlias.Name = "meAlias";
            this.meAlias.TabIndex = 2;
            // 
            // descriptionCtrl1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.descriptionCtrl1, 2);
            this.descriptionCtrl1.Context = null;
            this.descriptionCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descriptionCtrl1.IsReadOnlyMode = false;
            this.descriptionCtrl1.Name = "descriptionCtrl1";
            this.descriptionCtrl1.TabIndex = 3;
            // 
            // gbArguments
            // 
            this.gbArguments.Controls.Add(this.grdArguments);
            this.gbArguments.Controls.Add(this.tsArguments);
            this.gbArguments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbArguments.Name = "gbArguments";
            this.gbArguments.TabIndex = 4;
            this.gbArguments.TabStop = false;
            this.gbArguments.Text = "参数";
            // 
            // grdArguments
            // 
            this.grdArguments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdArguments.MainView = this.gvArguments;
            this.grdArguments.Name = "grdArguments";
            this.grdArguments.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvArguments});
            // 
            // gvArguments
            // 
            this.gvArguments.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colDataType,
            this.colIsEntityOrIdMark,
            this.colAlias,
            this.colDescription});
            this.gvArguments.GridControl = this.grdArguments;
            this.gvArguments.Name = "gvArguments";
            this.gvArguments.OptionsSelection.MultiSelect = true;
            this.gvArguments.OptionsView.ShowGroupPanel = false;
            // 
            // colName
            // 
            this.colName.Caption = "名称";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            // 
            // colDataType
            // 
            this.colDataType.Caption = "数据类型";
            this.colDataType.FieldName = "DataType";
            this.colDataType.Name = "colDataType";
            this.colDataType.Visible = true;
            this.colDataType.VisibleIndex = 1;
            // 
            // colIsEntityOrIdMark
            // 
            this.colIsEntityOrIdMark.Caption = "实体或标识";
            this.colIsEntityOrIdMark.FieldName = "IsEntityOrIdMark";
            this.colIsEntityOrIdMark.Name = "colIsEntityOrIdMark";
            this.colIsEntityOrIdMark.Visible = true;
            this.colIsEntityOrIdMark.VisibleIndex = 2;
            // 
            // colAlias
            // 
            this.colAlias.Caption = "别名";
            this.colAlias.FieldName = "Alias";
            this.colAlias.Name = "colAlias";
            this.colAlias.Visible = true;
            this.colAlias.VisibleIndex = 3;
            // 
            // colDescription
            // 
            this.colDescription.Caption = "描述";
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 4;
            // 
            // tsArguments
            // 
            this.tsArguments.Name = "tsArguments";
            this.tsArguments.Text = "toolStrip1";
            // 
            // EventCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbArguments);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "EventCtrl";
            this.Size = new System.Drawing.Size(480, 400);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.gbArguments.ResumeLayout(false);
            this.gbArguments.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdArguments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvArguments)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label lblAlias;
        private VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl meAlias;
        private VALRELIO.Studio.Controls.Common.DescriptionCtrl descriptionCtrl1;
        private System.Windows.Forms.GroupBox gbArguments;
        private DevExpress.XtraGrid.GridControl grdArguments;
        private DevExpress.XtraGrid.Views.Grid.GridView gvArguments;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colDataType;
        private DevExpress.XtraGrid.Columns.GridColumn colIsEntityOrIdMark;
        private DevExpress.XtraGrid.Columns.GridColumn colAlias;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private System.Windows.Forms.ToolStrip tsArguments;
    }
}
