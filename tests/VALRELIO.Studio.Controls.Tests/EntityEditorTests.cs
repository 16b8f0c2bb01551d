/*
 * xUnit tests that drive the Studio's metadata editor controls against model objects held by a
 * design-time engine. Each test builds model objects, hands them to a control through a
 * StudioContext, loads them with ModelToEditor, and then runs commands, data bindings or change
 * helpers. The assertions read the model objects themselves, because the editors change those
 * instances in place. Tests that pop up modal dialogs run a 50 ms WinForms Timer, which answers
 * those dialogs from inside their modal message loop so the blocking call can return.
 */
using System.IO;
using System.Linq;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.DataDict;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Entity.Rules;
using VALRELIO.Runtime.Metadata.Model.Enums;
using VALRELIO.Runtime.Metadata.Model.Packages;
using VALRELIO.Runtime.Metadata.Model.Query;
using VALRELIO.Runtime.Metadata.Model.Resource;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Controls.Editor;
using VALRELIO.Studio.Controls.Editor.DataDict;
using VALRELIO.Studio.Controls.Editor.Entity;
using VALRELIO.Studio.Controls.Editor.EntityRule.Common;
using VALRELIO.Studio.Controls.Editor.EntityRule.RuleEditors;
using VALRELIO.Studio.Controls.Editor.Enumeration;
using VALRELIO.Studio.Controls.Editor.Packages;
using VALRELIO.Studio.Controls.Editor.Resource;
using VALRELIO.Studio.Controls.IStudio.Model;
using VALRELIO.Studio.Controls.IStudio.Services;
using VALRELIO.Studio.Extensibility.Service;
using VALRELIO.Studio.Metadata.Engine;
using Xunit;

namespace VALRELIO.Studio.Controls.Tests
{
    public class EntityEditorTests
    {
        /// <summary>
        /// Builds a fresh engine in a uniquely named temp folder on every call, so no two tests
        /// share metadata. The given objects are registered in argument order before the context
        /// wraps the engine.
        /// </summary>
        static StudioContext Context(params IRootMetadataObject[] objects)
        {
            var engine = new MetadataDesigntimeEngine(Path.Combine(Path.GetTempPath(), "entityed" + IDUtils.GetShortUniqueID()));
            foreach (var o in objects) engine.AddObject(o);
            return new StudioContext(engine);
        }

        /// <summary>
        /// Returns a new entity on every call, because most tests mutate it and must not see
        /// another test's changes.
        /// </summary>
        static PersistentEntityInfo Order()
        {
            return new PersistentEntityInfo { Name = "Order", Namespace = "Demo", SysVersion = "1.0" };
        }

        [Fact]
        public void PropertiesTabAddsKeyPersistentAndPlainProperties()
        {
            var order = Order();
            var ctrl = new EntityPropertiesCtrl { Context = Context(order) };
            ctrl.ModelToEditor(order);
            // The three commands run in sequence on the same entity, so the assertions below cover
            // one key, one persistent and one plain property added together.
            ctrl.ExecuteCommand(StudioCmdID.cmdidAddPrimaryKey);
            ctrl.ExecuteCommand(StudioCmdID.cmdidAddPersistenceProperty);
            ctrl.ExecuteCommand(StudioCmdID.cmdidAddUnPersistenceProperty);
            Assert.Equal("Id", order.EntityKey.PropertyName);
            // The key named Id is left out, so exactly one other persistent property must exist,
            // whatever type the key property has.
            var persistent = order.Properties.OfType<PersistentPropertyInfo>().Single(p => p.Name != "Id");
            // The column name is derived from the property name. For example, a property named Abc
            // would need the column F_ABC.
            Assert.Equal("F_" + persistent.Name.ToUpperInvariant(), persistent.ColumnName);
            // The exact type comparison leaves out subclasses such as PersistentPropertyInfo, so
            // only the property added by the unpersisted-property command matches.
            Assert.Single(order.Properties, p => p.GetType() == typeof(PropertyInfo));
            Assert.True(order["Id"].IsKey);
        }

