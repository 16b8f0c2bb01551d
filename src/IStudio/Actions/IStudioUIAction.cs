using System;
using System.Windows.Forms;
using System.Windows;

namespace VALRELIO.Studio.Controls.IStudio.Actions
{
    /// <summary>
    /// One menu item or toolbar button. Items with the same Group sit together and are ordered by
    /// Priority within it.
    /// </summary>
    public interface IStudioUIAction
    {
        /// <summary>
        /// 菜单ID
        /// </summary>
        string Id { get; }

        /// <summary>
        /// 菜单或按钮要显示的文字
        /// </summary>
        string Text { get; }

        /// <summary>
        /// 菜单或按钮显示的图像
        /// </summary>
        System.Drawing.Image TargetImage { get; }

        /// <summary>
        /// 菜单或按钮的快捷键
        /// </summary>
        System.Nullable<System.Windows.Forms.Keys> ShortcutKey { get; }

        /// <summary>
        /// 菜单的分组，相同Group放在一起
        /// </summary>
        string Group { get; }

        /// <summary>
        /// Group内的排序优先级
        /// </summary>
        int Priority { get; }

        /// <summary>
        /// 用户触发菜单或按钮时运行的方法
        /// </summary>
        void Run();

        /// <summary>
        /// Enabled and visible state. An action can recompute both from the selection given to
        /// ChangeSelection.
        /// </summary>
        bool IsEnabled { get; }

        bool IsVisible { get; }

        /// <summary>
        /// 父级菜单的名称(如成Action是添加到工具条中，这个一定要返回null)
        /// </summary>
        string ParentAction { get; }

        /// <summary>
        /// 选中对象变化的话，这个方法会被调用
        /// </summary>
        /// <param name="selection"></param>
        void ChangeSelection(IStructSelection selection);
    }
}
