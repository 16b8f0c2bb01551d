/*
 * Declares the convert-to-persistence-property command; it overrides just its command id and puts
 * the command in the AddOperation group.
 */
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.Entity.Commands
{
    class ConvertToPersistencePropertyCmd : StudioCommandBase
    {
        public override VALRELIO.Studio.Controls.Common.Commands.StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidConvertToPersistenceProperty; }
        }
        public override CommandGroup Group
        {
            get { return CommandGroup.AddOperation; }
        }
    }
}
