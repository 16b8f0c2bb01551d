/*
 * A Windows Forms tool strip that fills itself in the constructor with five items in fixed order:
 * first, previous, a page label showing page 1, next and last.
 */
using System.Windows.Forms;

namespace VALRELIO.Runtime.Metadata.Model.UI.Actions
{
    /// <summary>
    /// 分页工具栏: 首页, 上一页, 页码, 下一页, 末页
    /// </summary>
    public class PageToolStrip : ToolStrip
    {
        public PageToolStrip()
        {
            Items.Add(new ToolStripButton("首页"));
            Items.Add(new ToolStripButton("上一页"));
            Items.Add(new ToolStripLabel("第 1 页"));
            Items.Add(new ToolStripButton("下一页"));
            Items.Add(new ToolStripButton("末页"));
        }
    }
}
