/*
 * Wraps the system folder browser and disposes it after each use; DisplayDialog returns whether OK
 * was chosen.
 */
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Common
{
    /// <summary>
    /// 文件夹选择窗口; 确定后 Path 为选中的文件夹, 取消时为空
    /// </summary>
    public class FolderSelectDialog
    {
        public string Path { get; private set; }

        public bool DisplayDialog()
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog { Description = "选择文件夹", ShowNewFolderButton = true })
            {
                bool ok = dialog.ShowDialog() == DialogResult.OK;
                // Path is reset on every call, to an empty string on cancel.
                Path = ok ? dialog.SelectedPath : string.Empty;
                return ok;
            }
        }
    }
}
