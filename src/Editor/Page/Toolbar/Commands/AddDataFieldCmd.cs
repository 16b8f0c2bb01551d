/*
 * Links StudioCmdID.cmdidAddDateField to a StudioCommandBase subclass in
 * CommandGroup.AddOperation; it inherits every other member from the base.
 */
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.Page.Toolbar.Commands
{
    class AddDataFieldCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidAddDateField; }
        }

        public override CommandGroup Group
        {
            get { return CommandGroup.AddOperation; }
        }
    }
}
