using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.ComponentModel.Design;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.CodeGen.Table;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BI;
using VALRELIO.Runtime.Metadata.Model.Table;
using VALRELIO.Runtime.Metadata.Model.Packages;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.IStudio.Actions;
using VALRELIO.Studio.Controls.IStudio.Model;
using VALRELIO.Studio.Controls.Editor.BI;
using VALRELIO.Studio.Controls.Editor.BI.Integration;
using VALRELIO.Studio.Controls.Editor.Page;
using VALRELIO.Studio.Controls.Editor.BizForm.NewWizard;
using VALRELIO.Studio.Controls.Editor.Query;
using VALRELIO.Studio.Controls.IStudio.Navigator;
using VALRELIO.Studio.Controls.IStudio.Option;
using VALRELIO.Studio.Controls.Refactoring;
using VALRELIO.Studio.Controls.IStudio.Wizard.NewSolution;
using VALRELIO.Studio.Controls.ToolWindow;
using VALRELIO.Studio.Controls.Utils;
using VALRELIO.Studio.Controls.IStudio.Services;
using VALRELIO.Studio.Editor.Utils;
using VALRELIO.Studio.Extensibility.Service;
using VALRELIO.Studio.Metadata.References;
using VALRELIO.Studio.Metadata.References.Command;

namespace StudioHost
{
    /// <summary>
    /// The shell's window: the navigator on the left, one tab per open editor on the right, and
    /// menus for saving and for the windows and dialogs that only the shell opens.
    /// </summary>
    public class MainForm : Form, IStudioEditorService, INavigatorUIActionService, IMessageFilter
    {
        readonly HostSolution _sln;
        readonly NavigatorCtrl _navigator = new NavigatorCtrl { Dock = DockStyle.Fill };
        readonly TabControl _tabs = new TabControl { Dock = DockStyle.Fill };

        public MainForm(HostSolution sln)
        {
            _sln = sln;
            Text = "Studio - " + sln.Folder;
            Width = 1200;
            Height = 800;
            StudioServiceManager.RegisterService<IStudioEditorService>(this);
            StudioServiceManager.RegisterService<INavigatorUIActionService>(this);
            VSExtensionCmdCall.CommandRegister("MetadataLocateByNameCmd", new HostCommand(arg => Locate(((MetadataLocatedInfo)arg).MetadataFullName)));
            VSExtensionCmdCall.CommandRegister("NamedSqlTestByGsqlCmd", new HostCommand(arg => MessageBox.Show(this, arg as string, "GSQL")));

            var split = new SplitContainer { Dock = DockStyle.Fill, FixedPanel = FixedPanel.Panel1 };
            split.Panel1.Controls.Add(_navigator);
            split.Panel2.Controls.Add(_tabs);
            var menu = new MenuStrip();
            var file = new ToolStripMenuItem("文件(&F)");
            file.DropDownItems.Add(new ToolStripMenuItem("保存(&S)", null, (s, e) => Save()) { ShortcutKeys = Keys.Control | Keys.S });
            file.DropDownItems.Add(new ToolStripMenuItem("刷新(&R)", null, (s, e) => { _sln.Refresh(); _navigator.InitModuleData(); }));
            // under Mono the tab control, taking the focus from the closed editor, reads its selected tab while the tab goes, and shows
            // no page in its place: the selection moves to the tab on the left (or none) first, and the first tab is shown if none is
            file.DropDownItems.Add(new ToolStripMenuItem("关闭编辑器(&C)", null, (s, e) => { var page = _tabs.SelectedTab; if (page == null) return; _tabs.SelectedIndex--; _tabs.TabPages.Remove(page); ReleaseEditor(page); if (_tabs.SelectedIndex < 0 && _tabs.TabCount > 0) _tabs.SelectedIndex = 0; }));
            file.DropDownItems.Add(new ToolStripMenuItem("退出(&X)", null, (s, e) => Close()));
            var create = new ToolStripMenuItem("新建(&N)");
            create.DropDownItems.Add("解决方案...", null, (s, e) => NewSolution());
            create.DropDownItems.Add("项目...", null, (s, e) => NewProject());
            create.DropDownItems.Add("查询实体...", null, (s, e) => NewQuery());
            create.DropDownItems.Add("维度...", null, (s, e) => { var d = new CreateDimDialog(_sln.Context); if (d.ShowDialog(this) == DialogResult.OK) AddObject(d.DimInfo); });
            create.DropDownItems.Add("业务表单...", null, (s, e) => { var w = new HostBizFormWizard(_sln.Context); if (w.ShowDialog(this) == DialogResult.OK) AddBizForm(w.Context); });
            create.DropDownItems.Add("页面...", null, (s, e) => NewPage());
            create.DropDownItems.Add("业务数据类型...", null, (s, e) => { var d = new NewBizDataTypeDialog(_sln.Context); if (d.ShowDialog(this) == DialogResult.OK) AddObject(d.Create()); });
            var tools = new ToolStripMenuItem("工具(&T)");
            tools.DropDownItems.Add("验证错误窗口", null, (s, e) => ShowValidationWindow());
            tools.DropDownItems.Add("生成GSQL...", null, (s, e) => GenerateGSql());
            tools.DropDownItems.Add("查询全名...", null, (s, e) => { var d = new QueryFullNameDialog(_sln.Engine); if (d.ShowDialog(this) == DialogResult.OK) MessageBox.Show(this, d.FullName); });
            tools.DropDownItems.Add("生成数据仓库...", null, (s, e) => GenerateDW());
            tools.DropDownItems.Add("生成多维数据库...", null, (s, e) => GenerateCube());
            tools.DropDownItems.Add("页面资源...", null, (s, e) => EditPageResources());
            tools.DropDownItems.Add("布局模板...", null, (s, e) => ShowLayoutDialog());
            tools.DropDownItems.Add("选项...", null, (s, e) => { var d = new MaintainOptionDialog(_sln.Folder, StudioGlobalContext.AppUrl.Adress + ":" + StudioGlobalContext.AppUrl.Port); if (d.ShowDialog(this) == DialogResult.OK) StudioGlobalContext.AppUrl = new AppUrlInfo(d.ApplicationUrl); });
            menu.Items.AddRange(new ToolStripItem[] { file, create, tools });
            Controls.Add(split);
            Controls.Add(menu);
            MainMenuStrip = menu;
            Shown += (s, e) => split.SplitterDistance = 280;
            _navigator.InitModuleData();
            // Ctrl+S reaches Save wherever the focus is in this window (the menu's shortcut misses some controls)
            Application.AddMessageFilter(this);
            Disposed += (s, e) => Application.RemoveMessageFilter(this);
        }

