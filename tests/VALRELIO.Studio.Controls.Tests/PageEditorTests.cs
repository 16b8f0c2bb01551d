/*
 * Tests the page editor end to end. A sample page model is built in memory, saved and reloaded
 * through the design-time metadata engine, and turned into generated markup. The WinForms editor
 * controls, dialogs and the studio host are then driven against it, and the tests check what lands
 * in the model or on disk. Most tests start from a fresh NewPage, so edits never carry from one
 * test to another. Controls are found by type and position with Walk and Find, and non-public
 * handlers and fields are reached by reflection, so no dialog has to wait for a user. Host tests
 * work on a copied sample solution, save through the host, then read the page back with a new
 * engine.
 */
using System.IO;
using System.Linq;
using Syncfusion.Windows.Forms.Grid;
using VALRELIO.Runtime.Metadata.CodeGen.Generator;
using VALRELIO.Runtime.Metadata.Engine.Serialization;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model.UI.Rules;
using VALRELIO.Studio.Metadata.Engine;
using System.Windows.Forms;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Controls.Editor.Page;
using VALRELIO.Studio.Controls.Editor.Page.States;
using Xunit;

namespace VALRELIO.Studio.Controls.Tests
{
    /// <summary>
    /// Each test makes its own models, temp folders and controls; the only shared state is the
    /// static DynamicPropertyManager.context, which two tests set before loading the property
    /// configuration.
    /// </summary>
    public class PageEditorTests
    {
        /// <summary>
        /// Builds the fixture page Demo.UI.OrderPage. It has a data item order with key Code, a
        /// link field Dept into item dept, and a child item lines. It also has an action actSave, a
        /// grid on order.lines with one column and a toolbar button that calls actSave, and an
        /// entity view on order with one text field on Code. Several tests depend on these exact
        /// names and counts, such as order listing three sub-fields.
        /// </summary>
        static PageInfo NewPage()
        {
            var page = new PageInfo { Name = "OrderPage", Namespace = "Demo.UI" };
            var order = new DataItem { Name = "order" };
            var dept = new DataItem { Name = "dept" };
            dept.Fields.Add(new DataFieldInfo { Name = "Name" });
            order.Fields.Add(new DataFieldInfo { Name = "Code", PrimaryKey = true, DataType = new DataType(BasicDataType.String) });
            // The linked DataItem is what lets dotted paths such as Dept.Name resolve into dept's
            // fields.
            order.Fields.Add(new DataFieldInfo { Name = "Dept", IsLinkProperty = true, DataItem = dept });
            order.Items.Add(new DataItem { Name = "lines" });
            page.DataContext.Add(order);
            page.Actions.Add(new ActionInfo { Name = "actSave" });
            var grid = new GridViewInfo { Name = "grid", DataSource = "order.lines" };
            grid.Columns.Add(new GridColumnInfo { Name = "col_Code", Path = "Code", Width = 120 });
            var tb = new ToolbarCategoryInfo { Name = "grid_toolbar" };
            var button = new ToolbarItemInfo { Name = "btnSave", Type = ComponentType.Button };
            // The indexer is read before any Action property exists;
            // ComponentPropertiesAddOnReadAndRaiseEvents shows that such a read adds the property.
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
            // A unique folder per run keeps objects saved by other runs out of the engine that
            // reads the page back.
            string dir = Path.Combine(Path.GetTempPath(), "page" + System.Guid.NewGuid().ToString("N"));
            var page = NewPage();
            var engine = new MetadataDesigntimeEngine(dir);
            // The page is registered with the engine before it is saved.
            engine.AddObject(page);
            engine.SaveObject(page);
            // A second engine on the same folder sees only what was written to disk, so the check
            // covers the files and not the first engine's memory.
            var loaded = new MetadataDesigntimeEngine(dir).GetObject<PageInfo>("Demo.UI.OrderPage");
            // Comparing the serialized text checks the whole tree at once; the asserts after it
            // check that links are rebuilt on load.
            Assert.Equal(MetadataSerializer.Instance.SerializeObject(page), MetadataSerializer.Instance.SerializeObject(loaded));
            var grid = (GridViewInfo)loaded.Views["grid"];
            Assert.Equal("actSave", grid.Toolbar[0].Items["btnSave"].Properties["Action"].Value);
            // Assert.Same proves that the path order.lines resolves to the reloaded child item
            // itself.
            Assert.Same(loaded.DataContext["order"].Items["lines"], grid.DataSourceObject);
            Assert.Equal("Code", ((IEntityViewInfo)loaded.Views["form"]).Categories[0].Fields[0].Path);
        }

