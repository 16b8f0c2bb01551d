namespace VALRELIO.Studio.Controls.Editor.BI
{
    partial class BIDimCtrl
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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.tabDim = new System.Windows.Forms.TabControl();
            this.tpBaseInfo = new System.Windows.Forms.TabPage();
            this.dimInfoCtrl1 = new VALRELIO.Studio.Controls.Editor.BI.Dimension.Controls.DimInfoCtrl();
            this.tpLevelInfo = new System.Windows.Forms.TabPage();
            this.tpHieInfo = new System.Windows.Forms.TabPage();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tabDim.SuspendLayout();
            this.tpBaseInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabDim
            // 
            this.tabDim.Controls.Add(this.tpBaseInfo);
            this.tabDim.Controls.Add(this.tpLevelInfo);
            this.tabDim.Controls.Add(this.tpHieInfo);
            this.tabDim.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabDim.Location = new System.Drawing.Point(0, 0);
            this.tabDim.Name = "tabDim";
            this.tabDim.SelectedIndex = 0;
            this.tabDim.Size = new System.Drawing.Size(695, 465);
            this.tabDim.TabIndex = 1;
            this.tabDim.SelectedIndexChanged += new System.EventHandler(this.tabDim_SelectedIndexChanged);
            // 
            // tpBaseInfo
            // 
            this.tpBaseInfo.Controls.Add(this.dimInfoCtrl1);
            this.tpBaseInfo.Location = new System.Drawing.Point(4, 22);
            this.tpBaseInfo.Name = "tpBaseInfo";
            this.tpBaseInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tpBaseInfo.Size = new System.Drawing.Size(687, 439);
            this.tpBaseInfo.TabIndex = 0;
            this.tpBaseInfo.Text = "维度信息";
            this.tpBaseInfo.UseVisualStyleBackColor = true;
            // 
            // dimInfoCtrl1
            // 
            this.dimInfoCtrl1.Context = null;
            this.dimInfoCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dimInfoCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.dimInfoCtrl1.IsReadOnlyMode = false;
            this.dimInfoCtrl1.Location = new System.Drawing.Point(3, 3);
            this.dimInfoCtrl1.Name = "dimInfoCtrl1";
            this.dimInfoCtrl1.Size = new System.Drawing.Size(681, 433);
            this.dimInfoCtrl1.TabIndex = 0;
            // 
            // tpLevelInfo
            // 
            this.tpLevelInfo.Location = new System.Drawing.Point(4, 22);
            this.tpLevelInfo.Name = "tpLevelInfo";
            this.tpLevelInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tpLevelInfo.Size = new System.Drawing.Size(687, 439);
            this.tpLevelInfo.TabIndex = 1;
            this.tpLevelInfo.Text = "粒度信息";
            this.tpLevelInfo.UseVisualStyleBackColor = true;
            // 
            // tpHieInfo
            // 
            this.tpHieInfo.Location = new System.Drawing.Point(4, 22);
            this.tpHieInfo.Name = "tpHieInfo";
            this.tpHieInfo.Size = new System.Drawing.Size(687, 439);
            this.tpHieInfo.TabIndex = 2;
            this.tpHieInfo.Text = "层次关系";
            this.tpHieInfo.UseVisualStyleBackColor = true;
            // 
            // BIDimCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabDim);
            this.Name = "BIDimCtrl";
            this.Size = new System.Drawing.Size(695, 465);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tabDim.ResumeLayout(false);
            this.tpBaseInfo.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.TabControl tabDim;
        private System.Windows.Forms.TabPage tpBaseInfo;
        private System.Windows.Forms.TabPage tpLevelInfo;
        private System.Windows.Forms.TabPage tpHieInfo;
        private VALRELIO.Studio.Controls.Editor.BI.Dimension.Controls.DimInfoCtrl dimInfoCtrl1;

    }
}
