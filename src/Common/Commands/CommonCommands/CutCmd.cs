/*
 * Cut command in the Clipboard group with shortcut Ctrl+X. Because it is in Clipboard,
 * BuildToolStrip never shows it as a top-level button, only inside context menus or drop-downs.
 */
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Common.Commands.CommonCommands
{
    class CutCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidCut; }
        }

        public override CommandGroup Group
        {
            get { return CommandGroup.Clipboard; }
        }

        public override Keys? ShortcutKey
        {
            get
            {
                return Keys.X | Keys.Control;
            }
        }
    }
}