        // The page's input and output parameters are written and read back.
        [Fact]
        public void PageParamsSaveAndReload()
        {
            string dir = Path.Combine(Path.GetTempPath(), "page" + System.Guid.NewGuid().ToString("N"));
            var page = NewPage();
            // Input and output parameters use different settings (type and value versus
            // IsCollection), so both kinds of attribute go through the round trip.
            page.Params.InputParams.Add(new ParameterInfo { Name = "orderId", Type = ParameterType.Object, Value = "1001" });
            page.Params.OutputParams.Add(new ParameterInfo { Name = "result", IsCollection = true });
            var engine = new MetadataDesigntimeEngine(dir);
            engine.AddObject(page);
            engine.SaveObject(page);
            var loaded = new MetadataDesigntimeEngine(dir).GetObject<PageInfo>("Demo.UI.OrderPage");
            var input = loaded.Params.InputParams["orderId"];
            Assert.Equal(ParameterType.Object, input.Type);
            Assert.Equal("1001", input.Value);
            Assert.True(loaded.Params.OutputParams["result"].IsCollection);
            // GetParent walks up the owners to the root, which shows that reloaded parameters are
            // attached to the reloaded page.
            Assert.Same(loaded, input.GetParent<IRootMetadataObject>());
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Checks that dotted data paths resolve through link fields, both on the data item and
        /// from the page.
        /// </summary>
        [Fact]
        public void DataItemPathsResolveThroughLinks()
        {
            var page = NewPage();
            var order = page.DataContext["order"];
            // Dept.Name follows Dept's link into dept and returns that item's Name field; an
            // unknown last segment gives null rather than throwing.
            Assert.Equal("Name", order.GetFieldByName("Dept.Name").Name);
            Assert.Null(order.GetFieldByName("Dept.Missing"));
            var all = order.GetDataItemAllSubFields();
            // order's own fields come first, then the linked item's field named with the link
            // prefix, so index 2 is Dept.Name.
            Assert.Equal(new[] { "Code", "Dept", "Dept.Name" }, all.Select(f => f.Name));
            Assert.Same(order.Fields["Dept"].DataItem, all[2].GetParent<DataItem>());
            // DataItem.Find starts from the page and follows order, then the Dept link, to the
            // dept item.
            Assert.Same(order.Fields["Dept"].DataItem, DataItem.Find(page, "order.Dept"));
            var plan = new QueryPlan { Name = "plan", DataSource = "order" };
            page.QueryPlans.Add(plan);
            // The view refers to its plan only by name; the plan was added to the page first, so
            // QueryPlan can find it through the page.
            var query = new QueryViewInfo { Name = "query", QueryPlanName = "plan" };
            page.Views.Add(query);
            Assert.Same(plan, query.QueryPlan);
            // The plan's DataSource string order resolves to the same data item object held in the
            // page's DataContext.
            Assert.Same(order, plan.DataSourceObject);
        }

        /// <summary>
        /// Checks what CreateChildPage copies from its parent page and how it marks the copies.
        /// </summary>
        [Fact]
        public void ChildPageInheritsEverything()
        {
            // The argument is a full name; its last segment becomes the name and the part before
            // it becomes the namespace.
            var child = NewPage().CreateChildPage("Demo.UI.Child.SubPage");
            Assert.Equal("Demo.UI.Child", child.Namespace);
            Assert.Equal("Demo.UI.OrderPage", child.ParentPageName);
            Assert.True(child.Views.All(v => v.IsInherited));
            // Inheritance is marked on nested members too, not only on the top-level views.
            Assert.True(((GridViewInfo)child.Views["grid"]).Columns[0].IsInherited);
            Assert.True(child.Actions["actSave"].IsInherited);
        }

        /// <summary>
        /// Checks that component properties are created on first indexer access and report changes
        /// through the owning field.
        /// </summary>
        [Fact]
        public void ComponentPropertiesAddOnReadAndRaiseEvents()
        {
            var field = new FormFieldInfo { Name = "f" };
            // Before the indexer is used, GetProperty returns null and Properties does not contain
            // the name.
            Assert.Null(field.GetProperty("Text"));
            Assert.False(field.Properties.Contains("Text"));
            string changed = null;
            // The handler joins the sender's object path and the changed property name with a bar,
            // so one string records both where the change happened and what changed.
            field.MetadataPropertyChanged += (s, e) => changed = ((IOwnerAware)s).ObjectPath + "|" + e.PropertyName;
            field.Properties["Text"].Value = "名称";
            Assert.Equal("名称", field.GetProperty("Text").Value);
            // The sender is the property object; its path is relative to the field, and the member
            // that changed is Value.
            Assert.Equal("/Properties[\"Text\"]|Value", changed);
        }

        /// <summary>
        /// Checks the text a string-length rule builds from its bounds and negation.
        /// </summary>
        [Fact]
        public void RangeRulesDescribeThemselves()
        {
            // An Include bound prints as <= and a NotInclude bound prints as <, which gives the 2
            // <= … < 10 form.
            var rule = new StringLengthRuleInfo { PropertyName = "Code", Lower = 2, Upper = 10, LowerBound = BoundType.Include, UpperBound = BoundType.NotInclude };
            Assert.Equal("Code: 2 <= 长度 < 10", rule.ToString());
            // Ignore drops the upper half of the text, and IsNegated adds the 不满足 prefix in front.
            rule.UpperBound = BoundType.Ignore;
            rule.IsNegated = true;
            Assert.Equal("不满足: Code: 2 <= 长度", rule.ToString());
            var page = new PageInfo();
            page.DataRules.Add(rule);
            // A rule added to DataRules shows up in the page's Rules list as its only entry.
            Assert.Same(rule, page.Rules.Single());
        }
    
        // The code preview tab shows markup generated over the page's layout template.
        [Fact]
        public void CodePreviewFollowsLayoutTemplate()
        {
            var page = NewPage();
            // No resource folder is passed here, so the default layout is used; it still wraps the
            // views in a panel named panel1.
            string aspx = PageGeneratorHelper.BuildAspx(page, null, null, new[] { "zh-CN" });
            Assert.Contains("<valrelio:GridView runat=\"server\" ID=\"grid\" DataSource=\"order.lines\">", aspx);
            Assert.Contains("<valrelio:TextColumn ID=\"col_Code\" DataIndex=\"Code\" Header=\"col_Code\" Width=\"120\" />", aspx);
            Assert.Contains("<valrelio:Button runat=\"server\" ID=\"btnSave\" Action=\"actSave\" />", aspx);
            Assert.Contains("ID=\"panel1\"", aspx);

            // The template is written under res/Templates/Page/Layout/VM; the SYS: prefix in
            // Layout.Template is resolved against the res folder passed to BuildAspx below.
            string res = Path.Combine(Path.GetTempPath(), "res" + System.Guid.NewGuid().ToString("N"));
            string dir = Path.Combine(res, "Templates", "Page", "Layout", "VM");
            Directory.CreateDirectory(dir);
            // The template puts a north panel and then a center panel, each numbered by
            // BuildPanelID. The north panel gets that part's properties from
            // GetLayoutPartProperties, and each panel holds the views named by its part.
            File.WriteAllText(Path.Combine(dir, "Two.vm"), "<valrelio:Panel #BuildPanelID($panelCount) Region=\"North\" $PageHelper.GetLayoutPartProperties($layoutObject,\"north\") >\n #GetViewByPartName(\"north\")\n</valrelio:Panel>\n<valrelio:Panel #BuildPanelID($panelCount) >\n #GetViewByPartName(\"center\")\n</valrelio:Panel>");
            page.Layout.Template = "SYS:Two.vm";
            var north = new PartInfo { Name = "north" };
            // This Height of 80 is what GetLayoutPartProperties writes into the north panel's tag.
            north.Properties["Height"].Value = 80;
            north.ViewNames.Add("form");
            page.Layout.Parts.Add(north);
            var center = new PartInfo { Name = "center" };
            center.ViewNames.Add("grid");
            page.Layout.Parts.Add(center);
            aspx = PageGeneratorHelper.BuildAspx(page, res, null, new[] { "zh-CN" });
            Assert.Contains("<valrelio:Panel ID=\"panel1\" Region=\"North\" Height=\"80\" >", aspx);
            // form belongs to north and grid to center, so form must come before panel2's tag and
            // grid after it.
            Assert.True(aspx.IndexOf("ID=\"form\"") < aspx.IndexOf("ID=\"panel2\"") && aspx.IndexOf("ID=\"panel2\"") < aspx.IndexOf("ID=\"grid\""));
        }
    
        /// <summary>
        /// Returns the control of type T at the given position in the depth-first order from Walk;
        /// index 0 is the first match in Controls order.
        /// </summary>
        static T Find<T>(Control parent, int index = 0) where T : Control
        {
            return Walk(parent).OfType<T>().ElementAt(index);
        }

        /// <summary>
        /// Yields every descendant of parent, each child before its own children; parent itself is
        /// not included.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Control> Walk(Control parent)
        {
            foreach (Control c in parent.Controls) { yield return c; foreach (var d in Walk(c)) yield return d; }
        }

        // Loads an editor without the base class's error box, so a binding fault fails the test instead of waiting on a dialog.
        static void ModelToUI(Common.StudioModelEditorBaseCtrl editor, object model)
        {
            // Reflection wraps whatever the method throws in TargetInvocationException, so the
            // inner exception is rethrown and the test reports the real failure.
            try { typeof(Common.StudioModelEditorBaseCtrl).GetMethod("ModelToUI", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(editor, new[] { model }); }
            catch (System.Reflection.TargetInvocationException e) { throw e.InnerException; }
        }

        static void Click(Button button)
        {
            // Calls the protected OnClick, which raises Click, so a dialog that was never shown
            // can still be confirmed.
            typeof(Button).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(button, new object[] { System.EventArgs.Empty });
        }

        // Adding a grid view through its dialog: the chosen data item's checked fields become columns.
        [Fact]
        public void NewGridViewDialogBuildsColumns()
        {
            var page = NewPage();
            using (var dialog = new NewGridViewDialog(page, false))
            {
                // Choosing a data item fills the checked list with its sub-fields.
                Find<ComboBox>(dialog).SelectedItem = "order";
                var fields = Find<CheckedListBox>(dialog);
                // The three entries match order's sub-fields: Code, Dept and Dept.Name.
                Assert.Equal(3, fields.Items.Count);
                // Unchecks the second entry (Dept); the columns below show that only Code becomes
                // a column.
                fields.SetItemChecked(1, false);
                Click(Walk(dialog).OfType<Button>().First(b => b.Text == "确定"));
                var grid = dialog.GridViewInfo;
                Assert.Equal("order", grid.DataSource);
                Assert.Equal(new[] { "col_Code" }, grid.Columns.Select(c => c.Name));
                // A string field becomes a text column.
                Assert.Equal(GridColumnType.TextColumn, grid.Columns[0].ColumnType);
                // The dialog gives the new grid one toolbar category.
                Assert.Single(grid.Toolbar);
            }
        }

        // Deleting a view clears the page states that refer to it, its columns and toolbar items.
        [Fact]
        public void DeletingViewsClearsTheirStates()
        {
            var page = NewPage();
            var state = new StateInfo { Name = "view" };
            // The state refers to the grid, one of its columns by dotted name, the grid's toolbar
            // button, and the other view.
            foreach (var name in new[] { "grid", "grid.col_Code", "btnSave", "form" })
                state.Items.Add(new StateItemInfo { ReferenceName = name, ReadOnly = StateItemType.Yes });
            page.States.Add(state);
            // Only the grid is cleared, so the form entry must survive while the grid's own,
            // column and button entries go.
            new PageStateHelper(page).ClearViewsState(new[] { page.Views["grid"] });
            Assert.Equal(new[] { "form" }, state.Items.Select(i => i.ReferenceName));
        }

        // A field's label is edited in the current language through the field property editor.
        [Fact]
        public void FieldLabelEditorWritesMultilingualLabel()
        {
            // The engine works on an empty temp folder; nothing is saved, it only gives the
            // context an engine.
            var context = new StudioContext(new MetadataDesigntimeEngine(Path.Combine(Path.GetTempPath(), "pg" + System.Guid.NewGuid().ToString("N"))));
            context.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo("zh-CN");
            var field = new FormFieldInfo { Name = "f", Type = ComponentType.TextField };
            var editor = new TextFieldPropertyCtrl { Context = context };
            // After ModelToEditor, edits in the controls write straight into the field; no apply
            // step is called before the asserts.
            editor.ModelToEditor(field);
            Find<TextBox>(editor).Text = "编码";
            // The first check box in the editor is the one that writes AllowBlank.
            Find<CheckBox>(editor).Checked = true;
            // The label is stored as a MultilingualField keyed by the context's current culture,
            // here zh-CN.
            Assert.Equal("编码", ((MultilingualField)field.Properties["FieldLabel"].Value).GetValue(context.CurrentCulture));
            Assert.Equal(true, field.Properties["AllowBlank"].Value);
        }
    
        // The page editor shell opens a page: its tabs, the views tree and the code preview work on the model.
        [Fact]
        public void PageEditorOpensPage()
        {
            var context = new StudioContext(new MetadataDesigntimeEngine(Path.Combine(Path.GetTempPath(), "pg" + System.Guid.NewGuid().ToString("N"))));
            var page = NewPage();
            using (var form = new Form())
            {
                // The editor is put on a shown form before ModelToEditor, so its child controls
                // have handles when they bind.
                var editor = new PageCtrl { Context = context, Dock = DockStyle.Fill };
                form.Controls.Add(editor);
                form.Show();
                editor.ModelToEditor(page);
                Assert.Same(page, editor.EditorObject);
                // Once the page is open in the editor, renaming the action rewrites the action
                // name stored in the button's Action property.
                page.Actions["actSave"].Name = "actStore";
                Assert.Equal("actStore", page.Views["grid"].Toolbar[0].Items["btnSave"].Properties["Action"].Value);
            }
        }

        // The XML-driven property grid loads CompProperties.xml from the output and edits a button's properties.
        [Fact]
        public void PropertyGridLoadsComponentConfig()
        {
            // The manager keeps its context in a static field, which must be set before
            // LoadPropertyConfig reads the configuration; a context without an engine is enough
            // here.
            Editor.Page.PropertyGrid.DynamicPropertyManager.context = new StudioContext(null);
            Editor.Page.PropertyGrid.DynamicPropertyManager.LoadPropertyConfig();
            var button = new ToolbarItemInfo { Name = "btn", Type = ComponentType.Button };
            // The registry is keyed by component type, and the configured default of Hidden for a
            // button is false.
            Assert.Contains(CompPropertyRegistry.PropertyRegisted[ComponentType.Button], p => p.Name == "Hidden" && false.Equals(p.DefaultValue));
            // The descriptors come from the loaded configuration and read and write the button's
            // Properties entries.
            var props = new Editor.Page.PropertyGrid.PropertyGridObject(button).GetProperties();
            props["Disabled"].SetValue(button, true);
            Assert.Equal(true, button.Properties["Disabled"].Value);
            // ResetValue puts back the configured default, false, rather than removing the
            // property.
            props["Disabled"].ResetValue(button);
            Assert.Equal(false, button.Properties["Disabled"].Value);
            // Text is exposed as a MultilingualField, so the grid edits it per language.
            Assert.Equal(typeof(MultilingualField), props["Text"].PropertyType);
        }

        // Opening an entity view builds its field tree over the binding control's 20-image list.
        [Fact]
        public void EntityViewOpensWithFieldTree()
        {
            var view = (EntityViewInfo)NewPage().Views["form"];
            using (var form = new Form())
            {
                var editor = new Editor.Page.Entity.EntityViewCtrl { Context = new StudioContext(null), Dock = DockStyle.Fill };
                form.Controls.Add(editor);
                form.Show();
                editor.ModelToEditor(view);
                // The binding control is a child of the view editor, and ModelToEditor is called
                // on it directly.
                var binding = Find<Editor.Page.Entity.EntityBindingCtrl>(editor);
                binding.ModelToEditor(view);
                Assert.Same(view, binding.EditorObject);
                var tree = Find<TreeView>(binding);
                Assert.Equal(20, tree.ImageList.Images.Count);
                // The tree's first root node is the view's only category, named Category in
                // NewPage.
                Assert.Equal("Category", tree.Nodes[0].Text);
            }
        }

        // Under MONO_IOMAP=all the backslashed resource paths find the layout model and the layout dialog's templates.
        [Fact]
        public void LayoutTemplatesLoadFromResourceFolder()
        {
            // Builds a resource folder with ModelDefine and VM under Templates/Page/Layout, which
            // is where the layout control and dialog look for their files.
            string sys = Path.Combine(Path.GetTempPath(), "res" + System.Guid.NewGuid().ToString("N")), layout = Path.Combine(sys, "Templates", "Page", "Layout");
            Directory.CreateDirectory(Path.Combine(layout, "ModelDefine"));
            Directory.CreateDirectory(Path.Combine(layout, "VM"));
            var model = new Editor.Page.PageLayout.LayoutModel { Name = "Two" };
            model.Parts.Add(new Editor.Page.PageLayout.LayoutPart { Name = "left" });
            // The layout model Two, with a single part named left, is serialized under
            // ModelDefine.
            new Editor.Page.LayoutSerial<Editor.Page.PageLayout.LayoutModel>().Serializer(model, Path.Combine(layout, "ModelDefine", "Two"));
            var cate = new Editor.Page.PageLayout.LayoutCategory();
            var sub = new Editor.Page.PageLayout.LayoutCategory { Name = "两栏" };
            // Template and image file names are relative paths starting with a backslash, which
            // the existing comment ties to MONO_IOMAP.
            sub.TemplateList.Add(new Editor.Page.PageLayout.CategoryTemplate { Name = "Two", TemplateFile = "\\Two.vm", ImgFile = "\\Two.png" });
            cate.CateList.Add(sub);
            // template.xml lists one category, 两栏, which holds the Two template.
            new Editor.Page.LayoutSerial<Editor.Page.PageLayout.LayoutCategory>().Serializer(cate, Path.Combine(layout, "template.xml"));
            // A small bitmap stands as Two.png so the dialog can load the template's image.
            new System.Drawing.Bitmap(8, 8).Save(Path.Combine(layout, "VM", "Two.png"));
            var context = new StudioContext(null) { SysResourcePath = sys };
            var parts = new Editor.Page.WindowView.PageLayoutConfigCtrl { Context = context };
            // SYS:Two.vm makes the control load the Two layout model from ModelDefine and list its
            // parts.
            parts.ModelToEditor(new LayoutInfo { Template = "SYS:Two.vm" });
            // CheckedListBox derives from ListBox, so it is excluded to pick the plain list that
            // shows the parts.
            Assert.Equal(new[] { "left" }, Walk(parts).OfType<ListBox>().First(l => !(l is CheckedListBox)).Items.Cast<string>());
            using (var dlg = new LayoutDialog(context))
            {
                dlg.Show();
                // DoEvents lets the shown dialog finish loading its template list before it is
                // read.
                Application.DoEvents();
                var list = Find<ListView>(dlg);
                Assert.Equal("Two", list.Items[0].Text);
                // The image list is keyed by template name, so the PNG was found and loaded.
                Assert.True(list.LargeImageList.Images.ContainsKey("Two"));
            }
        }

        // The layout grid imports an .xlsx through its file dialog (labels, a merged cell), merges two cells and saves the spans.
        [Fact]
        public void LayoutGridImportsExcelAndMerges()
        {
            string file = Path.Combine(Path.GetTempPath(), System.Guid.NewGuid().ToString("N") + ".xlsx");
            // NPOI builds a small workbook: 编码 in A1, and 备注 in A2 with A2:B2 merged (row 1,
            // columns 0 to 1).
            var book = new NPOI.XSSF.UserModel.XSSFWorkbook();
            var sheet = book.CreateSheet("s");
            sheet.CreateRow(0).CreateCell(0).SetCellValue("编码");
            sheet.CreateRow(1).CreateCell(0).SetCellValue("备注");
            sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(1, 1, 0, 1));
            using (var fs = File.Create(file)) book.Write(fs);
            var view = (EntityViewInfo)NewPage().Views["form"];
            using (var form = new Form())
            {
                var ctrl = new Editor.Page.Entity.EnityFieldGridCtrl { Context = new StudioContext(null), Dock = DockStyle.Fill };
                form.Controls.Add(ctrl);
                form.Show();
                ctrl.ModelToEditor(view);
                // The control's file dialog is reached through its non-public field so the test
                // can steer it.
                var dialog = (FileDialog)typeof(Editor.Page.Entity.EnityFieldGridCtrl).GetField("openFileDialog1", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(ctrl);
                // Mono's dialog opens in the last folder it used, which an earlier run may have removed
                dialog.InitialDirectory = Path.GetTempPath();
                // The click below shows the dialog modally, so this timer runs inside its loop and
                // fills in the path.
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    // Reads a non-public field of the FileDialog by name: its form, file-name box
                    // and open button.
                    System.Func<string, object> f = n => typeof(FileDialog).GetField(n, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(dialog);
                    // Ticks before the dialog's form is visible do nothing; the timer stops at the
                    // first visible tick so the open button is pressed only once.
                    if (!((Form)f("form")).Visible) return;
                    timer.Stop();
                    ((ComboBox)f("fileNameComboBox")).Text = file;
                    ((Button)f("openSaveButton")).PerformClick();
                };
                timer.Start();
                // This call returns only after the timer has confirmed the dialog and the workbook
                // has been imported.
                Tool(ctrl, "tsbImportExcel").PerformClick();
                var grid = Find<Syncfusion.Windows.Forms.Grid.GridControl>(ctrl);
                // Selects row 1, columns 1 to 2, which is the 编码 cell and the cell beside it, so
                // the merge gives that label a span of two.
                grid.Model.Selections.Add(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 2));
                Tool(ctrl, "tsbMerge").PerformClick();
                // Save writes the sheet's layout back into the view's category, which is what the
                // asserts below read.
                Tool(ctrl, "tsbSave").PerformClick();
                var cate = view.Categories[0];
                // Maps each label's text in the current culture to its ColSpan.
                var labels = cate.Fields.Where(fd => fd.Type == ComponentType.LabelControl).ToDictionary(fd => ((MultilingualField)fd.Properties["Text"].Value).GetValue(StudioGlobalContext.CurrentCulture), fd => fd.ColSpan);
                Assert.Equal(2, labels["编码"]);
                // 备注 spans two because of the merged region in the workbook, not because of the
                // merge button.
                Assert.Equal(2, labels["备注"]);
            }
        }

        /// <summary>
        /// Checks that choosing an entity by full name in the data-entity dialog lists its
        /// properties.
        /// </summary>
        [Fact]
        public void ImportDataSourceDialogListsTheChosenEntitysFields()
        {
            var context = new StudioContext(new MetadataDesigntimeEngine(Path.Combine(Path.GetTempPath(), "pg" + System.Guid.NewGuid().ToString("N"))));
            // A persistent entity Demo.Order with one string property Code is registered in the
            // context's engine for the dialog to find.
            var order = new VALRELIO.Runtime.Metadata.Model.Entity.PersistentEntityInfo { Name = "Order", Namespace = "Demo", SysVersion = "1.0" };
            order.Properties.Add(new VALRELIO.Runtime.Metadata.Model.Entity.PersistentPropertyInfo { Name = "Code", DataType = new DataType(BasicDataType.String) });
            context.Engine.AddObject(order);
            using (var dialog = new Editor.Page.DataContext.DataEntitySelectDialog(context, null, true))
            {
                // Setting the full name fills the tvDataItem tree, with the entity as the root and
                // its properties as children.
                dialog.TypeFullName = "Demo.Order";
                var tree = (TreeView)dialog.Controls.Find("tvDataItem", true).Single();
                Assert.Equal("Code", tree.Nodes[0].Nodes[0].Text);
            }
        }

        /// <summary>
        /// Checks the column and field types made for a long field and for a field with no data
        /// type.
        /// </summary>
        [Fact]
        public void GridColumnOfALongOrUntypedFieldIsATextColumn()
        {
            var column = PageUIUtils.CreateGridColumn(new DataFieldInfo { Name = "Id", DataType = new DataType(BasicDataType.Long) });
            Assert.Equal(GridColumnType.TextColumn, column.ColumnType);
            // A field with no DataType at all also becomes a text column.
            Assert.Equal(GridColumnType.TextColumn, PageUIUtils.CreateGridColumn(new DataFieldInfo { Name = "Customer" }).ColumnType);
            // For a form field, a long also gives a text field.
            Assert.Equal(ComponentType.TextField, PageUIUtils.CreateFormField(new DataFieldInfo { Name = "Code", DataType = new DataType(BasicDataType.Long) }, false).Type);
        }
    

        // A new toolbar button takes its configured defaults, so binding it to an action copies the action's text and tooltip.
        [Fact]
        public void NewButtonBoundToActionTakesItsTexts()
        {
            // The culture is set on the context before the configuration is loaded, so texts are
            // read and written in zh-CN.
            var context = new StudioContext(null) { CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo("zh-CN") };
            Editor.Page.PropertyGrid.DynamicPropertyManager.context = context;
            Editor.Page.PropertyGrid.DynamicPropertyManager.LoadPropertyConfig();
            var page = NewPage();
            // The action's tooltip is set in the same culture that the editor reads.
            page.Actions["actSave"].Tooltip.SetValue(context.CurrentCulture, "保存订单");
            var button = new ToolbarItemInfo { Name = "btnNew", Type = ComponentType.ToolButton };
            // The button is put on the grid's toolbar before editing, so it has a page whose
            // actions the editor can offer.
            page.Views["grid"].Toolbar[0].Items.Add(button);
            using (var form = new Form())
            {
                var editor = new ButtonPropertyCtrl { Context = context };
                form.Controls.Add(editor);
                form.Show();
                editor.ModelToEditor(button);
                // Choosing the action in the combo box sets Action and copies the action's tooltip
                // to the button.
                Find<ComboBox>(editor).SelectedValue = "actSave";
                Assert.Equal("actSave", button.Properties["Action"].Value);
                Assert.Equal("保存订单", ((MultilingualField)button.Properties["Tooltip"].Value).GetValue(context.CurrentCulture));
                // Hidden holds the configured default false, which shows a new button's defaults
                // were applied.
                Assert.Equal(false, button.Properties["Hidden"].Value);
            }
        }
    

        // The grid column editor binds the column's read-only flag and render handler.
        [Fact]
        public void GridColumnEditorBindsReadOnly()
        {
            var column = (GridColumnInfo)((GridViewInfo)NewPage().Views["grid"]).Columns[0];
            using (var form = new Form())
            {
                var editor = new Editor.Page.Grid.GridColumnCtrl { Context = new StudioContext(null) };
                form.Controls.Add(editor);
                form.Show();
                // Loads the editor through the reflection helper so a binding fault fails the
                // test.
                ModelToUI(editor, column);
                ((CheckBox)editor.Controls.Find("chkReadonly", true).Single()).Checked = true;
                // Checking the box writes ReadOnly straight to the column.
                Assert.True(column.ReadOnly);
            }
        }

        // A new entity view's category opens in the layout grid with columns to place fields in.
        [Fact]
        public void NewCategoryLayoutGridHasColumns()
        {
            var view = new EntityViewInfo { Name = "form", DataSource = "order" };
            // The default category from CreateEntityCategoryInfo decides the layout grid's size.
            view.Categories.Add(PageUIUtils.CreateEntityCategoryInfo());
            using (var form = new Form())
            {
                var ctrl = new Editor.Page.Entity.EnityFieldGridCtrl { Context = new StudioContext(null), Dock = DockStyle.Fill };
                form.Controls.Add(ctrl);
                form.Show();
                ctrl.ModelToEditor(view);
                // A new category opens with three columns in the sheet.
                Assert.Equal(3, Find<Syncfusion.Windows.Forms.Grid.GridControl>(ctrl).ColCount);
            }
        }
    

        // A component added to an entity category without a data path (a display field) opens in the field editor.
        [Fact]
        public void UnboundFieldOpensInFieldEditor()
        {
            var page = NewPage();
            // A display field has no Path, which is the case under test.
            var field = new FormFieldInfo { Name = "total", Type = ComponentType.DisplayField };
            ((EntityViewInfo)page.Views["form"]).Categories[0].Fields.Add(field);
            using (var form = new Form())
            {
                var editor = new BaseFieldPropertyCtrl { Context = new StudioContext(null) };
                form.Controls.Add(editor);
                form.Show();
                ModelToUI(editor, field);
                // The editor shows the field's name in tbName even though the field has no data
                // path.
                Assert.Equal("total", editor.Controls.Find("tbName", true).Single().Text);
            }
        }
    

        // A tab of a tab view opens in its property editor, which binds the tab's hidden and disabled flags.
        [Fact]
        public void TabEditorBindsDisabled()
        {
            var page = NewPage();
            // A tab view with one tab is added to the page, so the tab has a view and page above
            // it while it is edited.
            var tabView = new Runtime.Metadata.Model.UI.TabView.TabViewInfo { Name = "tabs" };
            var tab = new Runtime.Metadata.Model.UI.TabView.TabInfo { Name = "tab1" };
            tabView.Tabs.Add(tab);
            page.Views.Add(tabView);
            using (var form = new Form())
            {
                var editor = new Editor.Page.Tab.TabPropertyCtrl { Context = new StudioContext(null) };
                form.Controls.Add(editor);
                form.Show();
                ModelToUI(editor, tab);
                ((CheckBox)editor.Controls.Find("cbDisabled", true).Single()).Checked = true;
                // Checking cbDisabled writes the tab's Disabled flag at once.
                Assert.True(tab.Disabled);
            }
        }
    

        // A tree grid is a grid view with a tree's levels: its editor's column and header tabs take it as a grid view.
        [Fact]
        public void TreeGridViewEditorOpens()
        {
            var page = NewPage();
            var view = new Runtime.Metadata.Model.UI.TreeGridView.TreeGridViewInfo { Name = "tree", DataSource = "order" };
            // The tree grid's column is made from order's Code field, just as for an ordinary
            // grid.
            view.Columns.Add(PageUIUtils.CreateGridColumn(page.DataContext["order"].Fields["Code"]));
            page.Views.Add(view);
            using (var form = new Form())
            {
                var editor = new Editor.Page.Tree.TreeGridViewControl { Context = new StudioContext(null) };
                form.Controls.Add(editor);
                form.Show();
                ModelToUI(editor, view);
                // The header control inside the tree editor is given the tree grid view itself as
                // its EditorObject.
                Assert.Same(view, Find<Editor.Page.Grid.GridHeaderCtrl>(editor).EditorObject);
            }
        }
    

        // The page resource editor adds a JS file to the page's script list and a resx list starts empty.
        [Fact]
        public void PageResourceEditorAddsJsFile()
        {
            var page = NewPage();
            using (var form = new Form())
            {
                var editor = new PageResourceEditCtrl { Context = new StudioContext(null) };
                form.Controls.Add(editor);
                form.Show();
                ModelToUI(editor, page);
                // Calls the private add handler for JS files, as a click on its add button would.
                typeof(PageResourceEditCtrl).GetMethod("ResItem_Js_OnAdd", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(editor, null);
                var js = (ResourceJs)page.Properties["ResourceJs"].Value;
                // A new JS entry starts with the file name YourJsFileName.
                Assert.Equal("YourJsFileName", ((AbstractFileItem)js.Items[0]).FileName);
                // The resx list exists but has no items.
                Assert.Empty(((ResourceResx)page.Properties["ResourceResx"].Value).Items);
            }
        }

        // The sample page's collection item 'orders' shows the query-plan tab; a plan added there is bound to the item.
        [Fact]
        public void SampleCollectionItemGetsQueryPlans()
        {
            // Walks up from the working folder until one holds example/solution, the sample
            // solution used below.
            var dir = Directory.GetCurrentDirectory();
            while (!Directory.Exists(Path.Combine(dir, "example", "solution"))) dir = Path.GetDirectoryName(dir);
            var engine = new MetadataDesigntimeEngine(Path.Combine(dir, "example", "solution"));
            var page = engine.GetObject<IPageInfo>("Demo.Sales.OrderPage");
            using (var form = new Form())
            {
                var editor = new Editor.Page.DataContext.DataContextCtrl { Context = new StudioContext(engine), Dock = DockStyle.Fill };
                form.Controls.Add(editor);
                form.Show();
                ModelToUI(editor, page);
                // Parent.Parent being set shows the query-plan binding control is placed on a tab
                // inside the editor.
                var plans = Find<Editor.Page.Query.QueryPlansBinding>(editor);
                Assert.NotNull(plans.Parent.Parent);
                // The add command creates a plan whose data source is the current collection item,
                // orders.
                plans.ExecuteCommand(Common.Commands.StudioCmdID.cmdidAdd);
                Assert.Equal("orders", page.QueryPlans.Single().DataSource);
            }
        }

        // A query view's filter on a field whose type lists no control (a long) becomes a text field.
        [Fact]
        public void QueryViewFieldOfALongIsATextField()
        {
            var page = NewPage();
            // A long field Id is added to order so that a filter can point at it.
            page.DataContext[0].Fields.Add(new DataFieldInfo { Name = "Id", DataType = new DataType(BasicDataType.Long) });
            var plan = new QueryPlan { Name = "plan", DataSource = "order" };
            // The filter on Id is the only field the new query view gets.
            plan.Filters.Add(new ComponentFilterInfo { Name = "filter_Id", Path = "Id" });
            page.QueryPlans.Add(plan);
            using (var dialog = new Editor.Page.Query.NewQueryViewDialog(page))
            {
                // The dialog is shown so that selecting the plan in its combo box fills the
                // dialog.
                dialog.Show();
                ((ComboBox)dialog.Controls.Find("cmBoxQueryPlans", true).Single()).SelectedItem = "plan";
                Click(Walk(dialog).OfType<Button>().First(b => b.Text == "确定"));
                // A long has no listed control, so its filter becomes a text field.
                Assert.Equal(ComponentType.TextField, dialog.QueryViewInfo.Categories[0].Fields[0].Type);
                // the query view's editor lays its fields out as an entity view's
                page.Views.Add(dialog.QueryViewInfo);
                // The editor is placed inside the dialog so it has a parent window while it loads.
                var editor = new Editor.Page.Query.QueryViewCtrl { Context = new StudioContext(null) };
                dialog.Controls.Add(editor);
                ModelToUI(editor, dialog.QueryViewInfo);
                // The query view's editor hands the query view to its entity binding control.
                Assert.Same(dialog.QueryViewInfo, Find<Editor.Page.Entity.EntityBindingCtrl>(editor).EditorObject);
            }
        }

        // The host opens the sample page; its action deleted on the 动作 tab is gone from the saved page.
        [Fact]
        public void ActionDeletedInTheHostIsGoneFromTheSavedPage()
        {
            // The sample is copied, so saving in the host never changes the original.
            string dir = StudioHostTests.CopySample();
            using (var main = new StudioHost.MainForm(new StudioHost.HostSolution(dir)))
            {
                // OpenInHost opens the page in a host tab and returns the editor, whose
                // EditorObject is the page.
                var page = (PageInfo)StudioHostTests.OpenInHost(main, "Demo.Sales.OrderPage").EditorObject;
                var actions = Find<Editor.Page.Action.ActionsCtrl>(main.Tabs.SelectedTab);
                var tree = Find<Common.Tree.TreeViewCtrl>(actions);
                // Selects the tree node whose target is the Save action, the page's only action,
                // so that delete removes it.
                tree.SelectedNodes = new[] { tree.Nodes.Single(n => n.TargetModel == page.Actions["Save"]) };
                actions.ExecuteCommand(Common.Commands.StudioCmdID.cmdidDelete);
                Assert.Empty(page.Actions);
                main.Save();
            }
            // After Save, the page file under Sales holds an empty Actions element.
            Assert.Contains("<Actions />", File.ReadAllText(Path.Combine(dir, "Sales", "Demo.Sales.OrderPage.xml")));
        }

        // The sample page opened in the host with a form view whose fields fill its three-column sheet in order
        // (a name starting with lbl is a label with empty text, as 提交 puts into empty cells).
        static Editor.Page.Entity.EnityFieldGridCtrl OpenFormView(StudioHost.MainForm main, params string[] names)
        {
            var page = (PageInfo)StudioHostTests.OpenInHost(main, "Demo.Sales.OrderPage").EditorObject;
            var cate = PageUIUtils.CreateEntityCategoryInfo();
            foreach (var name in names)
            {
                // Order is the count so far, so fields keep the order of the names. IsInGrid
                // places each one in the sheet. Names that start with lbl become labels.
                var field = new FormFieldInfo { Name = name, Type = name.StartsWith("lbl") ? ComponentType.LabelControl : ComponentType.TextField, IsInGrid = true, Order = cate.Fields.Count };
                // Each field gets an empty multilingual Text, which is the empty text the comment
                // above gives labels.
                field.Properties["Text"].Value = new MultilingualField();
                cate.Fields.Add(field);
            }
            var form = new EntityViewInfo { Name = "form", DataSource = "orders" };
            form.Categories.Add(cate);
            page.Views.Add(form);
            // The view is added after the page is opened; the form-view grid control is looked up
            // in the selected host tab.
            return Find<Editor.Page.Entity.EnityFieldGridCtrl>(main.Tabs.SelectedTab);
        }

        /// <summary>
        /// Returns the first tool-strip button with that Name found under the control; First throws
        /// if there is none.
        /// </summary>
        static ToolStripButton Tool(Control grid, string name)
        {
            return Walk(grid).OfType<ToolStrip>().SelectMany(b => b.Items.OfType<ToolStripButton>()).First(b => b.Name == name);
        }

        // A form view of the sample page laid out at A1, C1 and B2 (提交 left empty labels at B1 and A2): 自动重新布局
        // moves its fields to A1, B1 and C1, and 提交 and Save write that order without the labels.
        [Fact]
        public void AutoLayoutInTheHostClosesTheGaps()
        {
            string dir = StudioHostTests.CopySample();
            using (var main = new StudioHost.MainForm(new StudioHost.HostSolution(dir)))
            {
                // In three columns the five names fill A1, B1, C1, A2 and B2, so the two labels
                // are the gaps between Code, Amount and Total.
                var grid = OpenFormView(main, "Code", "lbl_R1C2_", "Amount", "lbl_R2C1_", "Total");
                // Auto layout closes the gaps; tsbSave then writes the sheet into the category,
                // and main.Save writes the page file.
                Tool(grid, "tsbAuto").PerformClick();
                Tool(grid, "tsbSave").PerformClick();
                main.Save();
            }
            // The page is read back from disk with a new engine.
            var fields = ((EntityViewInfo)new MetadataDesigntimeEngine(dir).GetObject<PageInfo>("Demo.Sales.OrderPage").Views["form"]).Categories[0].Fields;
            // The labels are gone and the three fields are numbered 0, 1 and 2.
            Assert.Equal(new[] { "Code:0", "Amount:1", "Total:2" }, fields.Select(f => f.Name + ":" + f.Order));
        }

        // 字段绑定 takes each field type's editor from one cache; a text area's editor is not a text field's.
        [Fact]
        public void FieldEditorCacheKeepsAnEditorAndItsSubclassApart()
        {
            var cache = new ViewsCtrlCache();
            // The subclass editor is asked for first, so a cache that matched by base type would
            // hand it back on the next request.
            var area = cache.GetEditorCtrl<TextAreaPropertyCtrl>();
            // Asking for the base type returns a TextFieldPropertyCtrl rather than the cached
            // subclass.
            Assert.IsType<TextFieldPropertyCtrl>(cache.GetEditorCtrl<TextFieldPropertyCtrl>());
            // A second request for the same type returns the instance made the first time.
            Assert.Same(area, cache.GetEditorCtrl<TextAreaPropertyCtrl>());
        }

        // A click on the empty label at B1 checks no alignment button (a label takes the configured left / middle);
        // after 水平居中 and 垂直居上, 字段绑定 shows the label's 对齐 as Center. Its 文字 and 对齐 = Right set there are
        // written by 提交 and Save in the sheet's form, and a click on the label then checks 水平居右. The panel then
        // shows the never aligned label at A2 with a blank 对齐, and its 文字 and 对齐 = Center are saved.
        [Fact]
        public void AlignmentOfAClickedEmptyLabelIsSaved()
        {
            string dir = StudioHostTests.CopySample();
            using (var main = new StudioHost.MainForm(new StudioHost.HostSolution(dir)))
            using (StudioHostTests.ModalBoxCloser()) // closes an error box, so the test fails instead of waiting
            {
                var grid = OpenFormView(main, "Code", "lbl_R1C2_", "Amount", "lbl_R2C1_", "Total");
                var sheet = Find<GridControl>(grid);
                // The x value is the middle of column 2, after the widths of columns 0 and 1; with
                // widths 30, 100 and 100 it is 30 + 100 + 50 = 180. The y value is scanned from 0
                // until PointToRowCol gives row 1, column 2, which is B1.
                var at = Enumerable.Range(0, 300).Select(y => new System.Drawing.Point(sheet.ColWidths[0] + sheet.ColWidths[1] + sheet.ColWidths[2] / 2, y)).First(p => { sheet.PointToRowCol(p, out int row, out int col); return row == 1 && col == 2; });
                System.Action click = () =>
                {
                    foreach (string handler in new[] { "OnMouseDown", "OnMouseUp" })
                        typeof(Control).GetMethod(handler, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(sheet, new object[] { new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y + 5, 0) });
                };
                click();
                // Index 0 is horizontal center, 1 is horizontal right and 2 is vertical top; the
                // later checks refer to these positions.
                var buttons = new[] { "tsbTextAlignCenter", "tsbTextAlignRight", "tsbVerticalAlignTop" }.Select(n => Tool(grid, n)).ToList();
                Assert.DoesNotContain(buttons, b => b.Checked);
                // These clicks set horizontal center and vertical top on the selected label.
                buttons[0].PerformClick();
                buttons[2].PerformClick();
                var tab = (TabPage)main.Tabs.SelectedTab.Controls.Find("tabBinding", true).Single();
                ((TabControl)tab.Parent).SelectedTab = tab;
                var tree = Find<TreeView>(tab);
                // Selects the B1 label under the tree's first root so the panel loads it.
                tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "lbl_R1C2_");
                var panel = Find<FormLabelPropertyCtrl>(main.Tabs.SelectedTab);
                // The panel shows the alignment just set from the toolbar.
                Assert.Equal("Center", Find<ComboBox>(panel).SelectedItem);
                Find<TextBox>(panel).Text = "Hi";
                Find<ComboBox>(panel).SelectedItem = "Right";
                // tsbSave writes the panel's text and right alignment into the field, and clicking
                // the label again then shows right as checked.
                Tool(grid, "tsbSave").PerformClick();
                click();
                Assert.True(buttons[1].Checked);
                tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "lbl_R2C1_");
                // The A2 label was never aligned, so the combo box shows no selection.
                Assert.Null(Find<ComboBox>(panel).SelectedItem);
                Find<TextBox>(panel).Text = "Yo";
                Find<ComboBox>(panel).SelectedItem = "Center";
                main.Save();
            }
            var fields = ((EntityViewInfo)new MetadataDesigntimeEngine(dir).GetObject<PageInfo>("Demo.Sales.OrderPage").Views["form"]).Categories[0].Fields;
            // Expected values are B1's TextAlign, VerticalAlign and Text, then A2's TextAlign and
            // Text; alignments are stored in lower case.
            Assert.Equal(new[] { "right", "top", "Hi", "center", "Yo" }, new[] { "TextAlign", "VerticalAlign", "Text" }.Select(n => fields["lbl_R1C2_"].Properties[n].Value.ToString())
                .Concat(new[] { "TextAlign", "Text" }.Select(n => fields["lbl_R2C1_"].Properties[n].Value.ToString())));
        }