        public bool PreFilterMessage(ref Message m)
        {
            const int WM_KEYDOWN = 0x100;
            if (m.Msg != WM_KEYDOWN || ((Keys)(int)m.WParam & Keys.KeyCode) != Keys.S || ModifierKeys != Keys.Control) return false;
            // a key of no window (under Mono no control has the focus right after a dialog closed) is this window's unless a dialog is open
            var control = FromChildHandle(m.HWnd);
            if (control == null ? Application.OpenForms.Cast<Form>().Any(f => f.Modal) : control.TopLevelControl != this) return false;
            Save();
            return true;
        }

        public TabControl Tabs { get { return _tabs; } }

        public bool OpenEditor(INavigatorNode node)
        {
            var obj = _sln.GetObject(node);
            // a relation and a business form template have no editor of their own (EditorUtils.GetEditor names none)
            if (obj == null || obj.ObjectType == RootObjectType.Relation || obj.ObjectType == RootObjectType.BizFormTemplate) return false;
            var open = _tabs.TabPages.Cast<TabPage>().FirstOrDefault(p => p.Tag == obj);
            if (open == null)
            {
                var editor = EditorUtils.GetEditor(obj.ObjectType) as StudioModelEditorBaseCtrl;
                if (editor == null) return false;
                editor.Context = _sln.Context;
                editor.Dock = DockStyle.Fill;
                open = new TabPage(node.DisplayText) { Tag = obj };
                open.Controls.Add(editor);
                _tabs.TabPages.Add(open);
                editor.ModelToEditor(obj);
                _sln.Track(obj);
            }
            _tabs.SelectedTab = open;
            return true;
        }

        /// <summary>Moves the values of the selected editor and of the editors of changed objects into their objects, saves the dirty objects and validates them.</summary>
        public void Save()
        {
            foreach (var page in _tabs.TabPages.Cast<TabPage>().Where(p => p == _tabs.SelectedTab || _sln.IsChanged((IRootMetadataObject)p.Tag)).ToList())
                (page.Controls[0] as StudioModelEditorBaseCtrl)?.EditorToModel();
            var saved = _sln.SaveDirtyObjects();
            Text = "Studio - " + _sln.Folder + " (已保存 " + saved.Count + " 个对象)";
            foreach (var obj in saved)
            {
                ValidateUtils.Clear(StudioGlobalContext.MessageContainer, _sln.Engine, obj.FullName);
                ValidateUtils.Validate(StudioGlobalContext.MessageContainer, EditorOf(obj.FullName), obj);
            }
            if (StudioGlobalContext.MessageContainer.Count > 0) ShowValidationWindow();
        }

