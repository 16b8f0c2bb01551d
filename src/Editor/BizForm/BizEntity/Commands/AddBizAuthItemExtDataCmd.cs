/*
 * Defines the command that pairs the cmdidAddBizAuthItemExtData identifier with the AddOperation
 * group; everything else it has comes from StudioCommandBase.
 */
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.BizForm.BizEntity.Commands
{
    class AddBizAuthItemExtDataCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidAddBizAuthItemExtData; }
        }

        public override CommandGroup Group
        {
            get { return CommandGroup.AddOperation; }
        }
    }
}
