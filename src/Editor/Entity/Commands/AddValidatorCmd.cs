/*
 * Declares the add-validator command, supplying only its command id and the AddOperation group to
 * the command base class.
 */
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.Entity.Commands
{
    class AddValidatorCmd : StudioCommandBase
    {
        public override VALRELIO.Studio.Controls.Common.Commands.StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidAddValidator; }
        }
        public override CommandGroup Group
        {
            get { return CommandGroup.AddOperation; }
        }
    }
}