        [Fact]
        public void RuleSettingsAreCheckedAndFoundByProperty()
        {
            var order = Order();
            order.Properties.Add(new PersistentPropertyInfo { Name = "Code", DataType = new DataType(BasicDataType.String) });
            var rule = new RegexRuleInfo { Name = "Rule1", PropertyName = "Code", Pattern = "^[0-9]+$" };
            order.Rules.Add(rule);
            var ctrl = new RegexRuleCtrl { Context = Context(order) };
            ctrl.ModelToEditor(rule);
            // The pattern ^[0-9]+$ is a valid regular expression, so the required-info check
            // passes.
            Assert.True(ctrl.ValidateRequiredInfoBeforeSave());
            rule.Pattern = "(";
            // The rule is loaded again so that the check runs on the unbalanced pattern "("
            // instead of the one loaded first.
            ctrl.ModelToEditor(rule);
            Assert.False(ctrl.ValidateRequiredInfoBeforeSave());
            // Lookup by property name must return the very instance added to Rules, not an equal
            // copy.
            Assert.Same(rule, order.GetRuleInfoByPropertyName("Code").Single());
            Assert.Equal(StudioCmdID.cmdidAddRegexRule.ToString(), EntityRuleHelper.GetRuleCmdId(rule));
        }

        [Fact]
        public void EnumDictionaryAndResourceEditorsAddItems()
        {
            var colors = new EnumInfo { Name = "Color", Namespace = "Demo" };
            colors.Items.Add(new EnumItemInfo { Name = "Red", Value = 3 });
            var dict = new DataDictInfo { Name = "Sizes", Namespace = "Demo" };
            var texts = new ResourceInfo { Name = "Texts", Namespace = "Demo" };
            var ctx = Context(colors, dict, texts);

            var enumCtrl = new EnumCtrl { Context = ctx };
            enumCtrl.ModelToEditor(colors);
            enumCtrl.ExecuteCommand(StudioCmdID.cmdidAddEnumItem);
            // Red already has value 3, so the added item is expected to take the next value, 4, at
            // index 1.
            Assert.Equal(4, colors.Items[1].Value);

            var dictCtrl = new DataDictItemsCtrl { Context = ctx };
            dictCtrl.ModelToEditor(dict);
            dictCtrl.ExecuteCommand(StudioCmdID.cmdidAddDataDictItem);
            // Only the prefix is checked, so any generated suffix after Item is accepted.
            Assert.StartsWith("Item", dict.Items.Single().Name);

            var resCtrl = new ResourceCtrl { Context = ctx };
            resCtrl.ModelToEditor(texts);
            resCtrl.ExecuteCommand(StudioCmdID.cmdidAddResourceItem);
            Assert.Single(texts.Items);
        }

        [Fact]
        public void PackagesEditorDropsDuplicateAndMisnamedItems()
        {
            // Two items repeat Demo.Sales, and X carries the full name Demo.Y, which does not
            // match its namespace and name.
            var packages = new PackagesInfo { Name = "Packages", Namespace = "Demo" };
            packages.MultilangualFields.Add(new PackageItemInfo { Name = "Sales", FullName = "Demo.Sales" });
            packages.MultilangualFields.Add(new PackageItemInfo { Name = "Sales", FullName = "Demo.Sales" });
            packages.MultilangualFields.Add(new PackageItemInfo { Name = "X", FullName = "Demo.Y" });
            var ctrl = new PackagesCtrl { Context = Context(packages) };
            // No command runs here: loading alone must prune the list down to the single
            // Demo.Sales item.
            ctrl.ModelToEditor(packages);
            Assert.Equal("Demo.Sales", packages.MultilangualFields.Single().FullName);
        }
    
        [Fact]
        public void RenamingAnEntityPropertyRewritesTheQueryEntitiesUsingIt()
        {
            var order = Order();
            order.Properties.Add(new PersistentPropertyInfo { Name = "Code", DataType = new DataType(BasicDataType.String) });
            // The query reaches the entity through the alias o, and the mapping below refers to
            // that alias rather than to the entity name.
            var query = new QueryEntityInfo { Name = "OrderQuery", Namespace = "Demo", EntityName = "Demo.Order", EntityAlias = "o" };
            var code = new QueryPropertyInfo { Name = "Code", DataType = new DataType(BasicDataType.String) };
            code.Mappings.Add(new QueryPropertyMapping { RelatedEntityAlias = "o", PropertyName = "Code" });
            query.Properties.Add(code);
            // The change helper ties the context, the changed entity and the query that depends on
            // it.
            var change = EntityChangedExt.Create(Context(order, query), order, query);
            // The helper takes the old and new names as arguments, while the property object still
            // carries the old name. Only the query mapping is expected to change.
            change.PropertyNameChanged(order["Code"], "Code", "OrderCode");
            // IsUpdate reports that the query entity was changed by the rename.
            Assert.True(change.IsUpdate);
            Assert.Equal("OrderCode", code.Mappings[0].PropertyName);
        }

