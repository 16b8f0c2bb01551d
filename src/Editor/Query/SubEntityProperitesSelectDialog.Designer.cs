namespace VALRELIO.Studio.Controls.Editor.Query
{
	partial class SubEntityProperitesSelectDialog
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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubEntityProperitesSelectDialog));
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.treeListRight = new DevExpress.XtraTreeList.TreeList();
			this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.btnMoveToRight = new System.Windows.Forms.Button();
			this.btnMoveToLeft = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.treeListLeft = new DevExpress.XtraTreeList.TreeList();
			this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tableLayoutPanel1.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeListRight)).BeginInit();
			this.tableLayoutPanel3.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeListLeft)).BeginInit();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Controls.Add(this.btnCancel);
			this.flowLayoutPanel1.Controls.Add(this.btnOK);
			resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// tableLayoutPanel2
			// 
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.Controls.Add(this.treeListRight, 2, 0);
			this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.panel1, 0, 0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			// 
			// treeListRight
			// 
			resources.ApplyResources(this.treeListRight, "treeListRight");
			this.treeListRight.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.treeListRight.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
			this.treeListColumn2});
			this.treeListRight.Name = "treeListRight";
			this.treeListRight.OptionsSelection.InvertSelection = true;
			this.treeListRight.OptionsSelection.MultiSelect = true;
			this.treeListRight.OptionsView.ShowColumns = false;
			this.treeListRight.OptionsView.ShowHorzLines = false;
			this.treeListRight.OptionsView.ShowVertLines = false;
			this.treeListRight.SelectImageList = this.imageList1;
			this.treeListRight.DoubleClick += new System.EventHandler(this.treeListRight_DoubleClick);
			// 
			// treeListColumn2
			// 
			this.treeListColumn2.AppearanceCell.Options.UseTextOptions = true;
			this.treeListColumn2.Name = "treeListColumn2";
			this.treeListColumn2.OptionsColumn.AllowEdit = false;
			this.treeListColumn2.OptionsColumn.FixedWidth = true;
			resources.ApplyResources(this.treeListColumn2, "treeListColumn2");
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "entity");
			this.imageList1.Images.SetKeyName(1, "property");
			// 
			// tableLayoutPanel3
			// 
			resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
			this.tableLayoutPanel3.Controls.Add(this.btnMoveToRight, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.btnMoveToLeft, 0, 1);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			// 
			// btnMoveToRight
			// 
			resources.ApplyResources(this.btnMoveToRight, "btnMoveToRight");
			this.btnMoveToRight.Name = "btnMoveToRight";
			this.btnMoveToRight.UseVisualStyleBackColor = true;
			this.btnMoveToRight.Click += new System.EventHandler(this.btnMoveToRight_Click);
			// 
			// btnMoveToLeft
			// 
			resources.ApplyResources(this.btnMoveToLeft, "btnMoveToLeft");
			this.btnMoveToLeft.Name = "btnMoveToLeft";
			this.btnMoveToLeft.UseVisualStyleBackColor = true;
			this.btnMoveToLeft.Click += new System.EventHandler(this.btnMoveToLeft_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.treeListLeft);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// treeListLeft
			// 
			resources.ApplyResources(this.treeListLeft, "treeListLeft");
			this.treeListLeft.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.treeListLeft.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
			this.treeListColumn1});
			this.treeListLeft.Name = "treeListLeft";
			this.treeListLeft.OptionsSelection.InvertSelection = true;
			this.treeListLeft.OptionsSelection.MultiSelect = true;
			this.treeListLeft.OptionsView.ShowColumns = false;
			this.treeListLeft.OptionsView.ShowHorzLines = false;
			this.treeListLeft.OptionsView.ShowVertLines = false;
			this.treeListLeft.SelectImageList = this.imageList1;
			this.treeListLeft.GetSelectImage += new DevExpress.XtraTreeList.GetSelectImageEventHandler(this.treeList1_GetSelectImage);
			this.treeListLeft.DoubleClick += new System.EventHandler(this.treeListLeft_DoubleClick);
			// 
			// treeListColumn1
			// 
			this.treeListColumn1.AppearanceCell.Options.UseTextOptions = true;
			this.treeListColumn1.Name = "treeListColumn1";
			this.treeListColumn1.OptionsColumn.AllowEdit = false;
			this.treeListColumn1.OptionsColumn.FixedWidth = true;
			resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
			// 
			// SubEntityProperitesSelectDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SubEntityProperitesSelectDialog";
			this.ShowIcon = false;
			this.tableLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.treeListRight)).EndInit();
			this.tableLayoutPanel3.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.treeListLeft)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private System.Windows.Forms.Button btnMoveToRight;
		private System.Windows.Forms.Button btnMoveToLeft;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ImageList imageList1;
		private DevExpress.XtraTreeList.TreeList treeListLeft;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
		private DevExpress.XtraTreeList.TreeList treeListRight;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
	}
}
