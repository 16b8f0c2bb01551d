/*
 * Make-copy command with id cmdidMakeCopy in the AddOperation group, with no shortcut. Its text,
 * image and order come from base-class resources.
 */
using System.Windows.Forms;
namespace VALRELIO.Studio.Controls.Common.Commands.CommonCommands
{
    class MakeCopyCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidMakeCopy; }
        }

        public override CommandGroup Group
        {
            get { return CommandGroup.AddOperation; }
        }
    }
}
