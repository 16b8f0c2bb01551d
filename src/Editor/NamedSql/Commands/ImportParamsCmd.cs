/*
 * Declares a studio command identified by cmdidImportParams and filed under the AddOperation
 * group; these two overridden properties are its only members beyond an empty constructor.
 */
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.NamedSql.Commands
{
    /// <summary>
    ///  [根据语句导入参数]
    /// </summary>
    internal class ImportParamsCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidImportParams; }
        }

        public override CommandGroup Group
        {
            get { return CommandGroup.AddOperation; }
        }

        public ImportParamsCmd()
        {
        }
    }
}
