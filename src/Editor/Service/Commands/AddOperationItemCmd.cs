/*
 * Ties the add-operation-item command to StudioCmdID.cmdidAddOperationItem and puts it in the
 * AddOperation command group. It adds nothing else to StudioCommandBase.
 */
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.Service.Commands
{
    internal class AddOperationItemCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get
            {
                return StudioCmdID.cmdidAddOperationItem;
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
