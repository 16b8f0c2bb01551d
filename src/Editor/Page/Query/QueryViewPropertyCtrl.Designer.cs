namespace VALRELIO.Studio.Controls.Editor.Page.Query
{
    partial class QueryViewPropertyCtrl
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
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.ComboBox cmbCategoryStyle;
        private System.Windows.Forms.Label lblCategoryStyle;
        private System.Windows.Forms.Label lblDataItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox tbQueryPlanName;
        private System.Windows.Forms.Button btnChangeQueryPlan;

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QueryViewPropertyCtrl));
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tbQueryPlanName = new System.Windows.Forms.TextBox();
            this.btnChangeQueryPlan = new System.Windows.Forms.Button();
            this.cmbCategoryStyle = new System.Windows.Forms.ComboBox();
            this.lblCategoryStyle = new System.Windows.Forms.Label();
            this.lblDataItem = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.AutoSize = true;
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.Controls.Add(this.panel1, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.cmbCategoryStyle, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.lblCategoryStyle, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.lblDataItem, 0, 1);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(389, 60);
            this.tableLayoutPanel.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tbQueryPlanName);
            this.panel1.Controls.Add(this.btnChangeQueryPlan);
            this.panel1.Location = new System.Drawing.Point(80, 28);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(272, 28);
            this.panel1.TabIndex = 24;
            // 
            // tbQueryPlanName
            // 
            this.tbQueryPlanName.Location = new System.Drawing.Point(3, 3);
            this.tbQueryPlanName.Name = "tbQueryPlanName";
            this.tbQueryPlanName.ReadOnly = true;
            this.tbQueryPlanName.Size = new System.Drawing.Size(210, 21);
            this.tbQueryPlanName.TabIndex = 9;
            // 
            // btnChangeQueryPlan
            // 
            this.btnChangeQueryPlan.Image = ((System.Drawing.Image)(resources.GetObject("btnChangeQueryPlan.Image")));
            this.btnChangeQueryPlan.Location = new System.Drawing.Point(217, 2);
            this.btnChangeQueryPlan.Name = "btnChangeQueryPlan";
            this.btnChangeQueryPlan.Size = new System.Drawing.Size(22, 22);
            this.btnChangeQueryPlan.TabIndex = 22;
            this.btnChangeQueryPlan.UseVisualStyleBackColor = true;
            this.btnChangeQueryPlan.Click += new System.EventHandler(this.btnChangeQueryPlan_Click);
            // 
            // cmbCategoryStyle
            // 
            this.cmbCategoryStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCategoryStyle.FormattingEnabled = true;
            this.cmbCategoryStyle.Location = new System.Drawing.Point(83, 3);
            this.cmbCategoryStyle.Name = "cmbCategoryStyle";
            this.cmbCategoryStyle.Size = new System.Drawing.Size(210, 20);
            this.cmbCategoryStyle.TabIndex = 11;
            // 
            // lblCategoryStyle
            // 
            this.lblCategoryStyle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCategoryStyle.AutoSize = true;
            this.lblCategoryStyle.Location = new System.Drawing.Point(3, 8);
            this.lblCategoryStyle.Name = "lblCategoryStyle";
            this.lblCategoryStyle.Size = new System.Drawing.Size(59, 12);
            this.lblCategoryStyle.TabIndex = 10;
            this.lblCategoryStyle.Text = "布局样式:";
            // 
            // lblDataItem
            // 
            this.lblDataItem.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDataItem.AutoSize = true;
            this.lblDataItem.Location = new System.Drawing.Point(3, 36);
            this.lblDataItem.Name = "lblDataItem";
            this.lblDataItem.Size = new System.Drawing.Size(59, 12);
            this.lblDataItem.TabIndex = 8;
            this.lblDataItem.Text = "查询方案:";
            // 
            // QueryViewPropertyCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "QueryViewPropertyCtrl";
            this.Size = new System.Drawing.Size(389, 60);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
