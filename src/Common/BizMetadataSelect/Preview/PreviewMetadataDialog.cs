/*
 * Modal preview window with a read-only name box on top, a fill-docked content panel and an OK
 * button below. Excute creates the dialog, calls LoadData, shows it modally and disposes it.
 * LoadData has the caller's PreviewMetadataCtrl load the node, places the control in the panel and
 * shows the node's display full name. OK is both the accept and the cancel button, so Enter and
 * Esc both close the dialog with OK.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Runtime.Metadata.Model;

namespace VALRELIO.Studio.Controls.Common.BizMetadataSelect.Preview
{
    /// <summary>
    /// 预览metadata对话框
    /// </summary>
    public class PreviewMetadataDialog : StudioForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panelButtom;
        private System.Windows.Forms.Panel panelContent;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Button btnOk;

        public PreviewMetadataDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载数据至预览对话框
        /// </summary>
        public void LoadData(BizMetadataNode bizMetadataNode, PreviewMetadataCtrl ctrl)
        {
            ctrl.LoadData(bizMetadataNode);
            // Clearing first keeps a single preview control if LoadData runs again.
            panelContent.Controls.Clear();
            panelContent.Controls.Add(ctrl);
            ctrl.Dock = DockStyle.Fill;
            tbName.Text = BizMetadataHelper.GetDisplayFullName(bizMetadataNode);
        }

        /// <summary>
        /// 加载数据至预览对话框
        /// </summary>
        public static void Excute(BizMetadataNode bizMetadataNode, PreviewMetadataCtrl ctrl)
        {
            // The passed control becomes a child of the dialog, so it is disposed together with
            // the dialog when this block ends.
            using (var dialog = new PreviewMetadataDialog())
            {
                dialog.LoadData(bizMetadataNode,ctrl);
                dialog.ShowDialog();
            }
        }

        /// <summary>
        /// 释构
        /// </summary>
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
            this.panelTop = new System.Windows.Forms.Panel();
            this.tbName = new System.Windows.Forms.TextBox();
            this.panelButtom = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.panelContent = new System.Windows.Forms.Panel();
            this.panelTop.SuspendLayout();
            this.panelButtom.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTop.Controls.Add(this.tbName);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(407, 30);
            this.panelTop.TabIndex = 1;
            // 
            // tbName
            // 
            this.tbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbName.Location = new System.Drawing.Point(2, 9);
            this.tbName.Name = "tbName";
            this.tbName.ReadOnly = true;
            this.tbName.Size = new System.Drawing.Size(391, 14);
            this.tbName.TabIndex = 1;
            // 
            // panelButtom
            // 
            this.panelButtom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelButtom.Controls.Add(this.btnOk);
            this.panelButtom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtom.Location = new System.Drawing.Point(0, 335);
            this.panelButtom.Name = "panelButtom";
            this.panelButtom.Size = new System.Drawing.Size(407, 37);
            this.panelButtom.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(301, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(92, 29);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // panelContent
            // 
            this.panelContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Location = new System.Drawing.Point(0, 30);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(407, 305);
            this.panelContent.TabIndex = 0;
            // 
            // PreviewMetadataDialog
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(407, 372);
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.panelButtom);
            this.Controls.Add(this.panelTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "PreviewMetadataDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "预览";
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelButtom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
