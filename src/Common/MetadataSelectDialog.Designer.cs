namespace VALRELIO.Studio.Controls.Common
{
    partial class MetadataSelectDialog
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MetadataSelectDialog));
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlClient = new System.Windows.Forms.Panel();
            this.cbDisplayName = new System.Windows.Forms.CheckBox();
            this.lblSelect = new System.Windows.Forms.Label();
            this.lvObjects = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmLocateCodeFile = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tbFilter = new System.Windows.Forms.TextBox();
            this.lblPrompt = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cbMoreSelect = new System.Windows.Forms.CheckBox();
            this.cbFilterCurrProj = new System.Windows.Forms.CheckBox();
            this.lblWarn = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.pnlClient.SuspendLayout();
            this.contextMenuStip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // pnlClient
            // 
            resources.ApplyResources(this.pnlClient, "pnlClient");
            this.pnlClient.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlClient.Controls.Add(this.cbDisplayName);
            this.pnlClient.Controls.Add(this.lblSelect);
            this.pnlClient.Controls.Add(this.lvObjects);
            this.pnlClient.Controls.Add(this.tbFilter);
            this.pnlClient.Controls.Add(this.lblPrompt);
            this.pnlClient.Name = "pnlClient";
            // 
            // cbDisplayName
            // 
            resources.ApplyResources(this.cbDisplayName, "cbDisplayName");
            this.cbDisplayName.Checked = true;
            this.cbDisplayName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDisplayName.Name = "cbDisplayName";
            this.cbDisplayName.UseVisualStyleBackColor = true;
            // 
            // lblSelect
            // 
            resources.ApplyResources(this.lblSelect, "lblSelect");
            this.lblSelect.Name = "lblSelect";
            // 
            // lvObjects
            // 
            resources.ApplyResources(this.lvObjects, "lvObjects");
            this.lvObjects.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader4,
            this.columnHeader2});
            this.lvObjects.ContextMenuStrip = this.contextMenuStip1;
            this.lvObjects.FullRowSelect = true;
            this.lvObjects.HideSelection = false;
            this.lvObjects.MultiSelect = false;
            this.lvObjects.Name = "lvObjects";
            this.lvObjects.SmallImageList = this.imageList1;
            this.lvObjects.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvObjects.UseCompatibleStateImageBehavior = false;
            this.lvObjects.View = System.Windows.Forms.View.Details;
            this.lvObjects.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvObjects_ColumnClick);
            this.lvObjects.SelectedIndexChanged += new System.EventHandler(this.lvObjects_SelectedIndexChanged);
            this.lvObjects.DoubleClick += new System.EventHandler(this.lvObjects_DoubleClick);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // contextMenuStip1
            // 
            this.contextMenuStip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmLocateCodeFile});
            this.contextMenuStip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStip1, "contextMenuStip1");
            // 
            // tsmLocateCodeFile
            // 
            resources.ApplyResources(this.tsmLocateCodeFile, "tsmLocateCodeFile");
            this.tsmLocateCodeFile.Name = "tsmLocateCodeFile";
            this.tsmLocateCodeFile.Click += new System.EventHandler(this.tsmLocateCodeFile_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "View");
            this.imageList1.Images.SetKeyName(1, "FolderClose");
            this.imageList1.Images.SetKeyName(2, "FolderOpen");
            this.imageList1.Images.SetKeyName(3, "BizComp1");
            this.imageList1.Images.SetKeyName(4, "Query");
            this.imageList1.Images.SetKeyName(5, "Service");
            this.imageList1.Images.SetKeyName(6, "Enum");
            this.imageList1.Images.SetKeyName(7, "NamedSql");
            this.imageList1.Images.SetKeyName(8, "Poco");
            this.imageList1.Images.SetKeyName(9, "Entity");
            this.imageList1.Images.SetKeyName(10, "Relation");
            this.imageList1.Images.SetKeyName(11, "Table");
            this.imageList1.Images.SetKeyName(12, "BizComp");
            this.imageList1.Images.SetKeyName(13, "Page");
            this.imageList1.Images.SetKeyName(14, "Resource");
            this.imageList1.Images.SetKeyName(15, "BizForm");
            this.imageList1.Images.SetKeyName(16, "DataDict");
            this.imageList1.Images.SetKeyName(17, "BizFormTemplate");
            // 
            // tbFilter
            // 
            resources.ApplyResources(this.tbFilter, "tbFilter");
            this.tbFilter.Name = "tbFilter";
            this.tbFilter.TextChanged += new System.EventHandler(this.tbFilter_TextChanged);
            // 
            // lblPrompt
            // 
            resources.ApplyResources(this.lblPrompt, "lblPrompt");
            this.lblPrompt.Name = "lblPrompt";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cbMoreSelect);
            this.panel2.Controls.Add(this.cbFilterCurrProj);
            this.panel2.Controls.Add(this.lblWarn);
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.btnOK);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // cbMoreSelect
            // 
            resources.ApplyResources(this.cbMoreSelect, "cbMoreSelect");
            this.cbMoreSelect.Name = "cbMoreSelect";
            this.cbMoreSelect.UseVisualStyleBackColor = true;
            // 
            // cbFilterCurrProj
            // 
            resources.ApplyResources(this.cbFilterCurrProj, "cbFilterCurrProj");
            this.cbFilterCurrProj.Name = "cbFilterCurrProj";
            this.cbFilterCurrProj.UseVisualStyleBackColor = true;
            // 
            // lblWarn
            // 
            resources.ApplyResources(this.lblWarn, "lblWarn");
            this.lblWarn.ForeColor = System.Drawing.Color.Red;
            this.lblWarn.Name = "lblWarn";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // MetadataSelectDialog
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.pnlClient);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MetadataSelectDialog";
            this.pnlClient.ResumeLayout(false);
            this.pnlClient.PerformLayout();
            this.contextMenuStip1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel pnlClient;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblSelect;
        private System.Windows.Forms.ListView lvObjects;
        private System.Windows.Forms.TextBox tbFilter;
        private System.Windows.Forms.Label lblPrompt;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label lblWarn;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.CheckBox cbDisplayName;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.CheckBox cbFilterCurrProj;
        private System.Windows.Forms.CheckBox cbMoreSelect;
        private System.Windows.Forms.ContextMenuStrip contextMenuStip1;
        private System.Windows.Forms.ToolStripMenuItem tsmLocateCodeFile;
    }
}
