/*
 * Declares a command that supplies only the identifier cmdidAddQueryView and the AddOperation
 * group, inheriting anything else from StudioCommandBase.
 */
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Common.Utils;

namespace VALRELIO.Studio.Controls.Editor.Page.Commands
{
    internal class AddQueryViewCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId => StudioCmdID.cmdidAddQueryView;
        public override CommandGroup Group => CommandGroup.AddOperation;
    }
}
