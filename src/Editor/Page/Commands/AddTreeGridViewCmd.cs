/*
 * Declares a command that supplies only the identifier cmdidAddTreeGridView and the AddOperation
 * group, inheriting anything else from StudioCommandBase.
 */
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Common.Utils;

namespace VALRELIO.Studio.Controls.Editor.Page.Commands
{
    internal class AddTreeGridViewCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId => StudioCmdID.cmdidAddTreeGridView;
        public override CommandGroup Group => CommandGroup.AddOperation;
    }
}
