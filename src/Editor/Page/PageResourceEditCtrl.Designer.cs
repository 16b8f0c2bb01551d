namespace VALRELIO.Studio.Controls.Editor.Page
{
    partial class PageResourceEditCtrl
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
            this.groupBoxRes = new System.Windows.Forms.GroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpCss = new System.Windows.Forms.TabPage();
            this.ResItem_Css = new VALRELIO.Studio.Controls.Editor.Page.PageResourceItemCtrl();
            this.tpJs = new System.Windows.Forms.TabPage();
            this.ResItem_Js = new VALRELIO.Studio.Controls.Editor.Page.PageResourceItemCtrl();
            this.tpActions = new System.Windows.Forms.TabPage();
            this.ResItem_Action = new VALRELIO.Studio.Controls.Editor.Page.PageResourceItemCtrl();
            this.tpResx = new System.Windows.Forms.TabPage();
            this.ResItem_Resx = new VALRELIO.Studio.Controls.Editor.Page.PageResourceItemCtrl();
            this.tpRules = new System.Windows.Forms.TabPage();
            this.tpFunctions = new System.Windows.Forms.TabPage();
            this.ResItem_Rules = new VALRELIO.Studio.Controls.Editor.Page.PageResourceItemCtrl();
            this.ResItem_Functions = new VALRELIO.Studio.Controls.Editor.Page.PageResourceItemCtrl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxRes.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tpCss.SuspendLayout();
            this.tpJs.SuspendLayout();
            this.tpActions.SuspendLayout();
            this.tpResx.SuspendLayout();
            this.tpRules.SuspendLayout();
            this.tpFunctions.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxRes
            // 
            this.groupBoxRes.Controls.Add(this.tabControl1);
            this.groupBoxRes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxRes.Location = new System.Drawing.Point(0, 0);
            this.groupBoxRes.Name = "groupBoxRes";
            this.groupBoxRes.Size = new System.Drawing.Size(411, 273);
            this.groupBoxRes.TabIndex = 0;
            this.groupBoxRes.TabStop = false;
            this.groupBoxRes.Text = "资源引用";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpCss);
            this.tabControl1.Controls.Add(this.tpJs);
            this.tabControl1.Controls.Add(this.tpActions);
            this.tabControl1.Controls.Add(this.tpResx);
            this.tabControl1.Controls.Add(this.tpRules);
            this.tabControl1.Controls.Add(this.tpFunctions);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(3, 17);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(405, 253);
            this.tabControl1.TabIndex = 1;
            // 
            // tpCss
            // 
            this.tpCss.Controls.Add(this.ResItem_Css);
            this.tpCss.Location = new System.Drawing.Point(4, 22);
            this.tpCss.Name = "tpCss";
            this.tpCss.Padding = new System.Windows.Forms.Padding(3);
            this.tpCss.Size = new System.Drawing.Size(397, 227);
            this.tpCss.TabIndex = 0;
            this.tpCss.Text = "Css";
            this.tpCss.UseVisualStyleBackColor = true;
            // 
            // ResItem_Css
            // 
            this.ResItem_Css.ColFieldName = null;
            this.ResItem_Css.Context = null;
            this.ResItem_Css.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ResItem_Css.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.ResItem_Css.IsReadOnlyMode = false;
            this.ResItem_Css.Location = new System.Drawing.Point(3, 3);
            this.ResItem_Css.Name = "ResItem_Css";
            this.ResItem_Css.Size = new System.Drawing.Size(391, 221);
            this.ResItem_Css.TabIndex = 0;
            // 
            // tpJs
            // 
            this.tpJs.Controls.Add(this.ResItem_Js);
            this.tpJs.Location = new System.Drawing.Point(4, 22);
            this.tpJs.Name = "tpJs";
            this.tpJs.Padding = new System.Windows.Forms.Padding(3);
            this.tpJs.Size = new System.Drawing.Size(397, 227);
            this.tpJs.TabIndex = 3;
            this.tpJs.Text = "Javascript";
            this.tpJs.UseVisualStyleBackColor = true;
            // 
            // ResItem_Js
            // 
            this.ResItem_Js.ColFieldName = null;
            this.ResItem_Js.Context = null;
            this.ResItem_Js.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ResItem_Js.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.ResItem_Js.IsReadOnlyMode = false;
            this.ResItem_Js.Location = new System.Drawing.Point(3, 3);
            this.ResItem_Js.Name = "ResItem_Js";
            this.ResItem_Js.Size = new System.Drawing.Size(391, 221);
            this.ResItem_Js.TabIndex = 1;
            // 
            // tpActions
            // 
            this.tpActions.Controls.Add(this.ResItem_Action);
            this.tpActions.Location = new System.Drawing.Point(4, 22);
            this.tpActions.Name = "tpActions";
            this.tpActions.Padding = new System.Windows.Forms.Padding(3);
            this.tpActions.Size = new System.Drawing.Size(397, 227);
            this.tpActions.TabIndex = 1;
            this.tpActions.Text = "Action";
            this.tpActions.UseVisualStyleBackColor = true;
            // 
            // ResItem_Action
            // 
            this.ResItem_Action.ColCaption = null;
            this.ResItem_Action.ColFieldName = null;
            this.ResItem_Action.Context = null;
            this.ResItem_Action.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ResItem_Action.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.ResItem_Action.IsReadOnlyMode = false;
            this.ResItem_Action.Location = new System.Drawing.Point(3, 3);
            this.ResItem_Action.Name = "ResItem_Action";
            this.ResItem_Action.Size = new System.Drawing.Size(391, 221);
            this.ResItem_Action.TabIndex = 1;
            // 
            // tpResx
            // 
            this.tpResx.Controls.Add(this.ResItem_Resx);
            this.tpResx.Location = new System.Drawing.Point(4, 22);
            this.tpResx.Name = "tpResx";
            this.tpResx.Padding = new System.Windows.Forms.Padding(3);
            this.tpResx.Size = new System.Drawing.Size(397, 227);
            this.tpResx.TabIndex = 2;
            this.tpResx.Text = "Resx";
            this.tpResx.UseVisualStyleBackColor = true;
            // 
            // ResItem_Resx
            // 
            this.ResItem_Resx.ColFieldName = null;
            this.ResItem_Resx.Context = null;
            this.ResItem_Resx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ResItem_Resx.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.ResItem_Resx.IsReadOnlyMode = false;
            this.ResItem_Resx.Location = new System.Drawing.Point(3, 3);
            this.ResItem_Resx.Name = "ResItem_Resx";
            this.ResItem_Resx.Size = new System.Drawing.Size(391, 221);
            this.ResItem_Resx.TabIndex = 2;
            // 
            // tpRules
            // 
            this.tpRules.Controls.Add(this.ResItem_Rules);
            this.tpRules.Location = new System.Drawing.Point(4, 22);
            this.tpRules.Name = "tpRules";
            this.tpRules.Padding = new System.Windows.Forms.Padding(3);
            this.tpRules.Size = new System.Drawing.Size(397, 227);
            this.tpRules.TabIndex = 4;
            this.tpRules.Text = "Rules";
            this.tpRules.UseVisualStyleBackColor = true;
            // 
            // tpFunctions
            // 
            this.tpFunctions.Controls.Add(this.ResItem_Functions);
            this.tpFunctions.Location = new System.Drawing.Point(4, 22);
            this.tpFunctions.Name = "tpFunctions";
            this.tpFunctions.Padding = new System.Windows.Forms.Padding(3);
            this.tpFunctions.Size = new System.Drawing.Size(397, 227);
            this.tpFunctions.TabIndex = 5;
            this.tpFunctions.Text = "Functions";
            this.tpFunctions.UseVisualStyleBackColor = true;
            // 
            // ResItem_Rules
            // 
            this.ResItem_Rules.ColCaption = null;
            this.ResItem_Rules.ColFieldName = null;
            this.ResItem_Rules.Context = null;
            this.ResItem_Rules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ResItem_Rules.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.ResItem_Rules.IsReadOnlyMode = false;
            this.ResItem_Rules.Location = new System.Drawing.Point(3, 3);
            this.ResItem_Rules.Name = "ResItem_Rules";
            this.ResItem_Rules.Size = new System.Drawing.Size(391, 221);
            this.ResItem_Rules.TabIndex = 2;
            // 
            // ResItem_Functions
            // 
            this.ResItem_Functions.ColFieldName = null;
            this.ResItem_Functions.Context = null;
            this.ResItem_Functions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ResItem_Functions.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.ResItem_Functions.IsReadOnlyMode = false;
            this.ResItem_Functions.Location = new System.Drawing.Point(3, 3);
            this.ResItem_Functions.Name = "ResItem_Functions";
            this.ResItem_Functions.Size = new System.Drawing.Size(391, 221);
            this.ResItem_Functions.TabIndex = 3;
            // 
            // PageResourceEditCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxRes);
            this.Name = "PageResourceEditCtrl";
            this.Size = new System.Drawing.Size(411, 273);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxRes.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tpCss.ResumeLayout(false);
            this.tpJs.ResumeLayout(false);
            this.tpActions.ResumeLayout(false);
            this.tpResx.ResumeLayout(false);
            this.tpRules.ResumeLayout(false);
            this.tpFunctions.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxRes;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpCss;
        private System.Windows.Forms.TabPage tpActions;
        private System.Windows.Forms.TabPage tpResx;
        private PageResourceItemCtrl ResItem_Css;
        private System.Windows.Forms.TabPage tpJs;
        private PageResourceItemCtrl ResItem_Js;
        private PageResourceItemCtrl ResItem_Action;
        private PageResourceItemCtrl ResItem_Resx;
        private System.Windows.Forms.TabPage tpRules;
        private System.Windows.Forms.TabPage tpFunctions;
        private PageResourceItemCtrl ResItem_Rules;
        private PageResourceItemCtrl ResItem_Functions;

    }
}