        [Fact]
        public void DeletingAnEntityPropertyDropsItsFiltersAndRenumbersTheFilterExpression()
        {
            var order = Order();
            // The #n markers refer to filters by their position in Filters, so removing one filter
            // shifts the index of every filter after it.
            var query = new QueryEntityInfo { Name = "OrderQuery", Namespace = "Demo", EntityName = "Demo.Order", EntityAlias = "o", FilterExpression = "#0 and #1 and #2" };
            foreach (var name in new[] { "Total", "Code" })
            {
                order.Properties.Add(new PersistentPropertyInfo { Name = name, DataType = new DataType(BasicDataType.String) });
                var property = new QueryPropertyInfo { Name = name, DataType = new DataType(BasicDataType.String) };
                property.Mappings.Add(new QueryPropertyMapping { RelatedEntityAlias = "o", PropertyName = name });
                query.Properties.Add(property);
            }
            // Only f1 targets Code, so deleting Code drops f1 and leaves f0 and f2 on Total.
            query.Filters.Add(new FixedFilterInfo { Name = "f0", QueryPropertyName = "Total" });
            query.Filters.Add(new FixedFilterInfo { Name = "f1", QueryPropertyName = "Code" });
            query.Filters.Add(new FixedFilterInfo { Name = "f2", QueryPropertyName = "Total" });
            EntityChangedExt.Create(Context(order, query), order, query).DelProperty(order["Code"]);
            Assert.Equal(new[] { "f0", "f2" }, query.Filters.Select(f => f.Name));
            // f2 moves from index 2 to index 1, so "#0 and #1 and #2" must become "#0 and #1".
            // Trim allows leftover spacing around the rewritten expression.
            Assert.Equal("#0 and #1", query.FilterExpression.Trim());
        }
    
        [Fact]
        public void EntityEditorLoadsItsPropertiesOperationsAndEventsTabsOnSelection()
        {
            var order = Order();
            var ctrl = new EntityCtrl { Context = Context(order) };
            ctrl.ModelToEditor(order);
            // The second argument makes Find search nested controls, because the tab control is
            // not a direct child of the editor.
            var tabs = (System.Windows.Forms.TabControl)ctrl.Controls.Find("tcEntity", true).Single();
            var form = new System.Windows.Forms.Form();
            form.Controls.Add(ctrl);
            // The editor is shown on a real form before the tabs are selected, so that selection
            // runs with window handles created.
            form.Show();
            // Each tab is selected in turn, and the assertions check that each page then holds its
            // editor.
            foreach (int i in new[] { 1, 2, 3 })
                tabs.SelectedIndex = i;
            Assert.IsType<EntityPropertiesCtrl>(tabs.TabPages[1].Controls[0]);
            Assert.IsType<VALRELIO.Studio.Controls.Editor.Service.OperationsCtrl>(tabs.TabPages[2].Controls[0]);
            Assert.IsType<VALRELIO.Studio.Controls.Editor.Service.EventsCtrl>(tabs.TabPages[3].Controls[0]);
        }
    
        [Fact]
        public void BizDataTypeEditorShowsItsBaseInfo()
        {
            var type = new VALRELIO.Runtime.Metadata.Model.BizForm.BizPropertyTemplateInfo { Name = "Amount", Namespace = "Demo", SysVersion = "1.0" };
            var ctrl = new VALRELIO.Studio.Controls.Editor.BizForm.BizDataTypeEditor { Context = Context(type) };
            ctrl.ModelToEditor(type);
            // The name and namespace of the template must appear in the base-info text boxes after
            // loading.
            Assert.Equal("Amount", ctrl.Controls.Find("tbName", true).Single().Text);
            Assert.Equal("Demo", ctrl.Controls.Find("tbNameSpace", true).Single().Text);
        }
    
        [Fact]
        public void RuleFactoryOpensTheRuleDialogToAddOrEdit()
        {
            var order = Order();
            order.Properties.Add(new PersistentPropertyInfo { Name = "Code", DataType = new DataType(BasicDataType.String) });
            var ctx = Context(order);
            // The add-state factory takes a blank rule plus the owning entity, while the
            // edit-state call below takes only the rule and the context. This is why the rule is
            // added to order.Rules first.
            Assert.IsType<RegexRuleDialog>(RuleEditorFactory.CreateAddStateRuleEditor(new RegexRuleInfo(), order, ctx));
            var rule = new RegexRuleInfo { Name = "Rule1", PropertyName = "Code", Pattern = "^a" };
            order.Rules.Add(rule);
            Assert.IsType<RegexRuleDialog>(RuleEditorFactory.CreateEditStateRuleEditor(rule, ctx));
        }
        
