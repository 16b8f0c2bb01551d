/*
 * Ties the add-operation-event-item command to StudioCmdID.cmdidAddOperationEventItem within the
 * AddOperation command group. It adds nothing else to StudioCommandBase.
 */
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.Service.Commands
{
    internal class AddOperationEventItemCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get
            {
                return StudioCmdID.cmdidAddOperationEventItem;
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
