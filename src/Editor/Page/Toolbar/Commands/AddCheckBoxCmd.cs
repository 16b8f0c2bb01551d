/*
 * Maps a toolbar command class to cmdidAddCheckBox and puts it in the AddOperation group; nothing
 * else is overridden.
 */
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.Page.Toolbar.Commands
{
	class AddCheckBoxCmd : StudioCommandBase
	{
		public override StudioCmdID CommandId
		{
			get { return StudioCmdID.cmdidAddCheckBox; }
		}

		public override CommandGroup Group
		{
			get { return CommandGroup.AddOperation; }
		}
	}
}
