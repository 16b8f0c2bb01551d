/*
 * Loads UI images in two ways: icons from the embedded resources of the assembly that defines
 * ResourceManager, and named image files from the studio's system or user resource folder.
 */
using System;
using System.IO;
using Ext.Net;
using Ext.Net.Utilities;
using VALRELIO.Studio.Common.Context;
using Image = System.Drawing.Image;

namespace VALRELIO.Studio.Controls.Editor.Page
{
    public class ValrelioUIImages
    {
        public static Stream CreateStream(Icon extIcon)
        {
            // The resource name is the fixed prefix plus the icon's name as converted by
            // StringUtils.ToCharacterSeparatedFileName with '_' and "png".
            // GetManifestResourceStream returns null if no such resource exists, and the caller
            // owns the returned stream.
            string path = string.Format("Ext.Net.Build.Ext.Net.icons.{0}", StringUtils.ToCharacterSeparatedFileName(extIcon.ToString(), '_', "png"));

            return typeof(ResourceManager).Assembly.GetManifestResourceStream(path);
        }


        /// <summary>
        /// 获得UI图片资源
        /// </summary>
        /// <param name="Context"></param>
        /// <param name="icon"></param>
        /// <returns></returns>
        public static Image GetIconImage(StudioContext Context, string icon)
        {
            Image image = null;
            if (String.IsNullOrEmpty(icon))
                return image;

            string loadIconPath = "";

            // Without a prefix the system folder is used. A prefix may appear anywhere in the name
            // and every occurrence of it is removed, with USER: checked first. For example,
            // "USER:logo.png" loads UserResourcePath/Images/logo.png.
            string basePath = Context.SysResourcePath;
            //1、根据前缀决定路径
            if (icon.IndexOf("USER:") > -1)
            {
                basePath = Context.UserResourcePath;
                //去掉USER:
                icon = icon.Replace("USER:","");
            }
            else if (icon.IndexOf("SYS:") > -1)
            {
                basePath = Context.SysResourcePath;
                icon = icon.Replace("SYS:", "");
            }
            string iconPath = Path.Combine(basePath, "Images", icon);
            try
            {
                loadIconPath = iconPath;
            }
            catch (System.Exception)
            {
                //ignore
            }

            // A missing file gives null, as does an empty name.
            if (File.Exists(loadIconPath))
            {
                using (FileStream stream = new FileStream(loadIconPath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    // The bitmap is copied so the result no longer depends on the stream, which
                    // the using block closes.
                    using (System.Drawing.Bitmap source = new System.Drawing.Bitmap(stream))
                        image = new System.Drawing.Bitmap(source);
                }
            }

            return image;
        }
    }
}
