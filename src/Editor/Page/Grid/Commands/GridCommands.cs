/*
 * Command types for the grid header editor. Each one only supplies a StudioCmdID and a
 * CommandGroup to StudioCommandBase and holds no state or logic of its own.
 */
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.Page.Grid.Commands
{
    /// <summary>
    /// 一次添加多列
    /// </summary>
    internal class AddMultiCmd : StudioCommandBase
    {
        /// <summary>
        /// Adding several columns and adding a header row both sit in AddOperation.
        /// </summary>
        public override StudioCmdID CommandId => StudioCmdID.cmdidAddMulti;
        public override CommandGroup Group => CommandGroup.AddOperation;
    }

    /// <summary>
    /// 切换列编辑器
    /// </summary>
    internal class SwichEditorCmd : StudioCommandBase
    {
        /// <summary>
        /// Placed in Other, together with merge/split and save.
        /// </summary>
        public override StudioCmdID CommandId => StudioCmdID.cmdidSwichEditor;
        public override CommandGroup Group => CommandGroup.Other;
    }

    /// <summary>
    /// 表头添加一行
    /// </summary>
    internal class AddRowCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId => StudioCmdID.cmdidAddRow;
        public override CommandGroup Group => CommandGroup.AddOperation;
    }

    /// <summary>
    /// 撤消
    /// </summary>
    internal class UnDoCmd : StudioCommandBase
    {
        /// <summary>
        /// Undo and redo share CommonOperation.
        /// </summary>
        public override StudioCmdID CommandId => StudioCmdID.cmdidUnDo;
        public override CommandGroup Group => CommandGroup.CommonOperation;
    }

    /// <summary>
    /// 恢复
    /// </summary>
    internal class ReDoCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId => StudioCmdID.cmdidReDo;
        public override CommandGroup Group => CommandGroup.CommonOperation;
    }

    /// <summary>
    /// 合并或拆分单元格
    /// </summary>
    internal class SplitMergedCellsCmd : StudioCommandBase
    {
        /// <summary>
        /// One command id serves both merging and splitting cells.
        /// </summary>
        public override StudioCmdID CommandId => StudioCmdID.cmdidSplitMergedCells;
        public override CommandGroup Group => CommandGroup.Other;
    }

    /// <summary>
    /// 保存表头
    /// </summary>
    internal class SaveCmd : StudioCommandBase
    {
        /// <summary>
        /// Save sits in Other, not with the common undo/redo operations.
        /// </summary>
        public override StudioCmdID CommandId => StudioCmdID.cmdidSave;
        public override CommandGroup Group => CommandGroup.Other;
    }
}
