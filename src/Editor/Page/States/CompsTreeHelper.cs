/*
 * Fills a WinForms TreeView either with a page's actions or with its views and their children:
 * toolbar categories and buttons, entity categories and fields, grid columns, and tabs. Every node
 * gets a TreeNodelModel in its Tag, and that model is also appended to AllNodeModels. LoadAction
 * and LoadComponents each clear the visible nodes, build new ones through CreateNodeModel and
 * CreateNode, and then expand every root. Neither does anything if the page info or tree view
 * passed to the constructor was null. The node list is cleared on each load, but the model list is
 * only appended to, so it keeps models from earlier loads unless a caller replaces it through the
 * setter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALRELIO.Runtime.Metadata.Model.UI;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI.TabView;
namespace VALRELIO.Studio.Controls.Editor.Page.States
{
    /// <summary>
    /// Data carried in each node's Tag: the component name, whether the node is a branch or a leaf,
    /// and a display alias.
    /// </summary>
    internal class TreeNodelModel
    {
        private IMultilingualField _alias;

        public IMultilingualField Alias
        {
            get { return _alias; }
            set { _alias = value; }
        }
        public string CompName;
        public NodeType NodeType;

        /// <summary>
        /// Alias starts as an empty MultilingualField rather than null, so CreateNode can call
        /// Alias.ToString() even when no alias was given.
        /// </summary>
        public TreeNodelModel()
        {
            _alias = new MultilingualField();
        }
    }
    internal class CompsTreeHelper
    {
        private IPageInfo pageInfo;
        private TreeView treeView;
        /// <summary>
        /// Toolbar item types that LoadToolbarInfo skips entirely; items of these types get neither
        /// a node nor a model.
        /// </summary>
        private List<ComponentType> excludeToolBarItemType;
        internal List<TreeNodelModel> AllNodeModels
        {
            get { return _allNodeModels; }
            set { _allNodeModels = value; }
        }

        private List<TreeNodelModel> _allNodeModels;

        public CompsTreeHelper(IPageInfo _pageInfo, TreeView _treeView)
        {
            pageInfo = _pageInfo;
            treeView = _treeView;
            _allNodeModels = new List<TreeNodelModel>();
            excludeToolBarItemType = new List<ComponentType> { ComponentType.Dropdown, ComponentType.DropdownItem, ComponentType.BoxGroup, ComponentType.Radio };
        }

        /// <summary>
        /// Builds one root node per page action, using the action's Text as its alias and the
        /// "action" image, with no children.
        /// </summary>
        public void LoadAction()
        {
            if (pageInfo == null || treeView == null)
            {
                return;
            }
            treeView.Nodes.Clear();
            TreeNodelModel m;
            TreeNode tn;
            foreach (var model in pageInfo.Actions)
            {
                m = CreateNodeModel(NodeType.Branch, model.Name, model.Text);
                _allNodeModels.Add(m);
                tn = CreateNode(model.Name, m, "action");
                treeView.Nodes.Add(tn);
            }
            ExpandTree();
        }
        /// <summary>
        /// With loadChild false, only the view root nodes are built.
        /// </summary>
        public void LoadComponents(List<IBaseView> views, bool loadChild = true)
        {
            if (pageInfo == null || treeView == null)
            {
                return;
            }
            treeView.Nodes.Clear();
            BuidViews(views, loadChild);
            ExpandTree();
        }

        /// <summary>
        /// Each view becomes a root node, and its empty image key from CreateNode is replaced by a
        /// key for its type. The first type test that matches decides the image and the children. A
        /// view of any other type stays a root with no image and no children.
        /// </summary>
        private void BuidViews(List<IBaseView> views, bool loadChild)
        {
            TreeNodelModel viewModel;
            TreeNode viewNode;
            foreach (var view in views)
            {
                viewModel = CreateNodeModel(NodeType.Branch, view.Name, view.Alias);
                _allNodeModels.Add(viewModel);
                viewNode = CreateNode(view.Name, viewModel, "");
                treeView.Nodes.Add(viewNode);
                if (view is ToolbarViewInfo)
                {
                    SetNodeImage(viewNode, "ToolBarView");
                    if (loadChild)
                    {
                        LoadToolbarInfo(view.Toolbar, viewNode);
                    }
                }
                else if (view is EntityViewInfo)
                {
                    SetNodeImage(viewNode, "EntityView");
                    if (loadChild)
                    {
                        InitEntityViewFields(view, viewNode);
                    }
                }
                else if (view is GridViewInfo)
                {
                    SetNodeImage(viewNode, "GridView");
                    if (loadChild)
                    {
                        InitGridViewCols(view, viewNode);
                    }
                }
                else if (view is ITabViewInfo)
                {
                    SetNodeImage(viewNode, "TabView");
                    if (loadChild)
                    {
                        InitTabView(view, viewNode);
                    }
                }
            }
        }
        /// <summary>
        /// Called only after the ITabViewInfo check, so the cast succeeds; each tab becomes a leaf
        /// under the view node.
        /// </summary>
        private void InitTabView(IBaseView baseView, TreeNode parentNode)
        {
            ITabViewInfo tabView = baseView as ITabViewInfo;
            TreeNodelModel model;
            TreeNode node;
            foreach (var item in tabView.Tabs)
            {
                model = CreateNodeModel(NodeType.Leaf, item.Name, item.Alias);
                _allNodeModels.Add(model);
                node = CreateNode(item.Name, model, "Tab");
                parentNode.Nodes.Add(node);
            }
        }
        /// <summary>
        /// Categories become branches under parentNode, and their items become leaves under each
        /// category.
        /// </summary>
        private void LoadToolbarInfo(MetadataList<IToolbarCategoryInfo> toolbar, TreeNode parentNode)
        {
            TreeNodelModel cateModel;
            TreeNode cateNode;
            IMultilingualField label;
            TreeNodelModel btnModel;
            TreeNode btnNode;
            foreach (var cate in toolbar)
            {
                cateModel = CreateNodeModel(NodeType.Branch, cate.Name, null);
                _allNodeModels.Add(cateModel);
                cateNode = CreateNode(cate.Name, cateModel, "Cate");
                parentNode.Nodes.Add(cateNode);
                foreach (var item in cate.Items)
                {
                    if (excludeToolBarItemType.Contains(item.Type))
                    {
                        continue;
                    }
                    // The label is reset for every item; "Text" takes precedence over
                    // "FieldLabel". If neither is present, or the value is not an
                    // IMultilingualField, the node shows only the item name.
                    label = null;
                    if (item.Properties.ContainsKey("Text"))
                    {
                        label = item.Properties["Text"].Value as IMultilingualField;
                    }
                    else if (item.Properties.ContainsKey("FieldLabel"))
                    {
                        label = item.Properties["FieldLabel"].Value as IMultilingualField;
                    }
                    btnModel = CreateNodeModel(NodeType.Leaf, item.Name, label);
                    _allNodeModels.Add(btnModel);
                    btnNode = CreateNode(item.Name, btnModel, "Btn");
                    cateNode.Nodes.Add(btnNode);
                }
            }
        }
        /// <summary>
        /// The toolbar is loaded first, so toolbar categories and entity categories sit side by
        /// side directly under the view node, and both use the "Cate" image.
        /// </summary>
        private void InitEntityViewFields(IBaseView baseView, TreeNode parentNode)
        {
            EntityViewInfo entityView = baseView as EntityViewInfo;
            LoadToolbarInfo(baseView.Toolbar, parentNode);
            TreeNodelModel cateModel;
            TreeNode cateNode;
            IMultilingualField label;
            TreeNodelModel fieldModel;
            TreeNode fieldNode;
            foreach (var category in entityView.Categories)
            {
                cateModel = CreateNodeModel(NodeType.Branch, category.Name, null);
                _allNodeModels.Add(cateModel);
                cateNode = CreateNode(category.Name, cateModel, "Cate");
                parentNode.Nodes.Add(cateNode);
                foreach (var item in category.Fields)
                {
                    label = null;
                    if (item.Properties.ContainsKey("Text"))
                    {
                        label = item.Properties["Text"].Value as IMultilingualField;
                    }
                    else if (item.Properties.ContainsKey("FieldLabel"))
                    {
                        label = item.Properties["FieldLabel"].Value as IMultilingualField;
                    }
                    fieldModel = CreateNodeModel(NodeType.Leaf, item.Name, label);
                    _allNodeModels.Add(fieldModel);
                    fieldNode = CreateNode(item.Name, fieldModel, "Field");
                    cateNode.Nodes.Add(fieldNode);
                }
            }
        }

        /// <summary>
        /// Toolbar nodes come before the column nodes, which are leaves attached directly to the
        /// grid view node rather than to a category.
        /// </summary>
        private void InitGridViewCols(IBaseView baseView, TreeNode parentNode)
        {
            GridViewInfo gridView = baseView as GridViewInfo;
            LoadToolbarInfo(baseView.Toolbar, parentNode);
            TreeNodelModel colModel;
            TreeNode colNode;
            foreach (var column in gridView.Columns)
            {
                // Only columns get a qualified CompName. For example, grid "Orders" with column
                // "Qty" gives the CompName "Orders.Qty", while the node text stays "Qty" plus any
                // alias.
                colModel = CreateNodeModel(NodeType.Leaf, gridView.Name + "." + column.Name, column.Alias);
                _allNodeModels.Add(colModel);
                colNode = CreateNode(column.Name, colModel, "Column");
                parentNode.Nodes.Add(colNode);
            }
        }
        private void ExpandTree()
        {
            if (treeView.Nodes.Count > 0)
            {
                // ExpandAll on each root opens its whole subtree.
                for (int i = treeView.Nodes.Count - 1; i > -1; i--)
                {
                    treeView.Nodes[i].ExpandAll();
                }
            }
        }
        /// <summary>
        /// The node text appends a non-empty alias in parentheses. For example, name "Save" with
        /// alias text "Save record" gives "Save (Save record)", and an empty alias string gives
        /// just "Save".
        /// </summary>
        private TreeNode CreateNode(string text, TreeNodelModel model, string imageKey)
        {
            string nodeText = text;
            if (model.Alias.ToString() != "")
            {
                nodeText = text + " (" + model.Alias.ToString() + ")";
            }
            TreeNode node = new TreeNode();
            SetNodeImage(node, imageKey);
            node.Text = nodeText;
            node.Tag = model;
            return node;
        }
        private void SetNodeImage(TreeNode tn, string imageKey)
        {
            tn.ImageKey = imageKey;
            tn.SelectedImageKey = imageKey;
        }
        /// <summary>
        /// load model
        /// </summary>
        private TreeNodelModel CreateNodeModel(NodeType nodeType, string compName, IMultilingualField alias)
        {
            TreeNodelModel model = new TreeNodelModel();
            model.NodeType = nodeType;
            model.CompName = compName;
            // A null alias leaves the empty field created by the constructor, so the node shows
            // the bare name.
            if (alias != null)
            {
                model.Alias.Assign(alias);
            }
            return model;
        }
        /// <summary>
        /// A depth-first search that selects a node whose FullPath matches. The return ends only
        /// the current level, and the callers keep scanning, so if several nodes share a path, the
        /// last one visited stays selected.
        /// </summary>
        private static void SetSubNode(TreeNode node, TreeView _treeView, string nodePath)
        {
            foreach (TreeNode tn in node.Nodes)
            {
                if (tn.FullPath == nodePath)
                {
                    _treeView.SelectedNode = tn;
                    return;
                }
                else
                {
                    SetSubNode(tn, _treeView, nodePath);
                }
            }
        }
        /// <summary>
        /// select treenode
        /// </summary>
        /// <param name="nodePath"></param>
        public static void SetSelectNodeByPath(TreeView _treeView, string nodePath)
        {
            // FullPath joins the node texts, aliases included, with the tree's PathSeparator. For
            // example, root "Grid1 (Orders)" and child "Qty" give "Grid1 (Orders)\Qty" with the
            // default backslash. If no node matches, the selection is left unchanged.
            foreach (TreeNode tn in _treeView.Nodes)
            {
                if (tn.FullPath == nodePath)
                {
                    _treeView.SelectedNode = tn;
                    return;
                }
                else
                {
                    SetSubNode(tn, _treeView, nodePath);
                }
            }
        }
    }
}
