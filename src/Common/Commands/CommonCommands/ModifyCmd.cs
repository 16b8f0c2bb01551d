/*
 * Modify command with id cmdidModify in the CommonOperation group, with no shortcut. Its text,
 * image and order come from base-class resources.
 */
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Common.Commands.CommonCommands
{
    class ModifyCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidModify; }
        }

        public override CommandGroup Group
        {
            get { return CommandGroup.CommonOperation; }
        }
    }
}
