/*
 * Modal editor for a menu tree. The tree nodes carry the IMenuItemInfo objects in their Tag, and
 * edits go straight into those objects. Selecting a node loads its name, its caption in the given
 * culture and its action into the fields on the right. Field edits write back to the selected item
 * and relabel its node. Add and delete change the item lists and the tree together, so the two
 * stay in step.
 */
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model.UI.Menu;
using VALRELIO.Studio.Editor.Utils;

namespace VALRELIO.Studio.Controls.Editor.Page.Menu
{
    /// <summary>
    /// 菜单编辑窗口: 菜单项树(可加子项、删除), 所选项的名称、标题与动作
    /// </summary>
    public class MenuInfoEditDialog : Form
    {
        /// <summary>
        /// Signature of the notification MenuInfoEditCtrl raises with the confirmed menu.
        /// </summary>
        public delegate void Edited(IMenuInfo menu);

        private readonly TreeView tvItems = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
        private readonly TextBox tbName = new TextBox { Dock = DockStyle.Top };
        private readonly TextBox tbText = new TextBox { Dock = DockStyle.Top };
        private readonly ComboBox cmbAction = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly CultureInfo _culture;
        /// <summary>
        /// True while ShowItem fills the fields, so their change handlers do not write the loaded
        /// values back into the item.
        /// </summary>
        private bool _loading;

        public MenuInfoEditDialog(MenuInfo menu, IActionInfo[] actions, CultureInfo culture)
        {
            Menu = menu;
            _culture = culture;
            Text = "编辑菜单";
            Size = new System.Drawing.Size(520, 380);
            StartPosition = FormStartPosition.CenterParent;
            var tools = new ToolStrip();
            tools.Items.Add("添加菜单项", null, (s, e) => AddItem(Menu.Items));
            // A child item can be added only when a node is selected.
            tools.Items.Add("添加子项", null, (s, e) => { if (Current != null) AddItem(Current.Items); });
            tools.Items.Add("删除", null, (s, e) => DeleteItem());
            var right = new Panel { Dock = DockStyle.Right, Width = 220, Padding = new Padding(4) };
            right.Controls.Add(cmbAction);
            right.Controls.Add(new Label { Text = "动作:", Dock = DockStyle.Top });
            right.Controls.Add(tbText);
            right.Controls.Add(new Label { Text = "标题:", Dock = DockStyle.Top });
            right.Controls.Add(tbName);
            right.Controls.Add(new Label { Text = "名称:", Dock = DockStyle.Top });
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            var btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            var btnOk = new Button { Text = "确定", DialogResult = DialogResult.OK };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);
            Controls.Add(tvItems);
            Controls.Add(right);
            Controls.Add(tools);
            Controls.Add(buttons);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            // The leading empty entry means no action.
            cmbAction.Items.Add("");
            cmbAction.Items.AddRange(actions.Select(a => a.Name).ToArray());
            tvItems.AfterSelect += (s, e) => ShowItem();
            // An empty name is ignored, so an item never gets an empty Name from this box; the
            // node caption is redrawn after each change.
            tbName.TextChanged += (s, e) => { if (!_loading && Current != null && tbName.Text != "") { Current.Name = tbName.Text; tvItems.SelectedNode.Text = Caption(Current); } };
            // The caption is stored only for the dialog's culture; other cultures keep their text.
            tbText.TextChanged += (s, e) => { if (!_loading && Current != null) { Current.Alias.SetValue(_culture, tbText.Text); tvItems.SelectedNode.Text = Caption(Current); } };
            // Picking the empty entry stores an empty string, not null.
            cmbAction.SelectedIndexChanged += (s, e) => { if (!_loading && Current != null) Current.Action = cmbAction.SelectedItem as string; };
            // The whole tree is built once from the menu; after that, changes update both the
            // items and the nodes together.
            LoadNodes(tvItems.Nodes, Menu.Items);
            tvItems.ExpandAll();
            ShowItem();
        }

        public MenuInfo Menu { get; private set; }

        private IMenuItemInfo Current
        {
            // Null when no node is selected or when the node's Tag is not a menu item.
            get { return tvItems.SelectedNode == null ? null : tvItems.SelectedNode.Tag as IMenuItemInfo; }
        }

        private string Caption(IMenuItemInfo item)
        {
            string text = item.Alias.GetValue(_culture);
            // Caption is alias(name), e.g. 保存(save), or the bare name when the alias in this
            // culture is empty.
            return string.IsNullOrEmpty(text) ? item.Name : text + "(" + item.Name + ")";
        }

        private void LoadNodes(TreeNodeCollection nodes, MetadataList<IMenuItemInfo> items)
        {
            foreach (var item in items)
            {
                var node = nodes.Add(Caption(item));
                node.Tag = item;
                LoadNodes(node.Nodes, item.Items);
            }
        }

        private void AddItem(MetadataList<IMenuItemInfo> items)
        {
            // The name is menuItem made unique among its siblings only.
            var item = new MenuItemInfo { Name = items.Cast<IMetadataObject>().ToArray().GetUniqueName("menuItem") };
            items.Add(item);
            // Child items are added under the selected node, which matches the list passed in
            // because that list is Current.Items.
            var nodes = items == Menu.Items ? tvItems.Nodes : tvItems.SelectedNode.Nodes;
            var node = nodes.Add(Caption(item));
            node.Tag = item;
            // Selecting the new node raises AfterSelect, which loads it into the fields.
            tvItems.SelectedNode = node;
        }

        private void DeleteItem()
        {
            var node = tvItems.SelectedNode;
            if (node == null) return;
            // A top-level node belongs to Menu.Items; otherwise it belongs to its parent node's
            // item, so the item's children go with it.
            var owner = node.Parent == null ? Menu.Items : ((IMenuItemInfo)node.Parent.Tag).Items;
            owner.Remove((IMenuItemInfo)node.Tag);
            node.Remove();
        }

        private void ShowItem()
        {
            // Set for the whole reload so the three change handlers stay inactive, and reset at
            // the end.
            _loading = true;
            var item = Current;
            tbName.Enabled = tbText.Enabled = cmbAction.Enabled = item != null;
            tbName.Text = item == null ? "" : item.Name;
            tbText.Text = item == null ? "" : item.Alias.GetValue(_culture);
            // A null action selects the empty entry.
            cmbAction.SelectedItem = item == null ? "" : item.Action ?? "";
            _loading = false;
        }
    }
}
