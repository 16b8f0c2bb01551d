/*
 * Shows a business page's views as a vertical stack of buttons. ModelToUI rebuilds the stack from
 * Views on every load and tags each button with its target view. A click raises AfterSelectView
 * with that view as sender, and every button shares the layout's context menu.
 */
using System;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model.BizForm;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.BizForm.Page.EditorPages
{
    /// <summary>
    /// 业务界面的布局: 页面直接显示的视图依次排列, 点击一个视图时以该视图(目标视图)为 sender
    /// 发出 AfterSelectView; 右键菜单为 MnImportDetail(给出时)
    /// </summary>
    public partial class BizPageLayout : StudioModelEditorBaseCtrl
    {
        public event EventHandler AfterSelectView;

        public BizPageLayout()
        {
            InitializeComponent();
        }

        public ToolStripMenuItem MnImportDetail { get; set; }

        protected override void ModelToUI(object editorModel)
        {
            EditorObject = editorModel;
            var bizPage = (BizPageInfo)editorModel;
            pnlViews.Controls.Clear();
            // The Contains check keeps repeated loads from adding MnImportDetail twice.
            if (MnImportDetail != null && !cmsLayout.Items.Contains(MnImportDetail))
            {
                cmsLayout.Items.Add(MnImportDetail);
            }
            foreach (IBizPageViewInfo view in bizPage.Views)
            {
                // An empty view text falls back to the target view's name; buttons are 10 pixels
                // narrower than the panel's client width, e.g. 190 for 200.
                string text = view.Text.ToString();
                var button = new Button
                {
                    Text = string.IsNullOrEmpty(text) ? view.TargetView.Name : text,
                    Tag = view.TargetView,
                    Width = pnlViews.ClientSize.Width - 10,
                    Height = 28,
                    ContextMenuStrip = cmsLayout
                };
                button.Click += view_Click;
                pnlViews.Controls.Add(button);
            }
        }

        private void view_Click(object sender, EventArgs e)
        {
            if (AfterSelectView != null)
            {
                AfterSelectView(((Control)sender).Tag, EventArgs.Empty);
            }
        }
    }
}
