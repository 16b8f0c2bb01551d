/*
 * Declares the delete command through two overrides, its command id and the CommonOperation group,
 * and binds it to the Delete key as its shortcut.
 */
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Common.Commands.CommonCommands
{
    class DeleteCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidDelete; }
        }

        public override CommandGroup Group
        {
            get { return CommandGroup.CommonOperation; }
        }
        public override Keys? ShortcutKey
        {
            get
            {
                return Keys.Delete;
            }
        }
    }
}
