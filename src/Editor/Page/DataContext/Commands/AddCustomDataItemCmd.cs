/*
 * Declares the studio command identified by cmdidAddCustomDataItem and places it in the
 * AddOperation command group, with no other overrides.
 */
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.Page.DataContext.Commands
{
    class AddCustomDataItemCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidAddCustomDataItem; }
        }

		public override CommandGroup Group
        {
			get { return CommandGroup.AddOperation; }
        }
    }
}
