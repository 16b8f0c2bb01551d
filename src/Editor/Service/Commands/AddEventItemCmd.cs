/*
 * Ties the add-event-item command to StudioCmdID.cmdidAddEventItem and puts it in the AddOperation
 * command group. It adds nothing else to StudioCommandBase.
 */
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.Service.Commands
{
    internal class AddEventItemCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get
            {
                return StudioCmdID.cmdidAddEventItem;
            }
        }

        public override CommandGroup Group
        {
            get
            {
                return CommandGroup.AddOperation;
            }
        }
    }
}
