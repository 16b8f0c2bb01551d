using System.Windows.Forms;
using VALRELIO.Studio.Controls.Common.Wizard;
using VALRELIO.Studio.Controls.IStudio.Wizard.NewProject;

namespace StudioHost
{
    /// <summary>
    /// The shell's new project wizard: the project's name and description (its code follows the
    /// short pinyin of the name), then the modules it takes.
    /// </summary>
    public class HostProjectWizard : NewProjectWizard
    {
        readonly ProjectBaseInfoContext _info = new ProjectBaseInfoContext();

        public HostProjectWizard()
        {
            Text = "新建项目";
            var infoPage = new InternalWizardPage { Name = "info" };
            infoPage.Controls.Add(new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = _info, ToolbarVisible = false });
            Modules = new NewIStudioProjectModulePage { Name = "modules" };
            Pages.Add(infoPage);
            Pages.Add(Modules);
        }

        public NewIStudioProjectModulePage Modules { get; private set; }

        public override ProjectBaseInfoContext ProjectInfo
        {
            get { return _info; }
        }
    }
}
