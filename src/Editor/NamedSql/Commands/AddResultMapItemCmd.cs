/*
 * Declares a studio command identified by cmdidAddResultMapItem and filed under the AddOperation
 * group; these two overridden properties are its only members beyond an empty constructor.
 */
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.NamedSql.Commands
{
    /// <summary>
    ///  [添加结果映射项]
    /// </summary>
    internal class AddResultMapItemCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidAddResultMapItem; }
        }

        public override CommandGroup Group
        {
            get { return CommandGroup.AddOperation; }
        }

        public AddResultMapItemCmd()
        {
        }
    }
}
