/*
 * Placeholder editor for link properties that cannot be edited. It only shows a dark red message
 * that fills the control, and the owner sets that message through Message.
 */
using System.Drawing;
using System.Windows.Forms;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.Entity
{
    /// <summary>
    /// 不支持编辑的连接属性: 只显示原因
    /// </summary>
    public class UnsupportLinkCtrl : StudioModelEditorBaseCtrl
    {
        private readonly Label lbMessage;

        public UnsupportLinkCtrl()
        {
            lbMessage = new Label { Dock = DockStyle.Fill, ForeColor = Color.DarkRed, Name = "lbMessage" };
            Controls.Add(lbMessage);
            Size = new Size(420, 100);
        }

        /// <summary>
        /// 不支持的原因
        /// </summary>
        public string Message
        {
            get { return lbMessage.Text; }
            set { lbMessage.Text = value; }
        }
    }
}
