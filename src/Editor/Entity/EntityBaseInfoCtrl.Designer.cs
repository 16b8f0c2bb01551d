namespace VALRELIO.Studio.Controls.Editor.Entity
{
    partial class EntityBaseInfoCtrl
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntityBaseInfoCtrl));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.mseTable = new VALRELIO.Studio.Controls.Common.MetadataSelectEditor();
            this.lblTable = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbVersion = new System.Windows.Forms.TextBox();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblAlias = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lblNameSpace = new System.Windows.Forms.Label();
            this.tbNameSpace = new System.Windows.Forms.TextBox();
            this.meAlias = new VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl();
            this.mseParentEntity = new VALRELIO.Studio.Controls.Common.MetadataSelectEditor();
            this.cbAbstract = new System.Windows.Forms.CheckBox();
            this.lblAbstract = new System.Windows.Forms.Label();
            this.cbAllowSubUseMyTable = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.mseTable, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblTable, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tbVersion, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblVersion, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblAlias, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.tbName, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblName, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblNameSpace, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tbNameSpace, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.meAlias, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.mseParentEntity, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.cbAbstract, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblAbstract, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.cbAllowSubUseMyTable, 4, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // mseTable
            // 
            this.mseTable.BindingField = null;
            this.mseTable.BindingObject = null;
            this.tableLayoutPanel1.SetColumnSpan(this.mseTable, 7);
            this.mseTable.Context = null;
            resources.ApplyResources(this.mseTable, "mseTable");
            this.mseTable.Filter = null;
            this.mseTable.IsReadOnlyMode = false;
            this.mseTable.MetadataType = new VALRELIO.Runtime.Metadata.Model.RootObjectType[] {
        VALRELIO.Runtime.Metadata.Model.RootObjectType.Table};
            this.mseTable.Name = "mseTable";
            this.mseTable.OnlySelect = false;
            // 
            // lblTable
            // 
            resources.ApplyResources(this.lblTable, "lblTable");
            this.lblTable.Name = "lblTable";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tbVersion
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.tbVersion, 3);
            resources.ApplyResources(this.tbVersion, "tbVersion");
            this.tbVersion.Name = "tbVersion";
            // 
            // lblVersion
            // 
            resources.ApplyResources(this.lblVersion, "lblVersion");
            this.lblVersion.Name = "lblVersion";
            // 
            // lblAlias
            // 
            resources.ApplyResources(this.lblAlias, "lblAlias");
            this.lblAlias.Name = "lblAlias";
            // 
            // tbName
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.tbName, 3);
            resources.ApplyResources(this.tbName, "tbName");
            this.tbName.Name = "tbName";
            this.tbName.ReadOnly = true;
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // lblNameSpace
            // 
            resources.ApplyResources(this.lblNameSpace, "lblNameSpace");
            this.lblNameSpace.Name = "lblNameSpace";
            // 
            // tbNameSpace
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.tbNameSpace, 7);
            resources.ApplyResources(this.tbNameSpace, "tbNameSpace");
            this.tbNameSpace.Name = "tbNameSpace";
            this.tbNameSpace.ReadOnly = true;
            // 
            // meAlias
            // 
            this.meAlias.BindingField = null;
            this.tableLayoutPanel1.SetColumnSpan(this.meAlias, 3);
            this.meAlias.Context = null;
            resources.ApplyResources(this.meAlias, "meAlias");
            this.meAlias.IsReadOnlyMode = false;
            this.meAlias.MultiLine = false;
            this.meAlias.Name = "meAlias";
            // 
            // mseParentEntity
            // 
            this.mseParentEntity.BindingField = null;
            this.mseParentEntity.BindingObject = null;
            this.tableLayoutPanel1.SetColumnSpan(this.mseParentEntity, 7);
            this.mseParentEntity.Context = null;
            resources.ApplyResources(this.mseParentEntity, "mseParentEntity");
            this.mseParentEntity.Filter = null;
            this.mseParentEntity.IsReadOnlyMode = false;
            this.mseParentEntity.MetadataType = new VALRELIO.Runtime.Metadata.Model.RootObjectType[] {
        VALRELIO.Runtime.Metadata.Model.RootObjectType.Entity};
            this.mseParentEntity.Name = "mseParentEntity";
            this.mseParentEntity.OnlySelect = false;
            // 
            // cbAbstract
            // 
            resources.ApplyResources(this.cbAbstract, "cbAbstract");
            this.cbAbstract.Name = "cbAbstract";
            this.cbAbstract.UseVisualStyleBackColor = true;
            // 
            // lblAbstract
            // 
            resources.ApplyResources(this.lblAbstract, "lblAbstract");
            this.lblAbstract.Name = "lblAbstract";
            // 
            // cbAllowSubUseMyTable
            // 
            resources.ApplyResources(this.cbAllowSubUseMyTable, "cbAllowSubUseMyTable");
            this.tableLayoutPanel1.SetColumnSpan(this.cbAllowSubUseMyTable, 3);
            this.cbAllowSubUseMyTable.Name = "cbAllowSubUseMyTable";
            this.cbAllowSubUseMyTable.UseVisualStyleBackColor = true;
            // 
            // EntityBaseInfoCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "EntityBaseInfoCtrl";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Common.MetadataSelectEditor mseTable;
        private System.Windows.Forms.Label lblTable;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbVersion;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblAlias;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblNameSpace;
        private System.Windows.Forms.TextBox tbNameSpace;
        private Common.MultiLanguageEditorCtrl meAlias;
        private Common.MetadataSelectEditor mseParentEntity;
        private System.Windows.Forms.CheckBox cbAbstract;
        private System.Windows.Forms.Label lblAbstract;
        private System.Windows.Forms.CheckBox cbAllowSubUseMyTable;
    }
}
