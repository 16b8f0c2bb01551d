using System;

namespace VALRELIO.Studio.Controls.IStudio.Actions
{
    /// <summary>
    /// Flags with a zero member: MainIdeMenuStrip is what remains when no bit is set, and
    /// HasFlag(MainIdeMenuStrip) is always true, so test it by equality. ToolBar | ContextMenuStrip
    /// is 6.
    /// </summary>
    [Flags]
    public enum ActionLocation
    {       
        /// <summary>
        /// 该动作默认挂在ui上的位置
        /// </summary>
        MainIdeMenuStrip = 0x00,        

        /// <summary>
        /// 动作挂在工具栏上
        /// </summary>
        ToolBar = 0x02,

        /// <summary>
        /// 动作挂在上下文菜单
        /// </summary>
        ContextMenuStrip = 0x04
    }
}
