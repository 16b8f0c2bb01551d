using System.IO;
using System.Linq;
using VALRELIO.Runtime.Metadata.CodeGen.Generator;
using VALRELIO.Runtime.Metadata.Engine.Serialization;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model.UI.Rules;
using VALRELIO.Studio.Metadata.Engine;
using Xunit;

namespace VALRELIO.Studio.Controls.Tests
{
    public class PageEditorTests
    {
        static PageInfo NewPage()
        {
            var page = new PageInfo { Name = "OrderPage", Namespace = "Demo.UI" };
            var order = new DataItem { Name = "order" };
            var dept = new DataItem { Name = "dept" };
            dept.Fields.Add(new DataFieldInfo { Name = "Name" });
            order.Fields.Add(new DataFieldInfo { Name = "Code", PrimaryKey = true });
            order.Fields.Add(new DataFieldInfo { Name = "Dept", IsLinkProperty = true, DataItem = dept });
            order.Items.Add(new DataItem { Name = "lines" });
            page.DataContext.Add(order);
            page.Actions.Add(new ActionInfo { Name = "actSave" });
            var grid = new GridViewInfo { Name = "grid", DataSource = "order.lines" };
            grid.Columns.Add(new GridColumnInfo { Name = "col_Code", Path = "Code", Width = 120 });
            var tb = new ToolbarCategoryInfo { Name = "grid_toolbar" };
            var button = new ToolbarItemInfo { Name = "btnSave", Type = ComponentType.Button };
            button.Properties["Action"].Value = "actSave";
            tb.Items.Add(button);
            grid.Toolbar.Add(tb);
            page.Views.Add(grid);
            var form = new EntityViewInfo { Name = "form", DataSource = "order" };
            var cate = new EntityCategoryInfo { Name = "Category" };
            cate.Fields.Add(new FormFieldInfo { Name = "Efd_Code", Path = "Code", Type = ComponentType.TextField });
            form.Categories.Add(cate);
            page.Views.Add(form);
            return page;
        }

        // A page with a grid view, an entity view and a toolbar button bound to an action is saved and read back.
        [Fact]
        public void PageWithViewsSavesAndReloads()
        {
            string dir = Path.Combine(Path.GetTempPath(), "page" + System.Guid.NewGuid().ToString("N"));
            var page = NewPage();
            var engine = new MetadataDesigntimeEngine(dir);
            engine.AddObject(page);
            engine.SaveObject(page);
            var loaded = new MetadataDesigntimeEngine(dir).GetObject<PageInfo>("Demo.UI.OrderPage");
            Assert.Equal(MetadataSerializer.Instance.SerializeObject(page), MetadataSerializer.Instance.SerializeObject(loaded));
            var grid = (GridViewInfo)loaded.Views["grid"];
            Assert.Equal("actSave", grid.Toolbar[0].Items["btnSave"].Properties["Action"].Value);
            Assert.Same(loaded.DataContext["order"].Items["lines"], grid.DataSourceObject);
            Assert.Equal("Code", ((IEntityViewInfo)loaded.Views["form"]).Categories[0].Fields[0].Path);
        }

        [Fact]
        public void DataItemPathsResolveThroughLinks()
        {
            var page = NewPage();
            var order = page.DataContext["order"];
            Assert.Equal("Name", order.GetFieldByName("Dept.Name").Name);
            Assert.Null(order.GetFieldByName("Dept.Missing"));
            var all = order.GetDataItemAllSubFields();
            Assert.Equal(new[] { "Code", "Dept", "Dept.Name" }, all.Select(f => f.Name));
            Assert.Same(order.Fields["Dept"].DataItem, all[2].GetParent<DataItem>());
            Assert.Same(order.Fields["Dept"].DataItem, DataItem.Find(page, "order.Dept"));
            var plan = new QueryPlan { Name = "plan", DataSource = "order" };
            page.QueryPlans.Add(plan);
            var query = new QueryViewInfo { Name = "query", QueryPlanName = "plan" };
            page.Views.Add(query);
            Assert.Same(plan, query.QueryPlan);
            Assert.Same(order, plan.DataSourceObject);
        }

