/*
 * Ties the add-argument-item command to StudioCmdID.cmdidAddArgumentItem and puts it in the
 * AddOperation command group. It adds nothing else to StudioCommandBase.
 */
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.Service.Commands
{
    internal class AddArgumentItemCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get
            {
                return StudioCmdID.cmdidAddArgumentItem;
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
