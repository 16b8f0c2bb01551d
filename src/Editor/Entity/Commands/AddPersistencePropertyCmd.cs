/*
 * Declares the add-persistence-property command; its only content is two overrides, one returning
 * its command id and one placing it in the AddOperation group.
 */
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.Entity.Commands
{
    /// <summary>
    /// 添加属性
    /// </summary>
    class AddPersistencePropertyCmd : StudioCommandBase
    {
        public override VALRELIO.Studio.Controls.Common.Commands.StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidAddPersistenceProperty; }
        }

        public override CommandGroup Group
        {
            get { return CommandGroup.AddOperation; }
        }
    }
}
