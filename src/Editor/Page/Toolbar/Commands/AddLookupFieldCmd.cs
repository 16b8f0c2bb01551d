/*
 * Declares the toolbar command returning cmdidAddLookupField, placed in the AddOperation group and
 * otherwise adding no members.
 */
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.Page.Toolbar.Commands
{
	class AddLookupFieldCmd : StudioCommandBase
	{
		public override StudioCmdID CommandId
		{
			get { return StudioCmdID.cmdidAddLookupField; }
		}

		public override CommandGroup Group
		{
			get { return CommandGroup.AddOperation; }
		}
	}
}
