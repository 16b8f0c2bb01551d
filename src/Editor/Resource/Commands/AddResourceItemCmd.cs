/*
 * Ties the add-resource-item command to StudioCmdID.cmdidAddResourceItem and puts it in the
 * AddOperation command group. It adds nothing else to StudioCommandBase.
 */
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.Resource.Commands
{
    internal class AddResourceItemCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get
            {
                return StudioCmdID.cmdidAddResourceItem;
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
