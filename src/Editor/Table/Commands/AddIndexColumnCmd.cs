/*
 * Declares the table editor's add-index-column command. It supplies only its command id and the
 * AddOperation group used to place it among the commands.
 */
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.Table.Commands
{
    /// <summary>
    /// Add-index-column command of the table editor.
    /// </summary>
    internal class AddIndexColumnCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidAddIndexColumn; }
        }

        public override CommandGroup Group
        {
            get { return CommandGroup.AddOperation; }
        }
    }
}
