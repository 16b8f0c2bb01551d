/*
 * Edits one page's views in a split pane: the left tree shows the page and the views under it, and
 * the right panel hosts an editor for the selected node. ModelToUI loads the page as the tree's
 * only input. Each selection runs AfterSelect, which picks an editor by the model's type through a
 * per-page cache and fills it from that model. Toolbar and context-menu commands come back through
 * GetCommandState and ExecuteCommand, which add views to the page or to a selected container view,
 * or cut, copy, paste, delete and reorder them. moveState links AfterSelect and GetCommandState,
 * so move commands follow the last selection.
 */
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model.UI.TabView;
using VALRELIO.Runtime.Metadata.Model.UI.TreeView;
using VALRELIO.Runtime.Metadata.Model.UI.WindowView;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Controls.Common.Tree;
using VALRELIO.Studio.Controls.Editor.Page.Commands;
using VALRELIO.Studio.Controls.Editor.Page.Entity;
using VALRELIO.Studio.Controls.Editor.Page.Grid;
using VALRELIO.Studio.Controls.Editor.Page.Query;
using VALRELIO.Studio.Controls.Editor.Page.Tab;
using VALRELIO.Studio.Controls.Editor.Page.Toolbar;
using VALRELIO.Studio.Controls.Editor.Page.Tree;
using VALRELIO.Studio.Controls.Editor.Page.WindowView;
using VALRELIO.Studio.Controls.TreeProvider;
using VALRELIO.Studio.Controls.Utils;
using VALRELIO.Studio.Editor.Utils;
using VALRELIO.Studio.Controls.Editor.Page.States;
using System.Collections.Generic;
using System.Linq;
using VALRELIO.Studio.Controls.Common.Application;
using System.Drawing;
using System.ComponentModel;

namespace VALRELIO.Studio.Controls.Editor.Page
{
    /// <summary>
    /// Acts as its own command target, and gives the inherited tree logic its tree through the
    /// TreeView override near the end of the class.
    /// </summary>
    public class ViewsCtrl : TreeContainerBaseCtrl, IStudioCommandTarget
    {
        #region Fields
        /// <summary>
        /// The page being edited, set in ModelToUI. New views go here unless a container view is
        /// current, and its layout, tab and window bindings are read from here.
        /// </summary>
        IPageInfo _pageInfo;
        /// <summary>
        /// GetEditor looks up editor controls here, keyed by the current EditorObject, and places
        /// them in the right-hand panel.
        /// </summary>
        private ViewsCtrlCache _ViewsCtrlCache;
        /// <summary>
        /// Designer container that owns the image list, so Dispose releases it.
        /// </summary>
        private IContainer components;
        private SplitContainer splitContainer;
        private ToolStrip tsViews;
        private ImageList imageList;
        /// <summary>
        /// Tree whose CurrentNode drives command states, the parent chosen for new views, and which
        /// editor is shown.
        /// </summary>
        private TreeViewCtrl tvwViews;
        List<StudioModelEditorBaseCtrl> _ctrlsCache = new List<StudioModelEditorBaseCtrl>();
        #endregion

        #region Constructors
        public ViewsCtrl()
        {
            // Must run first, because the next lines use tvwViews and tsViews, which it creates.
            this.InitializeComponent();
            tvwViews.AfterSelect += AfterSelect;
            this.InitStudioCommandContainer();
            _ViewsCtrlCache = new ViewsCtrlCache();
        }
        #endregion // Constructors

        #region IStudioCommandTarget Members

