namespace VALRELIO.Studio.Controls.Editor.Page.Action
{
    partial class ActionsCtrl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 组件设计器生成的代码

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActionsCtrl));
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.panel2 = new System.Windows.Forms.Panel();
            this.treeViewCtrl1 = new VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.toolStripActions = new System.Windows.Forms.ToolStrip();
            this.actionPropertyCtrl = new VALRELIO.Studio.Controls.Editor.Page.Action.ActionPropertyCtrl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.panel2);
            this.splitContainer.Panel1.Controls.Add(this.toolStripActions);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.actionPropertyCtrl);
            this.splitContainer.Size = new System.Drawing.Size(800, 413);
            this.splitContainer.SplitterDistance = 210;
            this.splitContainer.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.treeViewCtrl1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 25);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(210, 388);
            this.panel2.TabIndex = 5;
            // 
            // treeViewCtrl1
            // 
            this.treeViewCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewCtrl1.Location = new System.Drawing.Point(0, 0);
            this.treeViewCtrl1.MultiSelect = true;
            this.treeViewCtrl1.Name = "treeViewCtrl1";
            this.treeViewCtrl1.CurrentNode = null;
            this.treeViewCtrl1.Size = new System.Drawing.Size(210, 388);
            this.treeViewCtrl1.TabIndex = 0;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Action");
            // 
            // toolStripActions
            // 
            this.toolStripActions.Location = new System.Drawing.Point(0, 0);
            this.toolStripActions.Name = "toolStripActions";
            this.toolStripActions.Size = new System.Drawing.Size(210, 25);
            this.toolStripActions.TabIndex = 4;
            this.toolStripActions.Text = "toolStrip1";
            // 
            // actionPropertyCtrl
            // 
            this.actionPropertyCtrl.Context = null;
            this.actionPropertyCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.actionPropertyCtrl.Location = new System.Drawing.Point(0, 0);
            this.actionPropertyCtrl.Name = "actionPropertyCtrl";
            this.actionPropertyCtrl.Size = new System.Drawing.Size(586, 413);
            this.actionPropertyCtrl.TabIndex = 6;
            // 
            // ActionsCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Name = "ActionsCtrl";
            this.Size = new System.Drawing.Size(800, 413);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolStrip toolStripActions;
        private ActionPropertyCtrl actionPropertyCtrl;
        private System.Windows.Forms.ImageList imageList;
        private VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl treeViewCtrl1;
    }
}