        [Fact]
        public void RuleDialogCanAddTriggerEventsAndNamesTheNewRule()
        {
            var order = Order();
            order.Properties.Add(new PersistentPropertyInfo { Name = "Code", DataType = new DataType(BasicDataType.String) });
            // The dialog is given the entity, the context and the property name Code, and is
            // disposed by the using block.
            using (var dialog = new StringLengthRuleDialog(order, Context(order), "Code"))
            {
                var toolbar = (System.Windows.Forms.ToolStrip)dialog.Controls.Find("toolStrip_EventActions", true).Single();
                // Both conditions must hold: the event-actions toolbar is enabled and already has
                // items.
                Assert.True(toolbar.Enabled && toolbar.Items.Count > 0);
                var rule = new StringLengthRuleInfo();
                // Handing a blank rule to the base-settings control must give it a generated name
                // beginning with Rule.
                dialog.Controls.OfType<RuleBaseSettingsCtrl>().Single().SetRuleInfo(rule);
                Assert.StartsWith("Rule", rule.Name);
            }
        }
        
        // Renaming in the property editor (preview accepted) rewrites the query entity even though
        // the column-name sync raises a ColumnName change first.
        [Fact]
        public void PropertyEditorRenameRefactorsTheQueryEntity()
        {
            var order = Order();
            // The column name already follows the F_ plus upper-case pattern, so the rename is
            // expected to sync it.
            var prop = new PersistentPropertyInfo { Name = "Code", ColumnName = "F_CODE", DataType = new DataType(BasicDataType.String) };
            order.Properties.Add(prop);
            var query = new QueryEntityInfo { Name = "OrderQuery", Namespace = "Demo", EntityName = "Demo.Order", EntityAlias = "o" };
            var code = new QueryPropertyInfo { Name = "Code", DataType = new DataType(BasicDataType.String) };
            code.Mappings.Add(new QueryPropertyMapping { RelatedEntityAlias = "o", PropertyName = "Code" });
            query.Properties.Add(code);
            var ctrl = new PersistentPropertyCtrl { Context = Context(order, query) };
            var form = new System.Windows.Forms.Form();
            form.Controls.Add(ctrl);
            // The form is shown before loading, so the modal preview opened by the rename has an
            // owner with a live message loop.
            form.Show();
            ctrl.ModelToEditor(prop);
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            // Tick runs inside the modal loop of the preview. Checking Visible keeps the result
            // from being set before the preview is displayed, and Yes accepts the refactoring.
            timer.Tick += (s, e) =>
            {
                var f = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().FirstOrDefault(x => x.Text == "重构预览");
                if (f != null && f.Visible) f.DialogResult = System.Windows.Forms.DialogResult.Yes;
            };
            timer.Start();
            var tbName = ctrl.Controls.Find("tbName", true).Single();
            tbName.Text = "OrderCode";
            // WriteValue pushes the text box value to the bound property at once, which starts the
            // rename, the column sync and the preview synchronously.
            tbName.DataBindings[0].WriteValue();
            // The timer is stopped so that it cannot answer forms opened later.
            timer.Stop();
            // The two-word name OrderCode becomes F_ORDER_CODE, with an underscore between its
            // words, unlike the single-word case in the first test.
            Assert.Equal("F_ORDER_CODE", prop.ColumnName);
            Assert.Equal("OrderCode", code.Mappings[0].PropertyName);
            form.Close();
        }

