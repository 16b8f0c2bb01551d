/*
 * Gives a toolbar command the cmdidAddDictField ID and the AddOperation group, the only two
 * members it overrides from StudioCommandBase.
 */
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.Page.Toolbar.Commands
{
    class AddDictFieldCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidAddDictField; }
        }

		public override CommandGroup Group
        {
			get { return CommandGroup.AddOperation; }
        }
    }
}
