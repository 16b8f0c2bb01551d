namespace VALRELIO.Studio.Controls.IStudio.Wizard.NewSolution
{
    partial class NewTSlnDialog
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewTSlnDialog));
            this.pnlClient = new System.Windows.Forms.Panel();
            this.tbProjPrefixCode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbProjPrefixName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSelectFolder = new System.Windows.Forms.Button();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.tbSolutionName = new System.Windows.Forms.TextBox();
            this.lblSolutionName = new System.Windows.Forms.Label();
            this.tbSolutionLocation = new System.Windows.Forms.TextBox();
            this.lblProjectLocation = new System.Windows.Forms.Label();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.lblPrompt = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.pnlClient.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlClient
            // 
            this.pnlClient.Controls.Add(this.tbProjPrefixCode);
            this.pnlClient.Controls.Add(this.label2);
            this.pnlClient.Controls.Add(this.tbProjPrefixName);
            this.pnlClient.Controls.Add(this.label1);
            this.pnlClient.Controls.Add(this.btnSelectFolder);
            this.pnlClient.Controls.Add(this.tbDescription);
            this.pnlClient.Controls.Add(this.labelDescription);
            this.pnlClient.Controls.Add(this.tbSolutionName);
            this.pnlClient.Controls.Add(this.lblSolutionName);
            this.pnlClient.Controls.Add(this.tbSolutionLocation);
            this.pnlClient.Controls.Add(this.lblProjectLocation);
            resources.ApplyResources(this.pnlClient, "pnlClient");
            this.pnlClient.Name = "pnlClient";
            // 
            // tbProjPrefixCode
            // 
            resources.ApplyResources(this.tbProjPrefixCode, "tbProjPrefixCode");
            this.tbProjPrefixCode.Name = "tbProjPrefixCode";
            this.tbProjPrefixCode.TextChanged += new System.EventHandler(this.TextBoxChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // tbProjPrefixName
            // 
            resources.ApplyResources(this.tbProjPrefixName, "tbProjPrefixName");
            this.tbProjPrefixName.Name = "tbProjPrefixName";
            this.tbProjPrefixName.TextChanged += new System.EventHandler(this.TextBoxChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnSelectFolder
            // 
            resources.ApplyResources(this.btnSelectFolder, "btnSelectFolder");
            this.btnSelectFolder.Name = "btnSelectFolder";
            this.btnSelectFolder.UseVisualStyleBackColor = true;
            this.btnSelectFolder.Click += new System.EventHandler(this.btnSelectFolder_Click);
            // 
            // tbDescription
            // 
            resources.ApplyResources(this.tbDescription, "tbDescription");
            this.tbDescription.Name = "tbDescription";
            // 
            // labelDescription
            // 
            resources.ApplyResources(this.labelDescription, "labelDescription");
            this.labelDescription.Name = "labelDescription";
            // 
            // tbSolutionName
            // 
            resources.ApplyResources(this.tbSolutionName, "tbSolutionName");
            this.tbSolutionName.Name = "tbSolutionName";
            this.tbSolutionName.TextChanged += new System.EventHandler(this.TextBoxChanged);
            // 
            // lblSolutionName
            // 
            resources.ApplyResources(this.lblSolutionName, "lblSolutionName");
            this.lblSolutionName.Name = "lblSolutionName";
            // 
            // tbSolutionLocation
            // 
            resources.ApplyResources(this.tbSolutionLocation, "tbSolutionLocation");
            this.tbSolutionLocation.Name = "tbSolutionLocation";
            this.tbSolutionLocation.ReadOnly = true;
            this.tbSolutionLocation.TextChanged += new System.EventHandler(this.TextBoxChanged);
            // 
            // lblProjectLocation
            // 
            resources.ApplyResources(this.lblProjectLocation, "lblProjectLocation");
            this.lblProjectLocation.Name = "lblProjectLocation";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.lblPrompt);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.btnOK);
            resources.ApplyResources(this.pnlBottom, "pnlBottom");
            this.pnlBottom.Name = "pnlBottom";
            // 
            // lblPrompt
            // 
            resources.ApplyResources(this.lblPrompt, "lblPrompt");
            this.lblPrompt.ForeColor = System.Drawing.Color.Red;
            this.lblPrompt.Name = "lblPrompt";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // NewTSlnDialog
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.pnlClient);
            this.Controls.Add(this.pnlBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewTSlnDialog";
            this.pnlClient.ResumeLayout(false);
            this.pnlClient.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlClient;
        internal System.Windows.Forms.TextBox tbSolutionName;
        internal System.Windows.Forms.Label lblSolutionName;
        internal System.Windows.Forms.TextBox tbSolutionLocation;
        internal System.Windows.Forms.Label lblProjectLocation;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblPrompt;
        private System.Windows.Forms.Button btnSelectFolder;
        private System.Windows.Forms.TextBox tbDescription;
        internal System.Windows.Forms.Label labelDescription;
        internal System.Windows.Forms.TextBox tbProjPrefixCode;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.TextBox tbProjPrefixName;
        internal System.Windows.Forms.Label label1;
    }
}
