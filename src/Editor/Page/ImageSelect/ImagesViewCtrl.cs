/*
 * Lists the image files of one directory as large icons, one page at a time, with previous/next
 * buttons and a page label. LoadDir picks and sorts the files and always shows the first page.
 * ShowPage builds the icons for just that slice through ImageContainer and the shared ImagesCache.
 * The double-click and selection events are re-raised with this control as sender.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Editor.Page.ImageSelect
{
    /// <summary>
    /// 一个目录中的图片(按名称过滤), 分页显示为大图标; 选中的为相对该目录的文件名
    /// </summary>
    public class ImagesViewCtrl : UserControl
    {
        private static readonly string[] Extensions = { ".png", ".gif", ".jpg", ".jpeg", ".bmp", ".ico" };
        private readonly ListView lvImages = new ListView { Dock = DockStyle.Fill, MultiSelect = false, HideSelection = false };
        private readonly Label lblPage = new Label { AutoSize = true, Margin = new Padding(6, 8, 6, 0) };
        /// <summary>
        /// Shared across loads and pages; replaced only when LoadDir is told not to use the cache.
        /// </summary>
        private ImagesCache _cache = new ImagesCache();
        private string[] _files = new string[0];
        private int _page;

        public event EventHandler ImageViewDoubleClick;
        public event EventHandler ImageViewSelectedChanged;

        public ImagesViewCtrl()
        {
            var pager = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 30 };
            var btnPrev = new Button { Text = "上一页" };
            var btnNext = new Button { Text = "下一页" };
            pager.Controls.Add(btnPrev);
            pager.Controls.Add(lblPage);
            pager.Controls.Add(btnNext);
            Controls.Add(lvImages);
            Controls.Add(pager);
            // PerPageCount must stay above zero, since PageCount divides by it.
            PerPageCount = 36;
            btnPrev.Click += (s, e) => ShowPage(_page - 1);
            btnNext.Click += (s, e) => ShowPage(_page + 1);
            lvImages.DoubleClick += (s, e) => { if (ImageViewDoubleClick != null) ImageViewDoubleClick(this, e); };
            lvImages.SelectedIndexChanged += (s, e) => { if (ImageViewSelectedChanged != null) ImageViewSelectedChanged(this, e); };
        }

        public string FilterStr { get; set; }

        public int PerPageCount { get; set; }

        private int PageCount
        {
            // Ceiling division with a floor of one. For example, 37 files at 36 per page give
            // (37+35)/36 = 2 pages, and no files give 1 page.
            get { return Math.Max(1, (_files.Length + PerPageCount - 1) / PerPageCount); }
        }

        /// <summary>
        /// 载入目录中名称含 filterStr 的图片; 不用缓存时重新读图
        /// </summary>
        public void LoadDir(string dir, string filterStr, bool useCache)
        {
            FilterStr = filterStr;
            if (!useCache)
            {
                // The old cache is disposed before a fresh one replaces it, so images are read
                // again.
                _cache.Dispose();
                _cache = new ImagesCache();
            }
            // A missing directory yields no files. Otherwise only the listed extensions are kept,
            // matched case-insensitively, and the name must contain filterStr ignoring case,
            // unless filterStr is empty.
            _files = Directory.Exists(dir)
                ? Directory.GetFiles(dir).Where(f => Extensions.Contains(Path.GetExtension(f).ToLowerInvariant())
                    && (string.IsNullOrEmpty(filterStr) || Path.GetFileName(f).IndexOf(filterStr, StringComparison.OrdinalIgnoreCase) >= 0)).OrderBy(f => f).ToArray()
                : new string[0];
            ShowPage(0);
        }

        private void ShowPage(int page)
        {
            // Clamps the requested page into 0..PageCount-1, so Prev on the first page and Next on
            // the last simply redraw the same page.
            _page = Math.Max(0, Math.Min(page, PageCount - 1));
            var container = new ImageContainer(_files.Skip(_page * PerPageCount).Take(PerPageCount).ToArray(), _cache);
            lvImages.Items.Clear();
            // Item image index i refers to the i-th image of the current page's container.
            lvImages.LargeImageList = container.Images;
            for (int i = 0; i < container.ImageNames.Length; i++)
                lvImages.Items.Add(container.ImageNames[i], i);
            lblPage.Text = (_page + 1) + "/" + PageCount;
        }

        /// <summary>
        /// 选中图片的文件名, 没有选中时为空串
        /// </summary>
        public string GetSelectedImage()
        {
            // The item text is the name the container gave the image.
            return lvImages.SelectedItems.Count == 0 ? string.Empty : lvImages.SelectedItems[0].Text;
        }
    }
}
