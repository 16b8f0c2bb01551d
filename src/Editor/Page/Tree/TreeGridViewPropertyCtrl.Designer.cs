namespace VALRELIO.Studio.Controls.Editor.Page.Tree
{
    partial class TreeGridViewPropertyCtrl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TreeGridViewPropertyCtrl));
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblDataItem = new System.Windows.Forms.Label();
            this.comboxMasterColumnID = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tBoxDataSource = new System.Windows.Forms.TextBox();
            this.btnSelectEntity = new System.Windows.Forms.Button();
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
            this.tableLayoutPanel.Controls.Add(this.lblDataItem, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.comboxMasterColumnID, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.panel1, 1, 1);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(367, 58);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // lblDataItem
            // 
            this.lblDataItem.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDataItem.AutoSize = true;
            this.lblDataItem.Location = new System.Drawing.Point(3, 8);
            this.lblDataItem.Name = "lblDataItem";
            this.lblDataItem.Size = new System.Drawing.Size(59, 12);
            this.lblDataItem.TabIndex = 9;
            this.lblDataItem.Text = "树形字段:";
            // 
            // comboxMasterColumnID
            // 
            this.comboxMasterColumnID.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboxMasterColumnID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboxMasterColumnID.FormattingEnabled = true;
            this.comboxMasterColumnID.Location = new System.Drawing.Point(83, 4);
            this.comboxMasterColumnID.Name = "comboxMasterColumnID";
            this.comboxMasterColumnID.Size = new System.Drawing.Size(210, 20);
            this.comboxMasterColumnID.TabIndex = 10;
            this.comboxMasterColumnID.Click += new System.EventHandler(this.comboxMasterColumnID_Click);
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 12;
            this.label2.Text = "数据项：";
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.panel1.Controls.Add(this.tBoxDataSource);
            this.panel1.Controls.Add(this.btnSelectEntity);
            this.panel1.Location = new System.Drawing.Point(83, 31);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(280, 22);
            this.panel1.TabIndex = 60;
            // 
            // tBoxDataSource
            // 
            this.tBoxDataSource.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tBoxDataSource.Location = new System.Drawing.Point(0, 0);
            this.tBoxDataSource.Name = "tBoxDataSource";
            this.tBoxDataSource.ReadOnly = true;
            this.tBoxDataSource.Size = new System.Drawing.Size(210, 21);
            this.tBoxDataSource.TabIndex = 31;
            // 
            // btnSelectEntity
            // 
            this.btnSelectEntity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnSelectEntity.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectEntity.Image")));
            this.btnSelectEntity.Location = new System.Drawing.Point(214, 0);
            this.btnSelectEntity.Name = "btnSelectEntity";
            this.btnSelectEntity.Size = new System.Drawing.Size(22, 22);
            this.btnSelectEntity.TabIndex = 32;
            this.btnSelectEntity.UseVisualStyleBackColor = true;
            this.btnSelectEntity.Click += new System.EventHandler(this.btnSelectEntity_Click);
            // 
            // TreeGridViewPropertyCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "TreeGridViewPropertyCtrl";
            this.Size = new System.Drawing.Size(367, 58);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Label lblDataItem;
        private System.Windows.Forms.ComboBox comboxMasterColumnID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox tBoxDataSource;
        private System.Windows.Forms.Button btnSelectEntity;
    }
}