        [Fact]
        public void ChildPageInheritsEverything()
        {
            var child = NewPage().CreateChildPage("Demo.UI.Child.SubPage");
            Assert.Equal("Demo.UI.Child", child.Namespace);
            Assert.Equal("Demo.UI.OrderPage", child.ParentPageName);
            Assert.True(child.Views.All(v => v.IsInherited));
            Assert.True(((GridViewInfo)child.Views["grid"]).Columns[0].IsInherited);
            Assert.True(child.Actions["actSave"].IsInherited);
        }

        [Fact]
        public void ComponentPropertiesAddOnReadAndRaiseEvents()
        {
            var field = new FormFieldInfo { Name = "f" };
            Assert.Null(field.GetProperty("Text"));
            Assert.False(field.Properties.Contains("Text"));
            string changed = null;
            field.MetadataPropertyChanged += (s, e) => changed = ((IOwnerAware)s).ObjectPath + "|" + e.PropertyName;
            field.Properties["Text"].Value = "名称";
            Assert.Equal("名称", field.GetProperty("Text").Value);
            Assert.Equal("/Properties[\"Text\"]|Value", changed);
        }

        [Fact]
        public void RangeRulesDescribeThemselves()
        {
            var rule = new StringLengthRuleInfo { PropertyName = "Code", Lower = 2, Upper = 10, LowerBound = BoundType.Include, UpperBound = BoundType.NotInclude };
            Assert.Equal("Code: 2 <= 长度 < 10", rule.ToString());
            rule.UpperBound = BoundType.Ignore;
            rule.IsNegated = true;
            Assert.Equal("不满足: Code: 2 <= 长度", rule.ToString());
            var page = new PageInfo();
            page.DataRules.Add(rule);
            Assert.Same(rule, page.Rules.Single());
        }
    
        // The code preview tab shows markup generated over the page's layout template.
        [Fact]
        public void CodePreviewFollowsLayoutTemplate()
        {
            var page = NewPage();
            string aspx = PageGeneratorHelper.BuildAspx(page, null, null, new[] { "zh-CN" });
            Assert.Contains("<valrelio:GridView runat=\"server\" ID=\"grid\" DataSource=\"order.lines\">", aspx);
            Assert.Contains("<valrelio:TextColumn ID=\"col_Code\" DataIndex=\"Code\" Header=\"col_Code\" Width=\"120\" />", aspx);
            Assert.Contains("<valrelio:Button runat=\"server\" ID=\"btnSave\" Action=\"actSave\" />", aspx);
            Assert.Contains("ID=\"panel1\"", aspx);

            string res = Path.Combine(Path.GetTempPath(), "res" + System.Guid.NewGuid().ToString("N"));
            string dir = Path.Combine(res, "Templates", "Page", "Layout", "VM");
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "Two.vm"), "<valrelio:Panel #BuildPanelID($panelCount) Region=\"North\" $PageHelper.GetLayoutPartProperties($layoutObject,\"north\") >\n #GetViewByPartName(\"north\")\n</valrelio:Panel>\n<valrelio:Panel #BuildPanelID($panelCount) >\n #GetViewByPartName(\"center\")\n</valrelio:Panel>");
            page.Layout.Template = "SYS:Two.vm";
            var north = new PartInfo { Name = "north" };
            north.Properties["Height"].Value = 80;
            north.ViewNames.Add("form");
            page.Layout.Parts.Add(north);
            var center = new PartInfo { Name = "center" };
            center.ViewNames.Add("grid");
            page.Layout.Parts.Add(center);
            aspx = PageGeneratorHelper.BuildAspx(page, res, null, new[] { "zh-CN" });
            Assert.Contains("<valrelio:Panel ID=\"panel1\" Region=\"North\" Height=\"80\" >", aspx);
            Assert.True(aspx.IndexOf("ID=\"form\"") < aspx.IndexOf("ID=\"panel2\"") && aspx.IndexOf("ID=\"panel2\"") < aspx.IndexOf("ID=\"grid\""));
        }
    }
}
