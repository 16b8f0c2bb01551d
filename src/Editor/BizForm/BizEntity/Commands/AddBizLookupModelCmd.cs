/*
 * Defines the command that pairs the cmdidAddBizLookupModel identifier with the AddOperation
 * group; everything else it has comes from StudioCommandBase.
 */
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.BizForm.BizEntity.Commands
{
    class AddBizLookupModelCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidAddBizLookupModel; }
        }

        public override CommandGroup Group
        {
            get { return CommandGroup.AddOperation; }
        }
    }
}
