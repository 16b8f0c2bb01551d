/*
 * Lets the user pick a resource library and append it to the owner's library list. AddLibItem
 * collects library names from both resource folders and shows them in a modal list. It then reads
 * the current list through the porpName property of propOwner, creating one when none exists, and
 * adds an item of libItemType unless that name is already there. Finally it writes the list back
 * with SetPorpValue and refreshes the grid.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;

namespace VALRELIO.Studio.Controls.Editor.Page
{
    public partial class PageResourceItemCtrl
    {
        /// <summary>
        /// 从系统与用户资源目录(libDirName 下的 .xml)选一个资源库加入列表(SYS:名称 或 USER:名称),
        /// 列表不存在时新建; 已在列表中的不重复加入
        /// </summary>
        internal void AddLibItem<T>(IRootMetadataObject owner, string libDirName, Type libItemType)
            where T : AbstractResourceLib
        {
            var names = LibNames("SYS:", Context.SysResourcePath, libDirName).Concat(LibNames("USER:", Context.UserResourcePath, libDirName)).ToArray();
            string selected;
            using (var form = new Form { Text = owner.Name + " - 选择资源库", Size = new System.Drawing.Size(300, 360), StartPosition = FormStartPosition.CenterParent })
            {
                var list = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
                list.Items.AddRange(names);
                var ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                form.Controls.Add(list);
                form.Controls.Add(ok);
                list.DoubleClick += (s, e) => form.DialogResult = DialogResult.OK;
                // Cancelling, closing the dialog or confirming with nothing selected leaves the
                // list untouched; double-clicking an entry confirms it.
                if (form.ShowDialog(this) != DialogResult.OK || list.SelectedItem == null) return;
                selected = (string)list.SelectedItem;
            }
            T libs = propOwner.GetType().GetProperty(porpName).GetValue(propOwner, null) as T;
            if (libs == null) libs = Activator.CreateInstance<T>();
            if (!libs.Items.Any(i => i.LibraryName == selected))
            {
                var item = (AbstractResLibItem)Activator.CreateInstance(libItemType);
                item.LibraryName = selected;
                libs.Items.Add(item);
            }
            SetPorpValue(libs);
            InitGrid(libs.Items);
            EditorObject = libs.Items;
        }

        private static string[] LibNames(string prefix, string root, string libDirName)
        {
            string dir = string.IsNullOrEmpty(root) ? null : Path.Combine(root, libDirName);
            // Names are the file names without extension, sorted within each folder; e.g. Main.xml
            // under the user root gives USER:Main, and a missing root or folder gives no names.
            return dir == null || !Directory.Exists(dir) ? new string[0]
                : Directory.GetFiles(dir, "*.xml").Select(f => prefix + Path.GetFileNameWithoutExtension(f)).OrderBy(n => n).ToArray();
        }
    }
}
