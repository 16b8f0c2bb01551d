/*
 * Draws a preview of a page layout model as nested WinForms panels and can save it as a PNG. Each
 * part becomes a panel named "part_" plus its name, and RePaintPart, RowHeightChanged and the
 * recursion use that name to find the panel again. Row layouts become a one-column
 * TableLayoutPanel with percentage rows, and other layouts become border layouts whose region
 * parts dock to the matching edges. The two painters call each other for nested parts, and
 * subclasses change the result by overriding GetPartPanel, AddBorderPanel and RecoverPanel.
 */
namespace VALRELIO.Studio.Controls.Editor.Page.PageLayout
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// 布局预览工具
    /// </summary>
    public class LayoutPrevUtil
    {
        /// <summary>
        /// 存储布局预览控件的panel
        /// </summary>
        private Panel panel = new Panel();

        /// <summary>
        /// partRegion.North和Region.South的宽百分比
        /// </summary>
        protected decimal heigthRate = 0.2M;

        /// <summary>
        /// partRegion:East和Region.West的宽百分比
        /// </summary>
        protected decimal widthRate = 0.2M;

        /// <summary>
        /// Initializes a new instance of the <see cref="LayoutPrevUtil"/> class
        /// </summary>
        public LayoutPrevUtil()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LayoutPrevUtil"/> class
        /// </summary>
        /// <param name="panel">预览用的控件</param>
        public LayoutPrevUtil(Panel panel)
        {
            this.Panel = panel;
        }

        /// <summary>
        /// Gets or sets panel
        /// </summary>
        public Panel Panel
        {
            get { return this.panel; }
            set { this.panel = value; }
        }

        /// <summary>
        /// 画出布局
        /// </summary>
        /// <param name="model">布局</param>
        public void PaintParts(LayoutModel model)
        {
            this.panel.Controls.Clear();
            // Everything in the root panel is removed first, so repeated calls redraw from
            // scratch.
            if (model.Layout == LayoutType.rowlayout)
            {
                this.PaintRowlayout(model, this.panel);
            }
            else
            {
                this.PaintBorder(model, this.panel);
            }
        }

        /// <summary>
        /// 重画部份布局
        /// </summary>
        /// <param name="containerPart">重画的部份</param>
        public void RePaintPart(IPart containerPart)
        {
            // A container whose panel is not found by name is drawn into the root panel.
            Control col = this.FindCol(this.panel, "part_" + containerPart.Name);
            if (col == null)
            {
                col = this.panel;
            }

            if (containerPart.Layout == LayoutType.rowlayout)
            {
                this.PaintRowlayout(containerPart, col);
            }
            else
            {
                this.PaintBorder(containerPart, col);
            }
        }

        /// <summary>
        /// 高度布局的画法
        /// </summary>
        /// <param name="containerPart">容器部份</param>
        /// <param name="parentCol">容纳布局的控件</param>
        protected void PaintRowlayout(IPart containerPart, Control parentCol)
        {
            // A row container with no children gets back a single placeholder panel instead of a
            // table.
            if (containerPart.Parts.Count == 0)
            {
                this.RecoverPanel(containerPart, parentCol);
                return;
            }

            TableLayoutPanel tableLayout;
            // An existing table in the first slot is reused; anything else in the parent is
            // discarded and replaced by a fresh one-column table.
            if (parentCol.Controls.Count == 0 || !(parentCol.Controls[0] is TableLayoutPanel))
            {
                parentCol.Controls.Clear();
                tableLayout = new TableLayoutPanel();
                tableLayout.RowCount = 1;
                tableLayout.ColumnCount = 1;
                tableLayout.Dock = DockStyle.Fill;
                parentCol.Controls.Add(tableLayout);
            }

            tableLayout = parentCol.Controls[0] as TableLayoutPanel;
            tableLayout.Margin = new Padding(0);
            tableLayout.Padding = new Padding(0);
            // Rows and styles are rebuilt on each call, keeping one row style per child in the
            // same order as Parts, which RowHeightChanged relies on.
            tableLayout.RowCount = containerPart.Parts.Count;
            tableLayout.Controls.Clear();
            tableLayout.RowStyles.Clear();

            for (int i = 0; i < containerPart.Parts.Count; i++)
            {
                LayoutPart subPart = containerPart.Parts[i];
                Control partPanel = this.GetPartPanel(subPart);
                partPanel.Width = tableLayout.Width;
                tableLayout.Controls.Add(partPanel, 0, i);
                // RowHeight is a fraction, so 0.25 gives a 25% row, and the table shares its
                // height by these percentages.
                tableLayout.RowStyles.Add(new RowStyle(SizeType.Percent, (float)(subPart.RowHeight * 100)));
                if (subPart.Parts.Count > 0)
                {
                    if (subPart.Layout == LayoutType.rowlayout)
                    {
                        this.PaintRowlayout(subPart, partPanel);
                    }
                    else
                    {
                        this.AddBorderPanel(subPart, partPanel);
                    }
                }
            }
        }

        /// <summary>
        /// 某一行的高度发生变化
        /// </summary>
        /// <param name="subPart">要发生高度的变化的部份</param>
        /// <param name="containerPart">容器</param>
        public void RowHeightChanged(LayoutPart subPart, IPart containerPart)
        {
            Control parentControl = this.FindCol(this.panel, "part_" + containerPart.Name);

            if (parentControl == null)
            {
                parentControl = this.panel;
            }

            // Only a parent whose first child is the table built by PaintRowlayout is updated;
            // border layouts are left unchanged.
            if (!(parentControl.Controls[0] is TableLayoutPanel))
            {
                return;
            }

            TableLayoutPanel tableLayout = parentControl.Controls[0] as TableLayoutPanel;
            int index = containerPart.Parts.IndexOf(subPart);
            if (index < 0)
            {
                return;
            }

            // The style at the child's index is replaced, not appended. For example, giving the
            // second part RowHeight 0.5 swaps style 1 for a 50% row.
            tableLayout.RowStyles.RemoveAt(index);
            tableLayout.RowStyles.Insert(index, new RowStyle(SizeType.Percent, (float)(subPart.RowHeight * 100)));
        }

        /// <summary>
        /// 画出分4个区域的布局
        /// </summary>
        /// <param name="containerPart">容器布局</param>
        /// <param name="parentCol">容纳布局的控件</param>
        private void PaintBorder(IPart containerPart, Control parentCol)
        {
            parentCol.Controls.Clear();
            this.AddBorderPanel(containerPart, parentCol);
            // With no children, AddBorderPanel added nothing, so the parent gets the placeholder
            // panel instead.
            if (containerPart.Parts.Count == 0)
            {
                this.RecoverPanel(containerPart, parentCol);
            }
        }

        /// <summary>
        /// recover panel
        /// </summary>
        /// <param name="containerPart">容器</param>
        /// <param name="parentCol">父级控件</param>
        protected virtual void RecoverPanel(IPart containerPart, Control parentCol)
        {
            // The placeholder is the part's own panel without a border; the cast needs
            // GetPartPanel to return a Panel.
            parentCol.Controls.Clear();
            Control control = this.GetPartPanel(containerPart);
            (control as Panel).BorderStyle = BorderStyle.None;
            parentCol.Controls.Add(control);
        }

        /// <summary>
        /// 画出4个区域的布局
        /// </summary>
        /// <param name="containerPart">容器部份</param>
        /// <param name="parentPanel">部份的控件</param>
        protected virtual void AddBorderPanel(IPart containerPart, Control parentPanel)
        {
            // Parts are added in descending Region order. With docking, the order in which
            // children are added decides which edge panel claims its space first, so this order
            // sets how corners and the Center share the parent.
            IOrderedEnumerable<LayoutPart> parts = containerPart.Parts.OrderByDescending(x => x.Region);
            foreach (LayoutPart subPart in parts)
            {
                Control col = this.GetPartPanel(subPart);
                switch (subPart.Region)
                {
                    case PartRegion.North:
                        // North and South take heigthRate of the parent's current height, e.g. 500
                        // px × 0.2 = 100 px; West and East take widthRate of its width in the same
                        // way.
                        col.Height = (int)((decimal)parentPanel.Height * this.heigthRate);
                        col.Dock = DockStyle.Top;
                        break;
                    case PartRegion.West:
                        col.Width = (int)((decimal)parentPanel.Width * this.widthRate);
                        col.Dock = DockStyle.Left;
                        break;
                    case PartRegion.Center:
                        col.Dock = DockStyle.Fill;
                        break;
                    case PartRegion.East:
                        col.Width = (int)((decimal)parentPanel.Width * this.widthRate);
                        col.Dock = DockStyle.Right;
                        break;
                    case PartRegion.South:
                        col.Height = (int)((decimal)parentPanel.Height * this.heigthRate);
                        col.Dock = DockStyle.Bottom;
                        break;
                }

                // A parent holding only a Label is a placeholder from GetPartPanel, so the label
                // is removed before the first region panel goes in.
                if (parentPanel.Controls.Count == 1 && parentPanel.Controls[0] is Label)
                {
                    parentPanel.Controls.Clear();
                }

                parentPanel.Controls.Add(col);
            }

            // Children are filled in a second pass, after all region panels of this level have
            // been added.
            foreach (LayoutPart subPart in parts)
            {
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
        /// 查找控件
        /// </summary>
        /// <param name="col">父控件</param>
        /// <param name="colName">控件名称</param>
        /// <returns>子控件</returns>
        protected Control FindCol(Control col, string colName)
        {
            // The search covers all descendants. If several controls match, the first one returned
            // is used, and null means no panel has that name.
            Control[] cols = col.Controls.Find(colName, true);
            if (cols.Length == 0)
            {
                return null;
            }

            return cols[0];
        }

        /// <summary>
        /// 导出图片
        /// </summary>
        /// <param name="imgFile">图片保存的位置</param>
        public void ExportImg(string imgFile)
        {
            // The bitmap takes the panel's current size, so the panel needs a nonzero width and
            // height; the file is written as PNG whatever its extension.
            using (Bitmap bitmap = new Bitmap(this.panel.Width, this.panel.Height))
            {
                this.panel.DrawToBitmap(bitmap, new Rectangle(new Point(0, 0), this.panel.Size));
                bitmap.Save(imgFile, ImageFormat.Png);
            }
        }

        /// <summary>
        /// 根部份生成一个panel
        /// </summary>
        /// <param name="part">对应的布局</param>
        /// <returns>控件</returns>
        protected virtual Control GetPartPanel(IPart part)
        {
            Panel returnCol = new Panel();
            returnCol.BorderStyle = BorderStyle.FixedSingle;
            returnCol.Name = "part_" + part.Name;
            returnCol.Margin = new Padding(0);
            returnCol.Padding = new Padding(0);
            returnCol.Dock = DockStyle.Fill;

            // The name label fills the panel as a placeholder; it is removed when the part later
            // gets region children or a row table.
            Label label = new Label();
            label.AutoSize = false;
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.Text = part.Name;
            label.Dock = DockStyle.Fill;
            returnCol.Controls.Add(label);
            return returnCol;
        }
    }
}
