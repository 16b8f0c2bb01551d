/*
 * Declares the table editor's add-column command. It only supplies its command id and places
 * itself in the AddOperation group; the command target that receives the id does the work.
 */
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.Table.Commands
{
    /// <summary>
    /// Add-column command of the table editor.
    /// </summary>
    internal class AddColumnItemCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidAddColumnItem; }
        }

        public override CommandGroup Group
        {
            get { return CommandGroup.AddOperation; }
        }
    }
}
