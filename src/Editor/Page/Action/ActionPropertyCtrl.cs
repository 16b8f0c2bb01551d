/*
 * Edits one action's name, current-language text and tooltip, icon, disabled and hidden flags, and
 * offers a dialog for copying library actions into a page. ActionPropertyCtrl fills its inputs
 * from the model in ModelToUI, and each input's event writes its value straight back to the
 * action. ActionImport builds a two-level tree of libraries and actions, then returns deep copies
 * of the checked actions together with the reference-import choice.
 */
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Editor.Page.ResLib;

namespace VALRELIO.Studio.Controls.Editor.Page.Action
{
    /// <summary>
    /// 动作属性: 名称, 按钮文字与提示(当前语言), 图标, 禁用, 隐藏
    /// </summary>
    public class ActionPropertyCtrl : StudioModelEditorBaseCtrl
    {
        private readonly TextBox tbName = new TextBox { Dock = DockStyle.Fill };
        private readonly TextBox tbText = new TextBox { Dock = DockStyle.Fill };
        private readonly TextBox tbTooltip = new TextBox { Dock = DockStyle.Fill };
        private readonly ImageSelectCtrl iscIcon = new ImageSelectCtrl { Dock = DockStyle.Fill };
        private readonly CheckBox cbDisabled = new CheckBox { Text = "禁用", AutoSize = true };
        private readonly CheckBox cbHidden = new CheckBox { Text = "隐藏", AutoSize = true };
        /// <summary>
        /// The action being edited. It stays null while ModelToUI fills the inputs, so the change
        /// events raised by that filling write nothing back.
        /// </summary>
        private IActionInfo _action;

        public ActionPropertyCtrl()
        {
            var table = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            string[] labels = { "名　　称:", "文　　字:", "提　　示:", "图　　标:", "", "" };
            Control[] inputs = { tbName, tbText, tbTooltip, iscIcon, cbDisabled, cbHidden };
            for (int i = 0; i < labels.Length; i++)
            {
                table.Controls.Add(new Label { Text = labels[i], AutoSize = true, Anchor = AnchorStyles.Left }, 0, i);
                table.Controls.Add(inputs[i], 1, i);
            }
            Controls.Add(table);
            // The name is written only on Validated, after focus leaves the box, and only when the
            // trimmed text is not empty. Clearing the box therefore keeps the old name.
            tbName.Validated += (s, e) => { if (_action != null && tbName.Text.Trim() != "") _action.Name = tbName.Text.Trim(); };
            // Text and tooltip are multilingual. Only the value for the current culture is
            // replaced; other languages keep their values.
            tbText.TextChanged += (s, e) => { if (_action != null) _action.Text.SetValue(Context.CurrentCulture, tbText.Text); };
            tbTooltip.TextChanged += (s, e) => { if (_action != null) _action.Tooltip.SetValue(Context.CurrentCulture, tbTooltip.Text); };
            iscIcon.TextChanged += (s, e) => { if (_action != null) _action.Icon = iscIcon.Text; };
            cbDisabled.CheckedChanged += (s, e) => { if (_action != null) _action.Disabled = cbDisabled.Checked; };
            cbHidden.CheckedChanged += (s, e) => { if (_action != null) _action.Hidden = cbHidden.Checked; };
        }

        protected override void ModelToUI(object editorModel)
        {
            // Old mappings are cleared before loading so that no path from the previously edited
            // object stays registered.
            ClearMapping();
            EditorObject = editorModel;
            _action = null;
            var action = (IActionInfo)editorModel;
            tbName.Text = action.Name;
            // Inherited or imported actions keep their name fixed, but their other properties stay
            // editable.
            tbName.ReadOnly = action.IsInherited || action.IsImported;
            tbText.Text = action.Text.GetValue(Context.CurrentCulture);
            tbTooltip.Text = action.Tooltip.GetValue(Context.CurrentCulture);
            iscIcon.Text = action.Icon;
            cbDisabled.Checked = action.Disabled;
            cbHidden.Checked = action.Hidden;
            RegistMapping(MetadataPath.Combine(action.ObjectPath, "Name"), tbName);
            // The action is assigned only after every input is set, so the loading above never
            // feeds back into the model.
            _action = action;
        }
    }

    /// <summary>
    /// 导入系统动作: 列出资源目录 Actions 下各动作库的动作, 勾选的复制到页面; 可选择只引用(导入标记)
    /// </summary>
    public class ActionImport : Form
    {
        private readonly TreeView tvActions = new TreeView { Dock = DockStyle.Fill, CheckBoxes = true };
        private readonly CheckBox cbImport = new CheckBox { Text = "以引用方式导入(不可修改)", Dock = DockStyle.Bottom, Checked = true };

        public ActionImport(IPageInfo pageInfo, StudioContext context)
        {
            Text = "导入系统动作";
            Size = new System.Drawing.Size(420, 460);
            StartPosition = FormStartPosition.CenterParent;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            var btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            var btnOk = new Button { Text = "确定", DialogResult = DialogResult.OK };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);
            Controls.Add(tvActions);
            Controls.Add(cbImport);
            Controls.Add(buttons);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            // System libraries are listed first, then user libraries, both read from the "Actions"
            // folder under each resource path.
            var libs = ResLibHelper.GetLibsByPath<ActionLibrary>(context.SysResourcePath, "Actions")
                .Concat(ResLibHelper.GetLibsByPath<ActionLibrary>(context.UserResourcePath, "Actions"));
            foreach (var lib in libs)
            {
                var libNode = tvActions.Nodes.Add(lib.Name);
                // Actions whose name the page already has are left out. A library with no new
                // actions still shows as an empty node.
                foreach (var action in lib.Actions.Where(a => !pageInfo.Actions.ContainsKey(a.Name)))
                    libNode.Nodes.Add(new TreeNode(action.Name + "(" + action.Alias + ")") { Tag = action });
            }
            tvActions.ExpandAll();
            // Checking a library node sets the same state on all its actions. Each child's change
            // raises AfterCheck again, but a child has no nodes, so the chain stops there.
            // Checking a single action does not change its library node.
            tvActions.AfterCheck += (s, e) => { foreach (TreeNode child in e.Node.Nodes) child.Checked = e.Node.Checked; };
        }

        /// <summary>
        /// Defaults to true, as set on cbImport.
        /// </summary>
        public bool IsImport
        {
            get { return cbImport.Checked; }
        }

        /// <summary>
        /// 勾选动作的副本
        /// </summary>
        public IActionInfo[] GetActions()
        {
            // Only second-level nodes, the actions, are considered, so a checked library node adds
            // nothing by itself. Each result is a deep clone, so editing it on the page leaves the
            // library's action untouched.
            return tvActions.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>())
                .Where(n => n.Checked).Select(n => ((IActionInfo)n.Tag).DeepClone()).ToArray();
        }
    }
}
