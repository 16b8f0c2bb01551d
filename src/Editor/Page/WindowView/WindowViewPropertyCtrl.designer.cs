namespace VALRELIO.Studio.Controls.Editor.Page.WindowView
{
    partial class WindowViewPropertyCtrl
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblViewRef = new System.Windows.Forms.Label();
            this.combViewRef = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cBoxLayout = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.AutoSize = true;
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.Controls.Add(this.lblViewRef, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.combViewRef, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.cBoxLayout, 1, 1);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(346, 59);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // lblViewRef
            // 
            this.lblViewRef.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblViewRef.AutoSize = true;
            this.lblViewRef.Location = new System.Drawing.Point(3, 8);
            this.lblViewRef.Name = "lblViewRef";
            this.lblViewRef.Size = new System.Drawing.Size(59, 12);
            this.lblViewRef.TabIndex = 1;
            this.lblViewRef.Text = "View引用:";
            // 
            // combViewRef
            // 
            this.combViewRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combViewRef.FormattingEnabled = true;
            this.combViewRef.Location = new System.Drawing.Point(83, 3);
            this.combViewRef.Name = "combViewRef";
            this.combViewRef.Size = new System.Drawing.Size(210, 20);
            this.combViewRef.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "内容布局:";
            // 
            // cBoxLayout
            // 
            this.cBoxLayout.FormattingEnabled = true;
            this.cBoxLayout.Location = new System.Drawing.Point(83, 31);
            this.cBoxLayout.Name = "cBoxLayout";
            this.cBoxLayout.Size = new System.Drawing.Size(210, 20);
            this.cBoxLayout.TabIndex = 4;
            // 
            // WindowViewPropertyCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "WindowViewPropertyCtrl";
            this.Size = new System.Drawing.Size(346, 59);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Label lblViewRef;
        private System.Windows.Forms.ComboBox combViewRef;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cBoxLayout;
    }
}
