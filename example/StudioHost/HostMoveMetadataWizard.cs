using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common.Wizard;
using VALRELIO.Studio.Controls.Refactoring;

namespace StudioHost
{
    /// <summary>
    /// The shell's move-metadata wizard: the destination package (one of the solution's namespaces),
    /// then the library's preview of the objects that refer to the moved ones; Finish ends it with OK.
    /// </summary>
    public class HostMoveMetadataWizard : WizardDialog
    {
        public HostMoveMetadataWizard(MoveMetadataContext context, IEnumerable<string> namespaces)
        {
            Text = "移动元数据";
            var packages = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
            packages.Items.AddRange(namespaces.Select(n => (object)new Package(n)).ToArray());
            var destPage = new InternalWizardPage { Name = "dest" };
            destPage.Banner.Title = "目标包";
            destPage.Banner.Subtitle = "移动 " + string.Join(", ", context.MetadataObjects.Select(o => o.FullName)) + " 到";
            destPage.Controls.Add(packages);
            packages.BringToFront();
            destPage.WizardNext += (s, e) =>
            {
                context.DestItem = packages.SelectedItem as IProjectItem;
                // a moved object may not take the name of one in the destination
                string clash = context.DestItem == null ? null : context.MetadataObjects.Where(o => o.Namespace != context.DestItem.FullName)
                    .Select(o => context.DestItem.FullName + "." + o.Name).FirstOrDefault(context.Engine.HasObject);
                if (clash != null) UIUtils.ShowError(string.Format("元数据 [{0}] 已存在", clash));
                e.Cancel = context.DestItem == null || clash != null;
            };
            Pages.Add(destPage);
            Pages.Add(new MoveMetadataPreviewPage(context) { Name = "preview" });
        }

        /// <summary>A namespace of the solution as a package.</summary>
        class Package : IProjectItem
        {
            public Package(string fullName) { FullName = fullName; }
            public string DisplayName { get { return FullName; } }
            public string FullName { get; private set; }
            public ProjectItemType ItemType { get { return ProjectItemType.Package; } }
            public IProjectItem[] GetChildren(ProjectItemType childType) { return new IProjectItem[0]; }
            public override string ToString() { return FullName; }
        }
    }
}
