using System.Collections.Generic;
using System.IO;
using System.Linq;
using StudioHost;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Enums;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Editor.BizForm.NewWizard;
using VALRELIO.Studio.Controls.Editor.Enumeration;
using VALRELIO.Studio.Controls.Editor.Query;
using VALRELIO.Studio.Controls.GSQL;
using VALRELIO.Studio.Controls.IStudio.Model;
using VALRELIO.Studio.Controls.IStudio.Services;
using VALRELIO.Studio.Extensibility.Service;
using System.Windows.Forms;
using Xunit;

namespace VALRELIO.Studio.Controls.Tests
{
    public class StudioHostTests
    {
        internal static string CopySample()
        {
            string dir = Directory.GetCurrentDirectory();
            while (!Directory.Exists(Path.Combine(dir, "example", "solution"))) dir = Path.GetDirectoryName(dir);
            string source = Path.Combine(dir, "example", "solution"), target = Path.Combine(Path.GetTempPath(), "host" + IDUtils.GetShortUniqueID());
            foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                string copy = Path.Combine(target, file.Substring(source.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            return target;
        }

        /// <summary>
        /// 在宿主中打开对象的编辑器(如导航树中双击)
        /// </summary>
        internal static StudioModelEditorBaseCtrl OpenInHost(MainForm form, string fullName)
        {
            form.Show();
            Assert.True(StudioServiceManager.GetService<IStudioEditorService>().OpenEditor(NodeOf(fullName)));
            Application.DoEvents();
            return (StudioModelEditorBaseCtrl)form.Tabs.SelectedTab.Controls[0];
        }

        /// <summary>
        /// 已启动的计时器, 关闭所有模态框, 使遇到错误框的测试失败而不是等待
        /// </summary>
        internal static Timer ModalBoxCloser()
        {
            var closer = new Timer { Interval = 50 };
            closer.Tick += (s, e) => { foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray()) box.Close(); };
            closer.Start();
            return closer;
        }

        static INavigatorNode NodeOf(string fullName)
        {
            var root = StudioServiceManager.GetService<IStudioSlnContainerService>().Root;
            return root.Nodes.Cast<INavigatorNode>().SelectMany(n => n.Nodes.Cast<INavigatorNode>()).First(n => n.FullName == fullName);
        }

        // The navigator's double-click goes to the host's editor service, which opens the object's
        // editor; an edit saved with Ctrl+S reaches the object's file.
        [Fact]
        public void EditorServiceOpensTheEditorAndSaveWritesTheEdit()
        {
            string dir = CopySample();
            using (var form = new MainForm(new HostSolution(dir)))
            {
                Assert.True(StudioServiceManager.GetService<IStudioEditorService>().OpenEditor(NodeOf("Demo.Sales.OrderState")));
                var editor = (EnumCtrl)form.Tabs.SelectedTab.Controls[0];
                var state = (IEnumInfo)editor.EditorObject;
                Assert.Equal(2, state.Items.Count);
                state.Items.Add(new EnumItemInfo { Name = "Cancelled", Value = 2 });
                form.Save();
                Assert.Contains("Cancelled", File.ReadAllText(Path.Combine(dir, "Sales", "Demo.Sales.OrderState.xml")));
            }
        }

        // A business form template has no editor of its own (EditorUtils.GetEditor names none): opening it opens no tab.
        [Fact]
        public void OpeningATemplateOpensNoTab()
        {
            using (var form = new MainForm(new HostSolution(CopySample())))
            {
                form.Show();
                Assert.False(StudioServiceManager.GetService<IStudioEditorService>().OpenEditor(NodeOf("Demo.Sales.OrderTemplate")));
                Assert.Equal(0, form.Tabs.TabCount);
            }
        }

        // 关闭编辑器 disposes the closed editor; the entity opened again takes an alias typed into its new editor, and Save writes it.
        [Fact]
        public void EntityClosedAndOpenedAgainSavesItsNewAlias()
        {
            string dir = CopySample();
            using (var form = new MainForm(new HostSolution(dir)))
            {
                OpenInHost(form, "Demo.Sales.Order");
                form.Controls.OfType<MenuStrip>().Single().Items.OfType<ToolStripMenuItem>().First().DropDownItems.OfType<ToolStripItem>().Single(i => i.Text == "关闭编辑器(&C)").PerformClick();
                var alias = AllControls(OpenInHost(form, "Demo.Sales.Order")).OfType<MultiLanguageEditorCtrl>().First(c => c.Name == "meAlias");
                alias.Controls.OfType<TextBox>().Single().Text = "订单X";
                form.Save();
            }
            Assert.Contains("订单X", File.ReadAllText(Path.Combine(dir, "Sales", "Demo.Sales.Order.xml")));
        }

        // The shell's business form wizard: its info step, the library's metadata page, then the form
        // made from the sample's template is saved and opened in the editor.
        [Fact]
        public void BizFormWizardMakesAFormFromTheTemplateAndOpensIt()
        {
            string dir = CopySample();
            using (var form = new MainForm(new HostSolution(dir)))
            using (var wizard = new HostBizFormWizard(((HostSolution)StudioServiceManager.GetService<IStudioSlnContainerService>()).Context))
            {
                Assert.Equal("Demo.Sales.OrderTemplate", wizard.Template.SelectedItem);
                wizard.FormName.Text = "InvoiceForm";
                wizard.FormAlias.Text = "发票";
                Assert.True(wizard.Next());
                Assert.Contains(wizard.Context.MetadataList, m => m.FullName == "Demo.Sales.InvoicePage");
                Assert.True(wizard.Next());
                Assert.Equal("Demo.Sales.Invoice", wizard.Context.BizForm.MasterEntityName);
                form.AddBizForm(wizard.Context);
                Assert.True(File.Exists(Path.Combine(dir, "Demo.Sales.InvoiceForm.xml")));
                Assert.Equal("Demo.Sales.InvoiceForm", ((IRootMetadataObject)form.Tabs.SelectedTab.Tag).FullName);
            }
        }

        // Rows chosen from the solution (选择已有元数据) are adopted: the form refers to the existing
        // entity and table, which are not made again, and the new entity beside them is made.
        [Fact]
        public void BizFormWizardAdoptsAnExistingEntityAndTable()
        {
            string dir = CopySample(), table = Path.Combine(dir, "Sales", "Demo.Sales.T_ORDER.xml"), text = File.ReadAllText(table);
            using (var form = new MainForm(new HostSolution(dir)))
            using (var wizard = new HostBizFormWizard(((HostSolution)StudioServiceManager.GetService<IStudioSlnContainerService>()).Context))
            {
                wizard.FormName.Text = "InvoiceForm";
                wizard.FormAlias.Text = "发票";
                Assert.True(wizard.Next());
                var list = wizard.Context.MetadataList;
                list.Remove(list.Single(m => m.ObjectType == RootObjectType.Page));
                foreach (var name in new[] { "Demo.Sales.Order", "Demo.Sales.T_ORDER" })
                {
                    var existing = wizard.Context.StudioContext.Engine.GetObject(name);
                    list.Add(new MetadataInfo(list) { Name = existing.Name, Namespace = existing.Namespace, ObjectType = existing.ObjectType, RelativeMetadata = name, Exist = true });
                }
                Assert.True(wizard.Next());
                form.AddBizForm(wizard.Context);
                Assert.Contains("Demo.Sales.T_ORDER", File.ReadAllText(Path.Combine(dir, "Demo.Sales.InvoiceForm.xml")));
                Assert.True(File.Exists(Path.Combine(dir, "Demo.Sales.Invoice.xml")));
                Assert.Equal(text, File.ReadAllText(table));
            }
        }

        // The query editor holds the GSQL box (WPF in an ElementHost): it opens from the navigator and its GSQL
        // tab shows the query entity's SELECT text.
        [Fact]
        public void QueryEditorOpensWithItsGSql()
        {
            using (var form = new MainForm(new HostSolution(CopySample())))
            {
                var gsql = AllControls(OpenInHost(form, "Demo.Sales.OrderQuery")).OfType<QueryGSqlCtrl>().Single();
                ((TabControl)gsql.Parent.Parent).SelectedTab = (TabPage)gsql.Parent;
                Assert.StartsWith("SELECT", AllControls(gsql).OfType<GSQLEditorCtrl>().Single().SqlText);
            }
        }

        // An editor opened before File > Refresh (which loads new objects) still saves its edit, and the Tools
        // menu's data warehouse generation on the sample's theme gives the script of its fact and dimension tables.
        [Fact]
        public void EditBeforeRefreshSavesAndDWGenerationRunsOnTheTheme()
        {
            string dir = CopySample();
            using (var form = new MainForm(new HostSolution(dir)))
            {
                form.Locate("Demo.Sales.OrderState");
                var state = (IEnumInfo)form.Tabs.SelectedTab.Tag;
                ((HostSolution)StudioServiceManager.GetService<IStudioSlnContainerService>()).Refresh();
                state.Items.Add(new EnumItemInfo { Name = "Cancelled", Value = 2 });
                form.Save();
                Assert.Contains("Cancelled", File.ReadAllText(Path.Combine(dir, "Sales", "Demo.Sales.OrderState.xml")));
                var result = form.GenerateDW();
                Assert.True(result.Success, result.ErrorMsg);
                Assert.Contains(result.GsqlText, l => l.StartsWith("CREATE TABLE F_GROUP"));
                Assert.Contains(result.GsqlText, l => l.StartsWith("CREATE TABLE D_CUSTOMER"));
            }
        }

        static IEnumerable<Control> AllControls(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));
        }
    }
}
