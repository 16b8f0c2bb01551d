/*
 * Shows one node type beside an image picker and reads the pair back as a NodeIconItem. The
 * constructor fills the label and picker from a given item and context, and IconItem builds a new
 * item from the current selection, recovering the node type from the label text.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Runtime.Metadata.Model.UI.TreeView;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.Page.Tree
{
    public class NodeIconSetCtrl : StudioUserControl
    {
        #region Fields
        
        private IContainer components;
        private TableLayoutPanel tlpNodeTypeIcons;
        private Label lblNodeType;
        private ImageSelectCtrl iscNodeIcon;

        #endregion
        #region Constructor
        public NodeIconSetCtrl(StudioContext studioContext, NodeIconItem iconItem)
        {
            // InitializeComponent creates the child controls and sets the picker's Context to
            // null, so it must run before the assignments below.
            this.InitializeComponent();
            iscNodeIcon.Context = studioContext;
            lblNodeType.Text = iconItem.NodeType + ":";
            iscNodeIcon.Text = iconItem.NodeIcon;
        }
        #endregion

        #region Properties
        public NodeIconItem IconItem
        {
            get
            {
                // With no icon chosen the property yields null instead of an item with an empty
                // icon.
                if (iscNodeIcon.Text == "")
                    return null;

                // The node type is read back from the label; TrimEnd strips every trailing colon,
                // so "Folder:" gives "Folder".
                return new NodeIconItem()
                {
                    NodeType = lblNodeType.Text.TrimEnd(new char[]{':'}),
                    NodeIcon = iscNodeIcon.Text
                };

            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpNodeTypeIcons = new System.Windows.Forms.TableLayoutPanel();
            this.lblNodeType = new System.Windows.Forms.Label();
            this.iscNodeIcon = new VALRELIO.Studio.Controls.Editor.Page.ImageSelectCtrl();
            this.tlpNodeTypeIcons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpNodeTypeIcons
            // 
            this.tlpNodeTypeIcons.AutoSize = true;
            this.tlpNodeTypeIcons.ColumnCount = 2;
            this.tlpNodeTypeIcons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpNodeTypeIcons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpNodeTypeIcons.Controls.Add(this.lblNodeType, 0, 0);
            this.tlpNodeTypeIcons.Controls.Add(this.iscNodeIcon, 1, 0);
            this.tlpNodeTypeIcons.Location = new System.Drawing.Point(0, 0);
            this.tlpNodeTypeIcons.Name = "tlpNodeTypeIcons";
            this.tlpNodeTypeIcons.RowCount = 1;
            this.tlpNodeTypeIcons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpNodeTypeIcons.Size = new System.Drawing.Size(389, 28);
            this.tlpNodeTypeIcons.TabIndex = 3;
            // 
            // lblNodeType
            // 
            this.lblNodeType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblNodeType.AutoSize = true;
            this.lblNodeType.Location = new System.Drawing.Point(3, 8);
            this.lblNodeType.Name = "lblNodeType";
            this.lblNodeType.Size = new System.Drawing.Size(41, 12);
            this.lblNodeType.TabIndex = 0;
            this.lblNodeType.Text = "label1";
            // 
            // iscNodeIcon
            // 
            this.iscNodeIcon.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.iscNodeIcon.Context = null;
            this.iscNodeIcon.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.iscNodeIcon.IsReadOnlyMode = false;
            this.iscNodeIcon.Location = new System.Drawing.Point(100, 0);
            this.iscNodeIcon.Margin = new System.Windows.Forms.Padding(0);
            this.iscNodeIcon.Name = "iscNodeIcon";
            this.iscNodeIcon.Size = new System.Drawing.Size(289, 28);
            this.iscNodeIcon.TabIndex = 25;
            // 
            // NodeIconSetCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpNodeTypeIcons);
            this.Name = "NodeIconSetCtrl";
            this.Size = new System.Drawing.Size(406, 27);
            this.tlpNodeTypeIcons.ResumeLayout(false);
            this.tlpNodeTypeIcons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
