/*
 * Ties the import-sub-entity command to StudioCmdID.cmdidImportSubEntity and places it in the
 * AddOperation command group, with no other behavior.
 */
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.Query.Commands
{
    internal class ImportSubEntityCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidImportSubEntity; }
        }

        public override CommandGroup Group
        {
            get { return CommandGroup.AddOperation; }
        }
    }
}
