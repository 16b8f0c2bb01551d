namespace VALRELIO.Studio.Controls.Editor.BizForm.BizEntity
{
    partial class BizEntityCtrl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabEntity;
        private System.Windows.Forms.TabPage tpBaseInfo;
        private System.Windows.Forms.TabPage tpProperties;
        private System.Windows.Forms.TabPage tpRefEntities;
        private BizEntityBaseInfoCtrl bizEntityBaseInfoCtrl1;
        private BizEntityPropertiesCtrl bizEntityPropertiesCtrl1;
        private RefEntitiesCtrl refEntitiesCtrl1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.tabEntity = new System.Windows.Forms.TabControl();
            this.tpBaseInfo = new System.Windows.Forms.TabPage("基本信息");
            this.tpProperties = new System.Windows.Forms.TabPage("业务字段");
            this.tpRefEntities = new System.Windows.Forms.TabPage("参照对象");
            this.bizEntityBaseInfoCtrl1 = new BizEntityBaseInfoCtrl();
            this.bizEntityPropertiesCtrl1 = new BizEntityPropertiesCtrl();
            this.refEntitiesCtrl1 = new RefEntitiesCtrl();
            this.tabEntity.SuspendLayout();
            this.SuspendLayout();
            this.bizEntityBaseInfoCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bizEntityPropertiesCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.refEntitiesCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpBaseInfo.Controls.Add(this.bizEntityBaseInfoCtrl1);
            this.tpProperties.Controls.Add(this.bizEntityPropertiesCtrl1);
            this.tpRefEntities.Controls.Add(this.refEntitiesCtrl1);
            this.tabEntity.Controls.Add(this.tpBaseInfo);
            this.tabEntity.Controls.Add(this.tpProperties);
            this.tabEntity.Controls.Add(this.tpRefEntities);
            this.tabEntity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabEntity.Name = "tabEntity";
            this.Controls.Add(this.tabEntity);
            this.Name = "BizEntityCtrl";
            this.Size = new System.Drawing.Size(640, 500);
            this.tabEntity.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
