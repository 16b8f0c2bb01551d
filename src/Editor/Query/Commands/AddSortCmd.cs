/*
 * Ties the add-sort command to StudioCmdID.cmdidAddSort and puts it in the AddOperation command
 * group; it has no other behavior.
 */
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.Query.Commands
{
    internal class AddSortCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidAddSort; }
        }

        public override CommandGroup Group
        {
            get { return CommandGroup.AddOperation; }
        }
    }
}
