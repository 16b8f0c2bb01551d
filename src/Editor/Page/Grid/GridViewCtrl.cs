/*
 * Edits a GridViewInfo model across four tabs: general info, toolbar, column binding and header.
 * The constructor builds the tabs and hooks two events that both save the header control, so
 * header edits are written back when the user switches away from the header tab or moves focus out
 * of the tab control. ModelToUI lets the base class load the model first. It then registers the
 * binding and toolbar tab pages against the object paths of the model's Columns and Toolbar.
 */
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Common;
using VALRELIO.Studio.Controls.Editor.Page.Toolbar;
using System;
using System.Windows.Forms;
namespace VALRELIO.Studio.Controls.Editor.Page.Grid
{
    /// <summary>
    /// Grid view controller
    /// </summary>
    public class GridViewCtrl : VALRELIO.Studio.Controls.Common.TabContainerBaseCtrl
    {

        /// <summary>
        /// Constructor
        /// </summary>
        public GridViewCtrl()
        {
            InitializeComponent();
            // Deselected fires only when a tab loses selection, so header edits are saved as soon
            // as the user switches from the header tab to another one.
            tabControl.Deselected += new TabControlEventHandler(tabControl_Deselected);
            // Leave covers the case Deselected misses: focus leaves the whole tab control while
            // the header tab is still selected.
            tabControl.Leave += new EventHandler(tabControl_Leave);
        }
        /// <summary>
        /// Return TabControl 
        /// </summary>
        protected override System.Windows.Forms.TabControl TabContainer
        {
            get { return tabControl; }
        }

        /// <summary>
        /// Assign value to editor
        /// </summary>
        /// <param name="editorModel"></param>
        protected override void ModelToUI(object editorModel)
        {
            // The base load runs before the tab registrations. The cast on the next line throws
            // InvalidCastException if the model is not a GridViewInfo.
            base.ModelToUI(editorModel);
            GridViewInfo goi = (GridViewInfo)editorModel;
            // Each registration ties a tab page to the path of the model part it edits: Columns
            // for the binding tab, Toolbar for the toolbar tab.
            RegistTabPage(goi.Columns.ObjectPath, this.tabBinding);
            RegistTabPage(goi.Toolbar.ObjectPath, this.tabToolbar);
        }



        private void tabControl_Deselected(object sender, TabControlEventArgs e)
        {
            // Only the header tab has pending state to flush here. Leaving the other tabs saves
            // nothing.
            if (e.TabPage == this.tabHeader)
            {
                this.gridHeaderCtrl.Save();
            }
        }