        private void InitStudioCommandContainer()
        {
            // Command lists and menus are built once, and both the context menu and the toolbar
            // come from this single container.
            StudioCommandContainer commandContainer = new StudioCommandContainer();
            // With this control as target, the container calls ExecuteCommand and GetCommandState
            // below.
            commandContainer.Target = this;

            // Groups the add-view commands under one parent command. The separate add commands
            // registered after it are the handlers for these IDs.
            AddViewCmd addViewCmd = new AddViewCmd();
            addViewCmd.AddSubCommand(StudioCmdID.cmdidAddToolBarView);
            addViewCmd.AddSubCommand(StudioCmdID.cmdidAddEntityView);
            addViewCmd.AddSubCommand(StudioCmdID.cmdidAddGridView);
            addViewCmd.AddSubCommand(StudioCmdID.cmdidAddQueryView);
            addViewCmd.AddSubCommand(StudioCmdID.cmdidAddTabView);
            addViewCmd.AddSubCommand(StudioCmdID.cmdidAddTreeView);
            addViewCmd.AddSubCommand(StudioCmdID.cmdidAddTreeGridView);
            addViewCmd.AddSubCommand(StudioCmdID.cmdidAddChartView);
            addViewCmd.AddSubCommand(StudioCmdID.cmdidAddCustomView);
            addViewCmd.AddSubCommand(StudioCmdID.cmdidAddWindowView);          
            commandContainer.AddCommand(addViewCmd);

            commandContainer.AddCommand(new AddToolBarViewCmd());
            commandContainer.AddCommand(new AddEntityViewCmd());
            commandContainer.AddCommand(new AddGridViewCmd());
            commandContainer.AddCommand(new AddQueryViewCmd());
            commandContainer.AddCommand(new AddTabViewCmd());
            commandContainer.AddCommand(new AddTreeViewCmd());
            commandContainer.AddCommand(new AddTreeGridViewCmd());
            commandContainer.AddCommand(new AddChartViewCmd());
            commandContainer.AddCommand(new AddCustomViewCmd());
            commandContainer.AddCommand(new AddWindowViewCmd());

            // Clipboard, delete and reorder commands. Their enabled state comes from
            // GetCommandState.
            commandContainer.AddCommand(new CommonCommands.CutCmd());
            commandContainer.AddCommand(new CommonCommands.CopyCmd());
            commandContainer.AddCommand(new CommonCommands.PasteCmd());
            commandContainer.AddCommand(new CommonCommands.DeleteCmd());
            commandContainer.AddCommand(new CommonCommands.MoveUpCmd());
            commandContainer.AddCommand(new CommonCommands.MoveDownCmd());

            // The same container produces the tree's right-click menu and fills the view toolbar.
            this.tvwViews.ContextMenuStrip = commandContainer.BuildContextMenu() ;
            commandContainer.BuildToolStrip(tsViews);
        }

        public void ExecuteCommand(StudioCmdID commandId)
        {
            // Ends any edit still in progress in this control before the command changes the view
            // list.
            UIUtils.EndCurrentEdit(this);
            switch (commandId)
            {
                case StudioCmdID.cmdidAddToolBarView:
                    // The toolbar and tab dialogs receive the editor Context. The other dialogs
                    // receive the page and a false flag.
                    this.ShowNewViewForm(new NewToolBarViewDialog(_pageInfo, this.Context));
                    break;
                case StudioCmdID.cmdidAddEntityView:
                    this.ShowNewViewForm(new NewEntityViewDialog(_pageInfo, false));
                    break;
                case StudioCmdID.cmdidAddGridView:
                    this.ShowNewViewForm(new NewGridViewDialog(_pageInfo, false));
                    break;
                case StudioCmdID.cmdidAddQueryView:
                    this.ShowNewViewForm(new NewQueryViewDialog(_pageInfo, false));
                    break;
                case StudioCmdID.cmdidAddTabView:
                    this.ShowNewViewForm(new NewTabViewDialog(_pageInfo, this.Context));
                    break;
                case StudioCmdID.cmdidAddTreeView:
                    this.ShowNewViewForm(new NewTreeViewDialog(_pageInfo, false));
                    break;
                case StudioCmdID.cmdidAddTreeGridView:
                    this.ShowNewViewForm(new NewTreeGridDialog(_pageInfo, false));
                    break;
                case StudioCmdID.cmdidAddChartView:
                    // Chart, custom, window and container views are created at once with a
                    // generated name, without a dialog.
                    this.AddChartView();
                    break;
                case StudioCmdID.cmdidAddCustomView:
                    this.AddCustomView();
                    break;
                case StudioCmdID.cmdidAddWindowView:
                    this.AddWindowView();
                    break;
                case StudioCmdID.cmdidAddContainerView:
                    this.AddAddContainerView();
                    break;
                // Cut is Copy followed by Delete, so it inherits Delete's rules: the page node
                // cannot be cut and shows an error instead, and an inherited view is only copied.
                case StudioCmdID.cmdidCut:
                    this.Copy();
                    if (this.DeleteCmdState == CommandState.Enabled)
                    {
                        this.Delete();
                    }
                    break;
                case StudioCmdID.cmdidCopy:
                    this.Copy();
                    break;
                case StudioCmdID.cmdidPaste:
                    this.Paste();
                    break;
                case StudioCmdID.cmdidDelete:
                    this.Delete();
                    break;
                case StudioCmdID.cmdidMoveUp:
                    this.MoveUp();
                    break;
                case StudioCmdID.cmdidMoveDown:
                    this.MoveDown();
                    break;
            }
        }

