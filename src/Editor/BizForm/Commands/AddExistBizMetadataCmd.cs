/*
 * Defines the command that pairs the cmdidAddExistBizMetadata identifier with the AddOperation
 * group; everything else it has comes from StudioCommandBase.
 */
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.BizForm.Commands
{
    class AddExistBizMetadataCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidAddExistBizMetadata; }
        }

        public override CommandGroup Group
        {
            get { return CommandGroup.AddOperation; }
        }
    }
}
