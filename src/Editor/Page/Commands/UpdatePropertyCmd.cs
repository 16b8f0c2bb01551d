/*
 * Declares a command identified by cmdidUpdateProperty in the Other group, inheriting anything
 * else from StudioCommandBase.
 */
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.Page.Commands
{
    internal class UpdatePropertyCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId => StudioCmdID.cmdidUpdateProperty;
        public override CommandGroup Group => CommandGroup.Other;
    }
}