        public CommandState GetCommandState(StudioCmdID commandId)
        {
            switch (commandId)
            {
                // Adding a view is always allowed, whatever is selected.
                case StudioCmdID.cmdidAddToolBarView:
                case StudioCmdID.cmdidAddEntityView:
                case StudioCmdID.cmdidAddGridView:
                case StudioCmdID.cmdidAddQueryView:
                case StudioCmdID.cmdidAddTabView:
                case StudioCmdID.cmdidAddTreeView:
                case StudioCmdID.cmdidAddTreeGridView:
                case StudioCmdID.cmdidAddChartView:
                case StudioCmdID.cmdidAddCustomView:
                case StudioCmdID.cmdidAddWindowView:
                case StudioCmdID.cmdidAddContainerView:
                    return CommandState.Enabled;

                case StudioCmdID.cmdidDelete:
                    // Disabled when nothing is selected or the selected model is inherited.
                    return this.DeleteCmdState;

                case StudioCmdID.cmdidMoveUp:
                case StudioCmdID.cmdidMoveDown:
                    // moveState is set in AfterSelect: enabled only while a view node, not the
                    // page, is selected.
                    return this.moveState;

                case StudioCmdID.cmdidCut:
                case StudioCmdID.cmdidCopy:
                    // Enabled whenever the tree has any node. Copy itself does nothing when the
                    // first node is current.
                    return this.CommonCmdState;

                case StudioCmdID.cmdidPaste:
                    return this.PasteCmdState;
                default:
                    return CommandState.Disabled;
            }
        }

        CommandState DeleteCmdState
        {
            get
            {
                // Inherited objects cannot be deleted. Cut checks this too, so cutting an
                // inherited view leaves it in place after copying.
                if (tvwViews.CurrentNode == null || (tvwViews.CurrentNode.TargetModel as IMetadataObject).IsInherited)
                {
                    return CommandState.Disabled;
                }
                return CommandState.Enabled;
            }
        }

        CommandState CommonCmdState
        {
            get
            {
                if (tvwViews.Nodes.Length > 0)
                {
                    return CommandState.Enabled;
                }
                return CommandState.Disabled;
            }
        }

        CommandState PasteCmdState
        {
            get
            {
                // Paste is possible only when the clipboard holds data that ClipboardUtils can
                // read as an IBaseView.
                if (!ClipboardUtils<IBaseView>.ContainsData())
                {
                    return CommandState.Disabled;
                }
                return CommandState.Enabled;
            }
        }

        private void ShowNewViewForm(NewViewDialogForm dialogFrm)
        {
            // A cancelled dialog adds nothing. Only an OK result hands NewViewInfo to
            // SwitchAddView.
            if (dialogFrm.ShowDialog() == DialogResult.OK)
            {
                this.SwitchAddView(dialogFrm.NewViewInfo);
            }
        }

        private void SwitchAddView(IBaseView view)
        {
            // This reads CurrentNode, so a node must be selected. With a container view selected,
            // the new view nests inside it; with the page or any other view selected, it goes to
            // the page's top-level Views.
            if (tvwViews.CurrentNode.TargetModel is IContainerViewInfo)
            {
                (tvwViews.CurrentNode.TargetModel as IContainerViewInfo).Views.Add(view);
            }
            else
            {
                _pageInfo.Views.Add(view);
            }
        }

        private void AddChartView()
        {
            ChartViewInfo chartView = new ChartViewInfo();
            // The name is made from the base "chartView" and checked against the page's views. The
            // view is then placed like dialog-created views.
            chartView.Name = ViewBindingHelper.CreateViewName<ChartViewInfo>(this._pageInfo, "chartView");
            this.SwitchAddView(chartView);
        }

        private void AddAddContainerView()
        {
            // Container views always go to the page's top level, even when another container is
            // selected.
            IContainerViewInfo viewInfo = new ContainerViewInfo();
            viewInfo.Name = ViewBindingHelper.CreateViewName<IContainerViewInfo>(this._pageInfo, "containerView");
            _pageInfo.Views.Add(viewInfo);
        }

        private void AddCustomView()
        {
            CustomViewInfo customView = new CustomViewInfo();
            customView.Name = ViewBindingHelper.CreateViewName<CustomViewInfo>(this._pageInfo, "customView");
            this.SwitchAddView(customView);
        }

