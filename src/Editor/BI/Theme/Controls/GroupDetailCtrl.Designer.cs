namespace VALRELIO.Studio.Controls.Editor.BI.Theme.Controls
{
    partial class GroupDetailCtrl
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
            this.tabGroupDetail = new System.Windows.Forms.TabControl();
            this.tpGroupBaseInfo = new System.Windows.Forms.TabPage();
            this.groupBaseInfoCtrl1 = new VALRELIO.Studio.Controls.Editor.BI.Theme.Controls.GroupBaseInfoCtrl();
            this.tpMesureInfo = new System.Windows.Forms.TabPage();
            this.tpRefDim = new System.Windows.Forms.TabPage();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tabGroupDetail.SuspendLayout();
            this.tpGroupBaseInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabGroupDetail
            // 
            this.tabGroupDetail.Controls.Add(this.tpGroupBaseInfo);
            this.tabGroupDetail.Controls.Add(this.tpMesureInfo);
            this.tabGroupDetail.Controls.Add(this.tpRefDim);
            this.tabGroupDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabGroupDetail.Location = new System.Drawing.Point(0, 0);
            this.tabGroupDetail.Name = "tabGroupDetail";
            this.tabGroupDetail.SelectedIndex = 0;
            this.tabGroupDetail.Size = new System.Drawing.Size(652, 501);
            this.tabGroupDetail.TabIndex = 2;
            this.tabGroupDetail.SelectedIndexChanged += new System.EventHandler(this.tabGroupDetail_SelectedIndexChanged);
            // 
            // tpGroupBaseInfo
            // 
            this.tpGroupBaseInfo.Controls.Add(this.groupBaseInfoCtrl1);
            this.tpGroupBaseInfo.Location = new System.Drawing.Point(4, 22);
            this.tpGroupBaseInfo.Name = "tpGroupBaseInfo";
            this.tpGroupBaseInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tpGroupBaseInfo.Size = new System.Drawing.Size(644, 475);
            this.tpGroupBaseInfo.TabIndex = 0;
            this.tpGroupBaseInfo.Text = "基本信息";
            this.tpGroupBaseInfo.UseVisualStyleBackColor = true;
            // 
            // groupBaseInfoCtrl1
            // 
            this.groupBaseInfoCtrl1.Context = null;
            this.groupBaseInfoCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBaseInfoCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.groupBaseInfoCtrl1.IsReadOnlyMode = false;
            this.groupBaseInfoCtrl1.Location = new System.Drawing.Point(3, 3);
            this.groupBaseInfoCtrl1.Name = "groupBaseInfoCtrl1";
            this.groupBaseInfoCtrl1.Size = new System.Drawing.Size(638, 469);
            this.groupBaseInfoCtrl1.TabIndex = 0;
            // 
            // tpMesureInfo
            // 
            this.tpMesureInfo.Location = new System.Drawing.Point(4, 22);
            this.tpMesureInfo.Name = "tpMesureInfo";
            this.tpMesureInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tpMesureInfo.Size = new System.Drawing.Size(644, 475);
            this.tpMesureInfo.TabIndex = 1;
            this.tpMesureInfo.Text = "度量指标";
            this.tpMesureInfo.UseVisualStyleBackColor = true;
            // 
            // tpRefDim
            // 
            this.tpRefDim.Location = new System.Drawing.Point(4, 22);
            this.tpRefDim.Name = "tpRefDim";
            this.tpRefDim.Padding = new System.Windows.Forms.Padding(6);
            this.tpRefDim.Size = new System.Drawing.Size(644, 475);
            this.tpRefDim.TabIndex = 2;
            this.tpRefDim.Text = "维度引用";
            this.tpRefDim.UseVisualStyleBackColor = true;
            // 
            // GroupDetailCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabGroupDetail);
            this.Name = "GroupDetailCtrl";
            this.Size = new System.Drawing.Size(652, 501);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tabGroupDetail.ResumeLayout(false);
            this.tpGroupBaseInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabGroupDetail;
        private System.Windows.Forms.TabPage tpGroupBaseInfo;
        private System.Windows.Forms.TabPage tpMesureInfo;
        private GroupBaseInfoCtrl groupBaseInfoCtrl1;
        private System.Windows.Forms.TabPage tpRefDim;

    }
}
