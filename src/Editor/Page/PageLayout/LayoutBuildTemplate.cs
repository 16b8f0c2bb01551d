/*
 * Turns a tree of nested LayoutParts into text markup of valrelio:Panel tags mixed with #if/#end
 * and $-variable directives, writes it as a .vm file under VMpath plus a target directory, and
 * records it in an XML catalog of categories and templates. CreateVMTemplate drives the recursion
 * through CreatePart and BuilderProperty, stores the written path in VmFile, and then calls
 * UpdateTemplate, which reads that field, so the write must come before the catalog update. The
 * catalog is a LayoutCategory tree read from templateXML, located by FindCate from a
 * backslash-separated path, edited, and written back. The delete and rename methods follow the
 * same read, change, write pattern. Leaf parts become named slots in both outputs.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Collections.Generic;

namespace VALRELIO.Studio.Controls.Editor.Page.PageLayout
{
    public class LayoutBuildTemplate
    {

        #region helper类
        /// <summary>
        /// Accumulates the template text; the indented overload writes four spaces per level, so
        /// spaceCount 3 puts twelve spaces before the content.
        /// </summary>
        private class BuilderHelper
        {
            private StringBuilder _str;
            public BuilderHelper()
            {
                _str = new StringBuilder();
            }
            public void AppendLine(string content)
            {
                _str.AppendLine(content);
            }
            public void AppendLine(int  spaceCount, string content)
            {
                for (int i = 0; i < spaceCount; i++)
                {
                    _str.Append("    ");
                }
                _str.AppendLine(content);
            }
            public override string ToString()
            {
                return _str.ToString();
            }
        }
        #endregion

        private VALRELIO.Studio.Common.Context.StudioContext Context;
        private string VMpath;
        private string templateXML;
        /// <summary>
        /// Path of the last written .vm file relative to VMpath, such as "\grid\Main.vm"; it is
        /// null until CreateVMTemplate has run, and UpdateTemplate copies it into the catalog.
        /// </summary>
        private string VmFile;
        /// <summary>
        /// Reads and writes the root LayoutCategory to and from the templateXML file.
        /// </summary>
        private LayoutSerial<LayoutCategory> serial = new LayoutSerial<LayoutCategory>();

        /// <summary>
        /// VMpath is joined to target directories by plain string concatenation, so a targetDir
        /// such as "\grid" needs its leading backslash to form "C:\vm\grid".
        /// </summary>
        public LayoutBuildTemplate(string _VMpath, string _templateXML)
        {
            VMpath = _VMpath;
            templateXML = _templateXML;
        }

        /// <summary>
        /// 生成模板
        /// </summary>
        public void CreateVMTemplate(LayoutModel targetObj, string targetDir)
        {

            #region create tempalte

            BuilderHelper builderHelp = new BuilderHelper();
            // The outer Viewport and its Items are wrapped in #if($layoutType=="page") directives
            // left for the template engine, so panels are wrapped only when that variable is
            // "page" at render time.
            builderHelp.AppendLine("#if($layoutType==\"page\")");//ViewPort 外壳
            builderHelp.AppendLine("<valrelio:Viewport runat=\"server\" Layout=\"" + targetObj.Layout + "\">");
            builderHelp.AppendLine(1, "<Items>");
            builderHelp.AppendLine("#end");

            // Top-level parts get the model itself as their parent, so BuilderProperty can read
            // the model's Layout when it decides on RowHeight.
            IPart parentPart = targetObj;
            foreach (LayoutPart part in targetObj.Parts)
            {
                // Starting at level 1 puts each top-level panel tag at level 2, one level inside
                // the Viewport's Items.
                CreatePart(1, builderHelp, part, parentPart);  //从第1层空格开始创建
            }

            builderHelp.AppendLine("#if($layoutType==\"page\")"); //ViewPort 外壳
            builderHelp.AppendLine(1, "</Items>");
            builderHelp.AppendLine("</valrelio:Viewport>");
            builderHelp.AppendLine("#end");

            #endregion

            {
                //content部分，放在模板的接缝处

                string context = builderHelp.ToString();
                {
                    //生成模板
                    string fullTargetDir = VMpath + targetDir;
                    if (!System.IO.Directory.Exists(fullTargetDir))
                    {
                        System.IO.Directory.CreateDirectory(fullTargetDir);
                    }
                    // For targetDir "\grid" and name "Main", this gives "\grid\Main.vm";
                    // StreamWriter overwrites any existing file at that path.
                    VmFile = targetDir + "\\" + targetObj.Name + ".vm";
                    StreamWriter src = new StreamWriter(VMpath + VmFile);
                    src.Write(context);
                    src.Flush();
                    src.Close();
                    //更新模板XML

                    UpdateTemplate(targetObj, targetDir);
                    
                }
            }


        }

        /// <summary>
        /// Each nesting step indents two levels: the panel at parentSpace+1, its Items at +2, and
        /// child panels at (parentSpace+2)+1. A top-level leaf "Left" with parentSpace 1 gets its
        /// panel at level 2, Items at 3, and #GetViewByPartName("Left") at 4.
        /// </summary>
        private void CreatePart(int parentSpace, BuilderHelper builderHelp, LayoutPart part, IPart parentPart)
        {
            //第一步：先生成一个带属性的panelID，并且开始生成VM文件
            string panelStr = BuilderProperty( part, parentPart);
            builderHelp.AppendLine(parentSpace + 1, "<valrelio:Panel" + panelStr + " >");
            //如果还有下级，并且VM操作已经开始，要继续加一层“<Items>"
            if (part.Parts.Count > 0)
            {
                builderHelp.AppendLine(parentSpace + 2, "<Items>");
            }
            //第二步：生成下级
            foreach (LayoutPart subPart in part.Parts)
            {
                CreatePart(parentSpace + 2, builderHelp, subPart, part);
            }
            if (part.Parts.Count > 0)
            {
                builderHelp.AppendLine(parentSpace + 2, "</Items>");
            }
            else
            {
                builderHelp.AppendLine(parentSpace + 2, "<Items>");
                builderHelp.AppendLine(parentSpace + 3, "#GetViewByPartName(\"" + part.Name + "\")");
                builderHelp.AppendLine(parentSpace + 2, "</Items>");
            }
            builderHelp.AppendLine(parentSpace + 1, "</valrelio:Panel>");
        }

        /// <summary>
        /// Builds the panel's attribute string, each attribute led by a space, with booleans
        /// lowercased to "true" or "false". Default values are left out: Region None, Layout table,
        /// and size limits of 0.
        /// </summary>
        private string BuilderProperty(LayoutPart part, IPart parentPart)
        {
            StringBuilder conbuilder = new StringBuilder();
            // The panel ID is emitted as a directive for the template engine to expand, not as a
            // literal value.
            conbuilder.Append(" #BuildPanelID($panelCount)");
            conbuilder.Append(" runat=\"server\"");
            conbuilder.Append(" CollapseMode=\"" + part.CollapseMode + "\"");

            conbuilder.Append(" Header=\"" + part.Header.ToString().ToLower() + "\"");
            conbuilder.Append(" Title=\"" + part.Title + "\"");
            conbuilder.Append(" Collapsed=\"" + part.Collapsed.ToString().ToLower() + "\"");
            if (part.Region != PartRegion.None)  //默认是None
            {
                conbuilder.Append(" Region=\"" + part.Region.ToString() + "\"");
            }
            if (part.Layout != LayoutType.table)
            {
                conbuilder.Append(" Layout=\"" + part.Layout.ToString() + "\"");
            }
            // Card panels get ActiveIndex="0" in addition to Layout="card" from the step above.
            if (part.Layout == LayoutType.card)    //card panel
            {
                conbuilder.Append(" ActiveIndex=\"0\" ");
            }
            conbuilder.Append(" Split=\"" + part.Split.ToString().ToLower() + "\"");
            conbuilder.Append(" Collapsible=\"" + part.Collapsible.ToString().ToLower() + "\"");
            conbuilder.Append(" Border=\"" + part.Border.ToString().ToLower() + "\"");
            conbuilder.Append(" Padding=\"" + part.Padding.ToString() + "\"");

            if (part.MinWidth > 0)
            {
                conbuilder.Append(" MinWidth=\"" + part.MinWidth.ToString() + "\"");
            }
            if (part.MaxWidth > 0)
            {
                conbuilder.Append(" MaxWidth=\"" + part.MaxWidth.ToString() + "\"");
            }
            if (part.MinHeight > 0)
            {
                conbuilder.Append(" MinHeight=\"" + part.MinHeight.ToString() + "\"");
            }
            if (part.MaxHeight > 0)
            {
                conbuilder.Append(" MaxHeight=\"" + part.MaxHeight.ToString() + "\"");
            }

            // RowHeight is written only when Height is 0, RowHeight is positive, and the parent
            // uses rowlayout. A nonzero Height is written only for parts with children, so a leaf
            // with Height 200 gets neither attribute here. AddPart still records that height in
            // the catalog.
            if (part.Height == 0)
            {
                if ((part.RowHeight > 0) && (parentPart.Layout == LayoutType.rowlayout))    //上级是rowLayout
                {
                    conbuilder.Append(" RowHeight=\"" + part.RowHeight.ToString() + "\"");
                }
            }
            else
            {
                if (part.Parts.Count > 0)//如果是叶子，就不设置高度
                {
                    conbuilder.Append(" Height=\"" + part.Height.ToString() + "\"");
                }
            }

            // Width, like Height, is set only on container panels.
            if (part.Parts.Count > 0 && part.Width > 0)
            {
                conbuilder.Append(" Width=\"" + part.Width.ToString() + "\"");
            }

            // Leaves pull further properties at render time from $PageHelper, keyed by the part's
            // name.
            if (part.Parts.Count == 0)
            {
                conbuilder.Append(" $PageHelper.GetLayoutPartProperties($layoutObject,\"" + part.Name + "\") ");
            }
            return conbuilder.ToString();
        }

        /// <summary>
        /// Does nothing if the catalog file is missing. FindCate may add missing categories along
        /// the path in memory, but the file is saved only when a matching template is removed.
        /// </summary>
        public void DeleteTemplate(string templateName, string targetDir)
        {
            if (!File.Exists(templateXML)) return;
            LayoutCategory serializCate = serial.DeSerializer(templateXML);

            List<LayoutCategory> parentCateList = null;
            LayoutCategory targetCate = FindCate(targetDir, serializCate, out parentCateList);
            if (targetCate.TemplateList.Any(x => x.Name == templateName))
            {
                CategoryTemplate template = targetCate.TemplateList.First(x => x.Name == templateName);
                targetCate.TemplateList.Remove(template);
                serial.Serializer(serializCate, templateXML);
            }
        }

        /// <summary>
        /// Renames only the first template with a matching name, and saves only in that case.
        /// </summary>
        public void ReNameTemplate(string templateName,string newName, string targetDir)
        {
            if (!File.Exists(templateXML)) return;
            LayoutCategory serializCate = serial.DeSerializer(templateXML);
            List<LayoutCategory> parentCateList = null;
            LayoutCategory targetCate = FindCate(targetDir, serializCate, out parentCateList);
            foreach (CategoryTemplate template in targetCate.TemplateList)
            {
                if (template.Name == templateName)
                {
                    template.Name = newName;
                    // The image and template paths are renamed by substring replace in the file
                    // name only; the directory part is left as it is.
                    template.ImgFile = ReplaceInFileName(template.ImgFile, templateName, newName);
                    template.TemplateFile = ReplaceInFileName(template.TemplateFile, templateName, newName);
                    serial.Serializer(serializCate, templateXML);
                    break;
                }
            }
        }

        /// <summary>
        /// start is 0 when the path has no backslash, because LastIndexOf returns -1. For
        /// "\grid\Main.vm" renamed from "Main" to "Main2", this gives "\grid\Main2.vm". Every
        /// occurrence of the old name in the file name is replaced.
        /// </summary>
        private static string ReplaceInFileName(string path, string oldName, string newName)
        {
            int start = path.LastIndexOf('\\') + 1;
            return path.Substring(0, start) + path.Substring(start).Replace(oldName, newName);
        }

        /// <summary>
        /// FindCate creates any missing categories along the path and never returns null. Only the
        /// last category of the path is removed from its parent's list; the other categories on the
        /// path are kept and saved.
        /// </summary>
        public void DeleteCategory(string targetDir)
        {
            if (!File.Exists(templateXML)) return;
            LayoutCategory serializCate = serial.DeSerializer(templateXML);

            List<LayoutCategory> parentCateList = null;
            LayoutCategory targetCate = FindCate(targetDir, serializCate, out parentCateList);
            if (targetCate != null)
            {
                parentCateList.Remove(targetCate);
            }
            serial.Serializer(serializCate, templateXML);
        }

        /// <summary>
        /// Creates an empty root catalog file if none exists, then updates the template with the
        /// model's name in the target category, adding one if none matches.
        /// </summary>
        private void UpdateTemplate(LayoutModel layoutModel, string targetDir)
        {
            if (!File.Exists(templateXML))
            {
                serial.Serializer(new LayoutCategory(), templateXML);
            }
            LayoutCategory serializCate = serial.DeSerializer(templateXML);

            List<LayoutCategory> parentCateList =null;
            LayoutCategory targetCate = FindCate(targetDir, serializCate,out parentCateList);
            CategoryTemplate template = null;
            if (targetCate.TemplateList.Any(t => t.Name == layoutModel.Name))
            {
                template = targetCate.TemplateList.First(t => t.Name == layoutModel.Name);
            }
            else
            {
                template = new CategoryTemplate();
                targetCate.TemplateList.Add(template);
            }
            template.LayoutType = layoutModel.Layout;
            template.TemplateFile = VmFile;
            // Replace changes every ".vm" in the path, not just the extension.
            template.ImgFile = VmFile.Replace(".vm", ".png");
            template.Name = layoutModel.Name;
            // The part list is rebuilt from scratch, so leaves that were removed from the model
            // drop out of the catalog.
            template.Parts.Clear();
            AddPart(template, layoutModel.Parts);
            serial.Serializer(serializCate, templateXML);
        }
        /// <summary>
        /// Flattens the part tree depth first, in order, and records only leaves, since only leaves
        /// carry view slots in the template.
        /// </summary>
        private void AddPart(CategoryTemplate template, List<LayoutPart> parts)
        {
            foreach (LayoutPart part in parts)
            {
                if (part.Parts.Count == 0)
                {
                    TemplatePart templatePart = new TemplatePart();
                    templatePart.Name = part.Name;
                    templatePart.Height = part.Height;
                    templatePart.Width = part.Width;
                    templatePart.AutoScroll = part.AutoScroll;
                    template.Parts.Add(templatePart);
                }
                else
                {
                    AddPart(template, part.Parts);
                }
            }
        }
        /// <summary>
        /// Walks the path one segment at a time, creating any missing category. parentCateList ends
        /// as the list that holds the returned category. For "\a\b", the leading backslash is
        /// trimmed and the walk goes root, a, b, leaving parentCateList as a.CateList. An empty
        /// path splits to one empty segment, so it finds or creates a category with an empty name
        /// under the root.
        /// </summary>
        private LayoutCategory FindCate(string path, LayoutCategory mode,out List<LayoutCategory> parentCateList)
        {
            LayoutCategory result = null;
            string p = path.TrimStart(new char[] { '\\' });
            string[] paths = p.Split('\\');
            result=mode;
            parentCateList = result.CateList;
            for (int i = 0; i < paths.Length; i++)
            {
                string cateName = paths[i];
                if (result.CateList.Any(c => c.Name == cateName))
                {
                    parentCateList = result.CateList;
                    // If several categories share a name, the first one is used.
                    result = result.CateList.Where(c => c.Name == cateName).ToList()[0];   //其实就是parent
                    continue;
                }
                LayoutCategory tempcate = new LayoutCategory { Name = cateName };
                result.CateList.Add(tempcate);
                parentCateList = result.CateList;
                result = tempcate;
            }
            return result;
        }
    }


    /// <summary>
    /// Node of the catalog tree. Both lists are created on first read, so callers never see null.
    /// CateList has no setter and is changed only through its list methods.
    /// </summary>
    [Serializable]
    public class LayoutCategory
    {
        private string name;
        private List<CategoryTemplate> templateList;
        private List<LayoutCategory> cateList;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public List<CategoryTemplate> TemplateList
        {
            get 
            { 
                if (templateList == null)
                {
                    templateList = new List<CategoryTemplate>();
                }
                return templateList; 
            }
            set { templateList = value; }
        }

        public List<LayoutCategory> CateList
        {
            get 
            { 
                if(cateList == null)
                {
                    cateList = new List<LayoutCategory>();
                }
                return cateList; 
            }
        }
    }
    /// <summary>
    /// Catalog entry for one generated .vm file, with its preview image path and its leaf parts;
    /// Parts is created on first read.
    /// </summary>
    [Serializable]
    public class CategoryTemplate
    {
        private List<TemplatePart> parts;

        public System.Drawing.Bitmap DisplayIcon { get; set; }
        public string ImgFile { get; set; }
        public string Name { get; set; }
        public string TemplateFile { get; set; }
        public string Description { get; set; }

        public LayoutType LayoutType { get; set; }

        public List<TemplatePart> Parts
        {
            get
            {
                if (parts == null)
                {
                    parts = new List<TemplatePart>();
                }
                return parts;
            }
        }
    }

    /// <summary>
    /// Leaf part as recorded in the catalog, with its size and scroll setting taken from the
    /// LayoutPart.
    /// </summary>
    [Serializable]
    public class TemplatePart
    {
        public string Name { get; set; }
        public int Height { get; set; }
        public int Width { get; set; }
        public bool AutoScroll { get; set; }
    }
}
