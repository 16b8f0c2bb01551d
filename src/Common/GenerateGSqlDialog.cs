/*
 * Lets the user pick tables and generation options before generating SQL. The caller passes every
 * table to InitTables and, after the dialog closes, reads Flag and SelectedTables. The checked
 * list is rebuilt from the stored array whenever the current-project filter changes, and every
 * rebuilt item starts checked. OK stays disabled until InitTables receives a non-empty array.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.CodeGen.Table;

namespace VALRELIO.Studio.Controls.Common
{
    public class GenerateGSqlDialog : StudioForm
    {
        /// <summary>
        /// The full, unfiltered array from InitTables. InitCheckBox reads it, so InitTables must
        /// run before the current-project box can be toggled.
        /// </summary>
        private TableItem[] _tableFullNames;

        private IContainer components;
        private Panel pnlClient;
        private Panel pnlBottom;
        private Button btnCancel;
        private Button btnOK;
        private Label lblPrompt;
        private TableLayoutPanel tabLayout;
        private CheckBox cheDropTable;
        private CheckBox chePrimaryKey;
        private CheckBox cheIndex;
        private CheckBox cheForeignKey;
        private Panel plTables;
        private CheckedListBox cheListTables;
        private CheckBox cbSelectAll;
        private CheckBox cbCurrentProject;

        public GenerateGSqlDialog()
        {
            InitializeComponent();
            btnOK.Enabled = false;
        }

        public void InitTables(TableItem[] tableFullNames)
        {
            _tableFullNames = tableFullNames;
            InitCheckBox();
        }

        private void InitCheckBox()
        {
            // The list is rebuilt from scratch, so any items the user unchecked are checked again
            // after the filter changes, whatever cbSelectAll shows.
            cheListTables.Items.Clear();
            for (int i = 0; i < _tableFullNames.Length; i++)
            {
                // While the box is checked, only items with CurrentProject true are kept; when it
                // is unchecked, every table is listed.
                if (!cbCurrentProject.Checked || _tableFullNames[i].CurrentProject)
                    cheListTables.Items.Add(_tableFullNames[i], true);
            }
            // Uses the length of the full array, not the number of items that passed the filter.
            btnOK.Enabled = _tableFullNames.Length > 0;
        }

        [Browsable(false)]
        public GenerateGSqlFlag Flag
        {
            get
            {
                // CreateTable is always set, and each checked box adds its bit; drop and index
                // checked alone give CreateTable | DropTable | Index.
                GenerateGSqlFlag flag = GenerateGSqlFlag.CreateTable;
                if (cheDropTable.Checked)
                    flag |= GenerateGSqlFlag.DropTable;
                if (chePrimaryKey.Checked)
                    flag |= GenerateGSqlFlag.PrimaryKey;
                if (cheIndex.Checked)
                    flag |= GenerateGSqlFlag.Index;
                if (cheForeignKey.Checked)
                    flag |= GenerateGSqlFlag.ForeignKey;
                return flag;
            }
        }

        [Browsable(false)]
        public string[] SelectedTables
        {
            get
            {
                // Returns FullName, not the displayed Name, in list order. If nothing is checked,
                // the array is empty.
                List<string> tables = new List<string>();
                for (int i = 0; i < cheListTables.Items.Count; i++)
                {
                    if (cheListTables.GetItemChecked(i))
                        tables.Add(((TableItem)cheListTables.Items[i]).FullName);
                }
                return tables.ToArray();
            }
        }

        private void cbSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < cheListTables.Items.Count; i++)
            {
                cheListTables.SetItemChecked(i, cbSelectAll.Checked);
            }
        }

        private void cbCurrentProject_CheckedChanged(object sender, EventArgs e)
        {
            InitCheckBox();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each Checked default is set before its CheckedChanged handler is attached, so building
        /// the form does not run InitCheckBox before InitTables has supplied tables.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GenerateGSqlDialog));
            this.pnlClient = new Panel();
            this.plTables = new Panel();
            this.cheListTables = new CheckedListBox();
            this.tabLayout = new TableLayoutPanel();
            this.cheDropTable = new CheckBox();
            this.chePrimaryKey = new CheckBox();
            this.cheIndex = new CheckBox();
            this.cheForeignKey = new CheckBox();
            this.pnlBottom = new Panel();
            this.cbCurrentProject = new CheckBox();
            this.cbSelectAll = new CheckBox();
            this.lblPrompt = new Label();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.pnlClient.SuspendLayout();
            this.plTables.SuspendLayout();
            this.tabLayout.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlClient
            // 
            resources.ApplyResources(this.pnlClient, "pnlClient");
            this.pnlClient.Controls.Add(this.plTables);
            this.pnlClient.Controls.Add(this.tabLayout);
            this.pnlClient.Name = "pnlClient";
            // 
            // plTables
            // 
            resources.ApplyResources(this.plTables, "plTables");
            this.plTables.Controls.Add(this.cheListTables);
            this.plTables.Name = "plTables";
            // 
            // cheListTables
            // 
            this.cheListTables.CheckOnClick = true;
            resources.ApplyResources(this.cheListTables, "cheListTables");
            this.cheListTables.FormattingEnabled = true;
            this.cheListTables.Name = "cheListTables";
            // 
            // tabLayout
            // 
            resources.ApplyResources(this.tabLayout, "tabLayout");
            this.tabLayout.CausesValidation = false;
            this.tabLayout.Controls.Add(this.cheDropTable, 0, 1);
            this.tabLayout.Controls.Add(this.chePrimaryKey, 2, 1);
            this.tabLayout.Controls.Add(this.cheIndex, 3, 1);
            this.tabLayout.Controls.Add(this.cheForeignKey, 4, 1);
            this.tabLayout.Name = "tabLayout";
            // 
            // cheDropTable
            // 
            resources.ApplyResources(this.cheDropTable, "cheDropTable");
            this.cheDropTable.Checked = true;
            this.cheDropTable.CheckState = CheckState.Checked;
            this.tabLayout.SetColumnSpan(this.cheDropTable, 2);
            this.cheDropTable.Name = "cheDropTable";
            this.cheDropTable.UseVisualStyleBackColor = true;
            // 
            // chePrimaryKey
            // 
            resources.ApplyResources(this.chePrimaryKey, "chePrimaryKey");
            this.chePrimaryKey.Checked = true;
            this.chePrimaryKey.CheckState = CheckState.Checked;
            this.chePrimaryKey.Name = "chePrimaryKey";
            this.chePrimaryKey.UseVisualStyleBackColor = true;
            // 
            // cheIndex
            // 
            resources.ApplyResources(this.cheIndex, "cheIndex");
            this.cheIndex.Checked = true;
            this.cheIndex.CheckState = CheckState.Checked;
            this.cheIndex.Name = "cheIndex";
            this.cheIndex.UseVisualStyleBackColor = true;
            // 
            // cheForeignKey
            // 
            resources.ApplyResources(this.cheForeignKey, "cheForeignKey");
            this.cheForeignKey.Checked = true;
            this.cheForeignKey.CheckState = CheckState.Checked;
            this.tabLayout.SetColumnSpan(this.cheForeignKey, 2);
            this.cheForeignKey.Name = "cheForeignKey";
            this.cheForeignKey.UseVisualStyleBackColor = true;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.cbCurrentProject);
            this.pnlBottom.Controls.Add(this.cbSelectAll);
            this.pnlBottom.Controls.Add(this.lblPrompt);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.btnOK);
            resources.ApplyResources(this.pnlBottom, "pnlBottom");
            this.pnlBottom.Name = "pnlBottom";
            // 
            // cbCurrentProject
            // 
            resources.ApplyResources(this.cbCurrentProject, "cbCurrentProject");
            this.cbCurrentProject.Checked = true;
            this.cbCurrentProject.CheckState = CheckState.Checked;
            this.cbCurrentProject.Name = "cbCurrentProject";
            this.cbCurrentProject.UseVisualStyleBackColor = true;
            this.cbCurrentProject.CheckedChanged += new EventHandler(this.cbCurrentProject_CheckedChanged);
            // 
            // cbSelectAll
            // 
            resources.ApplyResources(this.cbSelectAll, "cbSelectAll");
            this.cbSelectAll.Checked = true;
            this.cbSelectAll.CheckState = CheckState.Checked;
            this.cbSelectAll.Name = "cbSelectAll";
            this.cbSelectAll.UseVisualStyleBackColor = true;
            this.cbSelectAll.CheckedChanged += new EventHandler(this.cbSelectAll_CheckedChanged);
            // 
            // lblPrompt
            // 
            resources.ApplyResources(this.lblPrompt, "lblPrompt");
            this.lblPrompt.ForeColor = Color.Red;
            this.lblPrompt.Name = "lblPrompt";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // GenerateGSqlDialog
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.pnlClient);
            this.Controls.Add(this.pnlBottom);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GenerateGSqlDialog";
            this.pnlClient.ResumeLayout(false);
            this.pnlClient.PerformLayout();
            this.plTables.ResumeLayout(false);
            this.tabLayout.ResumeLayout(false);
            this.tabLayout.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
