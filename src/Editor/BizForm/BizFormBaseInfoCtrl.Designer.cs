namespace VALRELIO.Studio.Controls.Editor.BizForm
{
    partial class BizFormBaseInfoCtrl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblNamespace;
        private System.Windows.Forms.Label lblAlias;
        private System.Windows.Forms.Label lblFormType;
        private System.Windows.Forms.Label lblTemplate;
        private System.Windows.Forms.Label lblMasterEntity;
        private System.Windows.Forms.Label lblRefMetadatas;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.TextBox tbNamespace;
        private VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl meAlias;
        private System.Windows.Forms.ComboBox cmbFormType;
        private System.Windows.Forms.TextBox tbTemplate;
        private System.Windows.Forms.TextBox tbMasterEntity;
        private System.Windows.Forms.ListView lvRefMetadatas;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private System.Windows.Forms.Label NewLabel(string text, int top)
        {
            var label = new System.Windows.Forms.Label { Text = text, AutoSize = true, Location = new System.Drawing.Point(12, top + 4) };
            this.Controls.Add(label);
            return label;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblName = NewLabel("名称：", 12);
            this.lblNamespace = NewLabel("命名空间：", 42);
            this.lblAlias = NewLabel("标题：", 72);
            this.lblFormType = NewLabel("表单类型：", 102);
            this.lblTemplate = NewLabel("模板：", 132);
            this.lblMasterEntity = NewLabel("主实体：", 162);
            this.lblRefMetadatas = NewLabel("引用的元数据：", 192);
            this.tbName = new System.Windows.Forms.TextBox { Name = "tbName", ReadOnly = true, Location = new System.Drawing.Point(110, 12), Size = new System.Drawing.Size(300, 21) };
            this.tbNamespace = new System.Windows.Forms.TextBox { Name = "tbNamespace", ReadOnly = true, Location = new System.Drawing.Point(110, 42), Size = new System.Drawing.Size(300, 21) };
            this.meAlias = new VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl { Name = "meAlias", Location = new System.Drawing.Point(110, 72), Size = new System.Drawing.Size(300, 23) };
            this.cmbFormType = new System.Windows.Forms.ComboBox { Name = "cmbFormType", DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(110, 102), Size = new System.Drawing.Size(300, 21) };
            this.tbTemplate = new System.Windows.Forms.TextBox { Name = "tbTemplate", ReadOnly = true, Location = new System.Drawing.Point(110, 132), Size = new System.Drawing.Size(300, 21) };
            this.tbMasterEntity = new System.Windows.Forms.TextBox { Name = "tbMasterEntity", ReadOnly = true, Location = new System.Drawing.Point(110, 162), Size = new System.Drawing.Size(300, 21) };
            this.tbMasterEntity.DoubleClick += new System.EventHandler(this.tbMasterEntity_DoubleClick);
            this.lvRefMetadatas = new System.Windows.Forms.ListView { Name = "lvRefMetadatas", View = System.Windows.Forms.View.Details, FullRowSelect = true, MultiSelect = false, Location = new System.Drawing.Point(12, 216), Size = new System.Drawing.Size(560, 260) };
            this.lvRefMetadatas.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lvRefMetadatas.Columns.Add("元数据", 300);
            this.lvRefMetadatas.Columns.Add("类型", 120);
            this.lvRefMetadatas.Columns.Add("组成部分", 80);
            this.lvRefMetadatas.DoubleClick += new System.EventHandler(this.lvRefMetadatas_DoubleClick);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.tbName, this.tbNamespace, this.meAlias, this.cmbFormType, this.tbTemplate, this.tbMasterEntity, this.lvRefMetadatas });
            this.Name = "BizFormBaseInfoCtrl";
            this.Size = new System.Drawing.Size(590, 490);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
