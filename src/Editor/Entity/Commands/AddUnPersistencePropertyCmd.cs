/*
 * Declares the add-unpersistence-property command through two overrides: its command id and the
 * AddOperation group that it shares with the other entity commands.
 */
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Controls.Editor.Entity.Properties.PresentationModel;

namespace VALRELIO.Studio.Controls.Editor.Entity.Commands
{
    class AddUnPersistencePropertyCmd : StudioCommandBase
    {
        public override VALRELIO.Studio.Controls.Common.Commands.StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidAddUnPersistenceProperty; }
        }

        public override CommandGroup Group
        {
            get { return CommandGroup.AddOperation; }
        }
    }
}
