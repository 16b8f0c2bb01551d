/*
 * Shows one NodeIconSetCtrl row per NodeIconItem in a one-column table inside a scrolling panel.
 * SetEditor feeds each item to AddItem, which appends a row. GetIconItems reads the items back
 * from those row controls. SetEditor only appends, so call Clear first to replace the rows rather
 * than extend them.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model.UI.TreeView;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.Page.Tree
{
    public partial class NodeIconEditCtrl : StudioUserControl
    {
        public NodeIconEditCtrl()
        {
            InitializeComponent();
        }

        public void Clear()
        {
            // Removes the row controls and sets RowCount back to 1, so the next AddItem starts
            // again at row 0.
            this.tlpNodeTypeIcons.Controls.Clear();
            this.tlpNodeTypeIcons.RowCount = 1;
        }

        public void SetEditor(StudioContext studioContext, List<NodeIconItem> iconItems)
        {
            foreach (var nodeIconItem in iconItems)
            {
                this.AddItem(studioContext, nodeIconItem);
            }
        }

        public List<NodeIconItem> GetIconItems()
        {
            List<NodeIconItem> arlist = new List<NodeIconItem>();
            // Follows the order of the Controls collection, which is the order AddItem inserted
            // them. Children that are not NodeIconSetCtrl, or that have a null IconItem, are
            // skipped.
            foreach (var control in this.tlpNodeTypeIcons.Controls)
            {
                NodeIconSetCtrl nisc = control as NodeIconSetCtrl;
                if (nisc != null && nisc.IconItem != null)
                {
                    arlist.Add(nisc.IconItem);
                }
            }
            return arlist;
        }

        public void AddItem(StudioContext studioContext, NodeIconItem iconItem)
        {
            this.tlpNodeTypeIcons.SuspendLayout();
            var nodeIconSetCtrl = new NodeIconSetCtrl(studioContext, iconItem);
            nodeIconSetCtrl.Margin = new Padding(0);
            nodeIconSetCtrl.Anchor = AnchorStyles.Left;
            // The control goes into the last row, RowCount - 1, and a new row is then added below
            // it. This keeps one empty row at the end: the first item goes to row 0 and RowCount
            // becomes 2, and the second goes to row 1 and RowCount becomes 3.
            this.tlpNodeTypeIcons.Controls.Add(nodeIconSetCtrl, 0, this.tlpNodeTypeIcons.RowCount - 1);
            this.tlpNodeTypeIcons.RowStyles.Add(new RowStyle(SizeType.Absolute, 28)); //创建每行的高度
            this.tlpNodeTypeIcons.RowCount = this.tlpNodeTypeIcons.RowCount + 1;//增加行数
            this.tlpNodeTypeIcons.ResumeLayout();
        }
    }
}
