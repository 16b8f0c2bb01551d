/*
 * Gives a control a menu item and an F12 key that both locate the metadata the control refers to.
 * Locate stores the control in the inherited _control field and runs the locate command only when
 * GetFullNameByControl yields a name. The command gets the context of the nearest enclosing
 * editor. RemoveLocateMetadataStyle takes away both the key handler and the menu item.
 */
using System;
using System.Windows.Forms;
using VALRELIO.Studio.Common.Context;

namespace VALRELIO.Studio.Controls.Common.LocateMetadata
{
    /// <summary>
    /// 以右键菜单项(及F12)定位控件所指的元数据
    /// </summary>
    public class RightClickMenu : MetadataLocateBase
    {
        private const string MENU_ITEM_NAME = "tsmiLocateMetadata";

        public override StyleConstructorType StyleType
        {
            get { return StyleConstructorType.RightClickMenu; }
        }

        public override void SetLocateMetadataStyle(Control control, Func<Control, string> GetMetadataFullName = null)
        {
            // One instance keeps only the last function it was given.
            _getMetadataFullName = GetMetadataFullName;
            // A control without a context menu is given a new one.
            if (control.ContextMenuStrip == null)
                control.ContextMenuStrip = new ContextMenuStrip();
            // The item name check keeps one item per menu across repeated calls.
            if (!control.ContextMenuStrip.Items.ContainsKey(MENU_ITEM_NAME))
            {
                ToolStripMenuItem item = new ToolStripMenuItem("定位元数据") { Name = MENU_ITEM_NAME, ShortcutKeyDisplayString = "F12" };
                // Uses the control that opened the menu, which matters when one menu is shared,
                // and falls back to the control that was set up.
                item.Click += (sender, e) => Locate(((ContextMenuStrip)((ToolStripItem)sender).Owner).SourceControl ?? control);
                control.ContextMenuStrip.Items.Add(item);
            }
            control.KeyDown += Control_KeyDown;
        }

        public override void RemoveLocateMetadataStyle(Control control)
        {
            control.KeyDown -= Control_KeyDown;
            if (control.ContextMenuStrip != null && control.ContextMenuStrip.Items.ContainsKey(MENU_ITEM_NAME))
                control.ContextMenuStrip.Items.RemoveByKey(MENU_ITEM_NAME);
        }

        private void Control_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F12)
            {
                Locate((Control)sender);
                // Marks the key handled so F12 goes no further.
                e.Handled = true;
            }
        }

        private void Locate(Control control)
        {
            _control = control;
            if (!string.IsNullOrEmpty(GetFullNameByControl()))
                ExecuteLocateMetadataCommand(FindContext(control));
        }

        /// <summary>
        /// 控件所在编辑器的上下文, 不在编辑器中时为null
        /// </summary>
        private static StudioContext FindContext(Control control)
        {
            // Starts at the control itself and walks up the parent chain, so the nearest editor's
            // context wins.
            for (Control parent = control; parent != null; parent = parent.Parent)
            {
                if (parent is StudioModelEditorBaseCtrl)
                    return ((StudioModelEditorBaseCtrl)parent).Context;
            }
            return null;
        }
    }
}
