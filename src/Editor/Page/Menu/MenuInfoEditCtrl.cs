/*
 * Shows a short summary of a button menu and offers an Edit button. The button opens
 * MenuInfoEditDialog on a deep copy of the menu. When confirmed, the edited menu is shown and
 * handed to OnEdited subscribers.
 */
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model.UI.Menu;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.Page.Menu
{
    /// <summary>
    /// 按钮菜单: 显示菜单项概要, "编辑"打开菜单编辑窗口, 确定后以 OnEdited 交回新菜单
    /// </summary>
    public class MenuInfoEditCtrl : StudioModelEditorBaseCtrl
    {
        private readonly Label lblMenu = new Label { Dock = DockStyle.Fill, AutoEllipsis = true, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
        private readonly Button btnEdit = new Button { Text = "编辑...", Dock = DockStyle.Right, Width = 64 };
        private MenuInfo _menu;

        public event MenuInfoEditDialog.Edited OnEdited;

        public MenuInfoEditCtrl()
        {
            Controls.Add(lblMenu);
            Controls.Add(btnEdit);
            Height = 24;
            btnEdit.Click += (s, e) => Edit();
        }

        /// <summary>
        /// 菜单项可触发的页面动作
        /// </summary>
        public IActionInfo[] Actions { get; set; }

        protected override void ModelToUI(object editorModel)
        {
            EditorObject = editorModel;
            _menu = (MenuInfo)editorModel;
            // Lists each item's alias, or its name when the alias text is empty, e.g. "保存,
            // delete". An empty menu shows (无菜单).
            lblMenu.Text = _menu.Items.Count == 0 ? "(无菜单)" : string.Join(", ", _menu.Items.Select(i => i.Alias.ToString() == "" ? i.Name : i.Alias.ToString()));
        }

        private void Edit()
        {
            // The dialog edits a deep copy, so cancelling leaves the bound menu untouched. A null
            // Actions is passed as an empty array.
            using (var dialog = new MenuInfoEditDialog(_menu.DeepClone(), Actions ?? new IActionInfo[0], Context.CurrentCulture))
            {
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                // Only the summary is refreshed here; storing the new menu is left to OnEdited
                // subscribers.
                ModelToUI(dialog.Menu);
                if (OnEdited != null) OnEdited(dialog.Menu);
            }
        }
    }
}
