/*
 * Add command with id cmdidAdd in the AddOperation group. It has no shortcut, and its text, image
 * and order come from StudioCommandBase resources.
 */
using System.Windows.Forms;
namespace VALRELIO.Studio.Controls.Common.Commands.CommonCommands
{
    class AddCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidAdd; }
        }

        public override CommandGroup Group
        {
            get { return CommandGroup.AddOperation; }
        }
    }
}
