/*
 * Locate-metadata command in the CommonOperation group, bound to F12. The key is set and shown on
 * its item only when BuildContextMenu renders it.
 */
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Common.Commands.CommonCommands
{
    class LocateMetadataCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidLocateMetadata; }
        }

        public override CommandGroup Group
        {
            get { return CommandGroup.CommonOperation; }
        }
        public override Keys? ShortcutKey
        {
            get
            {
                return Keys.F12;
            }
        }
    }
}
