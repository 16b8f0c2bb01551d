/*
 * BuildAspx produces one ASPX page as text: a fixed header, a ResourceManager tied to the page
 * model, then the layout template rendered line by line. Render treats the template as a small
 * line-based language: it drops #if and #end lines, numbers panels, inserts part attributes, and
 * expands each #GetViewByPartName line into the markup of that part's views. ViewMarkup and
 * ComponentMarkup walk toolbars, columns, field sets, tabs and menus recursively. Every attribute
 * goes through Attr, which formats invariantly, escapes XML characters and omits empty values.
 * Texts use the first requested culture and fall back to names.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model.UI.Menu;
using VALRELIO.Runtime.Metadata.Model.UI.TabView;

namespace VALRELIO.Runtime.Metadata.CodeGen.Generator
{
    /// <summary>
    /// 由页面模型生成 ASPX 标记: 按页面的布局模板(资源目录 Templates\Page\Layout\VM 下的 .vm 文件)
    /// 排出各区域, 区域中放入该区域的视图. 模板找不到时用随程序提供的 Default.vm(一个区域 main, 放全部视图).
    /// </summary>
    public static class PageGeneratorHelper
    {
        private const string TemplateDir = @"Templates\Page\Layout\VM";

        public static string BuildAspx(PageInfo page, string sysResourcePath, string userResourcePath, string[] cultures)
        {
            // Only the first culture is used; a null or empty array falls back to the current
            // culture, and an unknown name throws.
            var culture = cultures != null && cultures.Length > 0 ? CultureInfo.GetCultureInfo(cultures[0]) : CultureInfo.CurrentCulture;
            string template = LoadTemplate(page.Layout.Template, sysResourcePath, userResourcePath);
            var sb = new StringBuilder();
            // Registers the valrelio tag prefix that every generated control tag relies on.
            sb.AppendLine("<%@ Page Language=\"C#\" Inherits=\"VALRELIO.Web.UI.PageBase\" %>");
            sb.AppendLine("<%@ Register Assembly=\"VALRELIO.Web.UI\" Namespace=\"VALRELIO.Web.UI\" TagPrefix=\"valrelio\" %>");
            sb.AppendLine("<html>");
            sb.AppendLine("<head runat=\"server\"><title>" + Text(page.Alias, culture, page.Name) + "</title></head>");
            sb.AppendLine("<body>");
            sb.AppendLine("<form id=\"" + page.Name + "\" runat=\"server\">");
            sb.AppendLine("<valrelio:ResourceManager runat=\"server\" PageModel=\"" + page.FullName + "\" />");
            // Each rendered line already ends with a newline.
            sb.Append(Render(template, page, culture));
            sb.AppendLine("</form>");
            sb.AppendLine("</body>");
            sb.AppendLine("</html>");
            return sb.ToString();
        }

        private static string LoadTemplate(string layoutTemplate, string sysResourcePath, string userResourcePath)
        {
            if (!string.IsNullOrEmpty(layoutTemplate))
            {
                // A "USER:" template is looked up under the user resource root, and any other
                // template under the system root.
                string root = layoutTemplate.StartsWith("USER:") ? userResourcePath : sysResourcePath;
                if (!string.IsNullOrEmpty(root))
                {
                    // The converted template name is appended by string concatenation, not
                    // Path.Combine, so it is joined directly to the directory.
                    string file = Local(Path.Combine(root, TemplateDir) + PageUtils.ReplaceResPrefix(layoutTemplate));
                    // A missing file falls through to the default template.
                    if (File.Exists(file)) return File.ReadAllText(file, Encoding.UTF8);
                }
            }
            // The default comes from Configs under the application base directory; if it is
            // missing, ReadAllText throws.
            return File.ReadAllText(Local(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Configs", TemplateDir, "Default.vm")), Encoding.UTF8);
        }

        private static string Local(string path)
        {
            // The template directory is written with backslashes; this turns them into the
            // platform separator.
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// 模板指令: #if($layoutType=="page") ... #end 保留(生成整页), #BuildPanelID($panelCount) 为区域编号,
        /// #GetViewByPartName("名") 为区域中的视图, $PageHelper.GetLayoutPartProperties($layoutObject,"名") 为区域属性
        /// </summary>
        private static string Render(string template, PageInfo page, CultureInfo culture)
        {
            int panelCount = 0;
            var sb = new StringBuilder();
            // CRLF is normalised first so that splitting on '\n' leaves no trailing '\r'.
            foreach (string raw in template.Replace("\r\n", "\n").Split('\n'))
            {
                string line = raw.Trim();
                // #if lines are not evaluated: every #if and #end line is dropped and the content
                // between them is always kept. Blank lines are dropped too.
                if (line.StartsWith("#if(") || line == "#end" || line.Length == 0) continue;
                // The leading whitespace of the raw line is kept and re-applied, because the line
                // itself was trimmed.
                string indent = raw.Substring(0, raw.Length - raw.TrimStart().Length);
                // The directive must be the whole trimmed line, which is replaced entirely by the
                // markup of that part's views.
                var view = Regex.Match(line, "^#GetViewByPartName\\(\"(.*)\"\\)$");
                if (view.Success)
                {
                    foreach (var v in PartViews(page, view.Groups[1].Value))
                        sb.Append(ViewMarkup(v, page, culture, indent));
                    continue;
                }
                // The counter runs across the whole template, so panels are numbered panel1,
                // panel2 and so on in document order.
                line = Regex.Replace(line, "#BuildPanelID\\(\\$panelCount\\)", m => "ID=\"panel" + (++panelCount) + "\"");
                // The lazy match lets two calls on one line each take their own part name.
                line = Regex.Replace(line, "\\$PageHelper\\.GetLayoutPartProperties\\(\\$layoutObject,\"(.*?)\"\\)", m => PartProperties(page, m.Groups[1].Value));
                sb.AppendLine(indent + line);
            }
            return sb.ToString();
        }

        /// <summary>
        /// 区域中的视图; 只有一个区域的默认模板(main)放入所有不在其他视图中引用的视图
        /// </summary>
        private static IBaseView[] PartViews(PageInfo page, string partName)
        {
            var part = page.Layout.Parts[partName];
            if (part != null)
                return part.ViewNames.Select(n => page.Views[n]).Where(v => v != null).ToArray();
            // Only a missing part named "main" gets the fallback; any other missing part renders
            // nothing.
            if (partName != "main") return new IBaseView[0];
            // Views used as tab contents are left out because ViewMarkup already renders them
            // inside their tab. Example: tab view A referencing B, plus view C, puts A and C in
            // main, with B nested in A.
            var referenced = page.Views.OfType<ITabViewInfo>().SelectMany(t => t.Tabs.Select(x => x.ViewRef)).ToList();
            return page.Views.Where(v => !referenced.Contains(v.Name)).ToArray();
        }

        private static string PartProperties(PageInfo page, string partName)
        {
            var part = page.Layout.Parts[partName];
            // Null values are skipped, and the leading space is trimmed because the template
            // supplies its own spacing; a missing part gives "".
            return part == null ? "" : string.Concat(part.Properties.Where(p => p.Value != null).Select(p => Attr(p.Name, p.Value))).Trim();
        }

        private static string ViewMarkup(IBaseView view, PageInfo page, CultureInfo culture, string indent)
        {
            var sb = new StringBuilder();
            string tag = "valrelio:" + Name(view.Type);
            // Attributes come in a fixed order: ID, Title, DataSource, QueryPlan, then the view's
            // own properties. A missing alias gives a null fallback, so Title is omitted.
            string attrs = Attr("ID", view.Name) + Attr("Title", Text(view.Alias, culture, null));
            if (view is DataSouceBindingView) attrs += Attr("DataSource", ((DataSouceBindingView)view).DataSource);
            if (view is IQueryViewInfo) attrs += Attr("QueryPlan", ((IQueryViewInfo)view).QueryPlanName);
            attrs += string.Concat(view.Properties.Where(p => p.Value != null).Select(p => Attr(p.Name, p.Value)));
            sb.AppendLine(indent + "<" + tag + " runat=\"server\"" + attrs + ">");
            // Each toolbar category becomes one TopBar, with its items sorted by Order.
            foreach (var category in view.Toolbar)
            {
                sb.AppendLine(indent + " <TopBar><valrelio:Toolbar runat=\"server\"" + Attr("ID", category.Name) + "><Items>");
                foreach (var item in category.Items.OrderBy(i => i.Order))
                    sb.AppendLine(indent + "  " + ComponentMarkup(item, culture));
                sb.AppendLine(indent + " </Items></valrelio:Toolbar></TopBar>");
            }
            if (view is IGridViewInfo)
            {
                sb.AppendLine(indent + " <Columns>");
                foreach (var column in ((IGridViewInfo)view).Columns.OrderBy(c => c.Order))
                    sb.AppendLine(indent + "  <valrelio:" + Name(column.ColumnType) + Attr("ID", column.Name) + Attr("DataIndex", column.Path)
                        + Attr("Header", Text(column.Alias, culture, column.Name)) + (column.Width > 0 ? Attr("Width", column.Width) : "") + " />");
                sb.AppendLine(indent + " </Columns>");
            }
            // Only entity and query views carry field categories; other views get none.
            var categories = view is IEntityViewInfo ? ((IEntityViewInfo)view).Categories : view is IQueryViewInfo ? ((IQueryViewInfo)view).Categories : null;
            if (categories != null)
                foreach (var category in categories)
                {
                    sb.AppendLine(indent + " <valrelio:FieldSet runat=\"server\"" + Attr("ID", category.Name) + Attr("Columns", category.Layout.ColCount) + "><Items>");
                    foreach (var field in category.Fields.OrderBy(f => f.Order))
                        sb.AppendLine(indent + "  " + ComponentMarkup(field, culture));
                    sb.AppendLine(indent + " </Items></valrelio:FieldSet>");
                }
            if (view is ITabViewInfo)
                foreach (var tab in ((ITabViewInfo)view).Tabs)
                {
                    sb.AppendLine(indent + " <valrelio:Tab runat=\"server\"" + Attr("ID", tab.Name) + Attr("Title", Text(tab.Alias, culture, tab.Name)) + "><Items>");
                    // A tab's referenced view is rendered nested, two spaces deeper; an unknown
                    // reference leaves the tab's Items empty.
                    var inner = page.Views[tab.ViewRef];
                    if (inner != null) sb.Append(ViewMarkup(inner, page, culture, indent + "  "));
                    sb.AppendLine(indent + " </Items></valrelio:Tab>");
                }
            sb.AppendLine(indent + "</" + tag + ">");
            return sb.ToString();
        }

        private static string ComponentMarkup(IBaseComponent component, CultureInfo culture)
        {
            string attrs = Attr("ID", component.Name);
            if (component is IBaseField) attrs += Attr("DataIndex", ((IBaseField)component).Path);
            // ColSpan and RowSpan are written only when above 1.
            if (component is IFormFieldInfo && ((IFormFieldInfo)component).ColSpan > 1) attrs += Attr("ColSpan", ((IFormFieldInfo)component).ColSpan);
            if (component is IFormFieldInfo && ((IFormFieldInfo)component).RowSpan > 1) attrs += Attr("RowSpan", ((IFormFieldInfo)component).RowSpan);
            // Menu-valued properties are left for the child markup below. Multilingual values are
            // resolved in the chosen culture with an empty fallback, which Attr then omits.
            foreach (var property in component.Properties.Where(p => p.Value != null && !(p.Value is IMenuInfo)))
                attrs += Attr(property.Name, property.Value is IMultilingualField ? Text((IMultilingualField)property.Value, culture, "") : property.Value);
            // Example: event Click with handler "save" gives OnClick="save".
            foreach (var handler in component.Events.Where(e => !string.IsNullOrEmpty(e.Handler)))
                attrs += Attr("On" + handler.Name, handler.Handler);
            string tag = "valrelio:" + Name(component.Type);
            // 按钮的下拉菜单写成其菜单项
            var menu = component.Properties.Select(p => p.Value).OfType<IMenuInfo>().FirstOrDefault();
            // Self-closing when there is no menu or the menu has no items; otherwise the menu
            // markup is nested inside the tag.
            if (menu == null || menu.Items.Count == 0) return "<" + tag + " runat=\"server\"" + attrs + " />";
            return "<" + tag + " runat=\"server\"" + attrs + ">" + MenuMarkup(menu.Items, culture) + "</" + tag + ">";
        }

        private static string MenuMarkup(MetadataList<IMenuItemInfo> items, CultureInfo culture)
        {
            // Recursive: items with children nest another Menu block, and leaf items self-close.
            return "<Menu><valrelio:Menu runat=\"server\"><Items>" + string.Concat(items.Select(i => "<valrelio:MenuItem runat=\"server\"" + Attr("ID", i.Name)
                + Attr("Text", Text(i.Alias, culture, i.Name)) + Attr("Action", i.Action)
                + (i.Items.Count == 0 ? " />" : ">" + MenuMarkup(i.Items, culture) + "</valrelio:MenuItem>"))) + "</Items></valrelio:Menu></Menu>";
        }

        /// <summary>
        /// 枚举值的首个声明名称(同值的别名不用)
        /// </summary>
        private static string Name(Enum value)
        {
            // Returns the first public static field whose value equals the given value, in the
            // order reflection lists them. A value with no named field makes First throw
            // InvalidOperationException.
            return value.GetType().GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static)
                .First(f => Equals(f.GetValue(null), value)).Name;
        }

        private static string Text(IMultilingualField field, CultureInfo culture, string fallback)
        {
            // A null field or empty text gives the fallback.
            string text = field == null ? null : field.GetValue(culture);
            return string.IsNullOrEmpty(text) ? fallback : text;
        }

        private static string Attr(string name, object value)
        {
            // InvariantCulture keeps numbers such as widths free of culture formatting, and null
            // becomes empty, so the attribute is dropped.
            string text = Convert.ToString(value, CultureInfo.InvariantCulture);
            // Escape replaces XML special characters. Example: Attr("Width", 120) gives `
            // Width="120"`, and a value a"b is written as a&quot;b.
            return string.IsNullOrEmpty(text) ? "" : " " + name + "=\"" + System.Security.SecurityElement.Escape(text) + "\"";
        }
    }
}
