/*
 * Property panel for a GridViewInfo, showing its data source and four yes/no grid options.
 * ModelToUI must run first: it clears old mappings, stores the model in gvi, shows the data
 * source, and disables the data-source button for inherited models. It then binds each checkbox
 * two-way to the Value of a named entry in Properties and registers that path. The button opens
 * NewGridViewDialog for the parent page. On OK it replaces gvi's data source and columns with deep
 * copies of the dialog's result, then asks the enclosing GridViewCtrl to reload so its tabs show
 * the new columns.
 */
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Common;
using VALRELIO.Runtime.Metadata.Model;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Utils;

namespace VALRELIO.Studio.Controls.Editor.Page.Grid
{
    /// <summary>
    /// Property editor of grid view controller
    /// </summary>
    public class GridViewPropertyCtrl : VALRELIO.Studio.Controls.Common.StudioModelEditorBaseCtrl
    {
        /// <summary>
        /// Set only by ModelToUI; the click handler reads and changes it, so it stays null until a
        /// model has been loaded.
        /// </summary>
        private GridViewInfo gvi;

        /// <summary>
        /// Constructor
        /// </summary>
        public GridViewPropertyCtrl()
        {
            InitializeComponent();
        }

        private void btnSelectDataItem_Click(object sender, EventArgs e)
        {
            // The dialog is opened for the nearest IPageInfo ancestor of the edited object, so it
            // offers the data sources of that page.
            var pag = MetadataUtils.GetParent<IPageInfo>(this.EditorObject);
            NewGridViewDialog dialog = new NewGridViewDialog(pag, true);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                tbDataItem.Text = dialog.GridViewInfo.DataSource;
                gvi.DataSource = dialog.GridViewInfo.DataSource;
                // Clearing before the copy loop makes the dialog's columns replace the old ones
                // rather than being appended to them.
                gvi.Columns.Clear();
                foreach (var item in dialog.GridViewInfo.Columns)
                {
                    // Deep-cloning gives gvi its own column objects, so later edits do not touch
                    // the dialog's model.
                    gvi.Columns.Add(item.DeepClone<IGridColumnInfo>());
                }
                //上层控制器ModelToUI
                var gridViewCtrl = this.GetParent<GridViewCtrl>(this);
                // Reloads the whole parent editor, because the binding and header tabs were built
                // from the old column list.
                gridViewCtrl.ModelToEditor(gvi);
            }
        }
        /// <summary>
        /// Assign value to editor
        /// </summary>
        /// <param name="editorModel"></param>
        protected override void ModelToUI(object editorModel)
        {
            // Drops the mappings from any previous model before new ones are registered, since
            // ModelToUI can run again for another object.
            ClearMapping();
            this.EditorObject = editorModel;
            // The as cast yields null for a model that is not a GridViewInfo, so the next line
            // needs a GridViewInfo to succeed.
            gvi = editorModel as GridViewInfo;
            tbDataItem.Text = gvi.DataSource;
            // An inherited grid keeps its data source, so only the selection button is disabled;
            // the checkboxes stay editable.
            btnSelectDataItem.Enabled = !gvi.IsInherited;

            // The mapping path is the property's own object path extended by its Value member, the
            // same member the checkbox binds to below.
            var path = MetadataPath.Combine(gvi.Properties["ShowRowNumber"].ObjectPath, "Value");
            RegistMapping(path, cbShowRowNumber);
            // Old bindings must be cleared first, because WinForms throws when two bindings in one
            // collection target the same property (Checked).
            cbShowRowNumber.DataBindings.Clear();
            // OnPropertyChanged writes to the model as soon as the box is toggled, instead of
            // waiting for the control to be validated.
            cbShowRowNumber.DataBindings.Add("Checked", gvi.Properties["ShowRowNumber"], "Value").DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            path = MetadataPath.Combine(gvi.Properties["MultiSelect"].ObjectPath, "Value");
            RegistMapping(path, cbMultiSelect);
            cbMultiSelect.DataBindings.Clear();
            cbMultiSelect.DataBindings.Add("Checked", gvi.Properties["MultiSelect"], "Value").DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            path = MetadataPath.Combine(gvi.Properties["ShowSummaryRow"].ObjectPath, "Value");
            RegistMapping(path, cbShowSummaryRow);
            cbShowSummaryRow.DataBindings.Clear();
            cbShowSummaryRow.DataBindings.Add("Checked", gvi.Properties["ShowSummaryRow"], "Value").DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            // Same pattern as the three options above, for the HideHeaders property.
            path = MetadataPath.Combine(gvi.Properties["HideHeaders"].ObjectPath, "Value");
            RegistMapping(path, cbHideHeaders);
            cbHideHeaders.DataBindings.Clear();
            cbHideHeaders.DataBindings.Add("Checked", gvi.Properties["HideHeaders"], "Value").DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GridViewPropertyCtrl));
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblDataItem = new System.Windows.Forms.Label();
            this.lblShowRowNumber = new System.Windows.Forms.Label();
            this.cbShowRowNumber = new System.Windows.Forms.CheckBox();
            this.lblMultiSelect = new System.Windows.Forms.Label();
            this.cbMultiSelect = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbShowSummaryRow = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tbDataItem = new System.Windows.Forms.TextBox();
            this.btnSelectDataItem = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cbHideHeaders = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.AutoSize = true;
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.Controls.Add(this.lblDataItem, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.lblShowRowNumber, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.cbShowRowNumber, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.lblMultiSelect, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.cbMultiSelect, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.label1, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.cbShowSummaryRow, 1, 3);
            this.tableLayoutPanel.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.label2, 0, 4);
            this.tableLayoutPanel.Controls.Add(this.cbHideHeaders, 1, 4);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 6;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(496, 144);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // lblDataItem
            // 
            this.lblDataItem.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDataItem.AutoSize = true;
            this.lblDataItem.Location = new System.Drawing.Point(3, 8);
            this.lblDataItem.Name = "lblDataItem";
            this.lblDataItem.Size = new System.Drawing.Size(59, 12);
            this.lblDataItem.TabIndex = 9;
            this.lblDataItem.Text = "数 据 项:";
            // 
            // lblShowRowNumber
            // 
            this.lblShowRowNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblShowRowNumber.AutoSize = true;
            this.lblShowRowNumber.Location = new System.Drawing.Point(3, 36);
            this.lblShowRowNumber.Name = "lblShowRowNumber";
            this.lblShowRowNumber.Size = new System.Drawing.Size(59, 12);
            this.lblShowRowNumber.TabIndex = 11;
            this.lblShowRowNumber.Text = "显示行号:";
            // 
            // cbShowRowNumber
            // 
            this.cbShowRowNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbShowRowNumber.AutoSize = true;
            this.cbShowRowNumber.Location = new System.Drawing.Point(83, 35);
            this.cbShowRowNumber.Name = "cbShowRowNumber";
            this.cbShowRowNumber.Size = new System.Drawing.Size(15, 14);
            this.cbShowRowNumber.TabIndex = 13;
            this.cbShowRowNumber.UseVisualStyleBackColor = true;
            // 
            // lblMultiSelect
            // 
            this.lblMultiSelect.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMultiSelect.AutoSize = true;
            this.lblMultiSelect.Location = new System.Drawing.Point(3, 64);
            this.lblMultiSelect.Name = "lblMultiSelect";
            this.lblMultiSelect.Size = new System.Drawing.Size(59, 12);
            this.lblMultiSelect.TabIndex = 16;
            this.lblMultiSelect.Text = "允许多选:";
            // 
            // cbMultiSelect
            // 
            this.cbMultiSelect.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbMultiSelect.AutoSize = true;
            this.cbMultiSelect.Location = new System.Drawing.Point(83, 63);
            this.cbMultiSelect.Name = "cbMultiSelect";
            this.cbMultiSelect.Size = new System.Drawing.Size(15, 14);
            this.cbMultiSelect.TabIndex = 17;
            this.cbMultiSelect.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 92);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 18;
            this.label1.Text = "带合计行:";
            // 
            // cbShowSummaryRow
            // 
            this.cbShowSummaryRow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbShowSummaryRow.AutoSize = true;
            this.cbShowSummaryRow.Location = new System.Drawing.Point(83, 91);
            this.cbShowSummaryRow.Name = "cbShowSummaryRow";
            this.cbShowSummaryRow.Size = new System.Drawing.Size(15, 14);
            this.cbShowSummaryRow.TabIndex = 19;
            this.cbShowSummaryRow.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tbDataItem);
            this.panel1.Controls.Add(this.btnSelectDataItem);
            this.panel1.Location = new System.Drawing.Point(83, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(277, 22);
            this.panel1.TabIndex = 22;
            // 
            // tbDataItem
            // 
            this.tbDataItem.Location = new System.Drawing.Point(0, 0);
            this.tbDataItem.Name = "tbDataItem";
            this.tbDataItem.ReadOnly = true;
            this.tbDataItem.Size = new System.Drawing.Size(210, 21);
            this.tbDataItem.TabIndex = 10;
            // 
            // btnSelectDataItem
            // 
            this.btnSelectDataItem.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectDataItem.Image")));
            this.btnSelectDataItem.Location = new System.Drawing.Point(213, 0);
            this.btnSelectDataItem.Name = "btnSelectDataItem";
            this.btnSelectDataItem.Size = new System.Drawing.Size(22, 22);
            this.btnSelectDataItem.TabIndex = 21;
            this.btnSelectDataItem.UseVisualStyleBackColor = true;
            this.btnSelectDataItem.Click += new System.EventHandler(this.btnSelectDataItem_Click);
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 120);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 23;
            this.label2.Text = "隐藏表头:";
            // 
            // cbHideHeaders
            // 
            this.cbHideHeaders.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbHideHeaders.AutoSize = true;
            this.cbHideHeaders.Location = new System.Drawing.Point(83, 119);
            this.cbHideHeaders.Name = "cbHideHeaders";
            this.cbHideHeaders.Size = new System.Drawing.Size(15, 14);
            this.cbHideHeaders.TabIndex = 24;
            this.cbHideHeaders.UseVisualStyleBackColor = true;
            // 
            // GridViewPropertyCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "GridViewPropertyCtrl";
            this.Size = new System.Drawing.Size(496, 144);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;

        private System.Windows.Forms.Label lblDataItem;

        /// <summary>
        /// Read-only, so the data source changes only through the dialog button, never by typing.
        /// </summary>
        private System.Windows.Forms.TextBox tbDataItem;

        private System.Windows.Forms.Label lblShowRowNumber;

        private System.Windows.Forms.CheckBox cbShowRowNumber;

        private System.Windows.Forms.Label lblMultiSelect;

        private System.Windows.Forms.CheckBox cbMultiSelect;

        private System.Windows.Forms.Label label1;

        private System.Windows.Forms.CheckBox cbShowSummaryRow;

        private System.Windows.Forms.Button btnSelectDataItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox cbHideHeaders;
    }
}
