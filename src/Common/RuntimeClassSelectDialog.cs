/*
 * A fixed-size modal dialog built in code, with an editable combo box listing
 * EditorUtils.GetSysRuntimeClass entries and OK and Cancel buttons. InitValue fills the box before
 * showing. The caller reads cmbDataType.Text after ShowDialog returns OK, which may be a listed
 * name or any typed text.
 */
using System.Windows.Forms;
using VALRELIO.Studio.Editor.Utils;

namespace VALRELIO.Studio.Controls.Common
{
    /// <summary>
    /// 运行时类选择窗口: 从系统运行时类中选择, 也可直接输入类名
    /// </summary>
    public class RuntimeClassSelectDialog : StudioForm
    {
        /// <summary>
        /// Public so that the caller can read the chosen or typed class name directly.
        /// </summary>
        public ComboBox cmbDataType;
        private Label lblDataType;
        private Button btnOK;
        private Button btnCancel;

        public RuntimeClassSelectDialog()
        {
            lblDataType = new Label { Text = "运行时类:", AutoSize = true, Location = new System.Drawing.Point(12, 18) };
            // DropDownStyle stays at its default, DropDown, so the text is not limited to the
            // listed entries.
            cmbDataType = new ComboBox { Name = "cmbDataType", Location = new System.Drawing.Point(80, 14), Width = 300 };
            cmbDataType.Items.AddRange(EditorUtils.GetSysRuntimeClass());
            btnOK = new Button { Text = "确定", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(224, 52) };
            btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(305, 52) };
            Controls.AddRange(new Control[] { lblDataType, cmbDataType, btnOK, btnCancel });
            // Enter and Esc act as OK and Cancel, and each button's DialogResult closes the form
            // with that result.
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(394, 88);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "选择运行时类";
        }

        /// <summary>
        /// 显示当前的类名
        /// </summary>
        public void InitValue(string fullTypeName)
        {
            // Null is shown as an empty box.
            cmbDataType.Text = fullTypeName ?? string.Empty;
        }
    }
}
