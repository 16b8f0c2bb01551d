/*
 * Ties the add-join command to StudioCmdID.cmdidAddJoin within the AddOperation group. With no
 * access modifier, the class is internal, like its siblings.
 */
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.Query.Commands
{
    class AddJoinCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get
            {
                return StudioCmdID.cmdidAddJoin;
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
