/*
 * Declares the add-enum-item command, whose id is cmdidAddEnumItem and whose group is
 * AddOperation, with no further behaviour defined here.
 */
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.Enumeration.Commands
{
    class AddEnumItemCmd : StudioCommandBase
    { 
        public override StudioCmdID CommandId
        {
            get
            {
                return StudioCmdID.cmdidAddEnumItem;
            }
        }

        public override CommandGroup Group
        {
            get
            {
                return CommandGroup.AddOperation;
            }
        }
    }
}
