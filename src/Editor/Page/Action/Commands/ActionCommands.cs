/*
 * Declares the add-action and import-system-action commands. Each supplies only its command id and
 * the add-operation group; any behaviour comes from StudioCommandBase.
 */
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.Page.Action.Commands
{
    /// <summary>
    /// 添加动作
    /// </summary>
    internal class AddActionCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId => StudioCmdID.cmdidAddAction;
        public override CommandGroup Group => CommandGroup.AddOperation;
    }

    /// <summary>
    /// 导入系统动作
    /// </summary>
    internal class ImportSysActionCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId => StudioCmdID.cmdidImportSysAction;
        public override CommandGroup Group => CommandGroup.AddOperation;
    }
}
