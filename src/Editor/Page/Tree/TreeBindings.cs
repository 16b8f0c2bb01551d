/*
 * Editors for tree views. BaseTreeBinding adds four string properties naming the fields a tree
 * reads for node id, parent id, text and leaf flag. TreeViewBinding adds a RootVisible flag on top
 * of those. TreeViewNodeIconSettingDialog reads a tree view's icon mode and its BranchIcon,
 * LeafIcon and NodeIcon properties into its controls when it is constructed. Save writes them back
 * and runs only from the OK button's click.
 */
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model.UI.TreeView;
using VALRELIO.Studio.Common.Context;

namespace VALRELIO.Studio.Controls.Editor.Page.Tree
{
    /// <summary>
    /// 树的数据绑定: 节点标识、上级标识、显示文字与叶子标记所用的字段
    /// </summary>
    public class BaseTreeBinding : ComponentPropertyPanel
    {
        public BaseTreeBinding()
        {
            AddProperty("标识字段:", "IdField", typeof(string));
            AddProperty("上级字段:", "ParentIdField", typeof(string));
            AddProperty("文字字段:", "TextField", typeof(string));
            AddProperty("叶子字段:", "LeafField", typeof(string));
        }
    }

    /// <summary>
    /// 树视图的数据绑定, 另有根节点是否显示
    /// </summary>
    public class TreeViewBinding : BaseTreeBinding
    {
        public TreeViewBinding()
        {
            // The base constructor runs first, so the four base fields come before RootVisible.
            AddProperty("显示根节点:", "RootVisible", typeof(bool));
        }
    }

    /// <summary>
    /// 节点图标设置: 分支/叶子各一个图标(属性 BranchIcon, LeafIcon), 或按节点类型(属性 NodeIcon)
    /// </summary>
    public class TreeViewNodeIconSettingDialog : Form
    {
        /// <summary>
        /// Branch-and-leaf mode is checked by default. The constructor switches to node-type mode
        /// when the tree view already uses it.
        /// </summary>
        private readonly RadioButton rbBranchLeaf = new RadioButton { Text = "分支与叶子图标", AutoSize = true, Checked = true };
        private readonly RadioButton rbNodeType = new RadioButton { Text = "按节点类型", AutoSize = true };
        private readonly ImageSelectCtrl iscBranch = new ImageSelectCtrl { Width = 220 };
        private readonly ImageSelectCtrl iscLeaf = new ImageSelectCtrl { Width = 220 };
        private readonly TextBox tbNodeType = new TextBox { Width = 120 };
        private readonly NodeIconEditCtrl nodeIconEditCtrl = new NodeIconEditCtrl { Dock = DockStyle.Fill };

        public TreeViewNodeIconSettingDialog(TreeViewInfo treeView, StudioContext context)
        {
            Text = "节点图标";
            Size = new System.Drawing.Size(460, 420);
            StartPosition = FormStartPosition.CenterParent;
            iscBranch.Context = iscLeaf.Context = context;
            var top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 96, FlowDirection = FlowDirection.LeftToRight };
            top.Controls.AddRange(new Control[] { rbBranchLeaf, rbNodeType, new Label { Text = "分支图标:", AutoSize = true }, iscBranch,
                new Label { Text = "叶子图标:", AutoSize = true }, iscLeaf, new Label { Text = "节点类型:", AutoSize = true }, tbNodeType });
            var btnAddType = new Button { Text = "添加类型" };
            top.Controls.Add(btnAddType);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            var btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            var btnOk = new Button { Text = "确定", DialogResult = DialogResult.OK };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);
            // The fill control is added before the top and bottom panels, so it takes only the
            // space those panels leave.
            Controls.Add(nodeIconEditCtrl);
            Controls.Add(top);
            Controls.Add(buttons);
            AcceptButton = btnOk;
            CancelButton = btnCancel;

            // The icons are read with "as", so a value of another type gives null. A null NodeIcon
            // leaves the list editor empty.
            rbNodeType.Checked = treeView.NodeIconMode == NodeIconMode.NodeTypeIcon;
            iscBranch.Text = treeView.Properties["BranchIcon"].Value as string;
            iscLeaf.Text = treeView.Properties["LeafIcon"].Value as string;
            var nodeIcon = treeView.Properties["NodeIcon"].Value as NodeTypeIconInfo;
            // The editor gets a copied list of the items, not the model's own list.
            if (nodeIcon != null) nodeIconEditCtrl.SetEditor(context, nodeIcon.Items.ToList());
            btnAddType.Click += (s, e) =>
            {
                // Blank or whitespace-only type names are ignored, and the name is trimmed before
                // it is stored.
                if (tbNodeType.Text.Trim().Length > 0) nodeIconEditCtrl.AddItem(context, new NodeIconItem { NodeType = tbNodeType.Text.Trim() });
            };
            btnOk.Click += (s, e) => Save(treeView);
        }

        private void Save(TreeViewInfo treeView)
        {
            // Both branch and leaf icons are saved whichever mode is chosen.
            treeView.NodeIconMode = rbNodeType.Checked ? NodeIconMode.NodeTypeIcon : NodeIconMode.BranchAndLeafIcon;
            treeView.Properties["BranchIcon"].Value = iscBranch.Text;
            treeView.Properties["LeafIcon"].Value = iscLeaf.Text;
            // A new NodeTypeIconInfo is built from the editor's items. When there are none,
            // NodeIcon is set to null instead of an empty object.
            var nodeIcon = new NodeTypeIconInfo();
            foreach (var item in nodeIconEditCtrl.GetIconItems()) nodeIcon.Items.Add(item);
            treeView.Properties["NodeIcon"].Value = nodeIcon.Items.Count == 0 ? null : nodeIcon;
        }
    }
}
