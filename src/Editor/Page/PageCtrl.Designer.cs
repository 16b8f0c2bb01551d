namespace VALRELIO.Studio.Controls.Editor.Page
{
    partial class PageCtrl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ToolStrip miniToolStrip;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.Windows.Forms.TabPage tpCodePrev;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btnBuildCode;
        private HtmlEditorCtrl tbCode;
        private System.Windows.Forms.TabPage tpRules;
        private Rule.RulesBindingCtrl rulesBindingCtrl1;
        private System.Windows.Forms.TabPage tpStates;
        private States.PageStatesCtrl pageStatesCtrl1;
        private System.Windows.Forms.TabPage tpViews;
        private ViewsCtrl viewsCtrl;
        private System.Windows.Forms.TabPage tpActions;
        private Action.ActionsCtrl actionsCtrl1;
        private System.Windows.Forms.TabPage tpDataContext;
        private DataContext.DataContextCtrl dataContextCtrlTmp1;
        private System.Windows.Forms.TabPage tpPageParams;
        private PageParamsCtrl pageParamsCtrl1;
        private System.Windows.Forms.TabPage tpPageInfo;
        private PageInfoCtrl pageInfoCtrl1;
        private System.Windows.Forms.TabControl tabMain;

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
            this.components = new System.ComponentModel.Container();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.miniToolStrip = new System.Windows.Forms.ToolStrip();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tpCodePrev = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tbCode = new VALRELIO.Studio.Controls.Editor.Page.HtmlEditorCtrl();
            this.btnBuildCode = new System.Windows.Forms.Button();
            this.tpRules = new System.Windows.Forms.TabPage();
            this.rulesBindingCtrl1 = new VALRELIO.Studio.Controls.Editor.Page.Rule.RulesBindingCtrl();
            this.tpStates = new System.Windows.Forms.TabPage();
            this.pageStatesCtrl1 = new VALRELIO.Studio.Controls.Editor.Page.States.PageStatesCtrl();
            this.tpViews = new System.Windows.Forms.TabPage();
            this.viewsCtrl = new VALRELIO.Studio.Controls.Editor.Page.ViewsCtrl();
            this.tpActions = new System.Windows.Forms.TabPage();
            this.actionsCtrl1 = new VALRELIO.Studio.Controls.Editor.Page.Action.ActionsCtrl();
            this.tpDataContext = new System.Windows.Forms.TabPage();
            this.dataContextCtrlTmp1 = new VALRELIO.Studio.Controls.Editor.Page.DataContext.DataContextCtrl();
            this.tpPageParams = new System.Windows.Forms.TabPage();
            this.pageParamsCtrl1 = new VALRELIO.Studio.Controls.Editor.Page.PageParamsCtrl();
            this.tpPageInfo = new System.Windows.Forms.TabPage();
            this.pageInfoCtrl1 = new VALRELIO.Studio.Controls.Editor.Page.PageInfoCtrl();
            this.tabMain = new System.Windows.Forms.TabControl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.tpCodePrev.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tpRules.SuspendLayout();
            this.tpStates.SuspendLayout();
            this.tpViews.SuspendLayout();
            this.tpActions.SuspendLayout();
            this.tpDataContext.SuspendLayout();
            this.tpPageParams.SuspendLayout();
            this.tpPageInfo.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // miniToolStrip
            // 
            this.miniToolStrip.AutoSize = false;
            this.miniToolStrip.CanOverflow = false;
            this.miniToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.miniToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.miniToolStrip.Location = new System.Drawing.Point(99, 3);
            this.miniToolStrip.Name = "miniToolStrip";
            this.miniToolStrip.Size = new System.Drawing.Size(333, 25);
            this.miniToolStrip.TabIndex = 0;
            this.miniToolStrip.Visible = false;
            // 
            // gridView1
            // 
            this.gridView1.Name = "gridView1";
            // 
            // tpCodePrev
            // 
            this.tpCodePrev.Controls.Add(this.tableLayoutPanel1);
            this.tpCodePrev.Location = new System.Drawing.Point(4, 22);
            this.tpCodePrev.Name = "tpCodePrev";
            this.tpCodePrev.Size = new System.Drawing.Size(889, 522);
            this.tpCodePrev.TabIndex = 9;
            this.tpCodePrev.Text = "代码预览";
            this.tpCodePrev.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.btnBuildCode, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tbCode, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(889, 522);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tbCode
            // 
            this.tbCode.BackColor = System.Drawing.Color.Gray;
            this.tbCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCode.HtmlText = "";
            this.tbCode.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.tbCode.Location = new System.Drawing.Point(3, 31);
            this.tbCode.Name = "tbCode";
            this.tbCode.Padding = new System.Windows.Forms.Padding(1);
            this.tbCode.ReadOnly = false;
            this.tbCode.Size = new System.Drawing.Size(883, 488);
            this.tbCode.TabIndex = 1;
            // 
            // btnBuildCode
            // 
            this.btnBuildCode.Location = new System.Drawing.Point(3, 3);
            this.btnBuildCode.Name = "btnBuildCode";
            this.btnBuildCode.Size = new System.Drawing.Size(100, 22);
            this.btnBuildCode.TabIndex = 0;
            this.btnBuildCode.Text = "生成Aspx代码";
            this.btnBuildCode.UseVisualStyleBackColor = true;
            this.btnBuildCode.Click += new System.EventHandler(this.btnBuildCode_Click);
            // 
            // tpRules
            // 
            this.tpRules.Controls.Add(this.rulesBindingCtrl1);
            this.tpRules.Location = new System.Drawing.Point(4, 22);
            this.tpRules.Name = "tpRules";
            this.tpRules.Padding = new System.Windows.Forms.Padding(3);
            this.tpRules.Size = new System.Drawing.Size(889, 522);
            this.tpRules.TabIndex = 8;
            this.tpRules.Text = "规则定义";
            this.tpRules.UseVisualStyleBackColor = true;
            // 
            // rulesBindingCtrl1
            // 
            this.rulesBindingCtrl1.Context = null;
            this.rulesBindingCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rulesBindingCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rulesBindingCtrl1.IsReadOnlyMode = false;
            this.rulesBindingCtrl1.Location = new System.Drawing.Point(3, 3);
            this.rulesBindingCtrl1.Name = "rulesBindingCtrl1";
            this.rulesBindingCtrl1.Size = new System.Drawing.Size(883, 516);
            this.rulesBindingCtrl1.TabIndex = 0;
            // 
            // tpStates
            // 
            this.tpStates.Controls.Add(this.pageStatesCtrl1);
            this.tpStates.Location = new System.Drawing.Point(4, 22);
            this.tpStates.Name = "tpStates";
            this.tpStates.Padding = new System.Windows.Forms.Padding(3);
            this.tpStates.Size = new System.Drawing.Size(889, 522);
            this.tpStates.TabIndex = 4;
            this.tpStates.Text = "状态定义";
            this.tpStates.UseVisualStyleBackColor = true;
            // 
            // pageStatesCtrl1
            // 
            this.pageStatesCtrl1.Context = null;
            this.pageStatesCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageStatesCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.pageStatesCtrl1.IsReadOnlyMode = false;
            this.pageStatesCtrl1.Location = new System.Drawing.Point(3, 3);
            this.pageStatesCtrl1.Name = "pageStatesCtrl1";
            this.pageStatesCtrl1.Size = new System.Drawing.Size(883, 516);
            this.pageStatesCtrl1.TabIndex = 0;
            // 
            // tpViews
            // 
            this.tpViews.Controls.Add(this.viewsCtrl);
            this.tpViews.Location = new System.Drawing.Point(4, 22);
            this.tpViews.Name = "tpViews";
            this.tpViews.Padding = new System.Windows.Forms.Padding(3);
            this.tpViews.Size = new System.Drawing.Size(889, 522);
            this.tpViews.TabIndex = 2;
            this.tpViews.Text = "视图定义";
            this.tpViews.UseVisualStyleBackColor = true;
            // 
            // viewsCtrl
            // 
            this.viewsCtrl.Context = null;
            this.viewsCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewsCtrl.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.viewsCtrl.IsReadOnlyMode = false;
            this.viewsCtrl.Location = new System.Drawing.Point(3, 3);
            this.viewsCtrl.Name = "viewsCtrl";
            this.viewsCtrl.Size = new System.Drawing.Size(883, 516);
            this.viewsCtrl.TabIndex = 0;
            // 
            // tpActions
            // 
            this.tpActions.Controls.Add(this.actionsCtrl1);
            this.tpActions.Location = new System.Drawing.Point(4, 22);
            this.tpActions.Name = "tpActions";
            this.tpActions.Padding = new System.Windows.Forms.Padding(3);
            this.tpActions.Size = new System.Drawing.Size(889, 522);
            this.tpActions.TabIndex = 1;
            this.tpActions.Text = "动作定义";
            this.tpActions.UseVisualStyleBackColor = true;
            // 
            // actionsCtrl1
            // 
            this.actionsCtrl1.Context = null;
            this.actionsCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.actionsCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.actionsCtrl1.IsReadOnlyMode = false;
            this.actionsCtrl1.Location = new System.Drawing.Point(3, 3);
            this.actionsCtrl1.Name = "actionsCtrl1";
            this.actionsCtrl1.Size = new System.Drawing.Size(883, 516);
            this.actionsCtrl1.TabIndex = 0;
            // 
            // tpDataContext
            // 
            this.tpDataContext.Controls.Add(this.dataContextCtrlTmp1);
            this.tpDataContext.Location = new System.Drawing.Point(4, 22);
            this.tpDataContext.Name = "tpDataContext";
            this.tpDataContext.Padding = new System.Windows.Forms.Padding(3);
            this.tpDataContext.Size = new System.Drawing.Size(889, 522);
            this.tpDataContext.TabIndex = 5;
            this.tpDataContext.Text = "数据上下文";
            this.tpDataContext.UseVisualStyleBackColor = true;
            // 
            // dataContextCtrlTmp1
            // 
            this.dataContextCtrlTmp1.Context = null;
            this.dataContextCtrlTmp1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataContextCtrlTmp1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.dataContextCtrlTmp1.IsReadOnlyMode = false;
            this.dataContextCtrlTmp1.Location = new System.Drawing.Point(3, 3);
            this.dataContextCtrlTmp1.Name = "dataContextCtrlTmp1";
            this.dataContextCtrlTmp1.Size = new System.Drawing.Size(883, 516);
            this.dataContextCtrlTmp1.TabIndex = 0;
            // 
            // tpPageParams
            // 
            this.tpPageParams.Controls.Add(this.pageParamsCtrl1);
            this.tpPageParams.Location = new System.Drawing.Point(4, 22);
            this.tpPageParams.Name = "tpPageParams";
            this.tpPageParams.Padding = new System.Windows.Forms.Padding(3);
            this.tpPageParams.Size = new System.Drawing.Size(889, 522);
            this.tpPageParams.TabIndex = 6;
            this.tpPageParams.Text = "页面参数";
            this.tpPageParams.UseVisualStyleBackColor = true;
            // 
            // pageParamsCtrl1
            // 
            this.pageParamsCtrl1.Context = null;
            this.pageParamsCtrl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pageParamsCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.pageParamsCtrl1.IsReadOnlyMode = false;
            this.pageParamsCtrl1.Location = new System.Drawing.Point(3, 3);
            this.pageParamsCtrl1.Name = "pageParamsCtrl1";
            this.pageParamsCtrl1.Size = new System.Drawing.Size(667, 516);
            this.pageParamsCtrl1.TabIndex = 0;
            // 
            // tpPageInfo
            // 
            this.tpPageInfo.Controls.Add(this.pageInfoCtrl1);
            this.tpPageInfo.Location = new System.Drawing.Point(4, 22);
            this.tpPageInfo.Name = "tpPageInfo";
            this.tpPageInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tpPageInfo.Size = new System.Drawing.Size(889, 522);
            this.tpPageInfo.TabIndex = 0;
            this.tpPageInfo.Text = "页面信息";
            this.tpPageInfo.UseVisualStyleBackColor = true;
            // 
            // pageInfoCtrl1
            // 
            this.pageInfoCtrl1.Context = null;
            this.pageInfoCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageInfoCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.pageInfoCtrl1.IsReadOnlyMode = false;
            this.pageInfoCtrl1.Location = new System.Drawing.Point(3, 3);
            this.pageInfoCtrl1.Name = "pageInfoCtrl1";
            this.pageInfoCtrl1.Size = new System.Drawing.Size(883, 516);
            this.pageInfoCtrl1.TabIndex = 0;
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tpPageInfo);
            this.tabMain.Controls.Add(this.tpPageParams);
            this.tabMain.Controls.Add(this.tpDataContext);
            this.tabMain.Controls.Add(this.tpActions);
            this.tabMain.Controls.Add(this.tpViews);
            this.tabMain.Controls.Add(this.tpStates);
            this.tabMain.Controls.Add(this.tpRules);
            this.tabMain.Controls.Add(this.tpCodePrev);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(897, 548);
            this.tabMain.TabIndex = 2;
            // 
            // PageCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabMain);
            this.Name = "PageCtrl";
            this.Size = new System.Drawing.Size(897, 548);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.tpCodePrev.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tpRules.ResumeLayout(false);
            this.tpStates.ResumeLayout(false);
            this.tpViews.ResumeLayout(false);
            this.tpActions.ResumeLayout(false);
            this.tpDataContext.ResumeLayout(false);
            this.tpPageParams.ResumeLayout(false);
            this.tpPageInfo.ResumeLayout(false);
            this.tabMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
