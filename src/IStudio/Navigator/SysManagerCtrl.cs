/*
 * Hosts a single TreeViewAdv that fills the control. The tree starts with no model, so it shows
 * nothing until one is assigned. Dispose releases the designer container before calling the base.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.IStudio.Navigator
{
    public class SysManagerCtrl : StudioUserControl
    {
        private IContainer components;
        private Aga.Controls.Tree.TreeViewAdv treeViewAdv1;

        public SysManagerCtrl()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.treeViewAdv1 = new Aga.Controls.Tree.TreeViewAdv();
            this.SuspendLayout();
            // 
            // treeViewAdv1
            // 
            this.treeViewAdv1.BackColor = System.Drawing.SystemColors.Window;
            this.treeViewAdv1.DefaultToolTipProvider = null;
            this.treeViewAdv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewAdv1.DragDropMarkColor = System.Drawing.Color.Black;
            this.treeViewAdv1.LineColor = System.Drawing.SystemColors.ControlDark;
            this.treeViewAdv1.Location = new System.Drawing.Point(0, 0);
            this.treeViewAdv1.Model = null;
            this.treeViewAdv1.Name = "treeViewAdv1";
            this.treeViewAdv1.SelectedNode = null;
            this.treeViewAdv1.Size = new System.Drawing.Size(153, 252);
            this.treeViewAdv1.TabIndex = 0;
            this.treeViewAdv1.Text = "treeViewAdv1";
            // 
            // SysManagerCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeViewAdv1);
            this.Name = "SysManagerCtrl";
            this.Size = new System.Drawing.Size(153, 252);
            this.ResumeLayout(false);
        }
    }
}