        /// <summary>Takes the closed tab's editor out of it (an editor that leaves its parent is closed: the diagram writes its drawing back and drops its engine handlers) and disposes both.</summary>
        static void ReleaseEditor(TabPage page)
        {
            var editor = page.Controls[0];
            page.Controls.Remove(editor);
            editor.Dispose();
            page.Dispose();
        }

        StudioModelEditorBaseCtrl EditorOf(string fullName)
        {
            var page = _tabs.TabPages.Cast<TabPage>().FirstOrDefault(p => ((IRootMetadataObject)p.Tag).FullName == fullName);
            return page == null ? null : page.Controls[0] as StudioModelEditorBaseCtrl;
        }

        /// <summary>Adds a new object to the engine, saves it and shows it in the navigator.</summary>
        public void AddObject(IRootMetadataObject obj)
        {
            _sln.Engine.AddObject(obj);
            _sln.Engine.SaveObject(obj);
            _sln.Refresh();
            _navigator.InitModuleData();
            Locate(obj.FullName);
        }

        /// <summary>Saves the objects that the business form wizard made, then adds the form itself.</summary>
        public void AddBizForm(NewBizFormContext context)
        {
            context.MetadatasToAdd.ForEach(_sln.Engine.SaveObject);
            AddObject(context.BizForm);
        }

        /// <summary>The object of the selected editor tab, or null.</summary>
        IRootMetadataObject OpenObject
        {
            get { return _tabs.SelectedTab == null ? null : _tabs.SelectedTab.Tag as IRootMetadataObject; }
        }

        /// <summary>New page (blank from a layout template, or inheriting an abstract page) in the namespace of the open editor's object.</summary>
        void NewPage()
        {
            var obj = OpenObject;
            if (obj == null) { MessageBox.Show(this, "请先打开一个对象, 新页面建在它的命名空间中。"); return; }
            var d = new VALRELIO.Studio.Controls.Editor.Page.NewPageDialog(_sln.Context, obj.Namespace);
            if (d.ShowDialog(this) != DialogResult.OK) return;
            var page = d.PageInfo;
            // a child page takes its parent's views, data, states and layout, as the business form's new-page dialog makes it
            if (!string.IsNullOrEmpty(page.ParentPageName))
            {
                page = PageUtils.CreateChildPage(_sln.Engine.GetObject<PageInfo>(page.ParentPageName), page.FullName);
                page.SysVersion = d.PageInfo.SysVersion;
            }
            AddObject(page);
        }

        /// <summary>New query entity; the namespace of the open editor's object, if any, is its fixed prefix.</summary>
        void NewQuery()
        {
            var obj = OpenObject;
            var d = new NewQueryEntityDialog(_sln.Context) { QueryEntity = new VALRELIO.Runtime.Metadata.Model.Query.QueryEntityInfo { Namespace = obj == null ? null : obj.Namespace } };
            if (d.ShowDialog(this) == DialogResult.OK) AddObject(d.QueryEntity);
        }

        void NewSolution()
        {
            var d = new NewTSlnDialog();
            if (d.ShowDialog(this) != DialogResult.OK) return;
            string folder = Path.Combine(d.SolutionDir, d.SolutionName);
            Directory.CreateDirectory(folder);
            Process.Start(Application.ExecutablePath, "\"" + folder + "\"");
        }

        /// <summary>The new project's code becomes a package of the first Packages object, named by its display name.</summary>
        void NewProject()
        {
            var wizard = new HostProjectWizard();
            if (wizard.ShowDialog(this) != DialogResult.OK || string.IsNullOrEmpty(wizard.ProjectInfo.Code)) return;
            var packages = _sln.Engine.GetFullNames(RootObjectType.Packages).Select(_sln.Engine.GetObject<IPackagesInfo>).FirstOrDefault();
            if (packages == null) return;
            var item = new PackageItemInfo { Name = wizard.ProjectInfo.Code, FullName = wizard.ProjectInfo.Code };
            item.Alias.SetValue(StudioGlobalContext.CurrentCulture, wizard.ProjectInfo.DisplayName);
            packages.MultilangualFields.Add(item);
            _sln.Engine.SaveObject(packages);
        }

