namespace VALRELIO.Studio.Controls.Editor.Page.Tree
{
    partial class NodeIconEditCtrl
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.tlpNodeTypeIcons = new System.Windows.Forms.TableLayoutPanel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.tlpNodeTypeIcons);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(453, 189);
            this.panel1.TabIndex = 4;
            // 
            // tlpNodeTypeIcons
            // 
            this.tlpNodeTypeIcons.AutoSize = true;
            this.tlpNodeTypeIcons.ColumnCount = 1;
            this.tlpNodeTypeIcons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpNodeTypeIcons.Location = new System.Drawing.Point(0, 0);
            this.tlpNodeTypeIcons.Name = "tlpNodeTypeIcons";
            this.tlpNodeTypeIcons.RowCount = 1;
            this.tlpNodeTypeIcons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpNodeTypeIcons.Size = new System.Drawing.Size(410, 28);
            this.tlpNodeTypeIcons.TabIndex = 2;
            // 
            // NodeIconEditCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "NodeIconEditCtrl";
            this.Size = new System.Drawing.Size(456, 192);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tlpNodeTypeIcons;
    }
}
