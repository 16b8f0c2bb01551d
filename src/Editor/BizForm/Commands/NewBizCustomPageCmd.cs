/*
 * Defines the command that pairs the cmdidNewBizCustomPage identifier with the AddOperation group;
 * everything else it has comes from StudioCommandBase.
 */
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.BizForm.Commands
{
    class NewBizCustomPageCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidNewBizCustomPage; }
        }

        public override CommandGroup Group
        {
            get { return CommandGroup.AddOperation; }
        }
    }
}
