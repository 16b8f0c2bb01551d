/*
 * Shows the message in a modal box with an OK button, an error icon and the caption 错误.
 */
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Common.Application
{
    /// <summary>
    /// 界面消息框
    /// </summary>
    public static class UIMessageBox
    {
        public static void Error(string message)
        {
            MessageBox.Show(message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
