/*
 * Hosts a navigation bar with two groups. The expanded module group holds a ModuleCtrl, and a
 * hidden system-configuration group holds a SysManagerCtrl. Construction only lays the controls
 * out. The module tree gets its model and context menu only when InitModuleData is called, which
 * wires it to the local-solution tree-model builder and action builder.
 */
using DevExpress.XtraNavBar;
using VALRELIO.Studio.Controls.Common;
namespace VALRELIO.Studio.Controls.IStudio.Navigator
{
    public class NavigatorCtrl : StudioUserControl
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraNavBar.NavBarControl navBarControl1;
        private DevExpress.XtraNavBar.NavBarGroup nbgModule;
        private DevExpress.XtraNavBar.NavBarGroup nbgSysManger;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer2;
        private VALRELIO.Studio.Controls.IStudio.Navigator.ModuleCtrl moduleCtrl1;
        private VALRELIO.Studio.Controls.IStudio.Navigator.SysManagerCtrl sysManagerCtrl1;

        public NavigatorCtrl()
        {
            InitializeComponent();
        }

        public void InitModuleData()
        {
            // The designer has already turned on editor opening, moving and renaming for
            // moduleCtrl1, with check boxes left off, so the tree built here allows those three.
            moduleCtrl1.InitTreeData(LocalSlnTreeModelBuilder.Instance, LocalSlnNavigatorActionBuilder.Instance);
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
            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            this.nbgModule = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.moduleCtrl1 = new VALRELIO.Studio.Controls.IStudio.Navigator.ModuleCtrl();
            this.navBarGroupControlContainer2 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.sysManagerCtrl1 = new VALRELIO.Studio.Controls.IStudio.Navigator.SysManagerCtrl();
            this.nbgSysManger = new DevExpress.XtraNavBar.NavBarGroup();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            this.navBarControl1.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            this.navBarGroupControlContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // navBarControl1
            // 
            this.navBarControl1.ActiveGroup = this.nbgModule;
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer2);
            this.navBarControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.nbgModule,
            this.nbgSysManger});
            this.navBarControl1.Location = new System.Drawing.Point(0, 0);
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.OptionsNavPane.ExpandedWidth = 200;
            this.navBarControl1.Size = new System.Drawing.Size(200, 390);
            this.navBarControl1.TabIndex = 0;
            this.navBarControl1.Text = "navBarControl1";
            this.navBarControl1.View = new DevExpress.XtraNavBar.ViewInfo.XP2ViewInfoRegistrator();
            // 
            // nbgModule
            // 
            this.nbgModule.Caption = "模块";
            this.nbgModule.ControlContainer = this.navBarGroupControlContainer1;
            this.nbgModule.Expanded = true;
            this.nbgModule.GroupClientHeight = 80;
            this.nbgModule.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.nbgModule.Name = "nbgModule";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Controls.Add(this.moduleCtrl1);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(198, 365);
            this.navBarGroupControlContainer1.TabIndex = 0;
            // 
            // moduleCtrl1
            // 
            this.moduleCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.moduleCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.moduleCtrl1.Location = new System.Drawing.Point(0, 0);
            this.moduleCtrl1.ModuleEditorEnabled = true;
            this.moduleCtrl1.MoveEnabled = true;
            this.moduleCtrl1.Name = "moduleCtrl1";
            this.moduleCtrl1.RenameEnabled = true;
            this.moduleCtrl1.Size = new System.Drawing.Size(198, 365);
            this.moduleCtrl1.TabIndex = 0;
            // 
            // navBarGroupControlContainer2
            // 
            this.navBarGroupControlContainer2.Controls.Add(this.sysManagerCtrl1);
            this.navBarGroupControlContainer2.Name = "navBarGroupControlContainer2";
            this.navBarGroupControlContainer2.Size = new System.Drawing.Size(198, 341);
            this.navBarGroupControlContainer2.TabIndex = 1;
            // 
            // sysManagerCtrl1
            // 
            this.sysManagerCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysManagerCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.sysManagerCtrl1.Location = new System.Drawing.Point(0, 0);
            this.sysManagerCtrl1.Name = "sysManagerCtrl1";
            this.sysManagerCtrl1.Size = new System.Drawing.Size(198, 341);
            this.sysManagerCtrl1.TabIndex = 0;
            // 
            // nbgSysManger
            // 
            this.nbgSysManger.Caption = "系统配置";
            this.nbgSysManger.ControlContainer = this.navBarGroupControlContainer2;
            this.nbgSysManger.GroupClientHeight = 80;
            this.nbgSysManger.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.nbgSysManger.Name = "nbgSysManger";
            this.nbgSysManger.Visible = false;
            // 
            // NavigatorCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.navBarControl1);
            this.Name = "NavigatorCtrl";
            this.Size = new System.Drawing.Size(200, 390);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            this.navBarControl1.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            this.navBarGroupControlContainer2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion


    }
}
