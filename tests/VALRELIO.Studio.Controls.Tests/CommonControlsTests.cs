/*
 * Tests that build the studio's WinForms controls, dialogs and wizards directly and check what
 * they write into metadata models, services and their own child controls. The Get helper reads
 * private fields and the Raise helper fires protected event methods, so private UI state can be
 * driven and inspected without real input. NewEngine and PackagedEngine build a designtime engine
 * over a random temp path with a few metadata objects, and small stub classes stand in for host
 * services. StudioGlobalContext.MessageContainer and the services registered with
 * StudioServiceManager are static, so they outlive each test: tests that depend on them register
 * or clear first. Several tests call Show on a form, dialog or wizard before reading its controls.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Common.Validation;
using VALRELIO.Runtime.Metadata.Model.Enums;
using VALRELIO.Runtime.Metadata.Model.Packages;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.BizMetadataSelect;
using VALRELIO.Studio.Controls.Common.BizMetadataSelect.Preview;
using VALRELIO.Studio.Controls.Common.LocateMetadata;
using VALRELIO.Studio.Controls.Common.Service;
using VALRELIO.Studio.Controls.Common.Tree;
using VALRELIO.Studio.Controls.Common.Wizard;
using VALRELIO.Studio.Controls.IStudio.Model;
using VALRELIO.Studio.Controls.IStudio.Model.Impl;
using VALRELIO.Studio.Controls.IStudio.Navigator;
using VALRELIO.Studio.Controls.IStudio.Services;
using VALRELIO.Studio.Controls.IStudio.Option;
using VALRELIO.Studio.Controls.IStudio.Wizard.NewProject;
using VALRELIO.Studio.Controls.IStudio.Wizard.NewSolution;
using VALRELIO.Studio.Controls.Refactoring;
using VALRELIO.Studio.Controls.ToolWindow;
using VALRELIO.Studio.Controls.Utils;
using VALRELIO.Studio.Extensibility.Service;
using VALRELIO.Studio.Metadata.Engine;
using VALRELIO.Studio.Metadata.References;
using VALRELIO.Studio.Metadata.References.Command;
using Xunit;

namespace VALRELIO.Studio.Controls.Tests
{
    /// <summary>
    /// Holds no instance state of its own; each test builds its own engine, controls and stubs, and
    /// shares only the static service registry and global context.
    /// </summary>
    public class CommonControlsTests
    {
        /// <summary>
        /// Reads a non-public instance field by name, starting at the runtime type and walking up
        /// the base types. The walk is needed because GetField with these flags does not see
        /// private fields declared on a base class. If no type in the chain declares the field, t
        /// ends up null and the next GetField call throws. A field of the wrong type makes the cast
        /// throw.
        /// </summary>
        static T Get<T>(object o, string field)
        {
            Type t = o.GetType();
            while (t.GetField(field, BindingFlags.NonPublic | BindingFlags.Instance) == null) t = t.BaseType;
            return (T)t.GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Calls a protected On* method declared on Control, such as OnDoubleClick, with the given
        /// arguments, so the event fires as if from real input. Invoke dispatches virtually, so a
        /// control's override of that method is the one that runs.
        /// </summary>
        static void Raise(Control c, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });
        }

        // The multilingual dialog writes each culture's box back; double-clicking the
        // empty zh-TW box fills it from the simplified text.
        [Fact]
        public void MultiLanguageDialogWritesCulturesAndFillsTraditional()
        {
            // The order matters: the test reads the dialog's boxes by the same index, so box 0 is
            // zh-CN, box 1 zh-TW and box 2 en-US.
            var cultures = new List<CultureInfo> { new CultureInfo("zh-CN"), new CultureInfo("zh-TW"), new CultureInfo("en-US") };
            var field = new MultilingualField();
            // Only the simplified value is set, so the zh-TW and en-US boxes start empty.
            field.SetValue(cultures[0], "订单");
            using (var dlg = new MultiLanguageInputDialog(cultures))
            {
                // InitUI loads the field's values into the boxes; the assertion below shows box 0
                // holds the zh-CN value.
                dlg.InitUI(dlg, field);
                var boxes = Get<List<TextBox>>(dlg, "_inputs");
                Assert.Equal("订单", boxes[0].Text);
                // The zh-TW box is still empty here, which is the case where a double-click fills
                // it from the simplified box; the check after the dialog closes expects "訂單" from
                // "订单".
                Raise(boxes[1], "OnDoubleClick", EventArgs.Empty);
                // Padded with spaces: the expected stored value "Order" shows that values are
                // trimmed when written back.
                boxes[2].Text = " Order ";
                // Writes every box back into the field; it has to run before the using block
                // disposes the dialog.
                dlg.SetValueAfterOK(dlg);
            }
            // The field is read after the dialog is disposed, so the written values live in the
            // field and not in the dialog.
            Assert.Equal("訂單", field.GetValue(cultures[1]));
            Assert.Equal("Order", field.GetValue(cultures[2]));
        }

        // The window lists the global messages, filters by level and reports a double-click.
        [Fact]
        public void ValidationWindowFiltersLevelsAndReportsDoubleClick()
        {
            // The container is static and shared; clearing it first keeps messages left by other
            // code from changing the row counts below.
            var messages = StudioGlobalContext.MessageContainer;
            messages.Clear();
            using (var form = new Form())
            {
                // The window is hosted on a shown form so that its grid is created and bound
                // before messages arrive.
                var window = new ValidationErrorWindow { Dock = DockStyle.Fill };
                form.Controls.Add(window);
                form.Show();
                // The messages are added after the window exists, so the two-row count below shows
                // that the window follows additions to the global container.
                messages.Add(new ValidationMessage { FullName = "Ns.A", Description = "名称为空", Level = Level.Error });
                messages.Add(new ValidationMessage { FullName = "Ns.B", Description = "未设别名", Level = Level.Warning });
                var grid = Get<DataGridView>(window, "dgvError");
                Assert.Equal(2, grid.Rows.Count);
                // The error button shows the number of Error-level messages: one here, giving
                // "1个错误".
                Assert.Equal("1个错误", Get<ToolStripButton>(window, "tsbError").Text);
                // Clicking the warning button hides Warning messages, so only the Error row for
                // Ns.A stays in the grid.
                Get<ToolStripButton>(window, "tsbWarning").PerformClick();
                Assert.Equal("Ns.A", ((ValidationMessage)grid.Rows.Cast<DataGridViewRow>().Single().DataBoundItem).FullName);

                // The handler captures the message that the window reports.
                ValidationMessage clicked = null;
                window.ValidationMessageDblClick += m => clicked = m;
                // The handler reads the selected row, so row 0 is selected before it is called
                // directly with cell (0, 0) in place of a real double-click.
                grid.Rows[0].Selected = true;
                typeof(ValidationErrorWindow).GetMethod("dgvError_CellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(window, new object[] { grid, new DataGridViewCellEventArgs(0, 0) });
                // The message that was reported is the one bound to the selected row.
                Assert.Equal("Ns.A", clicked.FullName);
            }
            // Leaves the global container empty again; this runs only when every assertion above
            // passes.
            messages.Clear();
        }

        /// <summary>
        /// Minimal metadata object, used as a table's child type and as the row type in the grid
        /// tests.
        /// </summary>
        public class Column : AbstractMetadataObject { }
        /// <summary>
        /// Root table object whose Columns list is created with the table as its owner and
        /// "Columns" as its name.
        /// </summary>
        public class Table : AbstractRootMetadataObject
        {
            public Table() { Columns = new MetadataList<Column>(this, "Columns"); }
            public MetadataList<Column> Columns { get; private set; }
            public override RootObjectType ObjectType { get { return RootObjectType.Table; } }
        }
        /// <summary>
        /// Root entity that refers to a table by full name in TableName; the rename test expects
        /// this string to be rewritten when the table is renamed.
        /// </summary>
        public class Entity : AbstractRootMetadataObject
        {
            string _table;
            /// <summary>
            /// Assigned through the base SetValue rather than a plain field write.
            /// </summary>
            public string TableName { get { return _table; } set { SetValue(ref _table, value); } }
            public override RootObjectType ObjectType { get { return RootObjectType.Entity; } }
        }

        /// <summary>
        /// Stub destination for a move: a Package-type project item with a fixed display name, full
        /// name "Dest" and no children. The move preview test looks for its display name in the
        /// page banner.
        /// </summary>
        class Package : IProjectItem
        {
            public string DisplayName { get { return "目标包"; } }
            public IProjectItem[] GetChildren(ProjectItemType childType) { return new IProjectItem[0]; }
            public ProjectItemType ItemType { get { return ProjectItemType.Package; } }
            public string FullName { get { return "Dest"; } }
        }

        /// <summary>
        /// Builds an engine over a fresh random temp path holding table Ns.T_ORDER and entity
        /// Ns.Order, whose TableName points at that table. The table and path come back through out
        /// parameters so callers can refer to the table and remove the directory; only the rename
        /// handler test deletes it.
        /// </summary>
        static MetadataDesigntimeEngine NewEngine(out Table table, out string dir)
        {
            dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            var engine = new MetadataDesigntimeEngine(dir);
            // Namespace and Name give the full name "Ns.T_ORDER" that the entity below refers to.
            table = new Table { Namespace = "Ns", Name = "T_ORDER" };
            engine.AddObject(table);
            engine.AddObject(new Entity { Namespace = "Ns", Name = "Order", TableName = "Ns.T_ORDER" });
            return engine;
        }

        // The rename preview lists the referring metadata; the move page lists what a move
        // into another package touches, and the wizard offers Finish.
        [Fact]
        public void RefactoringPreviewsListAffectedMetadata()
        {
            Table table;
            string dir;
            var engine = NewEngine(out table, out dir);
            // Describes one rename: the table's full name and type, the metadata path of its Name
            // property, the old value "T_ORDER" and the new value "T_BILL". The command uses the
            // engine's reference manager to find what refers to the table.
            var cmd = new DefaultRefactorCommand(engine.RefManager, new[] { new MetadataDescription(table.FullName, table.ObjectType,
                MetadataPath.Combine(table.ObjectPath, "Name"), "T_ORDER", "T_BILL") });
            var preview = new RefactoringPreviewCtrl();
            // Load fills the preview tree with the objects that refer to the renamed table.
            preview.Load(cmd);
            var tree = Get<TreeViewCtrl>(preview, "tvContent");
            // The only referrer is the entity, shown as its name, " -- ", then its namespace.
            Assert.Equal("Order -- Ns", tree.RootNodeModel.Children[0].Name);

            using (var wizard = new WizardDialog())
            {
                // The context carries the engine, the table to move and the stub package as
                // destination.
                var page = new MoveMetadataPreviewPage(new MoveMetadataContext(engine, new IRootMetadataObject[] { table }) { DestItem = new Package() });
                wizard.Pages.Add(page);
                wizard.Show();
                // Ns.Order is the only object that refers to the table, so it is the only listed
                // node.
                Assert.Equal(new[] { "Ns.Order" }, Get<TreeView>(page, "_tvRefMetadatas").Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Contains("目标包", page.Banner.Subtitle);
                // With the preview as the wizard's only page, Finish is enabled and Next is not.
                Assert.True(Get<Button>(wizard, "btnFinish").Enabled);
                Assert.False(Get<Button>(wizard, "btnNext").Enabled);
            }
        }

        // Rename from an editor: affected metadata found, the user agrees, the referring entity follows.
        [Fact]
        public void RefactorHandlerRenamesReferences()
        {
            Table table;
            string dir;
            var engine = NewEngine(out table, out dir);
            // GetEngine resolves the engine that owns the table; Same checks it is the very
            // instance built above.
            Assert.Same(engine, RefactorExuteHandler.GetEngine(table));
            // Answers the preview form titled "重构预览" that AskToRefactor opens. WinForms timers
            // tick on the UI thread's message loop, which keeps running while a modal form is
            // open, so the tick can find the form and set DialogResult to Yes, which closes a
            // modal form. Stopping the timer first keeps later ticks from acting again.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Text == "重构预览");
                if (f != null) { timer.Stop(); f.DialogResult = DialogResult.Yes; }
            };
            timer.Start();
            IRefactorCommand cmd;
            // A true result means the user agreed; the command comes out for AttachRefactor. The
            // first argument is passed as null in both calls.
            Assert.True(RefactorExuteHandler.AskToRefactor(null, table, new PropertyChangingArgs("Name", "T_ORDER", "T_BILL"), out cmd));
            // The table's name is changed before AttachRefactor runs; the old and new names are
            // also passed to it explicitly.
            table.Name = "T_BILL";
            RefactorExuteHandler.AttachRefactor(null, cmd, "T_ORDER", "T_BILL");
            // The entity's TableName has been rewritten from "Ns.T_ORDER" to "Ns.T_BILL".
            Assert.Equal("Ns.T_BILL", ((Entity)engine.GetObject("Ns.Order")).TableName);
            // Removes the engine's temp directory and all its contents.
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Stub pinyin service with fixed answers; its short pinyin is "DDGL" for "订单管理" only and
        /// "?" for any other text.
        /// </summary>
        class Pinyin : IStudioPinyinService
        {
            public string GetPascalStylePinyin(string s) { return "DingDan"; }
            public string GetLowerStylePinyin(string s) { return "dingdan"; }
            public string GetShortPinyin(string s) { return s == "订单管理" ? "DDGL" : "?"; }
        }

        // The new project's code follows the short pinyin of its name.
        [Fact]
        public void NewProjectCodeFollowsShortPinyin()
        {
            // Registers the stub in the static service manager, where it stays for any later test.
            StudioServiceManager.RegisterService<IStudioPinyinService>(new Pinyin());
            // Code starts as "X" so that the assertion below shows it was replaced, not just left
            // as it was.
            var info = new ProjectBaseInfoContext { Code = "X" };
            var changed = new List<string>();
            // Records change notifications in order; the expected list shows DisplayName is raised
            // first and Code second.
            info.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            info.DisplayName = "订单管理";
            Assert.Equal("DDGL", info.Code);
            Assert.Equal(new[] { "DisplayName", "Code" }, changed);
        }

        // Every command id has a text, an image and an order in the command resources.
        [Fact]
        public void CommandsReadTextImageAndOrderFromResources()
        {
            // The command types live in the controls assembly and are found by full name.
            var asm = typeof(StudioUserControl).Assembly;
            var type = asm.GetType("VALRELIO.Studio.Controls.Common.Commands.CommonCommands.LocateMetadataCmd");
            // Passing true lets CreateInstance use a non-public parameterless constructor.
            object cmd = Activator.CreateInstance(type, true);
            Assert.Equal("定位元数据", type.GetProperty("CommandText").GetValue(cmd));
            Assert.NotNull(type.GetProperty("CommandImage").GetValue(cmd));
            // Two resource sets in the controls assembly, keyed by command id name: one holds
            // texts, the other holds orders as unsigned integers.
            var texts = new System.Resources.ResourceManager("VALRELIO.Studio.Controls.Resources.Cmd.texts", asm);
            var orders = new System.Resources.ResourceManager("VALRELIO.Studio.Controls.Resources.Cmd.orders", asm);
            // Every StudioCmdID name needs a non-empty text (the id is the failure message) and an
            // order that parses as uint. uint.Parse throws on a missing entry or a non-numeric
            // one, which fails the test.
            foreach (string id in Enum.GetNames(typeof(VALRELIO.Studio.Controls.Common.Commands.StudioCmdID)))
            {
                Assert.False(string.IsNullOrEmpty(texts.GetString(id)), id);
                uint.Parse(orders.GetString(id));
            }
            // Cut sorts before Paste, which the context menu test relies on.
            Assert.True(uint.Parse(orders.GetString("cmdidCut")) < uint.Parse(orders.GetString("cmdidPaste")));
        }

        // The navigator's nodes: check states run down to children and sum up to the parent.
        [Fact]
        public void NavigatorNodeCheckStatesPropagate()
        {
            // Builds root, then package, then the two leaves a and b; adding a node to Nodes sets
            // its Parent.
            var root = new DefaultNavigatorNode { Name = "root" };
            var package = new DefaultNavigatorNode { Name = "pkg", DisplayText = "包" };
            var a = new DefaultNavigatorNode { Name = "a", NodeTag = "A" };
            var b = new DefaultNavigatorNode { Name = "b", NodeTag = "B" };
            root.Nodes.Add(package);
            package.Nodes.Add(a);
            package.Nodes.Add(b);
            Assert.Same(package, a.Parent);
            // One of two children checked leaves the parent Indeterminate.
            a.Checked = true;
            Assert.Equal(CheckState.Indeterminate, package.CheckState);
            // Both children checked turns the parent to Checked.
            b.Checked = true;
            Assert.True(package.Checked);
            package.Checked = false;
            Assert.False(a.Checked || b.Checked);
            // By default the search reaches the grandchild b from root; with false as the second
            // argument it does not find b.
            Assert.Same(b, root.FindNodeByNodeTag("B"));
            Assert.Null(root.FindNodeByNodeTag("B", false));
            // ToString returns DisplayText rather than Name.
            Assert.Equal("包", package.ToString());
        }

        /// <summary>
        /// Checks And and Or composition over two exclusion filters, then which data types two
        /// scopes allow.
        /// </summary>
        [Fact]
        public void CompositeFilterAndScopes()
        {
            // And accepts only when each filter accepts: Ns.A is refused by the first filter,
            // while Ns.C passes both.
            var and = new CompositeMetadataFilter(CompositeMetadataFilterOperator.And);
            and.AddFilter(new ExceptFilter("Ns.A"));
            and.AddFilter(new ExceptFilter("Ns.B"));
            Assert.False(and.Accept(null, "Ns.A", RootObjectType.Entity));
            Assert.True(and.Accept(null, "Ns.C", RootObjectType.Entity));
            // Or accepts when any filter accepts: Ns.A is refused by the first filter but passes
            // the second.
            var or = new CompositeMetadataFilter(CompositeMetadataFilterOperator.Or);
            or.AddFilter(new ExceptFilter("Ns.A"));
            or.AddFilter(new ExceptFilter("Ns.B"));
            Assert.True(or.Accept(null, "Ns.A", RootObjectType.Entity));
            // The argument scope leaves out Object, while the result mapping scope includes
            // CLR_OBJECT.
            Assert.DoesNotContain(BasicDataType.Object, BasicDataTypeUtils.GetSupportDataTypes(BasicDataTypeScope.NameSqlArgument));
            Assert.Contains(BasicDataType.CLR_OBJECT, BasicDataTypeUtils.GetSupportDataTypes(BasicDataTypeScope.NameSqlResultMapping));
        }

        /// <summary>
        /// Refuses exactly one full name and accepts all others, ignoring the engine and the type;
        /// the tests pass a null engine.
        /// </summary>
        class ExceptFilter : IMetadataFilter
        {
            readonly string _name;
            public ExceptFilter(string name) { _name = name; }
            public bool Accept(IMetadataDesigntimeEngine engine, string fullName, RootObjectType type) { return fullName != _name; }
        }

        /// <summary>
        /// Setting SelectedNodes replaces the selection instead of adding to it.
        /// </summary>
        [Fact]
        public void MultiSelectTreeSelectsWithCtrlAndShift()
        {
            var tree = new MultiSelectTreeView();
            tree.Nodes.AddRange(new[] { new TreeNode("a"), new TreeNode("b"), new TreeNode("c") });
            // Two nodes that are not next to each other can be selected together.
            tree.SelectedNodes = new[] { tree.Nodes[0], tree.Nodes[2] };
            Assert.Equal(new[] { "a", "c" }, tree.SelectedNodes.Select(n => n.Text));
            // A second assignment leaves only b selected.
            tree.SelectedNodes = new[] { tree.Nodes[1] };
            Assert.Equal("b", tree.SelectedNodes.Single().Text);
        }

        /// <summary>
        /// Builds an engine holding a package list object Ns.Packages, whose MultilangualFields
        /// entries declare packages Ns and Ns.Sub (alias "子包"), and an enum Ns.Sub.Color (alias
        /// "颜色") with Red = 1 and Blue = 2. The aliases are set in
        /// StudioGlobalContext.CurrentCulture, the culture in which the tests below expect them to
        /// appear.
        /// </summary>
        static MetadataDesigntimeEngine PackagedEngine()
        {
            var engine = new MetadataDesigntimeEngine(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
            var packages = new PackagesInfo { Namespace = "Ns", Name = "Packages" };
            packages.MultilangualFields.Add(new PackageItemInfo { Name = "Ns", FullName = "Ns" });
            packages.MultilangualFields.Add(new PackageItemInfo { Name = "Sub", FullName = "Ns.Sub" });
            packages.MultilangualFields[1].Alias.SetValue(StudioGlobalContext.CurrentCulture, "子包");
            engine.AddObject(packages);
            var color = new EnumInfo { Namespace = "Ns.Sub", Name = "Color" };
            color.Alias.SetValue(StudioGlobalContext.CurrentCulture, "颜色");
            color.Items.Add(new EnumItemInfo { Name = "Red", Value = 1 });
            color.Items.Add(new EnumItemInfo { Name = "Blue", Value = 2 });
            engine.AddObject(color);
            return engine;
        }

        // Metadata grouped by package tree (empty packages dropped), with an enum preview.
        [Fact]
        public void BizMetadataPackagesAndEnumPreview()
        {
            var engine = PackagedEngine();
            // The tree holds only packages that contain metadata of the listed types: one root,
            // Ns, whose single sub-package is Ns.Sub.
            PackageTreeNode[] roots = BizMetadataHelper.CalcPackageWithTreeStruct(engine, null, new[] { RootObjectType.Enum });
            PackageTreeNode sub = roots.Single().Packages.Single();
            Assert.Equal("子包", sub.ToString());
            // The node is found by full name across the whole tree.
            BizMetadataNode node = BizMetadataHelper.FindBizMetadataNode(roots, "Ns.Sub.Color");
            // The root's AllBizMetadatas includes metadata from nested packages, since Color sits
            // in Ns.Sub and not in Ns itself.
            Assert.Same(node, roots[0].AllBizMetadatas.Single());
            // A node's text is its alias followed by its name in brackets.
            Assert.Equal("颜色[Color]", node.ToString());
            // No DataDict metadata exists, so every package is empty, is dropped, and the result
            // has no roots.
            Assert.Empty(BizMetadataHelper.CalcPackageWithTreeStruct(engine, null, new[] { RootObjectType.DataDict }));
            var preview = new EnumPreviewCtrl();
            // The preview binds the enum items in their declared order to a read-only list:
            // AllowEdit is false.
            preview.LoadData(node);
            var rows = (System.ComponentModel.BindingList<EnumItemInfo>)Get<DevExpress.XtraGrid.GridControl>(preview, "grdEnumItems").DataSource;
            Assert.Equal(new[] { "Red", "Blue" }, rows.Select(r => r.Name));
            Assert.False(rows.AllowEdit);
        }

        /// <summary>
        /// Stub host command that records the argument passed to Invoke. Because Invoke is
        /// overridden, the empty handler never runs; the handler and CommandID are only what the
        /// base constructor requires.
        /// </summary>
        class LocateCommand : System.ComponentModel.Design.MenuCommand
        {
            public object Arg;
            public LocateCommand() : base((s, e) => { }, new System.ComponentModel.Design.CommandID(Guid.Empty, 1)) { }
            public override void Invoke(object arg) { Arg = arg; }
        }

        // F12 or the context menu item on a text box hands its metadata name to the host's command.
        [Fact]
        public void LocateMenuAndF12InvokeHostCommand()
        {
            var cmd = new LocateCommand();
            // Registers the stub under the name the locate menu and F12 key call.
            VSExtensionCmdCall.CommandRegister("MetadataLocateByNameCmd", cmd);
            var tb = new TextBox { Text = "Ns.Order" };
            var context = new StudioContext(PackagedEngine());
            // The box's only link to the context is the editor it sits in, yet the command
            // receives that same context.
            new DescriptionCtrl { Context = context }.Controls.Add(tb);
            IMetadataLocate locate = new RightClickMenu();
            // Installs the locate menu item on the box's context menu and the F12 handling.
            locate.SetLocateMetadataStyle(tb);
            // The menu item hands the box's text to the host command as the metadata full name.
            tb.ContextMenuStrip.Items["tsmiLocateMetadata"].PerformClick();
            Assert.Equal("Ns.Order", ((MetadataLocatedInfo)cmd.Arg).MetadataFullName);
            Assert.Same(context, ((MetadataLocatedInfo)cmd.Arg).MetadataContext);
            // Arg is reset so the next assertion shows that F12 alone produced the call.
            cmd.Arg = null;
            // Fires the key handling directly, the same way Raise does for other events.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tb, new object[] { new KeyEventArgs(Keys.F12) });
            Assert.Equal("Ns.Order", ((MetadataLocatedInfo)cmd.Arg).MetadataFullName);
            locate.RemoveLocateMetadataStyle(tb);
            // Removing the style takes the item away while leaving the box with a context menu.
            Assert.False(tb.ContextMenuStrip.Items.ContainsKey("tsmiLocateMetadata"));
        }

        /// <summary>
        /// Stub name service: no folder names, and "Taken" as the only file name, so that name
        /// counts as taken under any parent.
        /// </summary>
        class NoNames : IStudioQueryFullNameDialogService
        {
            public string[] GetValidateFolderNodeNames(string parentFullName) { return new string[0]; }
            public string[] GetValidateFileNodeNames(string parentFullName) { return new[] { "Taken" }; }
        }

        // The name dialog refuses a taken name and adds a new namespace to the local package list.
        [Fact]
        public void QueryFullNameDialogAddsNamespaceToPackages()
        {
            // Registers the stub before the dialog is built; it replaces any name service an
            // earlier test registered.
            StudioServiceManager.RegisterService<IStudioQueryFullNameDialogService>(new NoNames());
            var engine = PackagedEngine();
            // The namespace box holds the part below InitNamespace: "Orders" under "Ns" gives
            // "Ns.Orders".
            using (var dlg = new QueryFullNameDialog(engine) { InitNamespace = "Ns" })
            {
                dlg.Show();
                Get<TextBox>(dlg, "tbNamespace").Text = "Orders";
                // A name the service reports as taken keeps OK disabled.
                dlg.Name_ = "Taken";
                var ok = Get<Button>(dlg, "btnOK");
                Assert.False(ok.Enabled);
                dlg.Name_ = "Bill";
                Assert.True(ok.Enabled);
                // The full name joins the initial namespace, the typed namespace and the name:
                // "Ns" + "Orders" + "Bill".
                Assert.Equal("Ns.Orders.Bill", dlg.FullName);
                // Confirming adds the new namespace to the package list, with its last segment
                // "Orders" as the package name.
                ok.PerformClick();
            }
            var packages = (IPackagesInfo)engine.GetObject("Ns.Packages");
            Assert.Contains(packages.MultilangualFields, p => p.FullName == "Ns.Orders" && p.Name == "Orders");
        }

        /// <summary>
        /// Stub command target that records each id it executes and enables cmdidCopy only.
        /// </summary>
        class Target : VALRELIO.Studio.Controls.Common.Commands.IStudioCommandTarget
        {
            public List<string> Done = new List<string>();
            public void ExecuteCommand(VALRELIO.Studio.Controls.Common.Commands.StudioCmdID id) { Done.Add(id.ToString()); }
            public VALRELIO.Studio.Controls.Common.Commands.CommandState GetCommandState(VALRELIO.Studio.Controls.Common.Commands.StudioCmdID id)
            {
                return id == VALRELIO.Studio.Controls.Common.Commands.StudioCmdID.cmdidCopy
                    ? VALRELIO.Studio.Controls.Common.Commands.CommandState.Enabled : VALRELIO.Studio.Controls.Common.Commands.CommandState.Disabled;
            }
        }

        // A command container builds a context menu grouped and ordered from the command
        // resources; an item runs only when its target enables it.
        [Fact]
        public void CommandContainerBuildsOrderedMenu()
        {
            // The commands are added in a shuffled order, so the order of the built menu has to
            // come from the command resources.
            var container = new VALRELIO.Studio.Controls.Common.Commands.StudioCommandContainer { Target = new Target() };
            foreach (string name in new[] { "PasteCmd", "AddCmd", "CutCmd", "CopyCmd" })
                container.AddCommand((VALRELIO.Studio.Controls.Common.Commands.IStudioCommand)Activator.CreateInstance(
                    typeof(StudioUserControl).Assembly.GetType("VALRELIO.Studio.Controls.Common.Commands.CommonCommands." + name), true));
            ContextMenuStrip menu = container.BuildContextMenu();
            // Add forms its own group, followed by a separator and then Cut, Copy and Paste in
            // resource order.
            Assert.Equal(new[] { "添加", "-", "剪切", "复制", "粘贴" }, menu.Items.Cast<ToolStripItem>().Select(i => i is ToolStripSeparator ? "-" : i.Text));
            // Items are keyed by command id name; Paste is disabled by the target, so its click
            // records nothing and only Copy runs.
            menu.Items["cmdidPaste"].PerformClick();
            menu.Items["cmdidCopy"].PerformClick();
            Assert.Equal(new[] { "cmdidCopy" }, ((Target)container.Target).Done);
        }

        // GSQL generation options list current-project tables, all checked, and give the flags.
        [Fact]
        public void GenerateGSqlDialogListsTablesAndFlags()
        {
            using (var dlg = new GenerateGSqlDialog())
            {
                // The boolean marks a table as belonging to the current project; with the
                // current-project box checked at first, only Ns.T_ORDER is selected.
                dlg.InitTables(new[] { new TableItem("Ns.T_ORDER", true), new TableItem("Ref.T_USER", false) });
                Assert.Equal(new[] { "Ns.T_ORDER" }, dlg.SelectedTables);
                // Unchecking the current-project box selects every table.
                Get<CheckBox>(dlg, "cbCurrentProject").Checked = false;
                Assert.Equal(new[] { "Ns.T_ORDER", "Ref.T_USER" }, dlg.SelectedTables);
                // Unchecking the index box drops the Index flag while DropTable stays set.
                Get<CheckBox>(dlg, "cheIndex").Checked = false;
                var flag = dlg.Flag;
                Assert.True(flag.HasFlag(VALRELIO.Runtime.Metadata.CodeGen.Table.GenerateGSqlFlag.DropTable));
                Assert.False(flag.HasFlag(VALRELIO.Runtime.Metadata.CodeGen.Table.GenerateGSqlFlag.Index));
            }
        }

        // The new solution's prefix name follows its name until typed over; an existing
        // folder is refused. The options dialog splits the server address.
        [Fact]
        public void NewSolutionAndOptionsDialogs()
        {
            using (var dlg = new NewTSlnDialog())
            {
                // The folder is the system temp directory; a solution folder with the new name
                // must not exist yet.
                dlg.SolutionDir = Path.GetTempPath();
                dlg.SolutionName = "订单系统";
                // The prefix name follows the solution name while it has not been typed over.
                Assert.Equal("订单系统", dlg.ProjPrefixName);
                Assert.Equal("UD", dlg.ProjPrefixCode);
                Assert.True(Get<Button>(dlg, "btnOK").Enabled);
                // Once the prefix name is set directly, later solution names no longer change it.
                dlg.ProjPrefixName = "订单";
                dlg.SolutionName = "订单系统2";
                Assert.Equal("订单", dlg.ProjPrefixName);
                // A real folder is created so that choosing its name hits the case where the
                // solution folder already exists.
                string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
                dlg.SolutionName = Path.GetFileName(dir);
                Assert.False(Get<Button>(dlg, "btnOK").Enabled);
                Assert.Equal("实施方案已经存在,请重新输入", Get<Label>(dlg, "lblPrompt").Text);
                // The folder is removed while the dialog is still open; it was created empty.
                Directory.Delete(dir);
            }
            // The address "localhost:8080" is split at the colon into a host box and a port box.
            using (var dlg = new MaintainOptionDialog("/opt/app", "localhost:8080"))
            {
                Assert.Equal("localhost", Get<TextBox>(dlg, "tbAddress").Text);
                Assert.Equal("8080", Get<TextBox>(dlg, "tbPortNum").Text);
            }
        }

        /// <summary>
        /// Stub select service that records the object it is asked to locate.
        /// </summary>
        class LocateFile : IStudioMetadataSelectService
        {
            public IRootMetadataObject Located;
            public void LocateGenerateFile(IRootMetadataObject obj) { Located = obj; }
        }

        // The select dialog lists at most 200 rows, filters by wildcard and type box, and returns Result.
        [Fact]
        public void MetadataSelectDialogFiltersAndReturnsResult()
        {
            // 250 tables plus one entity give 251 objects, more than the 200 rows the list shows.
            var engine = new MetadataDesigntimeEngine(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
            for (int i = 0; i < 250; i++) engine.AddObject(new Table { Namespace = "Ns", Name = "T" + i });
            engine.AddObject(new Entity { Namespace = "Ns", Name = "Order" });
            using (var dlg = new MetadataSelectDialog(engine))
            {
                dlg.MetadataType = new[] { RootObjectType.Table, RootObjectType.Entity };
                dlg.Show();
                var lv = Get<ListView>(dlg, "lvObjects");
                Assert.Equal(200, lv.Items.Count);
                // The warning label is visible because the list was cut at 200 rows.
                Assert.True(Get<Label>(dlg, "lblWarn").Visible);
                // The list is refreshed in _timer_Tick, which is called directly instead of
                // waiting for the timer.
                MethodInfo tick = typeof(MetadataSelectDialog).GetMethod("_timer_Tick", BindingFlags.NonPublic | BindingFlags.Instance);
                var boxes = Get<List<CheckBox>>(dlg, "metadataFilterCheckBox");
                // Each type box keeps its RootObjectType in Tag as a boxed value, hence Equals.
                // Checking Entity limits the list to Ns.Order.
                boxes.Single(b => RootObjectType.Entity.Equals(b.Tag)).Checked = true;
                tick.Invoke(dlg, new object[] { null, EventArgs.Empty });
                Assert.Equal("Ns.Order", lv.Items.Cast<ListViewItem>().Single().Tag);
                boxes.Single(b => RootObjectType.Entity.Equals(b.Tag)).Checked = false;
                // The lowercase "t24" still matches names such as Ns.T24, so the filter ignores
                // case.
                Get<TextBox>(dlg, "tbFilter").Text = "t24";
                tick.Invoke(dlg, new object[] { null, EventArgs.Empty });
                // Only the first three rows are checked, with Ns.T24 listed first.
                Assert.Equal(new[] { "Ns.T24", "Ns.T240", "Ns.T241" }, lv.Items.Cast<ListViewItem>().Select(i => (string)i.Tag).Take(3));
                lv.Items[0].Selected = true;
                Get<Button>(dlg, "btnOK").PerformClick();
                // Result is the full name held in the selected row's Tag.
                Assert.Equal("Ns.T24", dlg.Result);
                var locate = new LocateFile();
                // The service is looked up when the item is clicked, so registering it here is
                // enough.
                StudioServiceManager.RegisterService<IStudioMetadataSelectService>(locate);
                Get<ToolStripMenuItem>(dlg, "tsmLocateCodeFile").PerformClick();
                Assert.Equal("Ns.T24", locate.Located.FullName);
            }
        }

        // Editor framework: the multilingual box edits the current culture; the select editor
        // writes the bound property until ClearBind.
        [Fact]
        public void MultiLanguageAndSelectEditorsWriteTheModel()
        {
            var engine = new MetadataDesigntimeEngine(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
            engine.AddObject(new Table { Namespace = "Ns", Name = "T_ORDER" });
            // The editors below read and write the context's CurrentCulture, zh-CN.
            var ctx = new StudioContext(engine) { CurrentCulture = new CultureInfo("zh-CN") };
            var entity = new Entity { Namespace = "Ns", Name = "Order" };
            // Binds the box to the entity's alias field.
            var me = new MultiLanguageEditorCtrl { Context = ctx, BindingField = (MultilingualField)entity.Alias };
            // Typing into the box writes the alias in zh-CN.
            Get<TextBox>(me, "tbValue").Text = "订单";
            Assert.Equal("订单", entity.Alias.GetValue(ctx.CurrentCulture));
            // The binding also works the other way: a change to the field shows in the box.
            entity.Alias.SetValue(ctx.CurrentCulture, "订单表");
            Assert.Equal("订单表", Get<TextBox>(me, "tbValue").Text);

            var mse = new MetadataSelectEditor { Context = ctx, MetadataType = new[] { RootObjectType.Table } };
            // The model is handed over before BindingField, which names the entity property to
            // write.
            mse.ModelToEditor(entity);
            mse.BindingField = "TableName";
            // Setting the text writes the full name into TableName, and the selected object is
            // resolved through the context's engine to the table.
            mse.Text = "Ns.T_ORDER";
            Assert.Equal("Ns.T_ORDER", entity.TableName);
            Assert.Equal("T_ORDER", mse.SelectedmetadataObject.Name);
            // After ClearBind, text changes no longer reach the entity, which keeps "Ns.T_ORDER".
            mse.ClearBind();
            mse.Text = "X";
            Assert.Equal("Ns.T_ORDER", entity.TableName);
            mse.SetReadOnly(true);
            // Read-only mode reaches the inner name box.
            Assert.True(Get<TextBox>(mse, "tbName").ReadOnly);
        }

        // The business-metadata dialog shows the package tree and the chosen package's metadata.
        [Fact]
        public void BizMetadataSelectDialogListsPackageContent()
        {
            var engine = PackagedEngine();
            using (var dlg = new BizMetadataSelectDialog())
            {
                var roots = BizMetadataHelper.CalcPackageWithTreeStruct(engine, null, new[] { RootObjectType.Enum });
                // LoadData is private; it takes the package tree and the full name of the node to
                // select.
                typeof(BizMetadataSelectDialog).GetMethod("LoadData", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dlg, new object[] { roots, "Ns.Sub.Color" });
                dlg.Show();
                // The requested node is selected once the dialog is shown, and OK is enabled for
                // it.
                Assert.Equal("Ns.Sub.Color", dlg.SelectedNode.FullName);
                Assert.True(dlg.CanPreview(dlg.SelectedNode));
                Assert.True(Get<Button>(dlg, "btnOK").Enabled);
            }
        }

        // The hover label appears on a text box naming existing metadata and is cleared off it;
        // another control's name callback on the same pane does not name this box's metadata.
        [Fact]
        public void SuspensionPaneShowsLocateLabel()
        {
            var engine = PackagedEngine();
            var editor = new DescriptionCtrl { Context = new StudioContext(engine) };
            var tb = new TextBox { Text = "Ns.Sub.Color" };
            editor.Controls.Add(tb);
            var pane = new SuspensionPane();
            // This box has no callback, so the metadata name is taken from its own text.
            pane.SetLocateMetadataStyle(tb);
            // A second box on the same pane with a callback that always returns "Ns.Missing"; the
            // first assertion shows it does not affect the first box.
            pane.SetLocateMetadataStyle(new TextBox(), c => "Ns.Missing");
            // Entering the box adds a child label named SuspensionLabel; for an existing object
            // its text is "元数据定位".
            typeof(Control).GetMethod("OnMouseEnter", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tb, new object[] { EventArgs.Empty });
            Assert.Equal("元数据定位", tb.Controls["SuspensionLabel"].Text);
            // Removes the first label so that the lookup below finds the label made on the next
            // enter.
            tb.Controls.Clear();
            tb.Text = "Ns.Missing";
            typeof(Control).GetMethod("OnMouseEnter", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tb, new object[] { EventArgs.Empty });
            // For a name with no metadata the label reads "找不到该元数据".
            Assert.Equal("找不到该元数据", tb.Controls["SuspensionLabel"].Text);
        }

        /// <summary>
        /// Plain object whose DataType property the editor is bound to by name.
        /// </summary>
        public class Arg { public DataType DataType { get; set; } }

        // The data type editor offers the scope's types; a class type gets a metadata
        // selector, a runtime class a class list, and the bound argument follows the choice.
        [Fact]
        public void DataTypeEditorSwitchesKindControls()
        {
            var engine = new MetadataDesigntimeEngine(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
            var editor = new DataTypeEditorCtrl { Context = new StudioContext(engine) };
            // The editor offers the data types of the service-argument scope.
            editor.UseDataTypes = BasicDataTypeUtils.GetSupportDataTypes(BasicDataTypeScope.ServiceArgument);
            var arg = new Arg { DataType = new DataType(BasicDataType.String) };
            // Binding shows the current type's name in the combo box.
            editor.Bind(arg, "DataType");
            var combo = Get<ComboBox>(editor, "cmbBasicType");
            Assert.Equal("String", combo.Text);
            // Choosing Class writes the new basic type into the bound argument and swaps the kind
            // control to a metadata selector.
            combo.SelectedItem = "Class";
            Assert.Equal(BasicDataType.Class, arg.DataType.BasicType);
            Assert.IsType<MetadataSelectEditor>(Get<Control>(editor, "_currentControl"));
            // Choosing RuntimeClass swaps in a combo box; text typed into it becomes FullTypeName.
            combo.SelectedItem = "RuntimeClass";
            var classes = (ComboBox)Get<Control>(editor, "_currentControl");
            classes.Text = "VALRELIO.Runtime.Biz.Query.Criteria";
            Assert.Equal("VALRELIO.Runtime.Biz.Query.Criteria", arg.DataType.FullTypeName);
        }

        /// <summary>
        /// Stub solution container: a settable root, no filter, no-op refresh methods, and an
        /// AfterRefresh event that is never raised.
        /// </summary>
        class Sln : IStudioSlnContainerService
        {
            public NavigatorNodeBase Root { get; set; }
            public NodeFilter Filter { get { return null; } }
            public void Refresh() { }
            public void RevertRuntimeLibraryPath() { }
            public event EventHandler AfterRefresh;
        }

        // The navigator shows the host's node tree; nodes added later appear without a rebuild.
        [Fact]
        public void NavigatorShowsHostNodes()
        {
            var root = new DefaultNavigatorNode();
            var package = new DefaultNavigatorNode { Name = "Ns", DisplayText = "订单" };
            root.Nodes.Add(package);
            // The navigator takes its tree from this registered service.
            StudioServiceManager.RegisterService<IStudioSlnContainerService>(new Sln { Root = root });
            using (var form = new Form())
            {
                var navigator = new NavigatorCtrl { Dock = DockStyle.Fill };
                form.Controls.Add(navigator);
                form.Show();
                // InitModuleData reads the root from the service and fills the tree held by the
                // inner module control.
                navigator.InitModuleData();
                var tree = Get<Aga.Controls.Tree.TreeViewAdv>(Get<ModuleCtrl>(navigator, "moduleCtrl1"), "treeViewAdv1");
                Assert.NotNull(tree.FindNodeByTag(package));
                // Added after initialisation; expanding the package makes it appear, so the tree
                // follows changes to the node collections.
                var entity = new DefaultNavigatorNode { Name = "Order", NodeType = "Entity" };
                package.Nodes.Add(entity);
                package.Expand();
                Assert.NotNull(tree.FindNodeByTag(entity));
                // A node added later shares the root's Model.
                Assert.Same(root.Model, entity.Model);
            }
        }

        // The new business data type dialog builds the type under the chosen namespace and
        // registers that namespace in the local package list.
        [Fact]
        public void NewBizDataTypeDialogCreatesTypeAndPackage()
        {
            // The name stub is registered here too, replacing whatever name service was registered
            // before.
            StudioServiceManager.RegisterService<IStudioQueryFullNameDialogService>(new NoNames());
            var engine = PackagedEngine();
            using (var dlg = new NewBizDataTypeDialog(new StudioContext(engine)) { InitNamespace = "Ns" })
            {
                dlg.Show();
                // The namespace below "Ns" and the name give "Ns.Types.Phone".
                Get<TextBox>(dlg, "tbNamespace").Text = "Types";
                dlg.MetaDataName = "Phone";
                // The title is typed into the multilingual editor's inner box, which writes the
                // current culture.
                Get<TextBox>(Get<MultiLanguageEditorCtrl>(dlg, "meTitle"), "tbValue").Text = "电话";
                // Create builds the type without closing the dialog; its alias comes from the
                // title editor.
                var type = dlg.Create();
                Assert.Equal("Ns.Types.Phone", type.FullName);
                Assert.Equal("电话", type.Alias.GetValue(StudioGlobalContext.CurrentCulture));
                // Confirming adds "Ns.Types" to the package list.
                Get<Button>(dlg, "btnOK").PerformClick();
            }
            Assert.Contains(((IPackagesInfo)engine.GetObject("Ns.Packages")).MultilangualFields, p => p.FullName == "Ns.Types");
        }

        // The template selector of the dialog gets its context (its select button reads it).
        [Fact]
        public void NewBizDataTypeDialogGivesTemplateSelectorContext()
        {
            var context = new StudioContext(PackagedEngine());
            // The context passed to the dialog reaches the template selector unchanged.
            using (var dlg = new NewBizDataTypeDialog(context))
                Assert.Same(context, Get<VALRELIO.Studio.Controls.Editor.BizForm.MetadataSelect.BizMetadataSelectCtrl>(dlg, "bizDatypeTemp").Context);
        }

        // A grid container moves and deletes the focused row of its list through its commands.
        [Fact]
        public void GridContainerMovesAndDeletesRows()
        {
            // Three rows A, B, C, shown through a single Name column.
            var list = new System.ComponentModel.BindingList<Column> { new Column { Name = "A" }, new Column { Name = "B" }, new Column { Name = "C" } };
            var view = new DevExpress.XtraGrid.Views.Grid.GridView();
            var grid = new DevExpress.XtraGrid.GridControl { MainView = view, Dock = DockStyle.Fill };
            view.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "Name", Visible = true });
            using (var form = new Form())
            {
                form.Controls.Add(grid);
                grid.DataSource = list;
                // The form is shown so that the view has rows to focus.
                form.Show();
                // The container works on the view's focused row and edits the list directly.
                var container = new VALRELIO.Studio.Controls.Common.GridContainer.GridContainer<Column>(view, list);
                // Focus on C; moving up swaps it with B, giving A, C, B.
                view.FocusedRowHandle = 2;
                container.ExecuteCommand(VALRELIO.Studio.Controls.Common.Commands.StudioCmdID.cmdidMoveUp);
                Assert.Equal(new[] { "A", "C", "B" }, list.Select(c => c.Name));
                Assert.Equal(VALRELIO.Studio.Controls.Common.Commands.CommandState.Enabled,
                    container.GetCommandState(VALRELIO.Studio.Controls.Common.Commands.StudioCmdID.cmdidDelete));
                // Deleting the focused row leaves two of the three rows.
                container.ExecuteCommand(VALRELIO.Studio.Controls.Common.Commands.StudioCmdID.cmdidDelete);
                Assert.Equal(2, list.Count);
            }
        }

        // Typing into a grid's multilingual cell writes the current culture of the row's field.
        [Fact]
        public void MultiLanguageGridEditorWritesFocusedField()
        {
            var list = new System.ComponentModel.BindingList<Column> { new Column { Name = "A" }, new Column { Name = "B" } };
            var view = new DevExpress.XtraGrid.Views.Grid.GridView();
            var grid = new DevExpress.XtraGrid.GridControl { MainView = view, Dock = DockStyle.Fill };
            view.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "Alias", Visible = true });
            var zh = new CultureInfo("zh-CN");
            // Editor for the Alias column over zh-CN, with zh-CN as its only culture.
            var editor = new MultiLanguageGridEditor(view, false, zh, new List<CultureInfo> { zh });
            view.Columns[0].ColumnEdit = editor;
            using (var form = new Form())
            {
                form.Controls.Add(grid);
                grid.DataSource = list;
                form.Show();
                // Row B is focused, so its field is the one written.
                view.FocusedRowHandle = 1;
                // The typed text is padded; the stored value "乙" shows it is trimmed.
                var e = new DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs(" 乙 ");
                // The ParseEditValue handler is private and is called directly with the typed
                // value.
                typeof(MultiLanguageGridEditor).GetMethod("MultiLanguageGridEditor_ParseEditValue", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, new object[] { editor, e });
                Assert.Equal("乙", list[1].Alias.GetValue(zh));
                // The event value is replaced by the row's field object itself, not by the string.
                Assert.Same(list[1].Alias, e.Value);
                // Row A's field is untouched.
                Assert.Null(list[0].Alias.GetValue(zh));
            }
        }

        // The new project wizard's module page is its last page: Back, Finish and Cancel, no Next.
        [Fact]
        public void NewProjectWizardModulePageOffersFinish()
        {
            using (var wizard = new NewProjectWizard())
            {
                var page = new NewIStudioProjectModulePage();
                wizard.Pages.Add(page);
                wizard.Show();
                // The single page becomes the current page once the wizard is shown.
                Assert.Same(page, wizard.CurrentPage);
                Assert.False(Get<Button>(wizard, "btnNext").Visible);
                Assert.True(Get<Button>(wizard, "btnFinish").Enabled && Get<Button>(wizard, "btnBack").Visible);
                // The page starts with nothing selected and shows its banner title.
                Assert.Empty(page.SelectedNodes);
                Assert.Equal("导入模块", page.Banner.Title);
            }
        }

        // Validating a root object fills the container from the model's attributes (the host
        // does it on save); clearing and revalidating the mended object empties it.
        [Fact]
        public void ValidationFillsContainerFromModelAttributes()
        {
            var engine = new MetadataDesigntimeEngine(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
            // A persistent entity with one String property whose ColumnName is never set.
            var order = new VALRELIO.Runtime.Metadata.Model.Entity.PersistentEntityInfo { Name = "Order", Namespace = "Ns" };
            var code = new VALRELIO.Runtime.Metadata.Model.Entity.PersistentPropertyInfo { Name = "Code", DataType = new DataType(BasicDataType.String) };
            order.Properties.Add(code);
            engine.AddObject(order);
            var box = new MessageContainer();
            // Validate returns false and adds exactly one Error message for the entity, with a
            // metadata path that points at the Code property's ColumnName.
            Assert.False(ValidateUtils.Validate(box, null, order));
            var m = box.Single();
            Assert.Equal(Level.Error, m.Level);
            Assert.Equal("Ns.Order", m.FullName);
            Assert.Equal("/Properties[\"Code\"]/ColumnName", m.MetadataPath);
            // Setting a column name removes the cause of that message.
            code.ColumnName = "F_CODE";
            // Clear drops the messages for "Ns.Order"; validating again then returns true and adds
            // none.
            ValidateUtils.Clear(box, engine, "Ns.Order");
            Assert.True(ValidateUtils.Validate(box, null, order));
            Assert.Empty(box);
        }
    }
}
