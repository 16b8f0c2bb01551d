/*
 * Declares a page editor command that supplies only two things, the identifier cmdidAddTabView and
 * the AddOperation group, and inherits anything else it does from StudioCommandBase.
 */
using VALRELIO.Runtime.Metadata.Model.UI.TabView;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model;
using System.Windows;

namespace VALRELIO.Studio.Controls.Editor.Page.Commands
{
    internal class AddTabViewCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId => StudioCmdID.cmdidAddTabView;
        public override CommandGroup Group => CommandGroup.AddOperation;
    }
}
