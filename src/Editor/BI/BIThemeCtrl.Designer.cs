using VALRELIO.Studio.Controls.Editor.BI.Theme.Controls;

namespace VALRELIO.Studio.Controls.Editor.BI
{
    partial class BIThemeCtrl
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
        private void InitializeComponent()
        {
            this.tabTheme = new System.Windows.Forms.TabControl();
            this.tpBaseInfo = new System.Windows.Forms.TabPage();
            this.themeInfoCtrl1 = new VALRELIO.Studio.Controls.Editor.BI.Theme.Controls.ThemeInfoCtrl();
            this.tpMeasureGroupInfo = new System.Windows.Forms.TabPage();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tabTheme.SuspendLayout();
            this.tpBaseInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabTheme
            // 
            this.tabTheme.Controls.Add(this.tpBaseInfo);
            this.tabTheme.Controls.Add(this.tpMeasureGroupInfo);
            this.tabTheme.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabTheme.Location = new System.Drawing.Point(0, 0);
            this.tabTheme.Name = "tabTheme";
            this.tabTheme.SelectedIndex = 0;
            this.tabTheme.Size = new System.Drawing.Size(695, 465);
            this.tabTheme.TabIndex = 1;
            this.tabTheme.SelectedIndexChanged += new System.EventHandler(this.tabTheme_SelectedIndexChanged);
            // 
            // tpBaseInfo
            // 
            this.tpBaseInfo.Controls.Add(this.themeInfoCtrl1);
            this.tpBaseInfo.Location = new System.Drawing.Point(4, 22);
            this.tpBaseInfo.Name = "tpBaseInfo";
            this.tpBaseInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tpBaseInfo.Size = new System.Drawing.Size(687, 439);
            this.tpBaseInfo.TabIndex = 0;
            this.tpBaseInfo.Text = "基本信息";
            this.tpBaseInfo.UseVisualStyleBackColor = true;
            // 
            // themeInfoCtrl1
            // 
            this.themeInfoCtrl1.Context = null;
            this.themeInfoCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.themeInfoCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.themeInfoCtrl1.IsReadOnlyMode = false;
            this.themeInfoCtrl1.Location = new System.Drawing.Point(3, 3);
            this.themeInfoCtrl1.Name = "themeInfoCtrl1";
            this.themeInfoCtrl1.Size = new System.Drawing.Size(681, 433);
            this.themeInfoCtrl1.TabIndex = 0;
            // 
            // tpMeasureGroupInfo
            // 
            this.tpMeasureGroupInfo.Location = new System.Drawing.Point(4, 22);
            this.tpMeasureGroupInfo.Name = "tpMeasureGroupInfo";
            this.tpMeasureGroupInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tpMeasureGroupInfo.Size = new System.Drawing.Size(687, 439);
            this.tpMeasureGroupInfo.TabIndex = 1;
            this.tpMeasureGroupInfo.Text = "分析指标";
            this.tpMeasureGroupInfo.UseVisualStyleBackColor = true;
            // 
            // BIThemeCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabTheme);
            this.Name = "BIThemeCtrl";
            this.Size = new System.Drawing.Size(695, 465);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tabTheme.ResumeLayout(false);
            this.tpBaseInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabTheme;
        private System.Windows.Forms.TabPage tpBaseInfo;
        private System.Windows.Forms.TabPage tpMeasureGroupInfo;
        private ThemeInfoCtrl themeInfoCtrl1;

    }
}
