using VALRELIO.Studio.Controls.Common.Tree;
namespace VALRELIO.Studio.Controls.Editor.EntityRule {
    
    
    /// <summary>
    ///属性改变规则验证编辑控件
    /// </summary>
    public partial class EntityRulesCtrl : VALRELIO.Studio.Controls.Common.TreeContainerBaseCtrl {
        
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;
        
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region 组件设计器生成的代码
        
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntityRulesCtrl));
            this.spcRules = new System.Windows.Forms.SplitContainer();
            this.gBox_Properties = new System.Windows.Forms.GroupBox();
            this.tv_PropertiesWithRules = new TreeViewCtrl();
            this.ruleListCtrl1 = new VALRELIO.Studio.Controls.Editor.EntityRule.RuleListAndPreviewCtrl();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spcRules)).BeginInit();
            this.spcRules.Panel1.SuspendLayout();
            this.spcRules.Panel2.SuspendLayout();
            this.spcRules.SuspendLayout();
            this.gBox_Properties.SuspendLayout();
            this.SuspendLayout();
            //
            // spcRules
            //
            resources.ApplyResources(this.spcRules, "spcRules");
            this.spcRules.Name = "spcRules";
            //
            // spcRules.Panel1
            //
            this.spcRules.Panel1.Controls.Add(this.gBox_Properties);
            //
            // spcRules.Panel2
            //
            this.spcRules.Panel2.Controls.Add(this.ruleListCtrl1);
            //
            // gBox_Properties
            //
            this.gBox_Properties.Controls.Add(this.tv_PropertiesWithRules);
            resources.ApplyResources(this.gBox_Properties, "gBox_Properties");
            this.gBox_Properties.Name = "gBox_Properties";
            this.gBox_Properties.TabStop = false;
            //
            // tv_PropertiesWithRules
            //
            this.tv_PropertiesWithRules.CurrentNode = null;
            resources.ApplyResources(this.tv_PropertiesWithRules, "tv_PropertiesWithRules");
            this.tv_PropertiesWithRules.DragDropSupport = null;
            this.tv_PropertiesWithRules.MultiSelect = true;
            this.tv_PropertiesWithRules.Name = "tv_PropertiesWithRules";
            this.tv_PropertiesWithRules.SelectedNodes = new VALRELIO.Studio.Controls.Common.Tree.INodeModel[0];
            this.tv_PropertiesWithRules.TreeProvider = null;
            //
            // ruleListCtrl1
            //
            this.ruleListCtrl1.Context = null;
            resources.ApplyResources(this.ruleListCtrl1, "ruleListCtrl1");
            this.ruleListCtrl1.IsReadOnlyMode = false;
            this.ruleListCtrl1.Name = "ruleListCtrl1";
            //
            // imageList1
            //
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "LinkProperty1");
            this.imageList1.Images.SetKeyName(1, "Validator");
            this.imageList1.Images.SetKeyName(2, "PersistentProperty1");
            this.imageList1.Images.SetKeyName(3, "Entity");
            this.imageList1.Images.SetKeyName(4, "PersistentProperty1");
            this.imageList1.Images.SetKeyName(5, "NormalProperty1");
            this.imageList1.Images.SetKeyName(6, "LinkProperty");
            this.imageList1.Images.SetKeyName(7, "EntityKey1");
            this.imageList1.Images.SetKeyName(8, "NormalProperty2");
            this.imageList1.Images.SetKeyName(9, "EntityKey");
            this.imageList1.Images.SetKeyName(10, "NotNullValidator");
            this.imageList1.Images.SetKeyName(11, "RelativeDateTimeValidator");
            this.imageList1.Images.SetKeyName(12, "DateTimeRangeValidator");
            this.imageList1.Images.SetKeyName(13, "PropertyComparisonValidator");
            this.imageList1.Images.SetKeyName(14, "RegexValidator");
            this.imageList1.Images.SetKeyName(15, "RangeValidator");
            this.imageList1.Images.SetKeyName(16, "StringLengthValidator");
            this.imageList1.Images.SetKeyName(17, "PersistentProperty");
            this.imageList1.Images.SetKeyName(18, "NormalProperty");
            //
            // EntityRules
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.spcRules);
            this.Name = "EntityRulesCtrl";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.spcRules.Panel1.ResumeLayout(false);
            this.spcRules.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spcRules)).EndInit();
            this.spcRules.ResumeLayout(false);
            this.gBox_Properties.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer spcRules;
        private System.Windows.Forms.GroupBox gBox_Properties;
        private VALRELIO.Studio.Controls.Editor.EntityRule.RuleListAndPreviewCtrl ruleListCtrl1;
        private VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl tv_PropertiesWithRules;
        private System.Windows.Forms.ImageList imageList1;




    }
}
