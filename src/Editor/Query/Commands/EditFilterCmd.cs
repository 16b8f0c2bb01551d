/*
 * Ties the edit-filter command to StudioCmdID.cmdidEditFilter. Although it edits, it is grouped
 * under AddOperation like the add commands.
 */
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.Query.Commands
{
    internal class EditFilterCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidEditFilter; }
        }

        public override CommandGroup Group
        {
            get { return CommandGroup.AddOperation; }
        }
    }
}
