/*
 * Property panel that edits a component's render font and render format. A two-column table places
 * each label beside its editor, and ModelToUI hands each editor the matching component property to
 * bind to its Value.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Editor.Page.Fields.SubCtrl.FormatDisplay;
using VALRELIO.Studio.Metadata;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;

namespace VALRELIO.Studio.Controls.Editor.Page
{
    public class RenderValueFormatCtrl : StudioModelEditorBaseCtrl
    {
        private BaseComponent bc;
        private IContainer components;
        private FontPropertyCtrl fontPropertyCtrl1;
        private Label label1;
        private Label lblAllowBlank;
        private TableLayoutPanel tableLayoutPanel;
        private FormatDisplayCtrl formatDisplayCtrl1;

        public RenderValueFormatCtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Throws on a model that is not a BaseComponent. A property value of the wrong type
        /// reaches the sub-editor as null through the as cast.
        /// </summary>
        protected override void ModelToUI(object editorModel)
        {
            bc = (BaseComponent)editorModel;
            EditorObject = editorModel;
            fontPropertyCtrl1.BindData(bc.Properties["RenderValueFont"].Value as FontInfo, bc.Properties["RenderValueFont"], "Value");
            formatDisplayCtrl1.BindData(bc.Properties["RenderValueFormat"].Value as FunctionInfo, bc.Properties["RenderValueFormat"], "Value");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: two 28-pixel rows under an 80-pixel label column, plus a trailing
        /// auto-height row.
        /// </summary>
        private void InitializeComponent()
        {
            this.fontPropertyCtrl1 = new FontPropertyCtrl();
            this.label1 = new Label();
            this.lblAllowBlank = new Label();
            this.tableLayoutPanel = new TableLayoutPanel();
            this.formatDisplayCtrl1 = new FormatDisplayCtrl();
            ((ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // fontPropertyCtrl1
            // 
            this.fontPropertyCtrl1.Anchor = AnchorStyles.Left;
            this.fontPropertyCtrl1.Context = null;
            this.fontPropertyCtrl1.ImeMode = ImeMode.Hangul;
            this.fontPropertyCtrl1.IsReadOnlyMode = false;
            this.fontPropertyCtrl1.Location = new Point(80, 3);
            this.fontPropertyCtrl1.Margin = new Padding(0);
            this.fontPropertyCtrl1.Name = "fontPropertyCtrl1";
            this.fontPropertyCtrl1.Size = new Size(263, 22);
            this.fontPropertyCtrl1.TabIndex = 39;
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(3, 8);
            this.label1.Name = "label1";
            this.label1.Size = new Size(59, 12);
            this.label1.TabIndex = 35;
            this.label1.Text = "显示字体:";
            // 
            // lblAllowBlank
            // 
            this.lblAllowBlank.Anchor = AnchorStyles.Left;
            this.lblAllowBlank.AutoSize = true;
            this.lblAllowBlank.Location = new Point(3, 36);
            this.lblAllowBlank.Name = "lblAllowBlank";
            this.lblAllowBlank.Size = new Size(59, 12);
            this.lblAllowBlank.TabIndex = 0;
            this.lblAllowBlank.Text = "显示格式:";
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.lblAllowBlank, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.fontPropertyCtrl1, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.formatDisplayCtrl1, 1, 1);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Location = new Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.Size = new Size(377, 58);
            this.tableLayoutPanel.TabIndex = 1;
            // 
            // formatDisplayCtrl1
            // 
            this.formatDisplayCtrl1.Anchor = AnchorStyles.Left;
            this.formatDisplayCtrl1.Context = null;
            this.formatDisplayCtrl1.ImeMode = ImeMode.Hangul;
            this.formatDisplayCtrl1.IsReadOnlyMode = false;
            this.formatDisplayCtrl1.Location = new Point(80, 28);
            this.formatDisplayCtrl1.Margin = new Padding(0);
            this.formatDisplayCtrl1.Name = "formatDisplayCtrl1";
            this.formatDisplayCtrl1.Size = new Size(279, 28);
            this.formatDisplayCtrl1.TabIndex = 40;
            // 
            // RenderValueFormatCtrl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "RenderValueFormatCtrl";
            this.Size = new Size(377, 58);
            ((ISupportInitialize)(this.errorProvider)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
