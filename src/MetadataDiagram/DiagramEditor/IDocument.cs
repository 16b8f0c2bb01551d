/*
 * The contract between the canvas and a diagram document. The canvas sends input already converted
 * to document coordinates, calls Paint with its own zoom and scroll transform applied, and reads
 * GetDocumentArea to size scrolling. Invalidated asks for a repaint and a scroll update, and
 * ShowingWindow asks the canvas to host a popup editor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.MetadataDiagram.DiagramEditor
{
    /// <summary>
    /// 画布所显示和编辑的文档: 在文档坐标中绘制自己, 处理换算后的鼠标和键盘操作
    /// </summary>
    public interface IDocument
    {
        string Name { get; }
        /// <summary>文档需要重绘(内容或大小变化)</summary>
        event EventHandler Invalidated;
        /// <summary>文档要在画布上弹出编辑窗口</summary>
        event PopupWindowEventHandler ShowingWindow;
        RectangleF GetDocumentArea();
        void Paint(Graphics g);
        void MouseDown(AbsoluteMouseEventArgs e);
        void MouseMove(AbsoluteMouseEventArgs e);
        void MouseUp(AbsoluteMouseEventArgs e);
        void DoubleClick(AbsoluteMouseEventArgs e);
        void KeyDown(KeyEventArgs e);
        ContextMenuStrip GetContextMenu(AbsoluteMouseEventArgs e);
        DynamicMenu GetDynamicMenu();
    }

    /// <summary>
    /// 文档提供给工具栏的命令项
    /// </summary>
    public class DynamicMenu : System.Collections.Generic.List<ToolStripItem>
    {
    }
}
