/*
 * Declares three commands that each pair one fixed StudioCmdID (add toolbar view, add entity view,
 * add grid view) with the AddOperation group. Each class only overrides two getters that return
 * constants, so the ID is all that tells the commands apart.
 */
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Editor.Utils;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model;

namespace VALRELIO.Studio.Controls.Editor.Page.Commands
{
    /// <summary>
    /// Every instance reports the same ID and group; a new view command needs its own subclass and
    /// its own StudioCmdID value.
    /// </summary>
    class AddToolBarViewCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidAddToolBarView; }
        }

        public override CommandGroup Group
        {
            get { return CommandGroup.AddOperation; }
        }
    }

    class AddEntityViewCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidAddEntityView; }
        }

        public override CommandGroup Group
        {
            get { return CommandGroup.AddOperation; }
        }
    }

    class AddGridViewCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidAddGridView; }
        }

        public override CommandGroup Group
        {
            get { return CommandGroup.AddOperation; }
        }
    }
}
