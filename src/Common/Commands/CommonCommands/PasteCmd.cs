/*
 * Paste command in the Clipboard group with shortcut Ctrl+V. Because it is in Clipboard,
 * BuildToolStrip never shows it as a top-level button, only inside context menus or drop-downs.
 */
using System.Windows.Forms;
using VALRELIO.Studio.Metadata.Engine;

namespace VALRELIO.Studio.Controls.Common.Commands.CommonCommands
{
    class PasteCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidPaste; }
        }

        public override CommandGroup Group
        {
            get { return CommandGroup.Clipboard; }
        }
        public override Keys? ShortcutKey
        {
            get
            {
                return Keys.V | Keys.Control;
            }
        }
    }
}
