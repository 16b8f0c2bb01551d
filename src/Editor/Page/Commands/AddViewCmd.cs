/*
 * Declares the add-view and add-window-view commands. Both supply only a command id and the
 * add-operation group for StudioCommandBase to use.
 */
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.Page.Commands
{
    /// <summary>
    /// 添加视图: 带各类视图的子命令
    /// </summary>
    internal class AddViewCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId => StudioCmdID.cmdidAddView;
        public override CommandGroup Group => CommandGroup.AddOperation;
    }

    /// <summary>
    /// 添加窗口视图
    /// </summary>
    internal class AddWindowViewCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId => StudioCmdID.cmdidAddWindowView;
        public override CommandGroup Group => CommandGroup.AddOperation;
    }
}
