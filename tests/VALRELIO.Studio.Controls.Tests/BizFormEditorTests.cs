/*
 * Tests the business-form metadata model and its studio editors. NewForm gives each test a fresh
 * engine in its own temp folder, holding the Order and OrderLine entities and an OrderForm with
 * Order as master entity and OrderLine as detail entity. The tests check save and load, the Biz
 * wrappers that follow their target entities, pages and properties, the tree providers, the
 * new-form wizard, the preview converters, and host-driven edits that are saved to files. Many
 * steps reach non-public fields, methods and types by name through reflection (Field, GetType,
 * GetMethod), so renaming them breaks these tests only when they run.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using VALRELIO.Runtime.Metadata.Engine.Serialization;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BizComponent;
using VALRELIO.Runtime.Metadata.Model.BizForm;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model.UI.TabView;
using VALRELIO.Runtime.Metadata.Model.UI.WindowView;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Controls.Editor.BizForm;
using VALRELIO.Studio.Controls.Editor.BizForm.AuthItem;
using VALRELIO.Studio.Controls.Editor.BizForm.BizActivity;
using VALRELIO.Studio.Controls.Editor.BizForm.BizEvent;
using VALRELIO.Studio.Controls.Editor.BizForm.Page.EditorPages;
using VALRELIO.Studio.Metadata.Engine;
using Xunit;

namespace VALRELIO.Studio.Controls.Tests
{
    public class BizFormEditorTests
    {
        /// <summary>
        /// Serializes with the shared serializer. Equal XML strings show that every serialized
        /// member survived a round trip.
        /// </summary>
        static string Xml(object o) { return MetadataSerializer.Instance.SerializeObject(o); }

        /// <summary>引擎里订单和订单明细两个实体, 以及以订单为主实体、明细为从实体的业务表单</summary>
        static BizFormInfo NewForm(out MetadataDesigntimeEngine engine)
        {
            // A unique folder name per call keeps the tests from sharing files, because the engine
            // saves into that folder.
            engine = new MetadataDesigntimeEngine(Path.Combine(Path.GetTempPath(), "bizform" + IDUtils.GetShortUniqueID()));
            foreach (var name in new[] { "Order", "OrderLine" })
            {
                var entity = new PersistentEntityInfo { Name = name, Namespace = "Demo", TableName = "T_" + name };
                entity.Properties.Add(new PersistentPropertyInfo { Name = "Code", DataType = new DataType(BasicDataType.String), Length = 50 });
                engine.AddObject(entity);
            }
            var form = new BizFormInfo { Name = "OrderForm", Namespace = "Demo", MasterEntityName = "Demo.Order" };
            engine.AddObject(form);
            // The detail entity is attached under the master entity that MasterEntity gives for
            // Demo.Order.
            form.MasterEntity.DetailEntities.Add(new BizEntityInfo(form, "Demo.OrderLine"));
            // A composite reference from the form to its master entity, Demo.Order.
            form.RefMetadataObjects.Add(new RefMetadataObject { MetadataObjectName = "Demo.Order", ObjectType = RootObjectType.Entity, IsComposite = true });
            return form;
        }

        [Fact]
        public void FormKeepsEntitiesPagesActivitiesAndAuthItemsThroughSaveAndLoad()
        {
            MetadataDesigntimeEngine engine;
            var form = NewForm(out engine);
            form.Pages.Add(new BizPageInfo(form, "Demo.OrderPage"));
            form.Pages.Add(new BizCustomPageInfo { Name = "Report", Url = "report.aspx" });
            form.Activities.Add(new BizActivityInfo { Name = "Open", ActivityType = BizActivityType.Page, MetadataObjectName = "Demo.OrderPage", PageState = "Edit", IsDefaultActivity = true });
            var auth = new BizAuthItemInfo { Name = "View", Label = AuthItemLabel.View };
            auth.Bindings.Add(new AuthBindingInfo { BindingType = AuthBindingType.BizPageState, MetadataObjectName = "Demo.OrderPage", PageState = "Edit" });
            form.AuthItems.Add(auth);
            form.Events.Add(new BizEventInfo { Name = "Opened", ActivityName = "Open" });
            engine.SaveObject(form);

            var loaded = new MetadataDesigntimeEngine(engine.Folder).GetObject<BizFormInfo>("Demo.OrderForm");
            // The whole serialized form must match after a save and a fresh load, including pages,
            // activities, auth items and events.
            Assert.Equal(Xml(form), Xml(loaded));
            Assert.Equal("Demo.Order", loaded.MasterEntityName);
            Assert.True(loaded.MasterEntity.IsMasterEntity);
            var detail = loaded.MasterEntity.DetailEntities.Single();
            Assert.False(detail.IsMasterEntity);
            Assert.Equal("OrderLine", detail.Name);
            // The custom page's full name is the form's full name followed by the page name.
            Assert.Equal("Demo.OrderForm.Report", loaded.Pages.OfType<IBizCustomPageInfo>().Single().FullName);
            // A binding saved as BizPageState is read back as PageState.
            Assert.Equal(AuthBindingType.PageState, loaded.AuthItems["View"].Bindings[0].BindingType);
            // The activity's Url is built from its page name and page state, as
            // page?PageState=state.
            Assert.Equal("Demo.OrderPage?PageState=Edit", loaded.Activities["Open"].Url);
        }

        [Fact]
        public void EntityNodeFollowsTheEntitysProperties()
        {
            MetadataDesigntimeEngine engine;
            var form = NewForm(out engine);
            var master = (BizEntityInfo)form.MasterEntity;
            Assert.Equal("T_Order", master.TableName);
            var changes = new List<object>();
            // An add reports NewValue and a remove reports OldValue, so each change records the
            // property involved.
            master.Properties.ListChanged += (s, e) => changes.Add(e.NewValue ?? e.OldValue);
            var entity = master.TargetEntity;
            entity.Properties.Add(new PersistentPropertyInfo { Name = "Amount", DataType = new DataType(BasicDataType.Decimal) });
            // The business entity's properties follow its target entity's properties. An added
            // Amount appears, wrapped with the same BizEntity as its owner.
            Assert.Equal(new[] { "Code", "Amount" }, master.Properties.Select(p => p.Name));
            Assert.Same(master, master.Properties[1].BizEntity);
            entity.Properties.Remove(entity.Properties["Code"]);
            Assert.Equal(new[] { "Amount" }, master.Properties.Select(p => p.Name));
            // One add and one remove on the target entity give exactly two change events on the
            // wrapper list.
            Assert.Equal(2, changes.Count);
        }

        [Fact]
        public void BusinessFieldSettingsLiveInThePropertysExtendedData()
        {
            MetadataDesigntimeEngine engine;
            var form = NewForm(out engine);
            var field = (BizPropertyInfo)form.MasterEntity.Properties[0];
            var keys = new List<object>();
            // Records each extended-data key that is written, in order.
            field.TargetProperty.ExtData.MapChanged += (s, e) => keys.Add(e.Key);
            Assert.True(field.CanModify);
            Assert.Equal(BizPropertyType.DataType, field.PropertyType);
            Assert.Equal(50, field.Length);
            field.CanModify = false;
            field.PropertyType = BizPropertyType.Enum;
            field.EnumName = "Demo.OrderState";
            field.ResetDataType();
            Assert.False(field.CanModify);
            Assert.Equal(new object[] { "CanModify", "BizPropertyType", "EnumName" }, keys);
            Assert.Equal(BasicDataType.Enum, field.TargetProperty.DataType.BasicType);
            Assert.Equal("Demo.OrderState", field.TargetProperty.DataType.FullTypeName);
            // The business property type is read back from the target property alone, through
            // BizFormUtils.
            Assert.Equal(BizPropertyType.Enum, BizFormUtils.GetBizPropertyType(field.TargetProperty));
        }

        [Fact]
        public void LookupFieldsFindTheirReferenceObjectByName()
        {
            MetadataDesigntimeEngine engine;
            var form = NewForm(out engine);
            var master = (BizEntityInfo)form.MasterEntity;
            var customer = new RefEntityInfo { Name = "Customer", TargetEntityName = "Demo.OrderLine" };
            master.RefEntities.Add(customer);
            var field = master.Properties[0];
            field.PropertyType = BizPropertyType.Lookup;
            // A lookup field points at a RefEntity. After ResetDataType the field's data type
            // names that RefEntity's target entity.
            field.RefEntity = customer;
            ((BizPropertyInfo)field).ResetDataType();
            Assert.Same(customer, field.RefEntity);
            Assert.NotNull(customer.TargetEntity);
            Assert.Equal("Demo.OrderLine", ((BizPropertyInfo)field).TargetProperty.DataType.FullTypeName);
        }

        [Fact]
        public void PageShowsItsViewsTabsAndPopupWindows()
        {
            MetadataDesigntimeEngine engine;
            var form = NewForm(out engine);
            var page = new PageInfo { Name = "OrderPage", Namespace = "Demo" };
            var tabs = new TabViewInfo { Name = "Tabs" };
            tabs.Tabs.Add(new TabInfo { Name = "Tab1", ViewRef = "Lines" });
            page.Views.Add(new GridViewInfo { Name = "Head" });
            page.Views.Add(tabs);
            page.Views.Add(new GridViewInfo { Name = "Lines", DataSource = "Lines" });
            // Pick is placed inside a window view (Win) instead of directly on the page.
            page.Views.Add(new WindowViewInfo { Name = "Win", ViewName = "Pick" });
            page.Views.Add(new GridViewInfo { Name = "Pick" });
            engine.AddObject(page);
            var bizPage = new BizPageInfo(form, "Demo.OrderPage");
            form.Pages.Add(bizPage);

            // Only Head and Tabs are top-level business views. Lines is reached through the tab's
            // ViewRef, and the window view is listed apart under WindowViews.
            Assert.Equal(new[] { "Head", "Tabs" }, bizPage.Views.Select(v => v.TargetView.Name));
            Assert.IsType<BizWindowView>(bizPage.WindowViews.Single());
            var tab = ((IBizTabViewInfo)bizPage.Views[1]).Tabs.Single();
            // The tab's referenced view is the Lines grid, with the data source named Lines.
            Assert.Equal("Lines", ((IBizGridViewInfo)tab.BizRefView).DataSourceName);
            // A page with no Width shows 800. Setting 1024 writes the page's Width property.
            Assert.Equal(800, bizPage.PageWidth);
            bizPage.PageWidth = 1024;
            Assert.Equal(1024, page.Properties["Width"].Value);
        }

        static T Field<T>(object owner, string name)
        {
            // Reads a non-public instance field by name. If the field is renamed, GetField returns
            // null and the test fails with a NullReferenceException.
            return (T)owner.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(owner);
        }

        [Fact]
        public void EditorTreeShowsGroupsWithTheMasterEntityAndItsDetails()
        {
            MetadataDesigntimeEngine engine;
            var form = NewForm(out engine);
            form.RefMetadataObjects.Add(new RefMetadataObject { MetadataObjectName = "Demo.Gone", ObjectType = RootObjectType.Page });
            var provider = new BizFormEditorTreeProvider(form);
            string[] refs;
            var groups = provider.GetChildren(form).Cast<object>().ToList();
            // Six fixed group nodes in this order: basic info, business entities, business UI,
            // activities, events, auth items.
            Assert.Equal(new[] { "基本信息", "业务实体", "业务界面", "业务活动", "业务事件", "权限项" }, groups.Select(n => provider.GetLabel(n, out refs)));
            // Group 1's first child is the master entity, and OrderLine is the first child of the
            // master.
            var master = (IBizEntityInfo)provider.GetChildren(groups[1])[0];
            Assert.Equal("OrderLine", ((IBizEntityInfo)provider.GetChildren(master)[0]).Name);
            Assert.Equal("Demo.Gone", provider.GetLabel(form.RefMetadataObjects[1], out refs));
            // A tree for a detail template has three child nodes at the top.
            Assert.Equal(3, new BizFormEditorTreeProvider(new BizFormDetailTemplateInfo()).GetChildren(new BizFormDetailTemplateInfo()).Count);
        }

        [Fact]
        public void EventsAreAddedForTheDefaultActivityAndPageBindingsListTheirStates()
        {
            MetadataDesigntimeEngine engine;
            var form = NewForm(out engine);
            form.Activities.Add(new BizActivityInfo { Name = "Open", IsDefaultActivity = true });
            var context = new StudioContext(engine);
            var editor = new BizEventEditor { Context = context };
            editor.ModelToEditor(form);
            // Clicks the editor's non-public add button, as a user would.
            Field<System.Windows.Forms.ToolStripButton>(editor, "btnAdd").PerformClick();
            var added = form.Events.Single();
            Assert.Equal("Event", added.Name);
            // The new event is named Event and is bound to the default activity Open. The form is
            // listed as dirty.
            Assert.Equal("Open", added.ActivityName);
            Assert.Contains(context.DirtyObjects, d => d.Owner == form);

            var page = new PageInfo { Name = "OrderPage", Namespace = "Demo" };
            engine.AddObject(page);
            var states = new List<IStateInfo> { new StateInfo { Name = "New" }, new StateInfo { Name = "Edit" } };
            var binding = AuthItemHelper.CreateBindingInfoOfPage(new BizPageInfo(form, "Demo.OrderPage"), states);
            Assert.Equal(AuthBindingType.Page, binding.BindingType);
            Assert.Equal("Demo.OrderPage", binding.MetadataObjectName);
            // The binding joins the page's states with commas in list order, so New then Edit
            // gives New,Edit.
            Assert.Equal("New,Edit", binding.PageState);
        }

        [Fact]
        public void PageDesignerTreeListsTheViewsAndTheStateSelectorWritesStateItems()
        {
            MetadataDesigntimeEngine engine;
            var form = NewForm(out engine);
            var page = new PageInfo { Name = "OrderPage", Namespace = "Demo" };
            var head = new GridViewInfo { Name = "Head" };
            page.Views.Add(head);
            page.States.Add(new StateInfo { Name = "Edit" });
            engine.AddObject(page);
            var bizPage = new BizPageInfo(form, "Demo.OrderPage");
            form.Pages.Add(bizPage);
            // PageNodesProvider is looked up by name in the assembly that holds BizPageLayout and
            // is built with the business page as constructor argument.
            var provider = (VALRELIO.Studio.Controls.Common.Tree.AbstractTreeProvider)System.Activator.CreateInstance(typeof(BizPageLayout).Assembly.GetType("VALRELIO.Studio.Controls.Editor.BizForm.Page.PageNodesProvider"), bizPage);
            provider.Context = new StudioContext(engine);
            Assert.Same(head, provider.GetChildren(bizPage)[0]);
            // Hidden is cleared before the label is read, and the label is expected as 表格[Head].
            head.Properties["Hidden"].Value = null;
            string[] refs;
            Assert.Equal("表格[Head]", provider.GetLabel(head, out refs));

            var selector = new PageStateSelectCtrl { Context = new StudioContext(engine) };
            selector.ModelToEditor(head);
            var grid = Field<System.Windows.Forms.DataGridView>(selector, "grdStates");
            // Cell 3 of the first row is the Hidden setting of Head in state Edit. Yes adds a
            // state item for Head, and Inherited removes it again.
            grid.Rows[0].Cells[3].Value = StateItemType.Yes;
            var item = page.States["Edit"].Items.Single();
            Assert.Equal("Head", item.ReferenceName);
            Assert.Equal(StateItemType.Yes, item.Hidden);
            grid.Rows[0].Cells[3].Value = StateItemType.Inherited;
            Assert.Empty(page.States["Edit"].Items);
        }

        [Fact]
        public void NewActivityOpensTheFirstPageInItsFirstStateAndIsTheDefault()
        {
            MetadataDesigntimeEngine engine;
            var form = NewForm(out engine);
            var page = new PageInfo { Name = "OrderPage", Namespace = "Demo" };
            page.States.Add(new StateInfo { Name = "Edit" });
            engine.AddObject(page);
            form.Pages.Add(new BizPageInfo(form, "Demo.OrderPage"));
            var list = new BizActivityListCtrl { Context = new StudioContext(engine) };
            list.ModelToEditor(form);
            for (int i = 0; i < 2; i++)
                list.GetType().GetMethod("Create", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(list, null);
            // A second new activity gets the next free name, Activity1.
            Assert.Equal(new[] { "Activity", "Activity1" }, form.Activities.Select(a => a.Name));
            var first = form.Activities[0];
            // Only the first activity created becomes the default one.
            Assert.True(first.IsDefaultActivity);
            Assert.False(form.Activities[1].IsDefaultActivity);
            Assert.Equal(BizActivityType.UIActivity, first.ActivityType);
            Assert.Equal("Demo.OrderPage", first.MetadataObjectName);
            // The new activity opens the form's first page in that page's first state.
            Assert.Equal("Edit", first.PageState);
        }

        [Fact]
        public void EntityNameOfAFormDropsTheFormSuffix()
        {
            Assert.Equal("Order", BizFormNameUtils.GetEntityName("OrderBizForm"));
            Assert.Equal("Order", BizFormNameUtils.GetEntityName("OrderForm"));
            // A name that is only the suffix is left as it is, not emptied.
            Assert.Equal("Form", BizFormNameUtils.GetEntityName("Form"));
        }

        [Fact]
        public void SampleOrderLinkAndOrderPageGridNameTheirEntitySoTheDiagramAndFieldImportWork()
        {
            string dir = Directory.GetCurrentDirectory();
            while (!Directory.Exists(Path.Combine(dir, "example", "solution"))) dir = Path.GetDirectoryName(dir);
            var engine = new MetadataDesigntimeEngine(Path.Combine(dir, "example", "solution"));
            var link = engine.GetObject<IPersistentEntityInfo>("Demo.Sales.Order").Properties.OfType<ILinkPropertyInfo>().Single();
            // The sample Order's single link property resolves its opposite entity to Customer.
            Assert.Equal("Demo.Sales.Customer", link.OppositeEntity.FullName);
            var grid = engine.GetObject<IPageInfo>("Demo.Sales.OrderPage").Views.OfType<DataSouceBindingView>().Single();
            // The data source of the sample page's single bound view has Demo.Sales.Order as its
            // type.
            Assert.Equal("Demo.Sales.Order", grid.DataSourceObject.DataType.FullTypeName);
        }

        [Fact]
        public void EditorOpensTheFormTreeAndShowsOneEditorPerKindOfNode()
        {
            MetadataDesigntimeEngine engine;
            var form = NewForm(out engine);
            var editor = new BizFormEditor { Context = new StudioContext(engine), Dock = System.Windows.Forms.DockStyle.Fill };
            using (var host = new System.Windows.Forms.Form())
            {
                host.Controls.Add(editor);
                host.Show();
                editor.ModelToEditor(form);
                var tree = Field<VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl>(editor, "tvMetadatas");
                var right = Field<System.Windows.Forms.Panel>(editor, "pnlRight");
                // The editor's tree shows the same six group nodes as the tree provider.
                Assert.Equal(6, tree.Nodes.Length);
                // Changing CurrentNode swaps the editor shown in pnlRight. The basic-info node,
                // the master entity and the activities group each get their own editor type.
                tree.CurrentNode = tree.Nodes[0];
                Assert.IsType<BizFormInfoCtrl>(right.Controls[0]);
                tree.CurrentNode = tree.Nodes[1].Children[0];
                Assert.IsType<VALRELIO.Studio.Controls.Editor.BizForm.BizEntity.BizEntityCtrl>(right.Controls[0]);
                tree.CurrentNode = tree.Nodes[3];
                Assert.IsType<BizActivityEditor>(right.Controls[0]);
            }
        }

        [Fact]
        public void LinkPropertiesKnowTheirKeyCollectionSideAndOverrides()
        {
            MetadataDesigntimeEngine engine;
            NewForm(out engine);
            var order = engine.GetObject<PersistentEntityInfo>("Demo.Order");
            order.EntityKey = new EntityKeyInfo { Name = "PK", PropertyName = "Code" };
            // The key's KeyProperty resolves by PropertyName to the entity's Code property object
            // itself.
            Assert.Same(order.Properties["Code"], order.EntityKey.KeyProperty);
            var relation = new RelationInfo { Name = "R1", Namespace = "Demo", RelationType = RelationType.OneToMany, SourceEntityName = "Demo.Order", SourcePropertyName = "Lines", DestinationEntityName = "Demo.OrderLine" };
            var lines = new LinkPropertyInfo { Name = "Lines", DataType = new DataType(BasicDataType.Object) };
            order.Properties.Add(lines);
            // Setting Relation fills RelationName as namespace.name (Demo.R1). Setting
            // OppositeEntity fills the data type's full type name.
            lines.Relation = relation;
            lines.OppositeEntity = engine.GetObject<PersistentEntityInfo>("Demo.OrderLine");
            Assert.Equal("Demo.R1", lines.RelationName);
            Assert.Equal("Demo.OrderLine", lines.DataType.FullTypeName);
            Assert.True(lines.IsCollection);
            Assert.False(lines.IsOverride);
            // IsCollection follows the relation's current type: true for OneToMany, false once it
            // becomes ManyToOne.
            relation.RelationType = RelationType.ManyToOne;
            Assert.False(lines.IsCollection);
            var special = new PersistentEntityInfo { Name = "SpecialOrder", Namespace = "Demo", ParentEntityName = "Demo.Order" };
            engine.AddObject(special);
            var own = new LinkPropertyInfo { Name = "Lines", DataType = new DataType(BasicDataType.Object) };
            // SpecialOrder's parent is Order. Its own Lines has the same name as Order's Lines, so
            // it counts as both inherited and an override.
            special.Properties.Add(own);
            Assert.True(own.IsOverride);
            Assert.True(own.IsInherited);
        }

        // The wizard's context for a new form Sales.Invoice from a template of Demo.Order and one other object.
        static VALRELIO.Studio.Controls.Editor.BizForm.NewWizard.NewBizFormContext TemplateContext(MetadataDesigntimeEngine engine, RefMetadataObject other)
        {
            // The template's master entity and the new form each get an alias in the current
            // culture before the metadata list is built.
            engine.GetObject<PersistentEntityInfo>("Demo.Order").Alias.SetValue(MultilingualField.CurrentCulture, "订单");
            var template = new BizFormTemplateInfo { Name = "OrderTemplate", Namespace = "Demo", MasterEntityName = "Demo.Order" };
            engine.AddObject(template);
            template.RefMetadataObjects.Add(new RefMetadataObject { MetadataObjectName = "Demo.Order", ObjectType = RootObjectType.Entity });
            template.RefMetadataObjects.Add(other);
            var context = new VALRELIO.Studio.Controls.Editor.BizForm.NewWizard.NewBizFormContext(new StudioContext(engine))
            {
                BizForm = new BizFormInfo { Name = "Invoice", Namespace = "Sales" },
                Template = template
            };
            context.BizForm.Alias.SetValue(System.Threading.Thread.CurrentThread.CurrentCulture, "发票");
            // CreateMetadataList gives the objects the new form will make. They are copied into
            // the wizard's list.
            foreach (var info in template.CreateMetadataList(engine, context.BizForm)) { context.MetadataList.Add(info); }
            return context;
        }

        [Theory]
        [InlineData("")]
        [InlineData("1")]
        public void WizardMakesANewFormWithItsEntityTableAndPageFromATemplate(string suffix)
        {
            MetadataDesigntimeEngine engine;
            NewForm(out engine);
            // With an entity of the form's name already there, the new entity and its table are numbered.
            if (suffix != "") engine.AddObject(new PersistentEntityInfo { Name = "Invoice", Namespace = "Sales", TableName = "Sales.T_INVOICE" });
            engine.GetObject<PersistentEntityInfo>("Demo.Order").ExtData.SetValue("IsMasterEntity", "true");
            engine.AddObject(new PageInfo { Name = "OrderPage", Namespace = "Demo" });
            var context = TemplateContext(engine, new RefMetadataObject { MetadataObjectName = "Demo.OrderPage", ObjectType = RootObjectType.Page });
            // The first three planned objects are the entity, its table and the page, each named
            // in namespace Sales.
            Assert.Equal(new[] { "Sales.Invoice" + suffix, "Sales.T_INVOICE" + suffix, "Sales.InvoicePage" }, context.MetadataList.Select(m => m.FullName).Take(3));
            string error;
            Assert.True(((BizFormTemplateInfo)context.Template).CreateBizForm(context, out error));
            Assert.Equal("Sales.Invoice" + suffix, context.BizForm.MasterEntityName);
            Assert.Equal("Sales.T_INVOICE" + suffix, engine.GetObject<PersistentEntityInfo>("Sales.Invoice" + suffix).TableName);
            // An entity that already existed keeps its own table name.
            Assert.Equal("Sales.T_INVOICE", engine.GetObject<PersistentEntityInfo>("Sales.Invoice").TableName);
            Assert.Equal("Sales", engine.GetObject<PageInfo>("Sales.InvoicePage").Namespace);
            Assert.Contains(context.BizForm.RefMetadataObjects, r => r.MetadataObjectName == "Sales.InvoicePage");
            // The new page is both a referenced object of the form and the target of the form's
            // only business page.
            Assert.Equal("Sales.InvoicePage", context.BizForm.Pages.OfType<BizPageInfo>().Single().TargetPageName);
        }

        // A template query with no master entity among the generated objects becomes a query with no properties.
        [Fact]
        public void WizardMakesAQueryWithNoPropertiesWhenNoEntityIsTheMaster()
        {
            MetadataDesigntimeEngine engine;
            NewForm(out engine);
            engine.AddObject(new VALRELIO.Runtime.Metadata.Model.Query.QueryEntityInfo { Name = "OrderQuery", Namespace = "Demo" });
            // Here no entity is marked as master, and the template's second object is a query. It
            // must still create the form, and the query is copied with no properties.
            var context = TemplateContext(engine, new RefMetadataObject { MetadataObjectName = "Demo.OrderQuery", ObjectType = RootObjectType.Query });
            string error;
            Assert.True(((BizFormTemplateInfo)context.Template).CreateBizForm(context, out error));
            Assert.Empty(engine.GetObject<VALRELIO.Runtime.Metadata.Model.Query.QueryEntityInfo>("Sales.InvoiceQuery").Properties);
        }

        [Fact]
        public void PreviewTurnsAGridViewIntoAGridOfItsVisibleColumns()
        {
            MetadataDesigntimeEngine engine;
            NewForm(out engine);
            var page = new PageInfo { Name = "OrderPage", Namespace = "Demo" };
            // The grid's data source Lines is typed as OrderLine through the page's data context.
            page.DataContext.Add(new DataItem { Name = "Lines", DataType = new DataType(BasicDataType.Object) { FullTypeName = "Demo.OrderLine" } });
            var grid = new GridViewInfo { Name = "Lines", DataSource = "Lines" };
            grid.Properties["Hidden"].Value = false;
            var code = new GridColumnInfo { Name = "Code", Path = "Code", Width = 120 };
            code.Alias.SetValue(System.Globalization.CultureInfo.CurrentCulture, "编码");
            grid.Columns.Add(code);
            // A hidden column takes no place in the preview grid.
            grid.Columns.Add(new GridColumnInfo { Name = "Secret", Path = "Secret", Hidden = true });
            page.Views.Add(grid);
            engine.AddObject(page);
            new VALRELIO.Studio.Controls.Editor.BizForm.Page.PageCovertor(new StudioContext(engine));
            // ToControl returns a container whose first child is the DevExpress grid.
            var control = (DevExpress.XtraGrid.GridControl)VALRELIO.Studio.Controls.Editor.BizForm.Page.ViewConvertor.ToControl(grid).Controls[0];
            var column = ((DevExpress.XtraGrid.Views.Grid.GridView)control.MainView).Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().Single();
            // The one column shown takes the caption from the column's alias in the current
            // culture and its width of 120.
            Assert.Equal("编码", column.Caption);
            Assert.Equal(120, column.Width);
        }

        [Fact]
        public void DeletingAComposedPageDropsItsReferenceAndMarksThePageDeleted()
        {
            MetadataDesigntimeEngine engine;
            var form = NewForm(out engine);
            var page = new PageInfo { Name = "OrderPage", Namespace = "Demo" };
            page.ExtData.SetValue("BizComponent", "Demo.OrderForm");
            engine.AddObject(page);
            var bizPage = new BizPageInfo(form, "Demo.OrderPage");
            form.Pages.Add(bizPage);
            form.RefMetadataObjects.Add(new RefMetadataObject { MetadataObjectName = "Demo.OrderPage", ObjectType = RootObjectType.Page, IsComposite = true });
            var context = new StudioContext(engine);
            // RemoveBizPage is a public static method on a type that is reached only by name.
            var remove = typeof(BizFormEditor).Assembly.GetType("VALRELIO.Studio.Controls.Editor.BizForm.BizFormCmdTarget").GetMethod("RemoveBizPage");
            Assert.NotNull(remove.Invoke(null, new object[] { context, form, bizPage }));
            Assert.Empty(form.Pages);
            Assert.DoesNotContain(form.RefMetadataObjects, r => r.MetadataObjectName == "Demo.OrderPage");
            // Removing the page drops the form's page and its composite reference, and lists the
            // form as dirty with state Delete.
            Assert.Contains(context.DirtyObjects, d => d.Owner == form && d.State == DirtyState.Delete);
            Assert.False(page.ExtData.HasExtendData("BizComponent", "Demo.OrderForm"));
        }

        [Fact]
        public void FieldDialogAddsADataTypeFieldToTheEntity()
        {
            MetadataDesigntimeEngine engine;
            var form = NewForm(out engine);
            var master = (BizEntityInfo)form.MasterEntity;
            var asm = typeof(BizFormEditor).Assembly;
            // The EditType value Add is parsed by name from a type looked up by name.
            var editType = System.Enum.Parse(asm.GetType("VALRELIO.Studio.Controls.Editor.BizForm.BizEntity.EditType"), "Add");
            // The edit context is built for the master entity, with null for the third argument
            // and the Add mode.
            var context = System.Activator.CreateInstance(asm.GetType("VALRELIO.Studio.Controls.Editor.BizForm.BizEntity.BizPropertyEditContext"), new StudioContext(engine), master, null, editType);
            using (var dlg = new VALRELIO.Studio.Controls.Editor.BizForm.BizEntity.BizPropertyEditDialog())
            {
                dlg.GetType().GetMethod("LoadEditContext", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(dlg, new[] { context });
                dlg.Show();
                var wrapper = Field<object>(dlg, "_bizPropertyWrapper");
                wrapper.GetType().GetProperty("Name").SetValue(wrapper, "Amount");
                // Only the name is set, so the OK press also proves a field needs no more than a
                // name to be accepted.
                Field<System.Windows.Forms.Button>(dlg, "btnOK").PerformClick();
                Assert.Equal(System.Windows.Forms.DialogResult.OK, dlg.DialogResult);
            }
            var added = master.TargetEntity.Properties["Amount"];
            // A field added without a chosen type gets the String data type.
            Assert.Equal(BasicDataType.String, added.DataType.BasicType);
            Assert.Equal(new[] { "Code", "Amount" }, master.Properties.Select(p => p.Name));
        }

        [Fact]
        public void PageDesignerShowsThePartEditorOfTheSelectedNode()
        {
            MetadataDesigntimeEngine engine;
            var form = NewForm(out engine);
            var page = new PageInfo { Name = "OrderPage", Namespace = "Demo" };
            var head = new GridViewInfo { Name = "Head" };
            page.Views.Add(head);
            engine.AddObject(page);
            var bizPage = new BizPageInfo(form, "Demo.OrderPage");
            form.Pages.Add(bizPage);
            var editor = new BizFormPageEditor { Context = new StudioContext(engine), Dock = System.Windows.Forms.DockStyle.Fill };
            using (var host = new System.Windows.Forms.Form())
            {
                host.Controls.Add(editor);
                host.Show();
                editor.ModelToEditor(bizPage);
                var designer = Field<PageEdtorCtrl>(editor, "pageEdtorCtrl1");
                var tree = Field<VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl>(designer, "tvNodes");
                var panel = Field<System.Windows.Forms.Panel>(designer, "pnlPagePartEditor");
                // Selecting the grid view node shows its own editor in the part panel. Selecting
                // the root node shows the general part editor.
                var node = tree.Nodes[0].Children.Single(n => n.TargetModel is GridViewInfo);
                tree.CurrentNode = node;
                Assert.IsType<GridViewEditorCtrl>(panel.Controls[0]);
                tree.CurrentNode = tree.Nodes[0];
                Assert.IsType<PagePartEditorCtrl>(panel.Controls[0]);
            }
        }
        [Fact]
        public void NewDetailEntityGetsItsTableWhichIsSavedWithTheForm()
        {
            MetadataDesigntimeEngine engine;
            var form = NewForm(out engine);
            var context = new StudioContext(engine);
            // Makes a detail entity named Shipment under the master Order. Its table is created in
            // the form's namespace as T_SHIPMENT.
            var entity = VALRELIO.Studio.Controls.Editor.BizForm.BizEntity.NewDetailEntityDialog.CreateDetailEntity(context, form, (BizEntityInfo)form.MasterEntity, new MultilingualField(), "Shipment", null);
            var table = engine.GetObject<VALRELIO.Runtime.Metadata.Model.Table.DataTableInfo>(entity.TableName);
            Assert.Equal("Demo.T_SHIPMENT", table.FullName);
            // The new table's only column is F_ORDER.
            Assert.Equal(new[] { "F_ORDER" }, table.Columns.Select(c => c.Name));
            Assert.Contains(context.DirtyObjects, d => d.Owner == form && d.Object == table && d.State == DirtyState.Insert);
            // The table is queued as an insert for the form and is held as a composite reference
            // of the form.
            Assert.Contains(form.RefMetadataObjects, r => r.MetadataObjectName == table.FullName && r.IsComposite);
        }

        /// <summary>添加业务属性 on the fields grid; the dialog, once open, gets the name and data type and is confirmed</summary>
        static void AddFieldThroughDialog(object fieldsGrid, string name, BizDataType dataType)
        {
            // Works like BIEditorUITests.Answer, but fills the dialog through its non-public
            // wrapper and button. The timer must be armed before ExecuteCommand, which opens the
            // dialog modally and blocks.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var dlg = System.Windows.Forms.Application.OpenForms.OfType<VALRELIO.Studio.Controls.Editor.BizForm.BizEntity.BizPropertyEditDialog>().FirstOrDefault();
                if (dlg == null) return;
                timer.Stop();
                var wrapper = Field<object>(dlg, "_bizPropertyWrapper");
                wrapper.GetType().GetProperty("Name").SetValue(wrapper, name);
                wrapper.GetType().GetProperty("DataType").SetValue(wrapper, dataType);
                Field<System.Windows.Forms.Button>(dlg, "btnOK").PerformClick();
            };
            timer.Start();
            // The command goes through the grid's non-public _cmdTarget, found by reflection.
            var target = Field<object>(fieldsGrid, "_cmdTarget");
            target.GetType().GetMethod("ExecuteCommand").Invoke(target, new object[] { VALRELIO.Studio.Controls.Common.Commands.StudioCmdID.cmdidAddBizProperty });
        }

        [Fact]
        public void FieldAddedFromTheFieldsGridShowsOnce()
        {
            MetadataDesigntimeEngine engine;
            var form = NewForm(out engine);
            var master = (BizEntityInfo)form.MasterEntity;
            var ctrl = new VALRELIO.Studio.Controls.Editor.BizForm.BizEntity.BizEntityPropertiesCtrl { Context = new StudioContext(engine) };
            ctrl.ModelToEditor(master);
            AddFieldThroughDialog(ctrl, "Amount", BizDataType.String);
            // The grid's own property list holds Amount exactly once, next to the master's two
            // properties.
            Assert.Equal(new[] { "Code", "Amount" }, Field<IEnumerable<BizPropertyInfo>>(ctrl, "_properties").Select(p => p.Name));
            Assert.Equal(2, master.Properties.Count);
        }

        [Fact]
        public void PreviewShowsAViewWithoutHiddenPropertyAndAnImportedActionWithoutIcon()
        {
            MetadataDesigntimeEngine engine;
            var form = NewForm(out engine);
            var grid = new GridViewInfo { Name = "Lines" };
            var page = new PageInfo { Name = "OrderPage", Namespace = "Demo" };
            page.Views.Add(grid);
            engine.AddObject(page);
            // The category is built from the grid's toolbar items so far and then added to that
            // toolbar. Imported actions go into its items.
            var category = VALRELIO.Studio.Controls.Editor.Page.PageUIUtils.CreateToolbarCategoryInfo(grid.Name, grid.Toolbar.ToArray());
            grid.Toolbar.Add(category);
            var utils = new VALRELIO.Studio.Controls.Editor.BizForm.Page.BizPageUtils { Context = new StudioContext(engine), BizForm = form, BizPage = new BizPageInfo(form, "Demo.OrderPage") };
            // Imports an action named Save. The empty string list is passed as the second
            // argument.
            utils.ImportActions(new List<ActionInfo> { new ActionInfo { Name = "Save" } }, new List<string>(), category.Items);
            new VALRELIO.Studio.Controls.Editor.BizForm.Page.PageCovertor(new StudioContext(engine));
            var control = VALRELIO.Studio.Controls.Editor.BizForm.Page.ViewConvertor.ToControl(grid);
            // The view has no Hidden property and still comes out visible.
            Assert.True(control.Visible);
            Assert.False(grid.Properties.Contains("Hidden"));
            Assert.IsType<DevExpress.XtraGrid.GridControl>(control.Controls[0]);
            // The preview toolbar holds exactly one item: the imported action.
            Assert.Single(control.Controls.OfType<System.Windows.Forms.ToolStrip>().Single().Items);
        }

        [Fact]
        public void ColumnEditorWritesTheColumnsReadOnlyAndRenderHandler()
        {
            MetadataDesigntimeEngine engine;
            NewForm(out engine);
            var page = new PageInfo { Name = "OrderPage", Namespace = "Demo" };
            page.DataContext.Add(new DataItem { Name = "Lines", DataType = new DataType(BasicDataType.Object) { FullTypeName = "Demo.OrderLine" } });
            var grid = new GridViewInfo { Name = "Lines", DataSource = "Lines" };
            var column = new GridColumnInfo { Name = "Code", Path = "Code" };
            grid.Columns.Add(column);
            page.Views.Add(grid);
            engine.AddObject(page);
            var editor = new GridViewFieldEditorCtrl { Context = new StudioContext(engine) };
            using (var host = new System.Windows.Forms.Form())
            {
                host.Controls.Add(editor);
                host.Show();
                editor.ModelToEditor(column);
                var columnCtrl = Field<object>(editor, "gridColumnCtrl");
                Field<System.Windows.Forms.CheckBox>(columnCtrl, "chkReadonly").Checked = true;
                // The asserts run after the host form is disposed. The check box and text box must
                // therefore have written to the column by then.
                Field<System.Windows.Forms.TextBox>(columnCtrl, "tbRenderHandler").Text = "Code_Renderer";
            }
            Assert.True(column.ReadOnly);
            Assert.Equal("Code_Renderer", column.RenderHandler);
        }
        [Fact]
        public void PreviewOfTheSampleOrderPageLaysItsGridIntoTheLayoutsPart()
        {
            string dir = Directory.GetCurrentDirectory();
            while (!Directory.Exists(Path.Combine(dir, "example", "solution"))) dir = Path.GetDirectoryName(dir);
            var engine = new MetadataDesigntimeEngine(Path.Combine(dir, "example", "solution"));
            // Points the studio context at the sample's Resources/Sys folder before the preview is
            // built.
            var context = new StudioContext(engine) { SysResourcePath = Path.Combine(dir, "example", "solution", "Resources", "Sys") };
            var preview = new VALRELIO.Studio.Controls.Editor.BizForm.Page.PageCovertor(context).ToUserCtrl(engine.GetObject<IPageInfo>("Demo.Sales.OrderPage"));
            // Finds the control named part_main anywhere in the preview. Single requires exactly
            // one, and the grid must sit two levels below it.
            var part = preview.Controls.Find("part_main", true).Single();
            Assert.IsType<DevExpress.XtraGrid.GridControl>(part.Controls[0].Controls[0]);
        }

        static IEnumerable<System.Windows.Forms.Control> Walk(System.Windows.Forms.Control parent)
        {
            // Eager pre-order walk, like All in BIEditorUITests.
            return parent.Controls.Cast<System.Windows.Forms.Control>().SelectMany(c => new[] { c }.Concat(Walk(c)));
        }

        static VALRELIO.Studio.Controls.Common.Tree.INodeModel NodeOf(IEnumerable<VALRELIO.Studio.Controls.Common.Tree.INodeModel> nodes, object model)
        {
            // Depth-first search by reference to the target model. Each node is checked before its
            // children, and null comes back when no node matches.
            return nodes.Select(n => n.TargetModel == model ? n : NodeOf(n.Children, model)).FirstOrDefault(n => n != null);
        }

        // The host opens the sample form; a field added to the order with 添加业务属性 gets its column, in the saved entity and table.
        [Fact]
        public void FieldAddedInTheHostGetsItsColumnInTheSavedEntityAndTable()
        {
            string dir = StudioHostTests.CopySample();
            using (var main = new StudioHost.MainForm(new StudioHost.HostSolution(dir)))
            {
                var editor = (BizFormEditor)StudioHostTests.OpenInHost(main, "Demo.Sales.OrderForm");
                var tree = Field<VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl>(editor, "tvMetadatas");
                // Single: the sample form has exactly one entity under the business-entity group,
                // and selecting it puts its editor into pnlRight.
                tree.CurrentNode = tree.Nodes[1].Children.Single();
                // The fields grid is the entity editor's non-public bizEntityPropertiesCtrl1. The
                // field Qty is added as Integer.
                AddFieldThroughDialog(Field<object>(Field<System.Windows.Forms.Panel>(editor, "pnlRight").Controls[0], "bizEntityPropertiesCtrl1"), "Qty", BizDataType.Integer);
                main.Save();
            }
            // The field's column name is F_ plus its upper-cased name. It is written both to the
            // entity file and to the T_ORDER table file.
            Assert.Contains("<ColumnName>F_QTY</ColumnName>", File.ReadAllText(Path.Combine(dir, "Sales", "Demo.Sales.Order.xml")));
            Assert.Contains("<Name>F_QTY</Name>", File.ReadAllText(Path.Combine(dir, "Sales", "Demo.Sales.T_ORDER.xml")));
        }

        // The host opens the sample form's page; a separator and the page's imported action on the grid's toolbar show in 预览界面 as a separator and a button.
        [Fact]
        public void PagePreviewInTheHostShowsTheToolbarsButtonAndSeparator()
        {
            using (var main = new StudioHost.MainForm(new StudioHost.HostSolution(StudioHostTests.CopySample())))
            {
                var editor = (BizFormEditor)StudioHostTests.OpenInHost(main, "Demo.Sales.OrderForm");
                var tree = Field<VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl>(editor, "tvMetadatas");
                tree.CurrentNode = tree.Nodes[2].Children.Single();
                var grid = ((BizPageInfo)tree.CurrentNode.TargetModel).TargetPage.Views[0];
                var designer = Field<PageEdtorCtrl>(Field<System.Windows.Forms.Panel>(editor, "pnlRight").Controls[0], "pageEdtorCtrl1");
                var nodes = Field<VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl>(designer, "tvNodes");
                // Selects the designer node for a model, then clicks a non-public menu item of the
                // designer, as a right-click menu use would.
                System.Action<object, string> click = (model, item) =>
                {
                    nodes.CurrentNode = NodeOf(nodes.Nodes, model);
                    Field<System.Windows.Forms.ToolStripMenuItem>(designer, item).PerformClick();
                };
                // Adds a category to the grid's toolbar, then a separator into that category.
                click(grid.Toolbar, "tItemAddyCategory");
                click(grid.Toolbar[0], "tItemAddSeparator");
                string[] shown = null;
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    // LastOrDefault takes the most recently opened form other than the main
                    // window. Nothing happens while no such form is open.
                    var open = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().LastOrDefault(f => f != main);
                    if (open is VALRELIO.Studio.Controls.Editor.BizForm.DetailWizard.dlgImportAction)
                    {
                        // The import dialog gets its first action checked and confirmed. The timer
                        // keeps running so it can catch the preview next.
                        Field<System.Windows.Forms.CheckedListBox>(open, "clbActions").SetItemChecked(0, true);
                        Field<System.Windows.Forms.Button>(open, "btnOK").PerformClick();
                    }
                    else if (open != null)
                    {
                        // Any other form is taken to be the preview. Its toolbar items are
                        // captured as type:text and the form is closed.
                        timer.Stop();
                        shown = Walk(open).OfType<System.Windows.Forms.ToolStrip>().SelectMany(t => t.Items.Cast<System.Windows.Forms.ToolStripItem>())
                            .Select(i => i.GetType().Name + ":" + i.Text).ToArray();
                        open.Close();
                    }
                };
                timer.Start();
                click(grid.Toolbar[0], "tItemImportAction");
                Field<System.Windows.Forms.ToolStripButton>(designer, "tBtnPreview").PerformClick();
                // The separator has empty text. The imported Save action shows as a button
                // labelled 保存, and the preview must have been captured before PerformClick
                // returns.
                Assert.Equal(new[] { "ToolStripSeparator:", "ToolStripButton:保存" }, shown);
            }
        }
    }
}
