/*
 * Declares a studio command identified by cmdidAddParamItem and filed under the AddOperation
 * group; these two overridden properties are its only members beyond an empty constructor.
 */
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.NamedSql.Commands
{
    /// <summary>
    ///  [添加参数项]
    /// </summary>
    internal class AddParamItemCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidAddParamItem; }
        }

        public override CommandGroup Group
        {
            get { return CommandGroup.AddOperation; }
        }

        public AddParamItemCmd()
        {
        }
    }
}
