/*
 * Caches images loaded from file paths and from icons, so each path or icon is decoded once and
 * later calls return the same Image object. The cache owns every image it returns: Dispose
 * releases them all and empties both maps.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Ext.Net;
using Ext.Net.Utilities;
using Icon = Ext.Net.Icon;
using Image = System.Drawing.Image;

namespace VALRELIO.Studio.Controls.Editor.Page.ImageSelect
{
    class ImagesCache:IDisposable
    {
        //fullpath,image
        private Dictionary<string, Image> _fileImages = new Dictionary<string, Image>();

        //icondefine,image
        private Dictionary<Icon, Image> _iconImages = new Dictionary<Icon, Image>();

        public Image GetOrCreateImage(string fullPath)
        {
            //from cache

            Image image;
            // The path is used as given as the key, so two different spellings of the same file
            // load it twice.
            if (!_fileImages.TryGetValue(fullPath, out image))
            {
                //create
                // The image keeps reading from its stream, so the stream stays open for the image's
                // lifetime; it holds a copy of the file, which stays free.
                image = Image.FromStream(new MemoryStream(File.ReadAllBytes(fullPath)));

                _fileImages[fullPath] = image;
            }

            return image;
        }

        public Image GetOrCreateImage(Icon icon)
        {
            Image image;
            if (!_iconImages.TryGetValue(icon, out image))
            {
                // The icon's image is decoded from the embedded resource stream that
                // ValrelioUIImages.CreateStream returns.
                image = Image.FromStream(ValrelioUIImages.CreateStream(icon));

                _iconImages[icon] = image;
            }

            return image;
        }

        public void Dispose()
        {
            foreach (Image image in _fileImages.Values)
            {
                if (image != null)
                    image.Dispose();
            }
            // Clearing the maps after disposal lets the cache be filled again.
            _fileImages.Clear();

            foreach (Image image in _iconImages.Values)
            {
                if (image != null)
                    image.Dispose();
            }
            _iconImages.Clear();
        }
    }
}