        private void AddWindowView()
        {
            // Window views are likewise always added to the page itself, not to a selected
            // container.
            WindowViewInfo windowView = new WindowViewInfo();
            windowView.Name = ViewBindingHelper.CreateViewName<WindowViewInfo>(this._pageInfo, "windowView");
            _pageInfo.Views.Add(windowView);
        }

        private void MoveUp()
        {
            // Reordering is done by the tree on its selected nodes. It is only enabled for view
            // nodes.
            this.tvwViews.MoveUpSelectedNodes();
        }

        private void MoveDown()
        {
            this.tvwViews.MoveDownSelectedNodes();
        }

        public void Copy()
        {
            // The first tree node is never copied, so copying with it current has no effect.
            if (tvwViews.CurrentNode == this.tvwViews.Nodes[0])
            {
                return;
            }
            // The model goes onto the clipboard as IBaseView. Paste reads it back with the same
            // generic type.
            ClipboardUtils<IBaseView>.CopyToClipboard(tvwViews.CurrentNode.TargetModel as IBaseView);
        }

        public void Paste()
        {
            // GetFromClipboard may yield null; then nothing is pasted.
            IBaseView view = ClipboardUtils<IBaseView>.GetFromClipboard();
            if (view == null)
            {
                return;
            }
            // The pasted copy is marked as local. Otherwise DeleteCmdState would treat it as
            // inherited and block deleting it.
            view.IsInherited = false;
            this.AddNewNode(view);
        }

        public void Delete()
        {
            if (tvwViews.CurrentNode != null )
            {
                // The page node is never removed; the user sees an error instead.
                if (tvwViews.CurrentNode.TargetModel is IPageInfo)
                {
                    UIMessageBox.Error(Resources.StudioUIResource.CANNOT_DELETE_PAGE);
                    return;
                }
                else if (tvwViews.CurrentNode.TargetModel is BaseView)
                {

                    // Clears stored page state for every selected node that holds a BaseView,
                    // before the nodes are removed.
                    PageStateHelper pageStateHelper = new PageStateHelper(this._pageInfo);
                    pageStateHelper.ClearViewsState(this.tvwViews.SelectedNodes.Where(x => x.TargetModel is BaseView).Select(x => x.TargetModel).Cast<BaseView>().ToArray());
                    // Only the current node's name is used for the clean-up of references below.
                    string viewName = (tvwViews.CurrentNode.TargetModel as BaseView).Name;
                    // Any tab in the page's top-level tab views that points at the deleted view
                    // gets an empty ViewRef. It does not keep a dangling name.
                    if (this._pageInfo.Views.Any(v => v is TabViewInfo))
                    {
                        var tabViews = this._pageInfo.Views.Where(v => v is TabViewInfo).Cast<TabViewInfo>();
                        foreach (var tabView in tabViews) {

                            foreach (ITabInfo tab in tabView.Tabs)
                            {
                                if (tab.ViewRef == viewName)
                                {
                                    tab.ViewRef = string.Empty;
                                }
                            }
                        }
                    }

                    // Removes the name from every layout part, so the layout no longer places the
                    // deleted view.
                    foreach (PartInfo part in this._pageInfo.Layout.Parts)
                    {
                        part.ViewNames.Remove(viewName);
                    }
                    // The model objects are removed through the tree once all references have been
                    // cleared.
                    this.tvwViews.RemoveSelectedNodes(null, null);
                }
            }
        }
        #endregion

