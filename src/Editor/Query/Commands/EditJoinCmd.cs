/*
 * Ties the edit-join command to StudioCmdID.cmdidEditJoin and reports the AddOperation group. It
 * has no access modifier, so it is internal.
 */
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.Query.Commands
{
    class EditJoinCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get
            {
                return StudioCmdID.cmdidEditJoin;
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
