/*
 * Builds a WinForms ImageList for an image selection dialog, from either a set of image files or a
 * set of icons, with a matching array of names. Images come from a shared ImagesCache, which keeps
 * ownership of them. The list and the names are built together, lazily, on the first read of
 * either property, and are then kept.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Ext.Net;
using Ext.Net.Utilities;

namespace VALRELIO.Studio.Controls.Editor.Page.ImageSelect
{
    //imageslist and names for dialog
    class ImageContainer
    {
        /// <summary>
        /// Only one of _imageFiles or _icons is set, depending on the constructor used; the other
        /// stays null.
        /// </summary>
        private string[] _imageFiles;
        private Icon[] _icons;
        private ImagesCache _imageCache;
        private string[] _imageNames;
        private ImageList _images;
        /// <summary>
        /// 从文件创建图标
        /// </summary>
        /// <param name="imageFiles"></param>
        /// <param name="imageCache"></param>
        public ImageContainer(string[] imageFiles,
            ImagesCache imageCache)
        {
            _imageFiles = imageFiles;
            _imageCache = imageCache;
        }

        /// <summary>
        /// 从资源创建图标
        /// </summary>
        /// <param name="icons"></param>
        /// <param name="imageCache"></param>
        public ImageContainer(Icon[] icons,
            ImagesCache imageCache)
        {
            _icons = icons;
            _imageCache = imageCache;
        }

        /// <summary>
        /// 图片列表
        /// </summary>
        public ImageList Images
        {
            get
            {
                // The first read of either property builds both collections, and later reads reuse
                // them.
                if (_images == null)
                    InitImages();
                return _images;
            }
        }

        /// <summary>
        /// 图片名字
        /// 图片名字就是文件名字
        /// </summary>
        public string[] ImageNames
        {
            get
            {
                if (_imageNames == null)
                    InitImages();
                return _imageNames;
            }
        }

        /// <summary>
        /// 从文件和图标创建ImageList，名字为文件名字或图标名字
        /// </summary>
        private void InitImages()
        {
            // An item whose image is null appears in neither collection, so ImageNames[i] stays
            // the key of Images.Images[i].
            _images = new ImageList();

            List<string> imageNames = new List<string>();

            //files
            if (_imageFiles != null)
            {
                foreach (var file in _imageFiles)
                {
                    // The key is the file name without its folder; for example, "C:\img\a.png"
                    // gives "a.png".
                    string fileName = Path.GetFileName(file);

                    var image = _imageCache.GetOrCreateImage(file);
                    if (image != null)
                    {
                        _images.Images.Add(fileName, image);

                        //names

                        imageNames.Add(fileName);
                    }
                }
            }

            //icons, named by the icon's name
            if (_icons != null)
            {
                foreach (var icon in _icons)
                {
                    var image = _imageCache.GetOrCreateImage(icon);
                    if (image != null)
                    {
                        // Icons use their string form as both key and name.
                        _images.Images.Add(icon.ToString(), image);
                        imageNames.Add(icon.ToString());
                    }
                }
            }

            _imageNames = imageNames.ToArray();
        }
    }
}
