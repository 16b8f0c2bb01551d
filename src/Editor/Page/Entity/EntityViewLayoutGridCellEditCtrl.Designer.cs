using System.ComponentModel;
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Editor.Page.Entity
{
    public partial class EntityViewLayoutGridCellEditCtrl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntityViewLayoutGridCellEditCtrl));
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.pBoxBrowse = new System.Windows.Forms.PictureBox();
            this.pBoxIcon = new System.Windows.Forms.PictureBox();
            this.lblText = new System.Windows.Forms.Label();
            this.pBoxImportLabel = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxBrowse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxImportLabel)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.AutoSize = true;
            this.tableLayoutPanel.ColumnCount = 4;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.Controls.Add(this.pBoxBrowse, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.pBoxIcon, 3, 0);
            this.tableLayoutPanel.Controls.Add(this.lblText, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.pBoxImportLabel, 1, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(127, 28);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // pBoxBrowse
            // 
            this.pBoxBrowse.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pBoxBrowse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pBoxBrowse.Image = ((System.Drawing.Image)(resources.GetObject("pBoxBrowse.Image")));
            this.pBoxBrowse.Location = new System.Drawing.Point(86, 6);
            this.pBoxBrowse.Name = "pBoxBrowse";
            this.pBoxBrowse.Size = new System.Drawing.Size(16, 16);
            this.pBoxBrowse.TabIndex = 26;
            this.pBoxBrowse.TabStop = false;
            this.pBoxBrowse.Click += new System.EventHandler(this.pBoxBrowse_Click);
            // 
            // pBoxIcon
            // 
            this.pBoxIcon.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pBoxIcon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pBoxIcon.Location = new System.Drawing.Point(108, 6);
            this.pBoxIcon.Name = "pBoxIcon";
            this.pBoxIcon.Size = new System.Drawing.Size(16, 16);
            this.pBoxIcon.TabIndex = 24;
            this.pBoxIcon.TabStop = false;
            this.pBoxIcon.Click += new System.EventHandler(this.pBoxIcon_Click);
            // 
            // lblText
            // 
            this.lblText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblText.Location = new System.Drawing.Point(0, 0);
            this.lblText.Margin = new System.Windows.Forms.Padding(0);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(67, 28);
            this.lblText.TabIndex = 0;
            this.lblText.Text = "label1";
            this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblText.Click += new System.EventHandler(this.lblText_Click);
            // 
            // pBoxImportLabel
            // 
            this.pBoxImportLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pBoxImportLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pBoxImportLabel.Image = ((System.Drawing.Image)(resources.GetObject("pBoxImportLabel.Image")));
            this.pBoxImportLabel.Location = new System.Drawing.Point(67, 6);
            this.pBoxImportLabel.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.pBoxImportLabel.Name = "pBoxImportLabel";
            this.pBoxImportLabel.Size = new System.Drawing.Size(16, 16);
            this.pBoxImportLabel.TabIndex = 27;
            this.pBoxImportLabel.TabStop = false;
            this.pBoxImportLabel.Click += new System.EventHandler(this.pBoxImportLabel_Click);
            // 
            // EntityViewLayoutGridCellEditCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "EntityViewLayoutGridCellEditCtrl";
            this.Size = new System.Drawing.Size(127, 29);
            this.tableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pBoxBrowse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxImportLabel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.PictureBox pBoxIcon;
        private System.Windows.Forms.PictureBox pBoxBrowse;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.PictureBox pBoxImportLabel;
    }
}
