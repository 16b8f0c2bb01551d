/*
 * Defines the tree-page command carrying cmdidAddColumn in the AddOperation group, with only these
 * two properties overridden here.
 */
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.Page.Tree.Commands
{
    class AddColumnCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidAddColumn; }
        }

		public override CommandGroup Group
        {
			get { return CommandGroup.AddOperation; }
        }
    }
}
