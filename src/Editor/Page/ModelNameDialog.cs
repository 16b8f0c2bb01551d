/*
 * Shows a small modal dialog that edits one name: the caller passes the starting text, sets Title,
 * shows the dialog and reads ModelName once it returns OK. Pressing OK with a blank or
 * whitespace-only name cancels the close, so an OK result always comes with a non-empty trimmed
 * name.
 */
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Editor.Page
{
    /// <summary>
    /// 输入一个名称的对话框; 名称不能为空
    /// </summary>
    public class ModelNameDialog : Form
    {
        private readonly Label lblTitle = new Label { Dock = DockStyle.Top, Height = 24, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
        private readonly TextBox tbName = new TextBox { Dock = DockStyle.Top };

        public ModelNameDialog(string name)
        {
            Size = new System.Drawing.Size(320, 140);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            var btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            var btnOk = new Button { Text = "确定", DialogResult = DialogResult.OK };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);
            // Docked controls are laid out starting from the last one added, so lblTitle takes the
            // top edge first and tbName sits beneath it; swapping these two adds would swap their
            // places.
            Controls.Add(tbName);
            Controls.Add(lblTitle);
            Controls.Add(buttons);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            tbName.Text = name;
            btnOk.Click += (s, e) => { if (ModelName.Length == 0) DialogResult = DialogResult.None; };
        }

        public string Title
        {
            get { return Text; }
            set { Text = lblTitle.Text = value; }
        }

        public string ModelName
        {
            get { return tbName.Text.Trim(); }
        }
    }
}
