/*
 * Declares the override-link-property command, which only returns its own command id and the
 * AddOperation group.
 */
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.Entity.Commands
{
    class OverrideLinkPropertyCmd : StudioCommandBase
    {
        public override VALRELIO.Studio.Controls.Common.Commands.StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidOverrideLinkProperty; }
        }
        public override CommandGroup Group
        {
            get { return CommandGroup.AddOperation; }
        }
    }
}
