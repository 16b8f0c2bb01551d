namespace VALRELIO.Studio.Controls.Editor.BizForm.BizEntity
{
    partial class BizEntityBaseInfoCtrl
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblTableName = new System.Windows.Forms.Label();
            this.lblAlias = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lblNameSpace = new System.Windows.Forms.Label();
            this.tbNameSpace = new System.Windows.Forms.TextBox();
            this.meAlias = new VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl();
            this.mseTableName = new VALRELIO.Studio.Controls.Common.MetadataSelectEditor();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(480, 124);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "基本信息";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.lblTableName, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblAlias, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.tbName, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblName, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblNameSpace, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tbNameSpace, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.meAlias, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.mseTableName, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(474, 104);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // lblTableName
            // 
            this.lblTableName.AutoSize = true;
            this.lblTableName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTableName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTableName.Location = new System.Drawing.Point(3, 56);
            this.lblTableName.Name = "lblTableName";
            this.lblTableName.Size = new System.Drawing.Size(59, 28);
            this.lblTableName.TabIndex = 7;
            this.lblTableName.Text = "表名称:";
            this.lblTableName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAlias
            // 
            this.lblAlias.AutoSize = true;
            this.lblAlias.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAlias.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAlias.Location = new System.Drawing.Point(273, 28);
            this.lblAlias.Margin = new System.Windows.Forms.Padding(15, 0, 3, 0);
            this.lblAlias.Name = "lblAlias";
            this.lblAlias.Size = new System.Drawing.Size(35, 28);
            this.lblAlias.TabIndex = 4;
            this.lblAlias.Text = "标题:";
            this.lblAlias.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbName
            // 
            this.tbName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbName.Location = new System.Drawing.Point(68, 31);
            this.tbName.Name = "tbName";
            this.tbName.ReadOnly = true;
            this.tbName.Size = new System.Drawing.Size(157, 21);
            this.tbName.TabIndex = 3;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblName.Location = new System.Drawing.Point(3, 28);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(59, 28);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "名称:";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNameSpace
            // 
            this.lblNameSpace.AutoSize = true;
            this.lblNameSpace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNameSpace.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblNameSpace.Location = new System.Drawing.Point(3, 0);
            this.lblNameSpace.Name = "lblNameSpace";
            this.lblNameSpace.Size = new System.Drawing.Size(59, 28);
            this.lblNameSpace.TabIndex = 0;
            this.lblNameSpace.Text = "命名空间:";
            this.lblNameSpace.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbNameSpace
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.tbNameSpace, 4);
            this.tbNameSpace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbNameSpace.Location = new System.Drawing.Point(68, 3);
            this.tbNameSpace.Name = "tbNameSpace";
            this.tbNameSpace.ReadOnly = true;
            this.tbNameSpace.Size = new System.Drawing.Size(403, 21);
            this.tbNameSpace.TabIndex = 1;
            // 
            // meAlias
            // 
            this.meAlias.BindingField = null;
            this.meAlias.Context = null;
            this.meAlias.Dock = System.Windows.Forms.DockStyle.Fill;
            this.meAlias.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.meAlias.IsReadOnlyMode = false;
            this.meAlias.Location = new System.Drawing.Point(311, 28);
            this.meAlias.Margin = new System.Windows.Forms.Padding(0);
            this.meAlias.MultiLine = false;
            this.meAlias.Name = "meAlias";
            this.meAlias.Size = new System.Drawing.Size(163, 28);
            this.meAlias.TabIndex = 5;
            // 
            // mseTableName
            // 
            this.mseTableName.BindingField = null;
            this.mseTableName.BindingObject = null;
            this.tableLayoutPanel1.SetColumnSpan(this.mseTableName, 4);
            this.mseTableName.Context = null;
            this.mseTableName.DefaultFilterString = null;
            this.mseTableName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mseTableName.Filter = null;
            this.mseTableName.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.mseTableName.IsReadOnlyMode = false;
            this.mseTableName.Location = new System.Drawing.Point(68, 58);
            this.mseTableName.Margin = new System.Windows.Forms.Padding(3, 2, 2, 0);
            this.mseTableName.MetadataType = new VALRELIO.Runtime.Metadata.Model.RootObjectType[] {
        VALRELIO.Runtime.Metadata.Model.RootObjectType.TableInfo};
            this.mseTableName.Name = "mseTableName";
            this.mseTableName.OnlySelect = false;
            this.mseTableName.Size = new System.Drawing.Size(404, 26);
            this.mseTableName.TabIndex = 8;
            // 
            // BizEntityBaseInfoCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "BizEntityBaseInfoCtrl";
            this.Size = new System.Drawing.Size(480, 124);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblTableName;
        private System.Windows.Forms.Label lblAlias;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblNameSpace;
        private System.Windows.Forms.TextBox tbNameSpace;
        private VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl meAlias;
        private VALRELIO.Studio.Controls.Common.MetadataSelectEditor mseTableName;
    }
}
