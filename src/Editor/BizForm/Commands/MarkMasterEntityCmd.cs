/*
 * Defines the command that pairs the cmdidMarkMasterEntity identifier with the CommonOperation
 * group; everything else it has comes from StudioCommandBase.
 */
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.BizForm.Commands
{
    class MarkMasterEntityCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidMarkMasterEntity; }
        }

        public override CommandGroup Group
        {
            get { return CommandGroup.CommonOperation; }
        }
    }
}
