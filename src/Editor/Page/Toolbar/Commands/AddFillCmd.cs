/*
 * Defines the toolbar command whose ID is cmdidAddFill and whose group is AddOperation, with no
 * further members of its own.
 */
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.Page.Toolbar.Commands
{
    class AddFillCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidAddFill; }
        }

		public override CommandGroup Group
        {
			get { return CommandGroup.AddOperation; }
        }
    }
}
