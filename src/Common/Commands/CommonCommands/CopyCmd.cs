/*
 * Copy command in the Clipboard group with shortcut Ctrl+C. Because it is in Clipboard,
 * BuildToolStrip never shows it as a top-level button, only inside context menus or drop-downs.
 */
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Common.Commands.CommonCommands
{
    class CopyCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidCopy; }
        }

        public override CommandGroup Group
        {
            get { return CommandGroup.Clipboard; }
        }

        public override Keys? ShortcutKey
        {
            get
            {
                return  Keys.C | Keys.Control;
            }
        }
    }
}
