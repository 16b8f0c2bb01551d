/*
 * Supplies the cmdidAddButton command ID and the AddOperation group for a toolbar command,
 * overriding only these two properties.
 */
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.Page.Toolbar.Commands
{
    class AddButtonCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidAddButton; }
        }

       public override CommandGroup Group
        {
			get { return CommandGroup.AddOperation; }
        }
    }
}