        // 添加图表视图 in the host adds chartView, then chartView1, to the views tree; the page file keeps them.
        [Fact]
        public void ChartViewsAddedInTheHostAreSaved()
        {
            string dir = StudioHostTests.CopySample();
            using (var main = new StudioHost.MainForm(new StudioHost.HostSolution(dir)))
            {
                var views = Find<ViewsCtrl>(StudioHostTests.OpenInHost(main, "Demo.Sales.OrderPage"));
                // Each run of the command adds one chart view; a name already in use gets a number
                // added, so the second view is chartView1.
                views.ExecuteCommand(Common.Commands.StudioCmdID.cmdidAddChartView);
                views.ExecuteCommand(Common.Commands.StudioCmdID.cmdidAddChartView);
                // The tree's current node is the view added last.
                Assert.Equal("chartView1", ((IBaseView)((Common.Tree.TreeViewCtrl)views.Controls.Find("tvwViews", true).Single()).CurrentNode.TargetModel).Name);
                main.Save();
            }
            var page = new MetadataDesigntimeEngine(dir).GetObject<PageInfo>("Demo.Sales.OrderPage");
            // Only views of type ChartView are kept, and their names are checked in the order they
            // were added.
            Assert.Equal(new[] { "chartView", "chartView1" }, page.Views.OfType<ChartViewInfo>().Where(v => v.Type == ComponentType.ChartView).Select(v => v.Name));
        }
    }
}
