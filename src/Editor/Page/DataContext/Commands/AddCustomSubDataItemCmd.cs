/*
 * Defines the command carrying the cmdidAddCustomSubDataItem ID; like its sibling commands it sits
 * in the AddOperation group and overrides nothing more.
 */
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.Page.DataContext.Commands
{
    class AddCustomSubDataItemCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidAddCustomSubDataItem; }
        }

		public override CommandGroup Group
        {
			get { return CommandGroup.AddOperation; }
        }
    }
}