        private void tabControl_Leave(object sender, EventArgs e)
        {
            // Saves no matter which tab is selected, so the header is saved even if its tab was
            // never opened.
            this.gridHeaderCtrl.Save();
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
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.viewBasicInfoCtrl1 = new VALRELIO.Studio.Controls.Editor.Page.ViewBasicInfoCtrl();
            this.tabToolbar = new System.Windows.Forms.TabPage();
            this.toolbarCtrl = new VALRELIO.Studio.Controls.Editor.Page.Toolbar.ToolbarCtrl();
            this.tabBinding = new System.Windows.Forms.TabPage();
            this.gridBindingCtrl = new GridBindingCtrl();
            this.tabHeader = new System.Windows.Forms.TabPage();
            this.gridHeaderCtrl = new GridHeaderCtrl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.tabToolbar.SuspendLayout();
            this.tabBinding.SuspendLayout();
            this.tabHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabControl.Controls.Add(this.tabGeneral);
            this.tabControl.Controls.Add(this.tabToolbar);
            this.tabControl.Controls.Add(this.tabBinding);
            this.tabControl.Controls.Add(this.tabHeader);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Multiline = true;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(643, 444);
            this.tabControl.TabIndex = 1;
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.viewBasicInfoCtrl1);
            this.tabGeneral.Location = new System.Drawing.Point(4, 4);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Size = new System.Drawing.Size(635, 418);
            this.tabGeneral.TabIndex = 3;
            this.tabGeneral.Text = "基本信息";
            this.tabGeneral.UseVisualStyleBackColor = true;
            // 
            // viewBasicInfoCtrl1
            // 
            this.viewBasicInfoCtrl1.Context = null;
            this.viewBasicInfoCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewBasicInfoCtrl1.Location = new System.Drawing.Point(0, 0);
            this.viewBasicInfoCtrl1.Name = "viewBasicInfoCtrl1";
            this.viewBasicInfoCtrl1.Size = new System.Drawing.Size(635, 418);
            this.viewBasicInfoCtrl1.TabIndex = 1;
            // 
            // tabToolbar
            // 
            this.tabToolbar.Controls.Add(this.toolbarCtrl);
            this.tabToolbar.Location = new System.Drawing.Point(4, 4);
            this.tabToolbar.Name = "tabToolbar";
            this.tabToolbar.Padding = new System.Windows.Forms.Padding(3);
            this.tabToolbar.Size = new System.Drawing.Size(635, 418);
            this.tabToolbar.TabIndex = 0;
            this.tabToolbar.Text = "工具栏定义";
            this.tabToolbar.UseVisualStyleBackColor = true;
            // 
            // toolbarCtrl
            // 
            this.toolbarCtrl.Context = null;
            this.toolbarCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolbarCtrl.Location = new System.Drawing.Point(3, 3);
            this.toolbarCtrl.Name = "toolbarCtrl";
            this.toolbarCtrl.Size = new System.Drawing.Size(186, 68);
            this.toolbarCtrl.TabIndex = 0;
            // 
            // tabBinding
            // 
            this.tabBinding.Controls.Add(this.gridBindingCtrl);
            this.tabBinding.Location = new System.Drawing.Point(4, 4);
            this.tabBinding.Name = "tabBinding";
            this.tabBinding.Padding = new System.Windows.Forms.Padding(3);
            this.tabBinding.Size = new System.Drawing.Size(635, 418);
            this.tabBinding.TabIndex = 1;
            this.tabBinding.Text = "列字段绑定";
            this.tabBinding.UseVisualStyleBackColor = true;
            // 
            // gridBindingCtrl
            // 
            this.gridBindingCtrl.Context = null;
            this.gridBindingCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridBindingCtrl.Location = new System.Drawing.Point(3, 3);
            this.gridBindingCtrl.Name = "gridBindingCtrl";
            this.gridBindingCtrl.Size = new System.Drawing.Size(186, 50);
            this.gridBindingCtrl.TabIndex = 0;
            // 
            // tabHeader
            // 
            this.tabHeader.Controls.Add(this.gridHeaderCtrl);
            this.tabHeader.Location = new System.Drawing.Point(4, 4);
            this.tabHeader.Name = "tabHeader";
            this.tabHeader.Padding = new System.Windows.Forms.Padding(3);
            this.tabHeader.Size = new System.Drawing.Size(635, 418);
            this.tabHeader.TabIndex = 2;
            this.tabHeader.Text = "表头定义";
            this.tabHeader.UseVisualStyleBackColor = true;
            // 
            // gridHeaderCtrl
            // 
            this.gridHeaderCtrl.Context = null;
            this.gridHeaderCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridHeaderCtrl.Location = new System.Drawing.Point(3, 3);
            this.gridHeaderCtrl.Name = "gridHeaderCtrl";
            this.gridHeaderCtrl.Size = new System.Drawing.Size(629, 412);
            this.gridHeaderCtrl.TabIndex = 0;
            // 
            // GridViewCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Name = "GridViewCtrl";
            this.Size = new System.Drawing.Size(643, 444);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabToolbar.ResumeLayout(false);
            this.tabBinding.ResumeLayout(false);
            this.tabHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Holds the four tab pages. It is docked to fill the control, with tabs along the bottom
        /// edge.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl;

        private System.Windows.Forms.TabPage tabBinding;

        private System.Windows.Forms.TabPage tabToolbar;

        private VALRELIO.Studio.Controls.Editor.Page.Toolbar.ToolbarCtrl toolbarCtrl;

        private GridBindingCtrl gridBindingCtrl;

        private System.Windows.Forms.TabPage tabHeader;

        private GridHeaderCtrl gridHeaderCtrl;

        private System.Windows.Forms.TabPage tabGeneral;

        private VALRELIO.Studio.Controls.Editor.Page.ViewBasicInfoCtrl viewBasicInfoCtrl1;
    }
}
