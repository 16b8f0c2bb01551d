/*
 * Declares the move-up and move-down commands, which differ only in their command id; both belong
 * to the CommonOperation group and, unlike the delete command, declare no shortcut key.
 */
namespace VALRELIO.Studio.Controls.Common.Commands.CommonCommands
{
    class MoveUpCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidMoveUp; }
        }

        public override CommandGroup Group
        {
            get { return CommandGroup.CommonOperation; }
        }

    }
    class MoveDownCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidMoveDown; }
        }

        public override CommandGroup Group
        {
            get { return CommandGroup.CommonOperation; }
        }
    }
}