        /// <summary>The DDL of the chosen tables, shown in a window.</summary>
        void GenerateGSql()
        {
            var d = new GenerateGSqlDialog();
            d.InitTables(_sln.Engine.GetFullNames(RootObjectType.Table).Select(n => new TableItem(n, true)).ToArray());
            if (d.ShowDialog(this) != DialogResult.OK) return;
            var generator = new GSqlCodeGenerator();
            ShowText("GSQL", string.Join(Environment.NewLine, d.SelectedTables.Select(n => generator.Generate(_sln.Engine.GetObject<IDataTableInfo>(n), d.Flag))));
        }

        void ShowText(string title, string text)
        {
            var form = new Form { Text = title, Width = 700, Height = 500, Owner = this };
            form.Controls.Add(new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Text = text });
            form.Show();
        }

        /// <summary>The solution's BI themes by full name.</summary>
        Dictionary<string, IThemeInfo> Themes()
        {
            return _sln.Engine.GetFullNames(RootObjectType.BITheme).ToDictionary(n => n, n => _sln.Engine.GetObject<IThemeInfo>(n));
        }

        /// <summary>The data warehouse script of the solution's themes, shown in a window.</summary>
        public DWBuilderResult GenerateDW()
        {
            var result = DWDatatableBuilder.Instance.BuildDW(Themes());
            ShowText("数据仓库", result.Success ? string.Join(Environment.NewLine, result.GsqlText) : result.ErrorMsg);
            return result;
        }

        /// <summary>The cubes of the solution's themes on the OLAP server that the settings dialog names; shows what the server then holds.</summary>
        void GenerateCube()
        {
            var result = CubeBuilder.Instance.BuildCube(Themes());
            var connection = CubeBuilder.Instance.Connection;
            var text = new List<string> { result.ErrorMsg };
            if (result.Success && connection != null)
                using (var server = new Microsoft.AnalysisServices.Server())
                {
                    server.Connect(connection.ConnectionString);
                    var database = server.Databases.FindByName(connection.Database);
                    if (database != null)
                    {
                        text.AddRange(database.Dimensions.Select(d => "维度 " + d.Name + ": " + string.Join(", ", d.Attributes.Select(a => a.Name))));
                        text.AddRange(database.Cubes.Select(c => "多维数据集 " + c.Name + ": " + string.Join(", ", c.MeasureGroups.Select(g => g.Name + "(" + string.Join(", ", g.Measures.Select(m => m.Name)) + ")"))));
                    }
                }
            ShowText("多维数据库", string.Join(Environment.NewLine, text));
        }

        /// <summary>The open page's JS, CSS, resource and library lists; the page is saved with them.</summary>
        void EditPageResources()
        {
            var page = OpenObject as PageInfo;
            if (page == null) { MessageBox.Show(this, "请先打开一个页面。"); return; }
            using (var form = new Form { Text = "页面资源 - " + page.FullName, Width = 700, Height = 450 })
            {
                var editor = new PageResourceEditCtrl { Context = _sln.Context, Dock = DockStyle.Fill };
                form.Controls.Add(editor);
                form.Controls.Add(new Button { Text = "关闭", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK });
                editor.ModelToEditor(page);
                form.ShowDialog(this);
                editor.EditorToModel();
            }
            _sln.Context.DirtyObjects.Add(page, null);
        }

        /// <summary>The layout templates of the solution's resource folders; the chosen one becomes the open page's layout.</summary>
        void ShowLayoutDialog()
        {
            var page = OpenObject as PageInfo;
            using (var d = new LayoutDialog(_sln.Context))
            {
                d.OnSelectedTemplate += t =>
                {
                    if (page == null) return;
                    var old = page.Layout.Parts.ToList();
                    page.Layout.Template = t.TemplateFile;
                    page.Layout.Parts.Clear();
                    foreach (var part in t.Parts.Select(p => new PartInfo { Name = p.Name }))
                    {
                        // a part of the same name keeps its views
                        old.Where(o => o.Name == part.Name).SelectMany(o => o.ViewNames).ToList().ForEach(part.ViewNames.Add);
                        page.Layout.Parts.Add(part);
                    }
                };
                d.ShowDialog(this);
            }
            (page == null ? null : EditorOf(page.FullName))?.ModelToEditor(page);
        }

