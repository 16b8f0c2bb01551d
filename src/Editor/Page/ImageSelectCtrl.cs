/*
 * Text box holding an icon name or an image path, with a button that opens a modal picker. The
 * picker has two tabs: the names of the Ext.Net.Icon enum, and images from the system and user
 * resource directories. The choice from the active tab replaces Text when confirmed and non-empty.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Editor.Page.ImageSelect;

namespace VALRELIO.Studio.Controls.Editor.Page
{
    /// <summary>
    /// 图标选择: 文本为图标名(系统图标)或图片路径; 按钮打开选择窗口(系统图标, 资源目录的图片)
    /// </summary>
    public class ImageSelectCtrl : StudioModelEditorBaseCtrl
    {
        private readonly TextBox tbImage = new TextBox { Dock = DockStyle.Fill };
        private readonly Button btnSelect = new Button { Text = "...", Dock = DockStyle.Right, Width = 28 };

        public ImageSelectCtrl()
        {
            Controls.Add(tbImage);
            Controls.Add(btnSelect);
            Height = 22;
            // Edits in the inner box raise this control's own TextChanged, so listeners see them.
            tbImage.TextChanged += (s, e) => OnTextChanged(e);
            btnSelect.Click += (s, e) => SelectImage();
        }

        /// <summary>
        /// Text is redirected to the inner box, and null is stored as empty text.
        /// </summary>
        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return tbImage.Text; }
            set { tbImage.Text = value ?? ""; }
        }

        private void SelectImage()
        {
            using (var form = new Form { Text = "选择图标", Size = new System.Drawing.Size(560, 420), StartPosition = FormStartPosition.CenterParent })
            {
                var tabs = new TabControl { Dock = DockStyle.Fill };
                var icons = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
                // System icons are the member names of the Ext.Net.Icon enum.
                icons.Items.AddRange(Enum.GetNames(typeof(Ext.Net.Icon)));
                var images = new UserImagesCtrl { Dock = DockStyle.Fill };
                var pageIcons = new TabPage("系统图标");
                var pageImages = new TabPage("图片");
                pageIcons.Controls.Add(icons);
                pageImages.Controls.Add(images);
                tabs.TabPages.Add(pageIcons);
                tabs.TabPages.Add(pageImages);
                var ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                form.Controls.Add(tabs);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                // Setting DialogResult on a modal form closes it, so a double-click on either tab
                // accepts at once.
                icons.DoubleClick += (s, e) => form.DialogResult = DialogResult.OK;
                images.ImageViewDoubleClick += (s, e) => form.DialogResult = DialogResult.OK;
                // Images come from the context's system and user resource paths.
                images.LoadDirectory(Context.SysResourcePath, Context.UserResourcePath);
                if (form.ShowDialog(this) != DialogResult.OK) return;
                // The value is read from the tab that is active on close. With nothing selected it
                // is null or empty.
                string selected = tabs.SelectedTab == pageIcons ? icons.SelectedItem as string : images.GetSelectedImage();
                // An empty choice leaves the current text unchanged.
                if (!string.IsNullOrEmpty(selected)) Text = selected;
            }
        }
    }
}
