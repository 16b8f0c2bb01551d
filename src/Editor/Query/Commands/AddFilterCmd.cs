/*
 * Ties the add-filter command to StudioCmdID.cmdidAddFilter and places it in the AddOperation
 * command group, with no other behavior.
 */
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.Query.Commands
{
    internal class AddFilterCmd : StudioCommandBase
    {
       public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidAddFilter; }
        }

        public override CommandGroup Group
        {
            get { return CommandGroup.AddOperation; }
        }
    }
}
