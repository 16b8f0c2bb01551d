/*
 * Declares the add-link-property command by overriding two members only: it returns its own
 * command id and places the command in the AddOperation group.
 */
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.Entity.Commands
{
    /// <summary>
    /// 建立关系
    /// </summary>
    class AddLinkPropertyCmd : StudioCommandBase
    {
        public override VALRELIO.Studio.Controls.Common.Commands.StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidAddLinkProperty; }
        }

        public override CommandGroup Group
        {
            get { return CommandGroup.AddOperation; }
        }
    }
}
