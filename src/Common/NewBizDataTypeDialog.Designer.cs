namespace VALRELIO.Studio.Controls.Common
{
    partial class NewBizDataTypeDialog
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewBizDataTypeDialog));
            this.pnlClient = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.bizDatypeTemp = new VALRELIO.Studio.Controls.Editor.BizForm.MetadataSelect.BizMetadataSelectCtrl();
            this.label1 = new System.Windows.Forms.Label();
            this.meTitle = new MultiLanguageEditorCtrl();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.tbNamespace = new System.Windows.Forms.TextBox();
            this.lblNamespace = new System.Windows.Forms.Label();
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
            this.pnlClient.Controls.Add(this.label2);
            this.pnlClient.Controls.Add(this.bizDatypeTemp);
            this.pnlClient.Controls.Add(this.label1);
            this.pnlClient.Controls.Add(this.meTitle);
            this.pnlClient.Controls.Add(this.tbName);
            this.pnlClient.Controls.Add(this.lblName);
            this.pnlClient.Controls.Add(this.tbNamespace);
            this.pnlClient.Controls.Add(this.lblNamespace);
            resources.ApplyResources(this.pnlClient, "pnlClient");
            this.pnlClient.Name = "pnlClient";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // bizDatypeTemp
            // 
            resources.ApplyResources(this.bizDatypeTemp, "bizDatypeTemp");
            this.bizDatypeTemp.Context = null;
            this.bizDatypeTemp.DialogTitle = null;
            this.bizDatypeTemp.ExpandRoot = false;
            this.bizDatypeTemp.IsReadOnlyMode = false;
            this.bizDatypeTemp.MetadataFilter = null;
            this.bizDatypeTemp.Name = "bizDatypeTemp";
            this.bizDatypeTemp.ObjectTypes = new VALRELIO.Runtime.Metadata.Model.RootObjectType[] { VALRELIO.Runtime.Metadata.Model.RootObjectType.BizDataType };
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // meTitle
            // 
            resources.ApplyResources(this.meTitle, "meTitle");
            this.meTitle.BindingField = null;
            this.meTitle.Context = null;
            this.meTitle.IsReadOnlyMode = false;
            this.meTitle.MultiLine = false;
            this.meTitle.Name = "meTitle";
            // 
            // tbName
            // 
            resources.ApplyResources(this.tbName, "tbName");
            this.tbName.Name = "tbName";
            this.tbName.TextChanged += new System.EventHandler(this.TextBoxChanged);
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // tbNamespace
            // 
            resources.ApplyResources(this.tbNamespace, "tbNamespace");
            this.tbNamespace.Name = "tbNamespace";
            this.tbNamespace.TextChanged += new System.EventHandler(this.TextBoxChanged);
            // 
            // lblNamespace
            // 
            resources.ApplyResources(this.lblNamespace, "lblNamespace");
            this.lblNamespace.Name = "lblNamespace";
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
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // NewBizDataTypeDialog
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
            this.Name = "NewBizDataTypeDialog";
            this.pnlClient.ResumeLayout(false);
            this.pnlClient.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlClient;
        internal System.Windows.Forms.TextBox tbName;
        internal System.Windows.Forms.Label lblName;
        internal System.Windows.Forms.TextBox tbNamespace;
        internal System.Windows.Forms.Label lblNamespace;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblPrompt;
        internal System.Windows.Forms.Label label1;
        private MultiLanguageEditorCtrl meTitle;
        internal System.Windows.Forms.Label label2;
        private VALRELIO.Studio.Controls.Editor.BizForm.MetadataSelect.BizMetadataSelectCtrl bizDatypeTemp;
    }
}
