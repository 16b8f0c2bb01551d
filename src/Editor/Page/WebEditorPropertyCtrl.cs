/*
 * Property panel for a rich web editor component: label settings, height, three check boxes and
 * three drop-downs for mode, skin and style. The constructor fills the drop-downs with fixed
 * choices. ModelToUI then resets the mapping table and passes label settings to the embedded
 * FieldLabelPropertyCtrl. For every other control, it registers the metadata path with
 * RegistMapping and binds the control two-way to that property's Value.
 */
using System.ComponentModel;
using System.Drawing;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.FormControl;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model;
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Editor.Page
{
    /// <summary>
    /// WYSIWYG,第三方控件属性编辑器
    /// </summary>
    public class WebEditorPropertyCtrl : StudioModelEditorBaseCtrl
    {
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel;
        private FieldLabelPropertyCtrl fieldLabelPropertyCtrl1;
        private Label lblReadOnly;
        private CheckBox cbToolbarHidden;
        private Label label1;
        private Label label2;
        private Label label4;
        private Label label3;
        private CheckBox cbStatusBarHidden;
        private Label label5;
        private CheckBox cbSizeButtonHidden;
        private ComboBox cBoxEditorStyle;
        private ComboBox cBoxEditorSkin;
        private ComboBox cBoxEditorMode;
        private Label lblHeight;
        private NumberTextBox nudHeight;

        public WebEditorPropertyCtrl()
        {
            InitializeComponent();

            // Lists are filled once, here, before any binding; the drop-downs are DropDownList, so
            // their SelectedItem bindings in ModelToUI can only pick entries already present.
            string[] editMode = { "VIEW", "EDIT", "TEXT", "CODE" };
            this.cBoxEditorMode.Items.AddRange(editMode);

            string[] editorSkins = { "blue1", "blue2", "green1", "light1", "office2000", "office2003", "officexp", "red1", "vista1", "yellow1" };
            this.cBoxEditorSkin.Items.AddRange(editorSkins);

            string[] editorStyles = { "standard650", "standard600", "standard550", "standard500", "full650", "mini500", "menu400" };
            this.cBoxEditorStyle.Items.AddRange(editorStyles);
        }
         
        protected override void ModelToUI(object editorModel)
        {
            IBaseComponent bc = (IBaseComponent)editorModel;
            EditorObject = editorModel;

            // Drops mappings registered for a previously edited component, so only this
            // component's paths stay mapped.
            ClearMapping();

            this.fieldLabelPropertyCtrl1.ModelToEditor(bc);

            // Same three steps for each property: register the path (the property's ObjectPath
            // combined with "Value") against its control, clear old bindings, then bind with
            // write-back on every change. Without the Clear, binding the same control property a
            // second time throws.
            string mapPath = MetadataPath.Combine(bc.Properties["Height"].ObjectPath, "Value");
            this.RegistMapping(mapPath, this.nudHeight);
            this.nudHeight.DataBindings.Clear();
            // Height is bound through the number box's Text, not its Value.
            Binding nudHeightbind = this.nudHeight.DataBindings.Add("Text", bc.Properties["Height"], "Value"); ;
            nudHeightbind.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            mapPath = MetadataPath.Combine(bc.Properties["ToolbarHidden"].ObjectPath, "Value");
            this.RegistMapping(mapPath, cbToolbarHidden);
            cbToolbarHidden.DataBindings.Clear();
            Binding cbToolbarHiddenbind = this.cbToolbarHidden.DataBindings.Add("Checked", bc.Properties["ToolbarHidden"], "Value");
            cbToolbarHiddenbind.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            mapPath = MetadataPath.Combine(bc.Properties["StatusBarHidden"].ObjectPath, "Value");
            this.RegistMapping(mapPath, this.cbStatusBarHidden);
            this.cbStatusBarHidden.DataBindings.Clear();
            Binding cbStatusBarHiddenbind = this.cbStatusBarHidden.DataBindings.Add("Checked", bc.Properties["StatusBarHidden"], "Value");
            cbStatusBarHiddenbind.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            mapPath = MetadataPath.Combine(bc.Properties["SizeButtonHidden"].ObjectPath, "Value");
            this.RegistMapping(mapPath, this.cbSizeButtonHidden);
            this.cbSizeButtonHidden.DataBindings.Clear();
            Binding cbSizeButtonHiddenbind = this.cbSizeButtonHidden.DataBindings.Add("Checked", bc.Properties["SizeButtonHidden"], "Value");
            cbSizeButtonHiddenbind.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            mapPath = MetadataPath.Combine(bc.Properties["EditorMode"].ObjectPath, "Value");
            this.RegistMapping(mapPath, this.cBoxEditorMode);
            this.cBoxEditorMode.DataBindings.Clear();
            // Drop-downs bind SelectedItem, so the stored Value is matched against the fixed list
            // entries.
            System.Windows.Forms.Binding cBoxEditorModebind = this.cBoxEditorMode.DataBindings.Add("SelectedItem", bc.Properties["EditorMode"], "Value");
            cBoxEditorModebind.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            mapPath = MetadataPath.Combine(bc.Properties["EditorSkin"].ObjectPath, "Value");
            this.RegistMapping(mapPath, this.cBoxEditorSkin);

            this.cBoxEditorSkin.DataBindings.Clear();
            System.Windows.Forms.Binding cBoxEditorSkinbind = this.cBoxEditorSkin.DataBindings.Add("SelectedItem", bc.Properties["EditorSkin"], "Value");
            cBoxEditorSkinbind.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;


            mapPath = MetadataPath.Combine(bc.Properties["EditorStyle"].ObjectPath, "Value");
            this.RegistMapping(mapPath, this.cBoxEditorStyle);
            this.cBoxEditorStyle.DataBindings.Clear();
            System.Windows.Forms.Binding cBoxEditorStylebind = this.cBoxEditorStyle.DataBindings.Add("SelectedItem", bc.Properties["EditorStyle"], "Value");
            cBoxEditorStylebind.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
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
        /// Designer layout: 11 rows. Row 0 holds the label editor across both columns, and rows 1
        /// and 2 stay empty at auto height. Rows 3 to 9 are 28 pixels each for height, the three
        /// check boxes and the three drop-downs, and a 20-pixel last row follows.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel = new TableLayoutPanel();
            this.fieldLabelPropertyCtrl1 = new FieldLabelPropertyCtrl();
            this.lblReadOnly = new Label();
            this.cbToolbarHidden = new CheckBox();
            this.label1 = new Label();
            this.cbStatusBarHidden = new CheckBox();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label2 = new Label();
            this.label5 = new Label();
            this.cbSizeButtonHidden = new CheckBox();
            this.cBoxEditorStyle = new ComboBox();
            this.cBoxEditorSkin = new ComboBox();
            this.cBoxEditorMode = new ComboBox();
            this.lblHeight = new Label();
            this.nudHeight = new NumberTextBox();
            ((ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            ((ISupportInitialize)(this.nudHeight)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.fieldLabelPropertyCtrl1, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.lblReadOnly, 0, 4);
            this.tableLayoutPanel.Controls.Add(this.cbToolbarHidden, 1, 4);
            this.tableLayoutPanel.Controls.Add(this.label1, 0, 5);
            this.tableLayoutPanel.Controls.Add(this.cbStatusBarHidden, 1, 5);
            this.tableLayoutPanel.Controls.Add(this.label3, 0, 9);
            this.tableLayoutPanel.Controls.Add(this.label4, 0, 8);
            this.tableLayoutPanel.Controls.Add(this.label2, 0, 7);
            this.tableLayoutPanel.Controls.Add(this.label5, 0, 6);
            this.tableLayoutPanel.Controls.Add(this.cbSizeButtonHidden, 1, 6);
            this.tableLayoutPanel.Controls.Add(this.cBoxEditorStyle, 1, 7);
            this.tableLayoutPanel.Controls.Add(this.cBoxEditorSkin, 1, 8);
            this.tableLayoutPanel.Controls.Add(this.cBoxEditorMode, 1, 9);
            this.tableLayoutPanel.Controls.Add(this.lblHeight, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.nudHeight, 1, 3);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Location = new Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 11;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel.Size = new Size(431, 379);
            this.tableLayoutPanel.TabIndex = 2;
            // 
            // fieldLabelPropertyCtrl1
            // 
            this.tableLayoutPanel.SetColumnSpan(this.fieldLabelPropertyCtrl1, 2);
            this.fieldLabelPropertyCtrl1.Context = null;
            this.fieldLabelPropertyCtrl1.ImeMode = ImeMode.Hangul;
            this.fieldLabelPropertyCtrl1.IsReadOnlyMode = false;
            this.fieldLabelPropertyCtrl1.Location = new Point(0, 0);
            this.fieldLabelPropertyCtrl1.Margin = new Padding(0);
            this.fieldLabelPropertyCtrl1.Name = "fieldLabelPropertyCtrl1";
            this.fieldLabelPropertyCtrl1.Size = new Size(389, 168);
            this.fieldLabelPropertyCtrl1.TabIndex = 2;
            // 
            // lblReadOnly
            // 
            this.lblReadOnly.Anchor = AnchorStyles.Left;
            this.lblReadOnly.AutoSize = true;
            this.lblReadOnly.Location = new Point(3, 204);
            this.lblReadOnly.Name = "lblReadOnly";
            this.lblReadOnly.Size = new Size(59, 12);
            this.lblReadOnly.TabIndex = 16;
            this.lblReadOnly.Text = "工 具 栏:";
            // 
            // cbToolbarHidden
            // 
            this.cbToolbarHidden.Anchor = AnchorStyles.Left;
            this.cbToolbarHidden.AutoSize = true;
            this.cbToolbarHidden.Location = new Point(83, 203);
            this.cbToolbarHidden.Name = "cbToolbarHidden";
            this.cbToolbarHidden.Size = new Size(15, 14);
            this.cbToolbarHidden.TabIndex = 17;
            this.cbToolbarHidden.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(3, 232);
            this.label1.Name = "label1";
            this.label1.Size = new Size(59, 12);
            this.label1.TabIndex = 18;
            this.label1.Text = "状 态 栏:";
            // 
            // cbStatusBarHidden
            // 
            this.cbStatusBarHidden.Anchor = AnchorStyles.Left;
            this.cbStatusBarHidden.AutoSize = true;
            this.cbStatusBarHidden.Location = new Point(83, 231);
            this.cbStatusBarHidden.Name = "cbStatusBarHidden";
            this.cbStatusBarHidden.Size = new Size(15, 14);
            this.cbStatusBarHidden.TabIndex = 22;
            this.cbStatusBarHidden.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(3, 344);
            this.label3.Name = "label3";
            this.label3.Size = new Size(59, 12);
            this.label3.TabIndex = 20;
            this.label3.Text = "编辑模式:";
            // 
            // label4
            // 
            this.label4.Anchor = AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(3, 316);
            this.label4.Name = "label4";
            this.label4.Size = new Size(59, 12);
            this.label4.TabIndex = 21;
            this.label4.Text = "皮\u3000\u3000肤:";
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(3, 288);
            this.label2.Name = "label2";
            this.label2.Size = new Size(59, 12);
            this.label2.TabIndex = 19;
            this.label2.Text = "样\u3000\u3000式:";
            // 
            // label5
            // 
            this.label5.Anchor = AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(3, 260);
            this.label5.Name = "label5";
            this.label5.Size = new Size(59, 12);
            this.label5.TabIndex = 23;
            this.label5.Text = "大小控制:";
            // 
            // cbSizeButtonHidden
            // 
            this.cbSizeButtonHidden.Anchor = AnchorStyles.Left;
            this.cbSizeButtonHidden.AutoSize = true;
            this.cbSizeButtonHidden.Location = new Point(83, 259);
            this.cbSizeButtonHidden.Name = "cbSizeButtonHidden";
            this.cbSizeButtonHidden.Size = new Size(15, 14);
            this.cbSizeButtonHidden.TabIndex = 24;
            this.cbSizeButtonHidden.UseVisualStyleBackColor = true;
            // 
            // cBoxEditorStyle
            // 
            this.cBoxEditorStyle.Anchor = AnchorStyles.Left;
            this.cBoxEditorStyle.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cBoxEditorStyle.FormattingEnabled = true;
            this.cBoxEditorStyle.Location = new Point(83, 284);
            this.cBoxEditorStyle.Name = "cBoxEditorStyle";
            this.cBoxEditorStyle.Size = new Size(210, 20);
            this.cBoxEditorStyle.TabIndex = 49;
            // 
            // cBoxEditorSkin
            // 
            this.cBoxEditorSkin.Anchor = AnchorStyles.Left;
            this.cBoxEditorSkin.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cBoxEditorSkin.FormattingEnabled = true;
            this.cBoxEditorSkin.Location = new Point(83, 312);
            this.cBoxEditorSkin.Name = "cBoxEditorSkin";
            this.cBoxEditorSkin.Size = new Size(210, 20);
            this.cBoxEditorSkin.TabIndex = 50;
            // 
            // cBoxEditorMode
            // 
            this.cBoxEditorMode.Anchor = AnchorStyles.Left;
            this.cBoxEditorMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cBoxEditorMode.FormattingEnabled = true;
            this.cBoxEditorMode.Location = new Point(83, 340);
            this.cBoxEditorMode.Name = "cBoxEditorMode";
            this.cBoxEditorMode.Size = new Size(210, 20);
            this.cBoxEditorMode.TabIndex = 51;
            // 
            // lblHeight
            // 
            this.lblHeight.Anchor = AnchorStyles.Left;
            this.lblHeight.AutoSize = true;
            this.lblHeight.Location = new Point(3, 176);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new Size(59, 12);
            this.lblHeight.TabIndex = 52;
            this.lblHeight.Text = "高\u3000\u3000度:";
            // 
            // nudHeight
            // 
            this.nudHeight.CountDot = 0;
            this.nudHeight.EnableValidMinMaxValue = false;
            this.nudHeight.Location = new Point(83, 171);
            this.nudHeight.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.nudHeight.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudHeight.Name = "nudHeight";
            this.nudHeight.Size = new Size(210, 21);
            this.nudHeight.TabIndex = 53;
            this.nudHeight.Text = "0";
            this.nudHeight.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // WebEditorPropertyCtrl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "WebEditorPropertyCtrl";
            this.Size = new Size(431, 379);
            ((ISupportInitialize)(this.errorProvider)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            ((ISupportInitialize)(this.nudHeight)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