        // From the host: the order's link property is not renamed to a name in use; renamed to Buyer (preview
        // accepted), its relation follows, so the link stays editable, and the saved relation carries the name.
        [Fact]
        public void LinkPropertyRenameFromTheHostIsFollowedByItsRelation()
        {
            // Works on a copied sample solution on disk, so saving at the end does not touch the
            // sample itself.
            string dir = StudioHostTests.CopySample();
            using (var form = new StudioHost.MainForm(new StudioHost.HostSolution(dir)))
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                var editor = (EntityCtrl)StudioHostTests.OpenInHost(form, "Demo.Sales.Order");
                var tabs = (System.Windows.Forms.TabControl)editor.Controls.Find("tcEntity", true).Single();
                // Selecting tab 1 is what places the properties control on that page.
                tabs.SelectedIndex = 1;
                var properties = (EntityPropertiesCtrl)tabs.TabPages[1].Controls[0];
                var tree = (VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl)properties.Controls.Find("tvProperties", true).Single();
                var link = (ILinkPropertyInfo)((IPersistentEntityInfo)editor.EditorObject)["Customer"];
                var panel = properties.Controls.Find("pnlProperty", true).Single();
                // Selecting the link's tree node fills pnlProperty with the link's property
                // editor.
                tree.CurrentNode = tree.Nodes[0].Children.First(n => n.TargetModel == link);
                timer.Tick += (s, e) =>
                {
                    // The visible modals are copied with ToArray before the loop because closing a
                    // form changes OpenForms. The preview is accepted, and any other modal form is
                    // closed.
                    foreach (var f in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.Visible && f.Modal).ToArray())
                        if (f.Text == "重构预览") f.DialogResult = System.Windows.Forms.DialogResult.Yes; else f.Close();
                };
                timer.Start();
                // tbName is a non-public instance field of ManyToOneLinkCtrl, so it is read by
                // reflection from the editor that sits in the panel.
                var tbName = (System.Windows.Forms.Control)typeof(ManyToOneLinkCtrl).GetField("tbName", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(panel.Controls[0]);
                // Amount is already in use in the entity, so this rename must be refused and the
                // link keeps the name Customer.
                tbName.Text = "Amount";
                tbName.DataBindings[0].WriteValue();
                Assert.Equal("Customer", link.Name);
                tbName.Text = "Buyer";
                // This rename is accepted through the preview, and the relation's source property
                // name must follow it.
                tbName.DataBindings[0].WriteValue();
                Assert.Equal("Buyer", link.Relation.SourcePropertyName);
                // Moving to the root node and back rebuilds the panel. Finding ManyToOneLinkCtrl
                // there again shows the renamed link still resolves to its relation.
                tree.CurrentNode = tree.Nodes[0];
                tree.CurrentNode = tree.Nodes[0].Children.First(n => n.TargetModel == link);
                Assert.IsType<ManyToOneLinkCtrl>(panel.Controls[0]);
                form.Save();
            }
            // The file is read after the host form is disposed, and it must hold the new source
            // property name written by Save.
            Assert.Contains("<SourcePropertyName>Buyer</SourcePropertyName>", File.ReadAllText(Path.Combine(dir, "Sales", "Demo.Sales.R_Order_Customer.xml")));
        }

        [Fact]
        public void ReadOnlySubEntityKeepsItsOwnAllowSubUseMyTableFlag()
        {
            var order = Order();
            // The flag is set to true on the sub-entity before its editor is loaded.
            var sub = new PersistentEntityInfo { Name = "Sub", Namespace = "Demo", ParentEntityName = "Demo.Order", AllowSubUseMyTable = true };
            var ctrl = new EntityBaseInfoCtrl { Context = Context(order, sub) };
            var form = new System.Windows.Forms.Form();
            form.Controls.Add(ctrl);
            form.Show();
            ctrl.ModelToEditor(sub);
            // Switching to read-only and then closing the form must not write a different value
            // back into the flag.
            ctrl.SetReadOnly(true);
            form.Close();
            Assert.True(sub.AllowSubUseMyTable);
        }

