/*
 * Declares the add-primary-key command; like the other entity add commands, it only returns its
 * own command id and the AddOperation group.
 */
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.Entity.Commands
{
    /// <summary>
    /// 添加主键
    /// </summary>
    class AddPrimaryKeyCmd : StudioCommandBase
    {
        public override VALRELIO.Studio.Controls.Common.Commands.StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidAddPrimaryKey; }
        }

        public override CommandGroup Group
        {
            get { return CommandGroup.AddOperation; }
        }
    }
}