        #region Save & Load
        private void AfterSelect(object sender, TreeCtrlEventArgs args)
        {
            INodeModel model = args.NodeModel;
            object nodeData = model.TargetModel;
            // This is null when the node's model is not an AbstractMetadataObject. CreateEditor
            // then falls through to the layout editor.
            AbstractMetadataObject view = nodeData as AbstractMetadataObject;           
            // Move up and down apply only to views. Selecting the page disables them.
            if (nodeData is BaseView)
            {
                moveState = CommandState.Enabled;
            }
            else
            {
                moveState = CommandState.Disabled;
            }
            // The editor comes from the cache through GetEditor, and is docked to fill the
            // right-hand panel.
            StudioModelEditorBaseCtrl ctrl = this.CreateEditor(view);
            ctrl.Dock = DockStyle.Fill;
            if (view is IPageInfo)
            {
                // For the page node, the editor is PageLayoutConfigCtrl. It is offered only views
                // that are free to place in the layout.
                List<string> inTabViewNames = ViewBindingHelper.GetInTabViewName(_pageInfo);
                List<string> inWindowViewNames = ViewBindingHelper.GetInWindowViewNames(_pageInfo);
                List<string> nonBindViewNames = ViewBindingHelper.GetNonBindViewName(_pageInfo);
                List<string> notBindViews = new List<string>();
                notBindViews.AddRange(inTabViewNames);          
                notBindViews.AddRange(inWindowViewNames);
                notBindViews.AddRange(nonBindViewNames);
                List<string> allViews = this._pageInfo.Views.Select(v => v.Name).ToList();
                // Except works as a set difference. Example: views A, B, C, with B inside a tab,
                // leave [A, C] available.
                List<string> layoutViews = allViews.Except(notBindViews).ToList();
                (ctrl as PageLayoutConfigCtrl).AvailableViews = layoutViews;
                // The layout editor edits the page's Layout object, not the page itself.
                ctrl.ModelToEditor(_pageInfo.Layout);
            }
            else
            {
                ctrl.ModelToEditor(view);
            }
        }
        protected override void ModelToUI(object editorModel)
        {
            // A new provider is set on each load, with this control's image list and Context.
            PageViewProvider provider = new PageViewProvider();
            provider.Images = imageList;
            provider.Context = this.Context;
            this.tvwViews.TreeProvider = provider;
            // _pageInfo and EditorObject must both be set before the tree is filled. GetEditor
            // keys its cache on EditorObject.
            this._pageInfo = (IPageInfo)editorModel;
            this.EditorObject = editorModel;
            // The page is the tree's only input object; its views appear as nodes below it.
            tvwViews.InitInput(
              new object[] { _pageInfo }, false);
            tvwViews.ExpandAll();
            // Selects the last node after expanding, but only when the tree has nodes.
            if (tvwViews.Nodes.Length > 0)
            {
                tvwViews.CurrentNode = tvwViews.Nodes[tvwViews.Nodes.Length - 1];
            }
            // Resets the value-changed handler on the new model after the tree is loaded.
            this.ResetValueChangedHandler(editorModel);
         
        }

        #endregion

        #region private methods

        /// <summary>
        /// 创建editor
        /// </summary>
        private StudioModelEditorBaseCtrl CreateEditor(IMetadataObject view)
        {
            // The checks run in order and the first match wins, so a model matching several types
            // gets the earlier editor. Anything unmatched, including the page, gets
            // PageLayoutConfigCtrl, which AfterSelect relies on.
            if (view is ToolbarViewInfo)
            {
                return this.GetEditor<ToolbarViewControl>();
            }
            else if (view is IQueryViewInfo)
            {
                return this.GetEditor<QueryViewCtrl>();
            }
            else if (view is EntityViewInfo)
            {
                return this.GetEditor<EntityViewCtrl>();
            }
            else if (view is VALRELIO.Runtime.Metadata.Model.UI.TreeGridView.TreeGridViewInfo)
            {
                return this.GetEditor<TreeGridViewControl>();
            }
            else if (view is GridViewInfo)
            {
                return this.GetEditor<GridViewCtrl>();
            }
            else if (view is ITabViewInfo)
            {
                return this.GetEditor<TabViewCtrl>();
            }
            else if (view is VALRELIO.Runtime.Metadata.Model.UI.TreeView.TreeViewInfo)
            {
                return this.GetEditor<TreeViewControl>();
            }
            else if (view is CustomViewInfo)
            {
                return this.GetEditor<CustomViewCtrl>();
            }
            else if (view is IWindowViewInfo)
            {
                return this.GetEditor<WindowViewCtrl>();
            }
            else if (view is IContainerViewInfo)
            {
                return this.GetEditor<ContainerViewCtrl>();
            }
            else
            {
                return this.GetEditor<PageLayoutConfigCtrl>();
            }
        }

        private T GetEditor<T>() where T : StudioModelEditorBaseCtrl
        {
            // The cache is looked up per edited page, then asked for an editor of type T.
            var ctrl = _ViewsCtrlCache.GetInstance((IMetadataObject)EditorObject).GetEditorCtrl<T>();
            if (ctrl != null)
            {
                // A found editor is registered with the cache for the right-hand panel. The result
                // is returned either way.
                _ViewsCtrlCache.AddBaseCtrl<T>(ctrl, splitContainer.Panel2);
            }
            return ctrl;
        }

