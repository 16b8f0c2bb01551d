/*
 * Ties the import-property command to StudioCmdID.cmdidImportProperty and places it in the
 * AddOperation command group, with no other behavior.
 */
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.Query.Commands
{
    internal class ImportPropertyCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidImportProperty; }
        }

        public override CommandGroup Group
        {
            get { return CommandGroup.AddOperation; }
        }
    }
}
