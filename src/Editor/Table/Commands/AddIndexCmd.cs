/*
 * Declares the table editor's add-index command. It only supplies its id and the AddOperation
 * group; IndexesCtrl.ExecuteCommand acts on cmdidAddIndex.
 */
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.Table.Commands
{
    /// <summary>
    /// Add-index command of the table editor.
    /// </summary>
    internal class AddIndexCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidAddIndex; }
        }

        public override CommandGroup Group
        {
            get { return CommandGroup.AddOperation; }
        }
    }
}
