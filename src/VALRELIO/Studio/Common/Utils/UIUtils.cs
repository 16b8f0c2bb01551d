/*
 * Static WinForms helpers: four wrappers that show a modal MessageBox with a fixed Chinese caption
 * and icon, and EndCurrentEdit, which pushes pending edits in a control tree back to their data.
 * EndCurrentEdit walks the tree depth-first. It writes bindings only on controls that hold or
 * contain focus, and it ends the cell edit of any DataGridView it finds, whether or not that grid
 * has focus.
 */
using System.Windows.Forms;

namespace VALRELIO.Studio.Common.Utils
{
    /// <summary>
    /// 界面消息框与编辑提交的公共方法。
    /// </summary>
    public static class UIUtils
    {
        public static void ShowError(string message)
        {
            MessageBox.Show(message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowWarn(string message)
        {
            MessageBox.Show(message, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void ShowPrompt(string message)
        {
            MessageBox.Show(message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static bool ConfirmYesNo(string message)
        {
            // Only a Yes answer returns true; No returns false.
            return MessageBox.Show(message, "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>
        /// 提交控件内正在编辑的值：有焦点的绑定控件写回数据源，表格结束单元格编辑。
        /// </summary>
        public static void EndCurrentEdit(Control control)
        {
            // A null control is ignored, which also makes the recursive call below safe.
            if (control == null) return;
            // Unfocused controls have no typed-but-uncommitted value, so their bindings are left
            // alone.
            if (control.ContainsFocus || control.Focused)
            {
                foreach (Binding binding in control.DataBindings)
                {
                    // Suspended bindings and bindings set never to update the source are skipped,
                    // so WriteValue cannot push into sources that opted out.
                    if (binding.IsBinding && binding.DataSourceUpdateMode != DataSourceUpdateMode.Never)
                    {
                        // 没选中项的列表写回 null (Mono 默认写 DBNull, 引用类型的属性不收)
                        if (binding.DataSourceNullValue == System.DBNull.Value) binding.DataSourceNullValue = null;
                        // The DataSourceNullValue change above stays on the binding, so later
                        // automatic updates also write null.
                        binding.WriteValue();
                    }
                }
            }
            // The grid check runs even without focus, so a grid deep in the tree still commits its
            // open cell.
            DataGridView grid = control as DataGridView;
            if (grid != null && grid.IsCurrentCellInEditMode)
                grid.EndEdit();
            // Every child is visited regardless of the parent's focus, because the focused control
            // may be nested several levels down.
            foreach (Control child in control.Controls)
            {
                EndCurrentEdit(child);
            }
        }
    }
}
