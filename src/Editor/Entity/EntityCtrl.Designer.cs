namespace VALRELIO.Studio.Controls.Editor.Entity
{
    partial class EntityCtrl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntityCtrl));
            this.tcEntity = new System.Windows.Forms.TabControl();
            this.tpEntityInfo = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.extDataCtrl1 = new VALRELIO.Studio.Controls.Common.ExtDataCtrl();
            this.descriptionCtrl1 = new VALRELIO.Studio.Controls.Common.DescriptionCtrl();
            this.entityBaseInfoCtrl1 = new VALRELIO.Studio.Controls.Editor.Entity.EntityBaseInfoCtrl();
            this.tpEntityProperty = new System.Windows.Forms.TabPage();
            this.tpEntityOperation = new System.Windows.Forms.TabPage();
            this.tpEvents = new System.Windows.Forms.TabPage();
            this.tpRules = new System.Windows.Forms.TabPage();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tcEntity.SuspendLayout();
            this.tpEntityInfo.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcEntity
            // 
            this.tcEntity.Controls.Add(this.tpEntityInfo);
            this.tcEntity.Controls.Add(this.tpEntityProperty);
            this.tcEntity.Controls.Add(this.tpEntityOperation);
            this.tcEntity.Controls.Add(this.tpEvents);
            this.tcEntity.Controls.Add(this.tpRules);
            resources.ApplyResources(this.tcEntity, "tcEntity");
            this.tcEntity.Name = "tcEntity";
            this.tcEntity.SelectedIndex = 0;
            this.tcEntity.SelectedIndexChanged += new System.EventHandler(this.tcEntity_SelectedIndexChanged);
            // 
            // tpEntityInfo
            // 
            this.tpEntityInfo.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.tpEntityInfo, "tpEntityInfo");
            this.tpEntityInfo.Name = "tpEntityInfo";
            this.tpEntityInfo.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.extDataCtrl1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.descriptionCtrl1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.entityBaseInfoCtrl1, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // extDataCtrl1
            // 
            this.extDataCtrl1.Context = null;
            resources.ApplyResources(this.extDataCtrl1, "extDataCtrl1");
            this.extDataCtrl1.IsReadOnlyMode = false;
            this.extDataCtrl1.Name = "extDataCtrl1";
            // 
            // descriptionCtrl1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.descriptionCtrl1, 2);
            this.descriptionCtrl1.Context = null;
            resources.ApplyResources(this.descriptionCtrl1, "descriptionCtrl1");
            this.descriptionCtrl1.IsReadOnlyMode = false;
            this.descriptionCtrl1.Name = "descriptionCtrl1";
            // 
            // entityBaseInfoCtrl1
            // 
            this.entityBaseInfoCtrl1.Context = null;
            resources.ApplyResources(this.entityBaseInfoCtrl1, "entityBaseInfoCtrl1");
            this.entityBaseInfoCtrl1.IsReadOnlyMode = false;
            this.entityBaseInfoCtrl1.Name = "entityBaseInfoCtrl1";
            // 
            // tpEntityProperty
            // 
            resources.ApplyResources(this.tpEntityProperty, "tpEntityProperty");
            this.tpEntityProperty.Name = "tpEntityProperty";
            this.tpEntityProperty.UseVisualStyleBackColor = true;
            // 
            // tpEntityOperation
            // 
            resources.ApplyResources(this.tpEntityOperation, "tpEntityOperation");
            this.tpEntityOperation.Name = "tpEntityOperation";
            this.tpEntityOperation.UseVisualStyleBackColor = true;
            // 
            // tpEvents
            // 
            resources.ApplyResources(this.tpEvents, "tpEvents");
            this.tpEvents.Name = "tpEvents";
            this.tpEvents.UseVisualStyleBackColor = true;
            // 
            // tpRules
            // 
            resources.ApplyResources(this.tpRules, "tpRules");
            this.tpRules.Name = "tpRules";
            this.tpRules.UseVisualStyleBackColor = true;
            // 
            // EntityCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tcEntity);
            this.Name = "EntityCtrl";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tcEntity.ResumeLayout(false);
            this.tpEntityInfo.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TabControl tcEntity;
        private System.Windows.Forms.TabPage tpEntityInfo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private VALRELIO.Studio.Controls.Common.ExtDataCtrl extDataCtrl1;
        private VALRELIO.Studio.Controls.Common.DescriptionCtrl descriptionCtrl1;
        private EntityBaseInfoCtrl entityBaseInfoCtrl1;
        private System.Windows.Forms.TabPage tpEntityProperty;
        private System.Windows.Forms.TabPage tpEntityOperation;
        private System.Windows.Forms.TabPage tpEvents;
        private System.Windows.Forms.TabPage tpRules;
    }
}
