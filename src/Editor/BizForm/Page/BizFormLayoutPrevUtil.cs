/*
 * Builds the form-customization preview of a part layout by reusing the layout walker inherited
 * from LayoutPrevUtil and changing only how panels are made and sized. The inherited PaintParts,
 * RePaintPart and PaintRowlayout still drive the traversal. Through virtual dispatch they call
 * this class's GetPartPanel and AddBorderPanel, so every part becomes an unlabeled panel sized
 * from its LayoutPart. In border layouts a part's own positive Height or Width is used, and the
 * inherited 20% rates are only the fallback.
 */
namespace VALRELIO.Studio.Controls.Editor.BizForm.Page
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using VALRELIO.Studio.Controls.Editor.Page.PageLayout;

    /// <summary>
    /// 表单定制工具的 Layout 转换工具
    /// </summary>
    public class BizFormLayoutPrevUtil : LayoutPrevUtil
    {
        /// <summary>
        /// 存储控件的名称与控件的映射关系
        /// </summary>
        private Dictionary<string, Control> ctrls;

        /// <summary>
        /// Initializes a new instance of the <see cref="BizFormLayoutPrevUtil"/> class
        /// </summary>
        /// <param name="ctrls">存储控件的名称与控件的映射关系</param>
        public BizFormLayoutPrevUtil(Dictionary<string, Control> ctrls)
        {
            // Keeps the caller's dictionary object itself rather than a copy, so entries the
            // caller adds later are seen through this field.
            this.ctrls = ctrls;
        }

        /// <summary>
        /// recover panel
        /// </summary>
        /// <param name="containerPart">容器</param>
        /// <param name="parentCol">父级控件</param>
        protected override void RecoverPanel(IPart containerPart, Control parentCol)
        {
            // The base version calls GetPartPanel virtually, so the placeholder it puts back is
            // this class's unlabeled panel, sized from the part.
            base.RecoverPanel(containerPart, parentCol);
        }

        /// <summary>
        /// 画出4个区域的布局
        /// </summary>
        /// <param name="containerPart">容器部份</param>
        /// <param name="parentPanel">部份的控件</param>
        protected override void AddBorderPanel(IPart containerPart, Control parentPanel)
        {
            IOrderedEnumerable<LayoutPart> parts = containerPart.Parts.OrderByDescending(x => x.Region);
            foreach (LayoutPart subPart in parts)
            {
                Control col = this.GetPartPanel(subPart);
                LayoutPart part = subPart;
                switch (subPart.Region)
                {
                    case PartRegion.North:
                        // A positive Height from the part is used as is; otherwise the height is a
                        // share of the parent, e.g. 0 with a parent 400 px high gives 400 × 0.2 =
                        // 80 px, truncated to int.
                        col.Height = part.Height > 0 ? part.Height : (int)((decimal)parentPanel.Height * this.heigthRate);
                        col.Dock = DockStyle.Top;
                        break;
                    case PartRegion.West:
                        // Width follows the same rule: 0 with a 600 px wide parent gives 120 px,
                        // while a stored Width of 150 keeps 150.
                        col.Width = part.Width > 0 ? part.Width : (int)((decimal)parentPanel.Width * this.widthRate);
                        col.Dock = DockStyle.Left;
                        break;
                    case PartRegion.Center:
                        // Center takes whatever space the docked edge panels leave, so its stored
                        // size is ignored.
                        col.Dock = DockStyle.Fill;
                        break;
                    case PartRegion.East:
                        col.Width = part.Width > 0 ? part.Width : (int)((decimal)parentPanel.Width * this.widthRate);
                        col.Dock = DockStyle.Right;
                        break;
                    case PartRegion.South:
                        col.Height = part.Height > 0 ? part.Height : (int)((decimal)parentPanel.Height * this.heigthRate);
                        col.Dock = DockStyle.Bottom;
                        break;
                }

                if (parentPanel.Controls.Count == 1 && parentPanel.Controls[0] is Label)
                {
                    parentPanel.Controls.Clear();
                }

                parentPanel.Controls.Add(col);
            }

            foreach (LayoutPart subPart in parts)
            {
                // The second pass finds each panel again by the "part_" name given in GetPartPanel
                // and fills it with its own children; a part with no children keeps its empty
                // panel.
                Control col = this.FindCol(parentPanel, "part_" + subPart.Name);
                if (subPart.Parts.Count > 0)
                {
                    if (subPart.Layout == LayoutType.rowlayout)
                    {
                        this.PaintRowlayout(subPart, col);
                    }
                    else
                    {
                        this.AddBorderPanel(subPart, col);
                    }
                }
            }
        }

        /// <summary>
        /// 根部份生成一个panel
        /// </summary>
        /// <param name="part">对应的布局</param>
        /// <returns>控件</returns>
        protected override Control GetPartPanel(IPart part)
        {
            Panel returnCol = new Panel();
            returnCol.Name = "part_" + part.Name;
            returnCol.Margin = new Padding(0);
            returnCol.Padding = new Padding(0);
            returnCol.Height = (part as LayoutPart).Height;
            returnCol.Width = (part as LayoutPart).Width;
            return returnCol;
        }
    }
}