        // Picking a sub-entity as parent is refused and the select dialog opens again; an
        // accepted parent ends the selection.
        [Fact]
        public void ParentEntityLoopIsRefusedAndAcceptedParentEndsTheSelection()
        {
            var order = Order();
            var sub = new PersistentEntityInfo { Name = "Sub", Namespace = "Demo", ParentEntityName = "Demo.Order" };
            // Base has no parent and Sub is a child of Order, so choosing Sub as Order's parent
            // would form a loop.
            var ctrl = new EntityBaseInfoCtrl { Context = Context(order, sub, new PersistentEntityInfo { Name = "Base", Namespace = "Demo" }) };
            var form = new System.Windows.Forms.Form();
            form.Controls.Add(ctrl);
            form.Show();
            ctrl.ModelToEditor(order);
            // Counts the select dialogs handled, and picks the answer for each one.
            int opened = 0;
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (var f in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.Visible && f.Modal).ToList())
                {
                    var dlg = f as VALRELIO.Studio.Controls.Common.MetadataSelectDialog;
                    // Tag marks a dialog that was already handled, so each dialog is counted once
                    // even though Tick fires many times while it is open.
                    if (dlg != null && dlg.Tag == null)
                    {
                        dlg.Tag = ++opened;
                        // First dialog: Demo.Sub, which must be refused. Second dialog: Demo.Base,
                        // which must be accepted.
                        dlg.Result = opened == 1 ? "Demo.Sub" : "Demo.Base";
                    }
                    // Every visible modal gets OK while at most two select dialogs have opened. A
                    // third select dialog would be cancelled, which stops a retry loop that never
                    // ends.
                    f.DialogResult = opened > 2 ? System.Windows.Forms.DialogResult.Cancel : System.Windows.Forms.DialogResult.OK;
                }
            };
            timer.Start();
            var mse = ctrl.Controls.Find("mseParentEntity", true).Single();
            // The private click handler is invoked directly with a null sender and null event
            // args, so it runs the whole select, refuse and reselect sequence.
            mse.GetType().GetMethod("btnSelect_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(mse, new object[] { null, null });
            timer.Stop();
            // Two dialogs in all: Sub is refused and the dialog opens again, then Base is accepted
            // and ends the selection.
            Assert.Equal(2, opened);
            Assert.Equal("Demo.Base", order.ParentEntityName);
            form.Close();
        }

        // Renaming a property of the business form's entity rewrites the form's page (a
        // composite reference of page type) that binds the field.
        [Fact]
        public void FormEditorPassesAPropertyRenameToItsPage()
        {
            // Uses the engine directly, because the form's references are added after the objects
            // are registered.
            var engine = new MetadataDesigntimeEngine(Path.Combine(Path.GetTempPath(), "entityed" + IDUtils.GetShortUniqueID()));
            var order = Order();
            order.Properties.Add(new PersistentPropertyInfo { Name = "Code", DataType = new DataType(BasicDataType.String) });
            var page = new VALRELIO.Runtime.Metadata.Model.UI.PageInfo { Name = "OrderPage", Namespace = "Demo" };
            // The page's data item holds a collection of Demo.Order, and its field Code binds to
            // the entity property.
            var item = new VALRELIO.Runtime.Metadata.Model.UI.DataItem { Name = "orders", DataType = new DataType(BasicDataType.ModelReference) { FullTypeName = "Demo.Order", IsCollection = true } };
            item.Fields.Add(new VALRELIO.Runtime.Metadata.Model.UI.DataFieldInfo { Name = "Code" });
            page.DataContext.Add(item);
            // The grid reads from the orders data item, and its column path Code also follows the
            // property name.
            var grid = new VALRELIO.Runtime.Metadata.Model.UI.GridViewInfo { Name = "grid", DataSource = "orders" };
            grid.Columns.Add(new VALRELIO.Runtime.Metadata.Model.UI.GridColumnInfo { Name = "Code", Path = "Code" });
            page.Views.Add(grid);
            var form = new VALRELIO.Runtime.Metadata.Model.BizForm.BizFormInfo { Name = "OrderForm", Namespace = "Demo", MasterEntityName = "Demo.Order" };
            foreach (var o in new IRootMetadataObject[] { order, page, form }) engine.AddObject(o);
            // Both references are composite, with one to the master entity and one to the page.
            form.RefMetadataObjects.Add(new VALRELIO.Runtime.Metadata.Model.BizComponent.RefMetadataObject { MetadataObjectName = "Demo.Order", ObjectType = RootObjectType.Entity, IsComposite = true });
            form.RefMetadataObjects.Add(new VALRELIO.Runtime.Metadata.Model.BizComponent.RefMetadataObject { MetadataObjectName = "Demo.OrderPage", ObjectType = RootObjectType.Page, IsComposite = true });
            var editor = new VALRELIO.Studio.Controls.Editor.BizForm.BizFormEditor { Context = new StudioContext(engine) };
            var host = new System.Windows.Forms.Form();
            host.Controls.Add(editor);
            host.Show();
            // The context is kept to check afterwards which objects were marked dirty.
            var ctx = editor.Context;
            editor.ModelToEditor(form);
            var tree = (VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl)editor.Controls.Find("tvMetadatas", true).Single();
            // Selects the first child of the second root node in the editor's metadata tree before
            // the rename.
            tree.CurrentNode = tree.Nodes[1].Children[0];
            // The rename is made directly on the model object, not through an editor, and must
            // still reach the page through the form editor.
            order["Code"].Name = "OrderCode";
            Assert.Equal("OrderCode", grid.Columns[0].Path);
            Assert.Equal("OrderCode", item.Fields[0].Name);
            // The rewritten page must be recorded as dirty in the context.
            Assert.Contains(ctx.DirtyObjects, d => d.Object == page);
            host.Close();
        }
    }
}
