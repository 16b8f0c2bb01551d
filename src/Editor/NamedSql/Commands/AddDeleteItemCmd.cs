/*
 * Declares a studio command identified by cmdidAddDeleteItem and filed under the AddOperation
 * group; these two overridden properties are its only members beyond an empty constructor.
 */
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.NamedSql.Commands
{
    /// <summary>
    /// [添加命名查询 DELETE]
    /// </summary>
    internal class AddDeleteItemCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidAddDeleteItem; }
        }

        public override CommandGroup Group
        {
            get { return CommandGroup.AddOperation; }
        }

        public AddDeleteItemCmd()
        {
        }
    }
}