        private void AddNewNode(IBaseView child)
        {
            // A null view, such as from an empty clipboard, adds nothing.
            if (child == null)
            {
                return;
            }

            // Chooses the parent the same way SwitchAddView does: the selected container view, or
            // else the page.
            if (tvwViews.CurrentNode.TargetModel is IContainerViewInfo)
            {
                var parentViewInfo = tvwViews.CurrentNode.TargetModel as IContainerViewInfo;
                // An empty name is replaced by a default first, then made unique among the
                // siblings. Example: an unnamed grid view starts as "GridView" and is adjusted by
                // GetUniqueName if that name is taken.
                child.Name = EditorUtils.GetUniqueName(parentViewInfo.Views.ToArray(), child.Name == "" ? GetDefaultName(child) : child.Name);
                parentViewInfo.Views.Add(child);
            }
            else
            {
                child.Name = EditorUtils.GetUniqueName(_pageInfo.Views.ToArray(), child.Name == "" ? GetDefaultName(child) : child.Name);
                _pageInfo.Views.Add(child);
            }
        }

        private string GetDefaultName(IBaseView baseView)
        {
            // The checks run in order and the first match wins. Types not listed, such as chart,
            // custom or window views, get "BaseView".
            if (baseView is ToolbarViewInfo)
            {
                return "ToolbarView";
            }
            else if (baseView is IEntityViewInfo)
            {
                return "EntityView";
            }
            else if (baseView is IGridViewInfo)
            {
                return "GridView";
            }
            else if (baseView is ITabViewInfo)
            {
                return "TabView";
            }
            else if (baseView is ITreeViewInfo)
            {
                return "TreeView";
            }
            else
            {
                return "BaseView";
            }
        }
        #endregion

        #region Fields

        /// <summary>
        /// The base class reaches the views tree through this property.
        /// </summary>
        protected override TreeViewCtrl TreeView
        {
            get { return this.tvwViews; }
        }
        #endregion
        /// <summary>
        /// Starts disabled and is updated by AfterSelect on every selection.
        /// </summary>
        private CommandState moveState = CommandState.Disabled;
        #region Windows Form Designer generated code
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the image list, so disposing it frees that list along with this
            // control.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewsCtrl));
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.tvwViews = new VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl();
            this.tsViews = new System.Windows.Forms.ToolStrip();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.tvwViews);
            this.splitContainer.Panel1.Controls.Add(this.tsViews);
            this.splitContainer.Size = new System.Drawing.Size(800, 394);
            this.splitContainer.SplitterDistance = 210;
            this.splitContainer.TabIndex = 1;
            // 
            // tvwViews
            // 
            this.tvwViews.CurrentNode = null;
            this.tvwViews.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvwViews.DragDropSupport = null;
            this.tvwViews.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.tvwViews.Location = new System.Drawing.Point(0, 25);
            this.tvwViews.MultiSelect = false;
            this.tvwViews.Name = "tvwViews";
            this.tvwViews.SelectedNodes = new VALRELIO.Studio.Controls.Common.Tree.INodeModel[0];
            this.tvwViews.Size = new System.Drawing.Size(210, 369);
            this.tvwViews.TabIndex = 1;
            this.tvwViews.TreeProvider = null;
            // 
            // tsViews
            // 
            this.tsViews.Location = new System.Drawing.Point(0, 0);
            this.tsViews.Name = "tsViews";
            this.tsViews.Size = new System.Drawing.Size(210, 25);
            this.tsViews.TabIndex = 0;
            this.tsViews.Text = "toolStrip1";
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "ChartView");
            this.imageList.Images.SetKeyName(1, "QueryView");
            this.imageList.Images.SetKeyName(2, "TabView");
            this.imageList.Images.SetKeyName(3, "ToolBarView");
            this.imageList.Images.SetKeyName(4, "EntityView");
            this.imageList.Images.SetKeyName(5, "TreeView");
            this.imageList.Images.SetKeyName(6, "TreeGridView");
            this.imageList.Images.SetKeyName(7, "Page");
            this.imageList.Images.SetKeyName(8, "GridView");
            this.imageList.Images.SetKeyName(9, "CustomView");
            this.imageList.Images.SetKeyName(10, "WindowView");
            this.imageList.Images.SetKeyName(11, "Container");
            // 
            // ViewsCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Name = "ViewsCtrl";
            this.Size = new System.Drawing.Size(800, 394);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        #endregion
    }
}
