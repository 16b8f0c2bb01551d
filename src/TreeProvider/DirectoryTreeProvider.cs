/*
 * Provides a folder tree: an object array given as the root is returned unchanged as the top-level
 * items, an existing directory yields its subdirectories that are not hidden, and anything else
 * yields an empty array. File system entries are labeled with their Name, with the "foder" icon
 * key for directories and "file" for everything else.
 */
using System;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using System.IO;
using VALRELIO.Studio.Controls.Common.Tree;

namespace VALRELIO.Studio.Controls.TreeProvider {
    public class DirectoryTreeProvider : AbstractTreeProvider{
        /// <summary>
        /// Any element that is not a DirectoryInfo, including the root array's non-directory items,
        /// gets the "file" key.
        /// </summary>
        public override string GetImageKey(object element) {
            if (element is DirectoryInfo) {
                return "foder";
            }
            return "file";
        }

        /// <summary>
        /// 重写获取显示文本方法
        /// </summary>
        /// <param name="element">显示的树项</param>
        /// <param name="refProperties">关联的远程属性集合</param>
        /// <returns>显示的文本</returns>
        public override string GetLabel(object element, out string[] refProperties) {
            // No dependent properties are named, so a label is set once from the entry's Name.
            refProperties = new string[] { };
            if (element is FileSystemInfo) {
                return ((FileSystemInfo)element).Name;
            }
            return base.GetLabel(element, out refProperties);
        }

        public override IList GetChildren(object parent) {
            // The root array is handed back as is, so its elements become the first level.
            if (parent is object[]) {
                return (object[])parent;
            } else if (!(parent is DirectoryInfo)) {
                return new object[] { };
            } else if (!((DirectoryInfo)parent).Exists) {
                // A directory that no longer exists gets no children, which avoids calling
                // GetDirectories on it, since that call throws for a missing directory.
                return new object[] { };
            }

            var list = new List<FileSystemInfo>();
            var dirs = ((DirectoryInfo)parent).GetDirectories();
            foreach (FileSystemInfo info in dirs) {
                // The bit test skips any entry carrying the Hidden attribute, whatever other
                // attributes it has.
                if ((info.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden) {
                    if (info is FileInfo) {
                        string fileName = ((FileInfo)info).Name;
                        string ext = ((FileInfo)info).Extension.ToLower();
                        fileName = fileName.ToLower();
                        if (ext == ".gif" || ext == ".png" || ext == ".jpg") {
                            list.Add(info);
                        }
                    } else if (info is DirectoryInfo) {
                        list.Add(info);
                    }
                }
            }
            return list.ToArray();
        }
    }
}
