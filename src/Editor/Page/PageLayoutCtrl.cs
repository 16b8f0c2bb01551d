/*
 * Lists the available page layout templates and, when one is picked, parses it into a LayoutInfo
 * for the OnSelectedTemplate listeners. Templates are gathered once, the first time the control
 * becomes visible: the bundled Default.vm plus every .vm file under the system and user resource
 * folders, keyed by SYS: or USER: and a relative path. Selecting a key reads that file and makes
 * one part per distinct #GetViewByPartName name, optionally carrying over views from the page's
 * part of the same name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.Page
{
    /// <summary>
    /// 选择页面布局模板: 系统与用户资源目录 Templates\Page\Layout\VM 下的 .vm 文件, 以及随程序提供的 Default.vm.
    /// 选中时以 OnSelectedTemplate 交出布局: 模板名(SYS:/USER: 加相对路径)与模板中各区域(#GetViewByPartName)
    /// </summary>
    public class PageLayoutCtrl : StudioModelEditorBaseCtrl
    {
        public delegate void Selected(LayoutInfo layout);

        private const string VmDir = @"Templates\Page\Layout\VM";
        private readonly ListBox lbTemplates = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        private readonly Dictionary<string, string> _files = new Dictionary<string, string>();

        public event Selected OnSelectedTemplate;

        public PageLayoutCtrl()
        {
            Controls.Add(lbTemplates);
            lbTemplates.SelectedIndexChanged += (s, e) => Select(lbTemplates.SelectedItem as string);
        }

        /// <summary>
        /// 新布局沿用页面现有同名区域中的视图
        /// </summary>
        public bool NeedConsistency { get; set; }

        public IPageInfo PageInfo { get; set; }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Default.vm is always added, so after the first load the count is never zero and the
            // templates are not scanned again.
            if (Visible && _files.Count == 0 && !DesignMode) LoadTemplates();
        }

        private void LoadTemplates()
        {
            _files["SYS:Default.vm"] = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Configs", "Templates", "Page", "Layout", "VM", "Default.vm");
            // A Default.vm at the top of the system folder has the same key and replaces the
            // bundled path, because it is added later.
            AddTemplates("SYS:", Context.SysResourcePath);
            AddTemplates("USER:", Context.UserResourcePath);
            lbTemplates.Items.Clear();
            lbTemplates.Items.AddRange(_files.Keys.OrderBy(k => k).Cast<object>().ToArray());
        }

        private void AddTemplates(string prefix, string root)
        {
            if (string.IsNullOrEmpty(root)) return;
            string dir = Path.Combine(root, VmDir.Replace('\\', Path.DirectorySeparatorChar));
            if (!Directory.Exists(dir)) return;
            foreach (string file in Directory.GetFiles(dir, "*.vm", SearchOption.AllDirectories))
                _files[prefix + file.Substring(dir.Length).TrimStart(Path.DirectorySeparatorChar).Replace(Path.DirectorySeparatorChar, '\\')] = file;
        }

        private void Select(string template)
        {
            if (template == null || OnSelectedTemplate == null) return;
            var layout = new LayoutInfo { Template = template };
            string text = File.Exists(_files[template]) ? File.ReadAllText(_files[template]) : "";
            foreach (Match m in Regex.Matches(text, "#GetViewByPartName\\(\"(.*?)\"\\)"))
            {
                var part = new PartInfo { Name = m.Groups[1].Value };
                // With NeedConsistency on and a page set, the part is seeded with the view names
                // the page already has in its part of that name.
                var old = NeedConsistency && PageInfo != null ? PageInfo.Layout.Parts[part.Name] : null;
                if (old != null) foreach (string view in old.ViewNames) part.ViewNames.Add(view);
                // A name used more than once in the template yields only its first part.
                if (!layout.Parts.ContainsKey(part.Name)) layout.Parts.Add(part);
            }
            OnSelectedTemplate(layout);
        }
    }
}
