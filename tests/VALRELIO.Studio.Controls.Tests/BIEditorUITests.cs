/*
 * Opens the BI metadata editors (dimension, theme, diagram) in real WinForms windows, drives them
 * through their command targets and modal dialogs, and checks both the model objects and what the
 * engine writes to disk. Open puts an editor on a shown form and hands it the model. Answer arms a
 * timer that polls the open forms for a dialog and acts on it; it has to be armed before the
 * command that calls ShowDialog, because that call blocks and the timer then ticks inside the
 * dialog's own message loop. All walks a control tree, so tests find controls by type and not by
 * private field. The last three tests start the whole host through StudioHostTests and save with
 * MainForm.Save.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BI;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Controls.Editor.BI;
using VALRELIO.Studio.Controls.Editor.BI.Dimension.Controls;
using VALRELIO.Runtime.Metadata.Model.Diagram;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Studio.Controls.MetadataDiagram;
using VALRELIO.Studio.Controls.MetadataDiagram.DiagramEditor.Diagram;
using VALRELIO.Studio.Controls.MetadataDiagram.GUI;
using VALRELIO.Studio.Controls.Editor.BI.Theme.Controls;
using VALRELIO.Runtime.Metadata.Model.Query;
using VALRELIO.Studio.Metadata.Engine;
using VALRELIO.Studio.Controls.IStudio.Model;
using VALRELIO.Studio.Controls.IStudio.Services;
using VALRELIO.Studio.Controls.MetadataDiagram.DiagramEditor;
using VALRELIO.Studio.Extensibility.Service;
using StudioHost;
using Xunit;

namespace VALRELIO.Studio.Controls.Tests
{
    public class BIEditorUITests
    {
        /// <summary>
        /// 在窗体中显示编辑器并交给它模型(如宿主所做); 对话框由计时器找到后以 answer 应答
        /// </summary>
        static T Open<T>(StudioContext context, object model, Form form) where T : StudioModelEditorBaseCtrl, new()
        {
            // A new editor is made for each call, so no editor state carries over between tests.
            var editor = new T();
            editor.Context = context;
            editor.Dock = DockStyle.Fill;
            form.Controls.Add(editor);
            // Showing the form creates the window handles of the editor and its children before
            // ModelToEditor runs. DoEvents then runs the queued messages, so the control tree the
            // test searches is already built and laid out.
            form.Show();
            editor.ModelToEditor(model);
            Application.DoEvents();
            return editor;
        }

        static void Answer<TDialog>(Action<TDialog> answer) where TDialog : Form
        {
            // A WinForms timer ticks on the UI thread. It therefore keeps ticking while a modal
            // dialog runs its own message loop, and it can reach that dialog every 50 ms.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                TDialog dialog = Application.OpenForms.OfType<TDialog>().FirstOrDefault();
                // The dialog is not open yet, so nothing happens and the timer tries again on the
                // next tick.
                if (dialog == null) return;
                // Stopping before the answer runs means the answer runs once only, even if it
                // pumps messages or leaves the dialog open.
                timer.Stop();
                answer(dialog);
            };
            timer.Start();
        }

        static void Shot(Form form, string name)
        {
            // Runs 20 rounds of DoEvents followed by a 20 ms sleep, about 400 ms in all, so
            // painting can finish before the screen is copied.
            for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
            var bmp = new Bitmap(form.Width, form.Height);
            // CopyFromScreen copies the screen pixels under the form's bounds, so any window lying
            // over the form also appears in the image.
            using (var g = Graphics.FromImage(bmp)) g.CopyFromScreen(form.Location, Point.Empty, form.Size);
            // The image is written to the temp folder as name.png and overwrites any earlier file
            // of that name.
            bmp.Save(Path.Combine(Path.GetTempPath(), name + ".png"));
        }

        static IEnumerable<Control> All(Control root)
        {
            // Pre-order and lazy: each control is yielded before its descendants. First therefore
            // finds the outermost match, and the tree is walked only as far as the query needs.
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (Control d in All(c)) yield return d;
            }
        }

        [Fact]
        public void DimensionEditorAddsRegisterLevelAndHierarchyTabFollowsType()
        {
            var engine = BIEditorTests.SampleSolution();
            var context = new StudioContext(engine);
            var dim = engine.GetObject<IDimInfo>("Demo.BI.OrderDateDim");
            using (var form = new Form { Size = new Size(900, 600) })
            {
                var ctrl = Open<BIDimCtrl>(context, dim, form);
                // The first TabControl in pre-order belongs to the dimension editor itself. Tab 1
                // must be selected before LevelListCtrl is searched for, and Single requires
                // exactly one such control.
                var tabs = All(ctrl).OfType<TabControl>().First();
                tabs.SelectedIndex = 1;
                Application.DoEvents();
                var levels = All(ctrl).OfType<LevelListCtrl>().Single();
                // Armed before the add command, which opens SelectReferenceLevelTypeDialog
                // modally. Pressing OK keeps the dialog's default choice, and the next assertion
                // expects that choice to be DayOfWeek.
                Answer<SelectReferenceLevelTypeDialog>(d => d.DialogResult = DialogResult.OK);
                ((IStudioCommandTarget)levels).ExecuteCommand(StudioCmdID.cmdidAdd);
                Assert.Equal(ReferencedDateLevelType.DayOfWeek, ((IDateLevelInfo)dim.LevelInfos.Last()).ReferencedType);
                engine.SaveObject(dim);
                // After SaveObject the dimension file in the engine folder holds the new level's
                // name, Day_Week.
                Assert.Contains("Day_Week", File.ReadAllText(Path.Combine(engine.Folder, "Demo.BI.OrderDateDim.xml")));
                // The dimension editor has three tab pages once the new level is in place.
                Assert.Equal(3, tabs.TabPages.Count);
                // Any value of BI_SHOTS, including an empty one, turns on the screenshot.
                if (Environment.GetEnvironmentVariable("BI_SHOTS") != null) Shot(form, "dimension");
            }
        }

        // Customer links on to Region; with only Region checked, the unchecked Customer between gets a level too.
        [Theory]
        [InlineData(false, "Customer,SalesOrder")]
        [InlineData(true, "Region,Customer,SalesOrder")]
        public void HierarchyAddedFromTheManyToOneChainOfTheLevelEntity(bool regionOnly, string levels)
        {
            var engine = BIEditorTests.SampleSolution();
            // Builds the chain SalesOrder → Customer → Region. Region gets a key, Customer gets a
            // Region link property, and a ManyToOne relation joins them, so the dialog can offer
            // Region under Customer.
            engine.AddObject(new PersistentEntityInfo { Name = "Region", Namespace = "Demo.BI", EntityKey = new EntityKeyInfo { Name = "Id", PropertyName = "Id" } });
            engine.GetObject<PersistentEntityInfo>("Demo.BI.Customer").Properties.Add(new LinkPropertyInfo { Name = "Region", RelationName = "Demo.BI.Customer_Region", DataType = new DataType(BasicDataType.Object, "Demo.BI.Region", false) });
            engine.AddObject(new RelationInfo { Name = "Customer_Region", Namespace = "Demo.BI", RelationType = RelationType.ManyToOne, SourceEntityName = "Demo.BI.Customer", SourcePropertyName = "Region", DestinationEntityName = "Demo.BI.Region" });
            // The dimension starts with one entity level, SalesOrder, and one hierarchy that
            // references it, so the added hierarchy is HieInfos[1].
            var dim = new DimInfo { Name = "OrderDim", Namespace = "Demo.BI", DimType = DimType.NormalDim };
            dim.LevelInfos.Add(new EntityLevelInfo { Name = "SalesOrder", SourceName = "Demo.BI.SalesOrder", SourceKey = "Id", DwTable = "D_SALES_ORDER", DwKey = "ID_KEY", DwValue = "SALES_ORDER_VAL" });
            var hie = new HieInfo { Name = "hieInfo" };
            hie.LevelRefs.Add(new LevelRefInfo { Name = "refLevel", LevelName = "SalesOrder", EnabledInHierarchy = true });
            dim.HieInfos.Add(hie);
            engine.AddObject(dim);
            using (var form = new Form { Size = new Size(900, 600) })
            {
                var ctrl = Open<BIDimCtrl>(context: new StudioContext(engine), model: dim, form: form);
                // Tab 2 holds the HieListCtrl. It is selected first so that Single finds exactly
                // one list.
                All(ctrl).OfType<TabControl>().First().SelectedIndex = 2;
                Application.DoEvents();
                var hies = All(ctrl).OfType<HieListCtrl>().Single();
                Answer<AddEntityLevelsDialog>(d =>
                {
                    // Nodes[0] of the dialog's tree has Customer as its first child, and Customer
                    // has Region as its first child. regionOnly picks which of the two is checked.
                    TreeNode customer = All(d).OfType<TreeView>().Single().Nodes[0].Nodes[0];
                    (regionOnly ? customer.Nodes[0] : customer).Checked = true;
                    // Single on the button text fails if the dialog shows anything other than one
                    // OK (确定) button.
                    All(d).OfType<Button>().Single(b => b.Text == "确定").PerformClick();
                });
                ((IStudioCommandTarget)hies).ExecuteCommand(StudioCmdID.cmdidAdd);
                Assert.Equal(2, dim.HieInfos.Count);
                Assert.Equal("Demo.BI.Customer", dim.LevelInfos.Last().SourceName);
                // Trace: with Customer checked the new hierarchy lists Customer,SalesOrder. With
                // only Region checked it lists Region,Customer,SalesOrder, because Customer sits
                // between them in the chain and also gets a level.
                Assert.Equal(levels.Split(','), dim.HieInfos[1].LevelRefs.Select(r => r.LevelName));
                // Customer is enabled in the new hierarchy only when Customer itself was checked.
                // When it came in only as the link to Region it is disabled.
                Assert.Equal(!regionOnly, dim.HieInfos[1].LevelRefs.Single(r => r.LevelName == "Customer").EnabledInHierarchy);
                // The last level reference of the new hierarchy, SalesOrder, carries FK_CUSTOMER
                // as its foreign key.
                Assert.Equal("FK_CUSTOMER", dim.HieInfos[1].LevelRefs.Last().ForeignKey);
            }
        }

        [Fact]
        public void ThemeEditorAddsMeasureGroupWithMeasureAndDimensionMapping()
        {
            var engine = BIEditorTests.SampleSolution();
            var theme = engine.GetObject<IThemeInfo>("Demo.BI.SalesTheme");
            using (var form = new Form { Size = new Size(900, 600) })
            {
                var ctrl = Open<BIThemeCtrl>(new StudioContext(engine), theme, form);
                All(ctrl).OfType<TabControl>().First().SelectedIndex = 1;
                Application.DoEvents();
                ((IStudioCommandTarget)All(ctrl).OfType<GroupListCtrl>().Single()).ExecuteCommand(StudioCmdID.cmdidAdd);
                // The added group is Groups[1], after the sample's own group, and it gets the
                // table name F_GROUP1.
                IGroupInfo group = theme.Groups[1];
                Assert.Equal("F_GROUP1", group.DwTable);
                group.EntityName = "Demo.BI.SalesOrder";
                var detail = All(ctrl).OfType<GroupDetailCtrl>().Single();
                // EntityName is set on the model directly, so the detail control is loaded again
                // to pick up the entity before the measures page is used.
                detail.ModelToEditor(group);
                TabControl tabs = All(detail).OfType<TabControl>().First();
                tabs.SelectedIndex = 1;
                Application.DoEvents();
                // Answers the first open StudioForm. It checks the list item whose text contains
                // Amount and presses the dialog's only button.
                Answer<StudioForm>(d =>
                {
                    var list = All(d).OfType<CheckedListBox>().Single();
                    list.SetItemChecked(list.Items.Cast<object>().ToList().FindIndex(i => i.ToString().Contains("Amount")), true);
                    All(d).OfType<Button>().Single().PerformClick();
                });
                ((IStudioCommandTarget)All(detail).OfType<MeasuresCtrl>().Single()).ExecuteCommand(StudioCmdID.cmdidAddNonComputableMeasure);
                // A measure added this way for Amount gets Count as its aggregate function.
                Assert.Equal(AggFun.Count, group.Measures.Single(m => m.PropertyName == "Amount").AggFun);
                tabs.SelectedIndex = 2;
                Application.DoEvents();
                // The mapping rows are read and written through reflection by property name
                // (DimInfo, MappingPropertyName, Referenced), so the test relies only on those
                // names and not on the rows' type.
                var mappings = (System.Collections.IList)All(detail).OfType<DevExpress.XtraGrid.GridControl>().Single().DataSource;
                object customerDim = mappings.Cast<object>().Single(m => ((IDimInfo)m.GetType().GetProperty("DimInfo").GetValue(m)).Name == "CustomerDim");
                Assert.Equal("Customer", customerDim.GetType().GetProperty("MappingPropertyName").GetValue(customerDim));
                customerDim.GetType().GetProperty("Referenced").SetValue(customerDim, true);
                engine.SaveObject(theme);
                // A second engine reads the folder afresh, so these checks see what was written to
                // the file and not the objects held in memory.
                var saved = new MetadataDesigntimeEngine(engine.Folder).GetObject<IThemeInfo>("Demo.BI.SalesTheme").Groups["Group1"];
                Assert.Equal("Customer", saved.Dims["CustomerDim"].MappingPropertyName);
                Assert.Equal("Amount", saved.Measures.Single().PropertyName);
            }
        }

        [Fact]
        public void NewDateDimensionFromTheDialog()
        {
            var engine = BIEditorTests.SampleSolution();
            // Packages is added to the engine so that the dialog has a Packages object to hold the
            // multilingual field of a new namespace.
            var packages = new VALRELIO.Runtime.Metadata.Model.Packages.PackagesInfo { Name = "Packages", Namespace = "Demo" };
            engine.AddObject(packages);
            var context = new StudioContext(engine);
            // A dictionary dimension with no dictionary chosen is not accepted and writes nothing.
            using (var empty = new CreateDimDialog(context) { InitNamespace = "Demo" })
            {
                // Runs inside empty.ShowDialog. With item 0 selected and no dictionary chosen, OK
                // leaves DialogResult unchanged. Cancel then closes the dialog.
                Answer<CreateDimDialog>(d =>
                {
                    All(d).OfType<ComboBox>().Single().SelectedIndex = 0;
                    All(d).OfType<TextBox>().Single(t => t.Name == "tbName").Text = "NoDictDim";
                    All(d).OfType<Button>().Single(b => b.Text == "确定").PerformClick();
                    Assert.NotEqual(DialogResult.OK, d.DialogResult);
                    All(d).OfType<Button>().Single(b => b.Text == "取消").PerformClick();
                });
                Assert.NotEqual(DialogResult.OK, empty.ShowDialog());
                // The refused dialog added no multilingual field to Packages.
                Assert.Empty(packages.MultilangualFields);
            }
            using (var dialog = new CreateDimDialog(context) { InitNamespace = "Demo" })
            {
                Answer<CreateDimDialog>(d =>
                {
                    var combo = All(d).OfType<ComboBox>().Single();
                    combo.SelectedIndex = 1;
                    All(d).OfType<TextBox>().Single(t => t.Name == "tbNamespace").Text = "BI";
                    All(d).OfType<TextBox>().Single(t => t.Name == "tbName").Text = "ShipDateDim";
                    All(d).OfType<Button>().Single(b => b.Text == "确定").PerformClick();
                });
                Assert.Equal(DialogResult.OK, dialog.ShowDialog());
                Assert.Equal(DimType.Date, dialog.DimInfo.DimType);
                // The new date dimension comes with four levels.
                Assert.Equal(4, dialog.DimInfo.LevelInfos.Count);
                // The full namespace Demo.BI joins InitNamespace Demo with the typed BI. It is
                // registered once in Packages, which is then saved to Demo.Packages.xml.
                Assert.Equal("Demo.BI", packages.MultilangualFields.Single().FullName);
                Assert.True(File.Exists(Path.Combine(engine.Folder, "Demo.Packages.xml")));
            }
        }

        [Fact]
        public void ReferenceValueOfARegisterLevelAddedThroughTheDialog()
        {
            var engine = BIEditorTests.SampleSolution();
            var dim = engine.GetObject<IDimInfo>("Demo.BI.OrderDateDim");
            // The week level is a deep clone of the template's Day_Week level, so the change made
            // through the dialog stays off the template object.
            var week = (IDateLevelInfo)engine.GetObject<IDimInfo>("VALRELIO.Runtime.Metadata.DateDimRegisterLevelTemplate").LevelInfos["Day_Week"].DeepClone();
            dim.LevelInfos.Add(week);
            using (var form = new Form { Size = new Size(700, 400) })
            {
                var ctrl = Open<DateLevelReferencedValueCtrl>(new StudioContext(engine), week, form);
                Answer<AddDateLevelRefferValueDialog>(d =>
                {
                    All(d).OfType<TextBox>().Single(t => t.Name == "tbName").Text = "Weekend";
                    var days = All(d).OfType<CheckedListBox>().Single();
                    // Each item is selected before it is checked, as a user's click would do. Item
                    // 6 comes first, then item 0.
                    days.SelectedIndex = 6;
                    days.SetItemChecked(6, true);
                    days.SelectedIndex = 0;
                    days.SetItemChecked(0, true);
                    All(d).OfType<Button>().Single(b => b.Text == "确定").PerformClick();
                });
                ((IStudioCommandTarget)ctrl).ExecuteCommand(StudioCmdID.cmdidAdd);
                Assert.Equal("Weekend", week.ReferencedValue.Single().Name);
                // Sorting the keys makes the check independent of the order the days were checked
                // in (6 before 0).
                Assert.Equal(new[] { 0, 6 }, week.ReferencedValue[0].ValueCollection.Keys.OrderBy(k => k));
                Assert.Equal("星期日", week.ReferencedValue[0].ValueCollection.Values[0].GetValue(System.Globalization.CultureInfo.CurrentCulture));
            }
        }

        [Fact]
        public void DiagramEditorShowsSampleDiagramAndStoresAddedAndMovedEntity()
        {
            var engine = BIEditorTests.SampleSolution();
            var context = new StudioContext(engine);
            var diagram = engine.GetObject<EntityDiagram>("Demo.BI.SalesDiagram");
            using (var form = new Form { Size = new Size(900, 600) })
            {
                var ctrl = Open<MetaDataDiagramCtrl>(context, diagram, form);
                // The sample diagram opens with two elements.
                Assert.Equal(2, ctrl.DiagramElementCount);
                var product = new PersistentEntityInfo { Name = "Product", Namespace = "Demo.BI" };
                engine.AddObject(product);
                ctrl.InsertEnityDiagram("Demo.BI.Product");
                engine.AddObject(new PersistentEntityInfo { Name = "Region", Namespace = "Demo.BI" });
                // Region goes in through InsertMasterEntityDiagram, Product through
                // InsertEnityDiagram. Both appear in the saved shapes.
                ctrl.InsertMasterEntityDiagram("Demo.BI.Region");
                var shape = ((Diagram)All(ctrl).OfType<Canvas>().Single().Document).FindShapeByName("Demo.BI.Product");
                shape.Location = new Point(120, 300);
                form.Controls.Clear();
                engine.SaveObject(diagram);
                var saved = new MetadataDesigntimeEngine(engine.Folder).GetObject<EntityDiagram>("Demo.BI.SalesDiagram");
                // Saved shapes keep the order in which they were added: the two sample shapes
                // first, then Product, then Region.
                Assert.Equal(new[] { "Demo.BI.SalesOrder", "Demo.BI.Customer", "Demo.BI.Product", "Demo.BI.Region" }, saved.Shapes.Select(s => s.MetadataFullName));
                Assert.Equal(300, saved.Shapes[2].Y);
                Assert.Equal("Demo.BI.SalesOrder_Customer", saved.Lines.Single().RelationName);
                // The saved relation line holds at least two bend points.
                Assert.True(saved.Lines.Single().BendPoints.Count >= 2);
            }
        }

        // 维度引用页显示后换到另一个度量组再换回, 删除度量: 度量组明细只建一次, 删除保存到文件
        [Fact]
        public void ThemeEditorDeletesAMeasureAfterSwitchingGroups()
        {
            string dir = StudioHostTests.CopySample();
            using (var form = new MainForm(new HostSolution(dir)))
            {
                var ctrl = StudioHostTests.OpenInHost(form, "Demo.BI.SalesTheme");
                // Tab 1 shows the group list, and tab 2 of the group detail is opened before
                // groups are switched, as the comment above describes.
                All(ctrl).OfType<TabControl>().First().SelectedIndex = 1;
                Application.DoEvents();
                TabControl detailTabs = All(All(ctrl).OfType<GroupDetailCtrl>().Single()).OfType<TabControl>().First();
                detailTabs.SelectedIndex = 2;
                Application.DoEvents();
                var groups = All(ctrl).OfType<GroupListCtrl>().Single();
                ((IStudioCommandTarget)groups).ExecuteCommand(StudioCmdID.cmdidAdd);
                TreeView tree = All(groups).OfType<TreeView>().Single();
                tree.SelectedNode = tree.Nodes[1];
                tree.SelectedNode = tree.Nodes[0];
                // The detail's TabControl is searched for again after the switch, and Single
                // requires that there is still exactly one GroupDetailCtrl.
                detailTabs = All(All(ctrl).OfType<GroupDetailCtrl>().Single()).OfType<TabControl>().First();
                detailTabs.SelectedIndex = 1;
                Application.DoEvents();
                var measures = All(ctrl).OfType<MeasuresCtrl>().Single();
                // Selects the first measure row, which the delete command acts on.
                All(measures).OfType<DataGridView>().Single().Rows[0].Selected = true;
                ((IStudioCommandTarget)measures).ExecuteCommand(StudioCmdID.cmdidDelete);
                form.Save();
                var saved = new MetadataDesigntimeEngine(dir).GetObject<IThemeInfo>("Demo.BI.SalesTheme");
                Assert.Empty(saved.Groups["Group"].Measures);
                // Two groups are saved: the sample's Group, now with no measures, and the one
                // added here.
                Assert.Equal(2, saved.Groups.Count);
            }
        }

        // 图形菜单的"自动创建连线": 在对话框中勾选的关系画成图形间的连线, 保存到图的文件
        [Fact]
        public void DiagramAutoCreateConnectionDrawsTheRelationLine()
        {
            string dir = StudioHostTests.CopySample();
            using (var form = new MainForm(new HostSolution(dir)))
            {
                var ctrl = StudioHostTests.OpenInHost(form, "Demo.BI.SalesDiagram");
                var diagram = (Diagram)All(ctrl).OfType<Canvas>().Single().Document;
                // Removes the sample's only connection so that the menu command has to draw it
                // again.
                diagram.RemoveRelationship(diagram.Connections.Single().Relationship, false);
                diagram.FindShapeByName("Demo.BI.SalesOrder").IsSelected = true;
                Answer<dlgShowRelation>(d =>
                {
                    All(d).OfType<CheckedListBox>().Single().SetItemChecked(0, true);
                    All(d).OfType<Button>().Single(b => b.Text == "确定").PerformClick();
                });
                // Builds the diagram's context menu as for a right click at (100, 60) while
                // SalesOrder is selected.
                var menu = diagram.GetContextMenu(new AbsoluteMouseEventArgs(new MouseEventArgs(MouseButtons.Right, 1, 100, 60, 0), 1, Point.Empty));
                // The menu item text (自动创建连线) must match exactly once. The dialog answered above
                // checks the first relation.
                menu.Items.Cast<ToolStripItem>().Single(i => i.Text == "自动创建连线").PerformClick();
                Assert.Equal("Demo.BI.Customer", diagram.Connections.Single().EndShape.MetaData.FullName);
                form.Save();
                var saved = new MetadataDesigntimeEngine(dir).GetObject<EntityDiagram>("Demo.BI.SalesDiagram");
                Assert.Equal("Demo.BI.SalesOrder_Customer", saved.Lines.Single().RelationName);
            }
        }

        // 文件 > 刷新 (引擎刷新) 后, 图中由实体的关联属性所画的连线和连到实体的注释仍在, 保存后仍写入图的文件
        [Fact]
        public void DiagramKeepsTheRelationAndCommentLinesAfterARefresh()
        {
            string dir = StudioHostTests.CopySample();
            var sln = new HostSolution(dir);
            using (var form = new MainForm(sln))
            {
                var ctrl = StudioHostTests.OpenInHost(form, "Demo.BI.SalesDiagram");
                var diagram = (Diagram)All(ctrl).OfType<Canvas>().Single().Document;
                diagram.FindShapeByName("Demo.BI.SalesOrder").IsSelected = true;
                var menu = diagram.GetContextMenu(new AbsoluteMouseEventArgs(new MouseEventArgs(MouseButtons.Right, 1, 100, 60, 0), 1, Point.Empty));
                // Adds a comment connected to the selected SalesOrder shape. The refresh that
                // follows must keep both of its lines.
                menu.Items.Cast<ToolStripItem>().Single(i => i.Text == "连接注释").PerformClick();
                sln.Refresh();
                // Comparing sorted end-shape names makes the check independent of the order of the
                // connections.
                Assert.Equal(new[] { "Demo.BI.Customer", "注释" }, diagram.Connections.Select(c => c.EndShape.MetaData.FullName).OrderBy(n => n));
                form.Save();
                var saved = new MetadataDesigntimeEngine(dir).GetObject<EntityDiagram>("Demo.BI.SalesDiagram");
                // The comment's line has no relation name. OrderBy puts null before any string, so
                // null comes first.
                Assert.Equal(new[] { null, "Demo.BI.SalesOrder_Customer" }, saved.Lines.Select(l => l.RelationName).OrderBy(n => n));
                // Three shapes are saved: SalesOrder, Customer and the comment.
                Assert.Equal(3, saved.Shapes.Count);
            }
        }
    }
}
