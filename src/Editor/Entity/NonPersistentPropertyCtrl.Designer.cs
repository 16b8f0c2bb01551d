namespace VALRELIO.Studio.Controls.Editor.Entity
{
    partial class NonPersistentPropertyCtrl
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lbAlias = new System.Windows.Forms.Label();
            this.meAlias = new VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl();
            this.lbDataType = new System.Windows.Forms.Label();
            this.dteDataType = new VALRELIO.Studio.Controls.Common.DataTypeEditorCtrl();
            this.lblMultiLanguage = new System.Windows.Forms.Label();
            this.cbMultiLanguage = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lbName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tbName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbAlias, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.meAlias, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbDataType, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.dteDataType, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblMultiLanguage, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.cbMultiLanguage, 1, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(420, 173);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // lbName
            // 
            this.lbName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbName.AutoSize = true;
            this.lbName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbName.Location = new System.Drawing.Point(3, 8);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(35, 12);
            this.lbName.TabIndex = 0;
            this.lbName.Text = "名称:";
            // 
            // tbName
            // 
            this.tbName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbName.Location = new System.Drawing.Point(73, 3);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(344, 21);
            this.tbName.TabIndex = 1;
            // 
            // lbAlias
            // 
            this.lbAlias.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbAlias.AutoSize = true;
            this.lbAlias.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbAlias.Location = new System.Drawing.Point(3, 36);
            this.lbAlias.Name = "lbAlias";
            this.lbAlias.Size = new System.Drawing.Size(35, 12);
            this.lbAlias.TabIndex = 2;
            this.lbAlias.Text = "别名:";
            // 
            // meAlias
            // 
            this.meAlias.BindingField = null;
            this.meAlias.Context = null;
            this.meAlias.Dock = System.Windows.Forms.DockStyle.Fill;
            this.meAlias.Location = new System.Drawing.Point(70, 28);
            this.meAlias.Margin = new System.Windows.Forms.Padding(0);
            this.meAlias.MultiLine = false;
            this.meAlias.Name = "meAlias";
            this.meAlias.Size = new System.Drawing.Size(350, 28);
            this.meAlias.TabIndex = 3;
            // 
            // lbDataType
            // 
            this.lbDataType.AutoSize = true;
            this.lbDataType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbDataType.Location = new System.Drawing.Point(3, 63);
            this.lbDataType.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.lbDataType.Name = "lbDataType";
            this.lbDataType.Size = new System.Drawing.Size(59, 12);
            this.lbDataType.TabIndex = 6;
            this.lbDataType.Text = "数据类型:";
            // 
            // dteDataType
            // 
            this.dteDataType.Context = null;
            this.dteDataType.DataType = null;
            this.dteDataType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dteDataType.IsCollectionVisible = true;
            this.dteDataType.Location = new System.Drawing.Point(70, 56);
            this.dteDataType.Margin = new System.Windows.Forms.Padding(0);
            this.dteDataType.Name = "dteDataType";
            this.dteDataType.ShowVoidType = false;
            this.dteDataType.Size = new System.Drawing.Size(350, 56);
            this.dteDataType.TabIndex = 24;
            this.dteDataType.DataTypeChanged += new System.EventHandler(this.dteDataType_DataTypeChanged);
            // 
            // lblMultiLanguage
            // 
            this.lblMultiLanguage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMultiLanguage.AutoSize = true;
            this.lblMultiLanguage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMultiLanguage.Location = new System.Drawing.Point(3, 120);
            this.lblMultiLanguage.Name = "lblMultiLanguage";
            this.lblMultiLanguage.Size = new System.Drawing.Size(47, 12);
            this.lblMultiLanguage.TabIndex = 19;
            this.lblMultiLanguage.Text = "多语言:";
            // 
            // cbMultiLanguage
            // 
            this.cbMultiLanguage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbMultiLanguage.AutoSize = true;
            this.cbMultiLanguage.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbMultiLanguage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbMultiLanguage.Location = new System.Drawing.Point(73, 119);
            this.cbMultiLanguage.Name = "cbMultiLanguage";
            this.cbMultiLanguage.Size = new System.Drawing.Size(15, 14);
            this.cbMultiLanguage.TabIndex = 15;
            this.cbMultiLanguage.UseVisualStyleBackColor = true;
            // 
            // NonPersistentPropertyCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "NonPersistentPropertyCtrl";
            this.Size = new System.Drawing.Size(420, 173);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label lbAlias;
        private VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl meAlias;
        private System.Windows.Forms.Label lbDataType;
        private System.Windows.Forms.Label lblMultiLanguage;
        private System.Windows.Forms.CheckBox cbMultiLanguage;
        private VALRELIO.Studio.Controls.Common.DataTypeEditorCtrl dteDataType;

    }
}
