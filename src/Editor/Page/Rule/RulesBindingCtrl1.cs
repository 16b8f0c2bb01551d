/*
 * Designer half of RulesBindingCtrl. It builds spcTop with the two-tab tree pane on the left and
 * both grids in the right panel, and wires tab changes to tabControl2_SelectedIndexChanged.
 * Dispose releases the components container, which holds both image lists.
 */
namespace VALRELIO.Studio.Controls.Editor.Page.Rule {
    partial class RulesBindingCtrl {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RulesBindingCtrl));
            this.spcTop = new System.Windows.Forms.SplitContainer();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tpUIRule = new System.Windows.Forms.TabPage();
            this.tvViewRules = new VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl();
            this.tspCss = new System.Windows.Forms.ToolStrip();
            this.tpDataRule = new System.Windows.Forms.TabPage();
            this.tvDataRule = new System.Windows.Forms.TreeView();
            this.imageDataRule = new System.Windows.Forms.ImageList(this.components);
            this.presentRuleGridCtrl1 = new VALRELIO.Studio.Controls.Editor.Page.Rule.ViewRuleInfoGrid();
            this.rulesGridCtrl1 = new VALRELIO.Studio.Controls.Editor.Page.Rule.RulesGridCtrl();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spcTop)).BeginInit();
            this.spcTop.Panel1.SuspendLayout();
            this.spcTop.Panel2.SuspendLayout();
            this.spcTop.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tpUIRule.SuspendLayout();
            this.tpDataRule.SuspendLayout();
            this.SuspendLayout();
            // 
            // spcTop
            // 
            this.spcTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcTop.Location = new System.Drawing.Point(0, 0);
            this.spcTop.Name = "spcTop";
            // 
            // spcTop.Panel1
            // 
            this.spcTop.Panel1.Controls.Add(this.tabControl2);
            // 
            // spcTop.Panel2
            // 
            this.spcTop.Panel2.Controls.Add(this.presentRuleGridCtrl1);
            this.spcTop.Panel2.Controls.Add(this.rulesGridCtrl1);
            this.spcTop.Size = new System.Drawing.Size(794, 488);
            this.spcTop.SplitterDistance = 208;
            this.spcTop.TabIndex = 0;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tpUIRule);
            this.tabControl2.Controls.Add(this.tpDataRule);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(0, 0);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(208, 488);
            this.tabControl2.TabIndex = 5;
            this.tabControl2.SelectedIndexChanged += new System.EventHandler(this.tabControl2_SelectedIndexChanged);
            // 
            // tpUIRule
            // 
            this.tpUIRule.Controls.Add(this.tvViewRules);
            this.tpUIRule.Controls.Add(this.tspCss);
            this.tpUIRule.Location = new System.Drawing.Point(4, 22);
            this.tpUIRule.Name = "tpUIRule";
            this.tpUIRule.Padding = new System.Windows.Forms.Padding(3);
            this.tpUIRule.Size = new System.Drawing.Size(200, 462);
            this.tpUIRule.TabIndex = 0;
            this.tpUIRule.Text = "呈现规则";
            this.tpUIRule.UseVisualStyleBackColor = true;
            // 
            // tvViewRules
            // 
            this.tvViewRules.CurrentNode = null;
            this.tvViewRules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvViewRules.DragDropSupport = null;
            this.tvViewRules.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.tvViewRules.Location = new System.Drawing.Point(3, 28);
            this.tvViewRules.MultiSelect = true;
            this.tvViewRules.Name = "tvwColumns";
            this.tvViewRules.SelectedNodes = new VALRELIO.Studio.Controls.Common.Tree.INodeModel[0];
            this.tvViewRules.Size = new System.Drawing.Size(194, 431);
            this.tvViewRules.TabIndex = 7;
            this.tvViewRules.TreeProvider = null;
            // 
            // tspCss
            // 
            this.tspCss.Location = new System.Drawing.Point(3, 3);
            this.tspCss.Name = "tspCss";
            this.tspCss.Size = new System.Drawing.Size(194, 25);
            this.tspCss.TabIndex = 6;
            this.tspCss.Text = "toolStrip1";
            // 
            // tpDataRule
            // 
            this.tpDataRule.Controls.Add(this.tvDataRule);
            this.tpDataRule.Location = new System.Drawing.Point(4, 22);
            this.tpDataRule.Name = "tpDataRule";
            this.tpDataRule.Padding = new System.Windows.Forms.Padding(3);
            this.tpDataRule.Size = new System.Drawing.Size(200, 462);
            this.tpDataRule.TabIndex = 1;
            this.tpDataRule.Text = "数据规则";
            this.tpDataRule.UseVisualStyleBackColor = true;
            // 
            // tvDataRule
            // 
            this.tvDataRule.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvDataRule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvDataRule.ImageIndex = 0;
            this.tvDataRule.ImageList = this.imageDataRule;
            this.tvDataRule.Location = new System.Drawing.Point(3, 3);
            this.tvDataRule.Name = "tvDataRule";
            this.tvDataRule.SelectedImageIndex = 0;
            this.tvDataRule.Size = new System.Drawing.Size(194, 456);
            this.tvDataRule.TabIndex = 0;
            // 
            // imageDataRule
            // 
            this.imageDataRule.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageDataRule.ImageStream")));
            this.imageDataRule.TransparentColor = System.Drawing.Color.Transparent;
            this.imageDataRule.Images.SetKeyName(0, "Item");
            this.imageDataRule.Images.SetKeyName(1, "SubItem");
            this.imageDataRule.Images.SetKeyName(2, "rule2");
            this.imageDataRule.Images.SetKeyName(3, "ruleE");
            this.imageDataRule.Images.SetKeyName(4, "ruleU");
            // 
            // presentRuleGridCtrl1
            // 
            this.presentRuleGridCtrl1.Context = null;
            this.presentRuleGridCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.presentRuleGridCtrl1.IsReadOnlyMode = false;
            this.presentRuleGridCtrl1.Location = new System.Drawing.Point(3, 249);
            this.presentRuleGridCtrl1.Name = "presentRuleGridCtrl1";
            this.presentRuleGridCtrl1.Size = new System.Drawing.Size(576, 232);
            this.presentRuleGridCtrl1.TabIndex = 1;
            // 
            // rulesGridCtrl1
            // 
            this.rulesGridCtrl1.Context = null;
            this.rulesGridCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rulesGridCtrl1.IsReadOnlyMode = false;
            this.rulesGridCtrl1.Location = new System.Drawing.Point(3, 3);
            this.rulesGridCtrl1.Name = "rulesGridCtrl1";
            this.rulesGridCtrl1.Size = new System.Drawing.Size(576, 209);
            this.rulesGridCtrl1.TabIndex = 0;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "rule");
            // 
            // RulesBindingCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.spcTop);
            this.Name = "RulesBindingCtrl";
            this.Size = new System.Drawing.Size(794, 488);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.spcTop.Panel1.ResumeLayout(false);
            this.spcTop.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spcTop)).EndInit();
            this.spcTop.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tpUIRule.ResumeLayout(false);
            this.tpUIRule.PerformLayout();
            this.tpDataRule.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// This grid and rulesGridCtrl1 both start in spcTop.Panel2, but after each tab switch the
        /// handler leaves only one of them there.
        /// </summary>
        VALRELIO.Studio.Controls.Editor.Page.Rule.ViewRuleInfoGrid presentRuleGridCtrl1;
        System.Windows.Forms.SplitContainer spcTop;
        System.Windows.Forms.TabControl tabControl2;
        System.Windows.Forms.TabPage tpUIRule;
        /// <summary>
        /// Its Name is "tvwColumns", which matches the tvwColumns_AfterSelect handler attached in
        /// the other half of the class.
        /// </summary>
        VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl tvViewRules;
        System.Windows.Forms.ToolStrip tspCss;
        System.Windows.Forms.TabPage tpDataRule;
        System.Windows.Forms.TreeView tvDataRule;
        System.Windows.Forms.ImageList imageDataRule;
        VALRELIO.Studio.Controls.Editor.Page.Rule.RulesGridCtrl rulesGridCtrl1;
        System.Windows.Forms.ImageList imageList;
    }
}
