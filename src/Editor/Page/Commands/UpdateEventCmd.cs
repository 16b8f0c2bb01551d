/*
 * Declares a command identified by cmdidUpdateEvent in the Other group, inheriting anything else
 * from StudioCommandBase.
 */
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.Page.Commands
{
    internal class UpdateEventCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId => StudioCmdID.cmdidUpdateEvent;
        public override CommandGroup Group => CommandGroup.Other;
    }
}
