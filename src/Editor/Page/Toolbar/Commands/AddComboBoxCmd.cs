/*
 * Declares the toolbar command reporting cmdidAddComboBox, grouped with the other add commands
 * under AddOperation and otherwise empty.
 */
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.Page.Toolbar.Commands
{
	class AddComboBoxCmd : StudioCommandBase
	{
		public override StudioCmdID CommandId
		{
			get { return StudioCmdID.cmdidAddComboBox; }
		}

		public override CommandGroup Group
		{
			get { return CommandGroup.AddOperation; }
		}
	}
}
