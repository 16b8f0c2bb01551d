/*
 * Ties the add-property command to the identifier StudioCmdID.cmdidAddProperty and puts it in the
 * AddOperation command group. Beyond these two property overrides, it adds nothing to
 * StudioCommandBase.
 */
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.NamedSql.Commands
{
    internal class AddPropertyCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get
            {
                return StudioCmdID.cmdidAddProperty;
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