        /// <summary>Moves the objects to another namespace (the wizard shows what refers to them); what refers to them follows.</summary>
        void MoveMetadata(IEnumerable<IRootMetadataObject> objects)
        {
            var context = new MoveMetadataContext(_sln.Engine, objects);
            var namespaces = _sln.Engine.GetFullNames().Select(_sln.Engine.GetObject).Select(o => o.Namespace).Where(n => !string.IsNullOrEmpty(n)).Distinct().OrderBy(n => n);
            using (var wizard = new HostMoveMetadataWizard(context, namespaces))
                if (wizard.ShowDialog(this) != DialogResult.OK || context.DestItem == null) return;
            string dest = context.DestItem.FullName;
            foreach (var obj in context.MetadataObjects.Where(o => o.Namespace != dest))
            {
                string from = obj.Namespace;
                obj.Namespace = dest;
                _sln.Engine.SaveObject(obj);
                new DefaultRefactorCommand(_sln.Engine.RefManager, new[] { new MetadataDescription(obj.FullName, obj.ObjectType, "Namespace", from, dest) }).Excute();
            }
            _sln.Refresh();
            _navigator.InitModuleData();
        }

        Form _validationForm;

        /// <summary>The validation messages; a double-click opens the object and points at the faulty value.</summary>
        void ShowValidationWindow()
        {
            if (_validationForm != null && !_validationForm.IsDisposed) { _validationForm.Activate(); return; }
            var window = new ValidationErrorWindow { Dock = DockStyle.Fill };
            window.ValidationMessageDblClick += m =>
            {
                Locate(m.FullName);
                var editor = EditorOf(m.FullName);
                if (editor != null) editor.SetValidationResult(ValidateUtils.GetResults(StudioGlobalContext.MessageContainer, m.Engine, m.FullName), m.ValidationResult);
            };
            _validationForm = new Form { Text = "验证错误", Width = 700, Height = 300, Owner = this };
            _validationForm.Controls.Add(window);
            _validationForm.Show();
            window.RefreshErrorStatus();
        }

        /// <summary>Selects the named object in the navigator and opens its editor.</summary>
        public void Locate(string fullName)
        {
            var node = Find(_sln.Root, fullName);
            if (node == null)
            {
                UIUtils.ShowError("找不到元数据: " + fullName);
                return;
            }
            node.Model.SetSelectNode(node);
            OpenEditor(node);
        }

        static INavigatorNode Find(INavigatorNode parent, string fullName)
        {
            foreach (INavigatorNode child in parent.Nodes)
            {
                var found = child.FullName == fullName && child.NodeTag != null ? child : Find(child, fullName);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>The navigator's context menu: open the selected object's editor, refresh the solution, move the selected objects.</summary>
        public IStudioUIAction[] BuildActions()
        {
            return new IStudioUIAction[]
            {
                new HostAction("Open", "打开(&O)", 0, sel => sel.OfType<INavigatorNode>().Any(n => _sln.GetObject(n) != null),
                    sel => sel.OfType<INavigatorNode>().ToList().ForEach(n => OpenEditor(n))),
                new HostAction("Refresh", "刷新(&R)", 1, sel => true, sel => { _sln.Refresh(); _navigator.InitModuleData(); }),
                new HostAction("Move", "移动到(&M)...", 2, sel => sel.OfType<INavigatorNode>().Any(n => _sln.GetObject(n) != null),
                    sel => MoveMetadata(sel.OfType<INavigatorNode>().Select(_sln.GetObject).Where(o => o != null).ToList()))
            };
        }

        class HostAction : IStudioUIAction
        {
            readonly Func<IList, bool> _enabled;
            readonly Action<IList> _run;
            IStructSelection _selection;

            public HostAction(string id, string text, int priority, Func<IList, bool> enabled, Action<IList> run)
            {
                Id = id; Text = text; Priority = priority; _enabled = enabled; _run = run;
            }

            public string Id { get; private set; }
            public string Text { get; private set; }
            public Image TargetImage { get { return null; } }
            public Keys? ShortcutKey { get { return null; } }
            public string Group { get { return "Solution"; } }
            public int Priority { get; private set; }
            public bool IsEnabled { get { return _enabled(Selected); } }
            public bool IsVisible { get { return true; } }
            public string ParentAction { get { return null; } }
            public void Run() { _run(Selected); }
            public void ChangeSelection(IStructSelection selection) { _selection = selection; }
            // the selection source's objects now (the menu is built once, before anything is selected)
            IList Selected { get { return (_selection == null ? null : _selection.SelectedObjects) ?? new object[0]; } }
        }

        /// <summary>A shell command that hands its argument on (MenuCommand.Invoke(arg) drops it).</summary>
        class HostCommand : MenuCommand
        {
            readonly Action<object> _run;
            public HostCommand(Action<object> run) : base(null, new CommandID(Guid.Empty, 0)) { _run = run; }
            public override void Invoke() { _run(null); }
            public override void Invoke(object arg) { _run(arg); }
        }
    }
}
