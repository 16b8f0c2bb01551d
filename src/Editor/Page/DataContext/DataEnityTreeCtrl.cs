/*
 * Shows an entity's properties as a checkbox tree so the user can pick plain fields and linked
 * entities, then turns the checked nodes back into an IDataItem. InitTree or InitTreeDiff stores
 * the edit state and calls CommInitTree, which builds the root node and hands its children to
 * BuildFields or BuildFieldsDiff through a delegate. Each link property gets an empty placeholder
 * child, and LoadSubNodes replaces it with the linked entity's properties when the node is
 * expanded or checked. The AfterCheck handler spreads a check up to the ancestors and one level
 * down, and keeps primary keys selected. GetSelectedDataItem walks the checked nodes and refills
 * the DataItem kept in the root node's Tag. The shared ctrlEditState field decides default checks
 * and how far loading goes, and handlers are detached while the code changes checks itself, so
 * those changes do not cascade.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.Page.DataContext
{
    /// <summary>
    /// 实体的字段树。
    /// </summary>
    public class DataEnityTreeCtrl : StudioUserControl
    {
        #region fields      

        /// <summary>
        /// Set by InitTree and InitTreeDiff before any node is built. SwitchLoadSubNode,
        /// LoadSubNodes and CommInitTree read it to choose the builder, the loading depth and the
        /// default checks.
        /// </summary>
        private EditState ctrlEditState; //当前控件的编辑状态

        /// <summary>
        /// Owns the context menu and the image list, so Dispose releases them with the control.
        /// </summary>
        private IContainer components;
        private TreeView tvDataItem;
        /// <summary>
        /// The keys used by SetImageKey ("entity", "link", "prop", "key", "linkCollect") are given
        /// to this list's images by index in InitializeComponent.
        /// </summary>
        private ImageList imageList;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem tsmSelectOne;
        private ToolStripMenuItem tsmSelectAll;
        private ToolStripMenuItem tsmUnSelectAll;
                
        #endregion

        #region Constructors

        public DataEnityTreeCtrl()
        {
            InitializeComponent();

            // Stays Add until an InitTree overload replaces it.
            ctrlEditState = EditState.Add;

            // CommInitTree detaches and reattaches these handlers around every build, so the
            // Checked and Expand calls made while building do not start the cascade logic.
            tvDataItem.AfterCheck += new TreeViewEventHandler(tvDataItem_AfterCheck);
            tvDataItem.BeforeExpand += new TreeViewCancelEventHandler(tvDataItem_BeforeExpand);
            tvDataItem.MouseDown += new MouseEventHandler(tvDataItem_MouseDown);
        }

        #endregion

        #region Methods
        /// <summary>
        /// 初始化字段树。Add状态下， 全部选中，肯定没有subNode展开。
        /// </summary>
        /// <param name="_entityInfo"></param>
        /// <param name="_editState"></param>
        public void InitTree(IEntityInfo _entityInfo, EditState _editState)
        {
            // In this overload the freshly made entity item is both the source of existing
            // selections (none yet) and the object GetSelectedDataItem later fills.
            IDataItem rootTagDataItem = CreateDataItemByEntity(_entityInfo);
            InitTree(_entityInfo, _editState, rootTagDataItem);
        }

        public void InitTree(IEntityInfo _entityInfo, EditState _editState, IDataItem _currentDataItem)
        {
            ctrlEditState = _editState;
            // The caller's item is passed twice: it decides which nodes start checked, and it
            // becomes the root Tag. GetSelectedDataItem will therefore clear and refill that same
            // object in place.
            CommInitTree(_entityInfo, new CommBuildFielder(BuildFields), _currentDataItem, _currentDataItem);
        }

        /// <summary>
        ///  EntityList - 作为主数据的DataList
        /// </summary>
        /// <param name="entityInfo"></param>
        private IDataItem CreateDataItemByEntity(IEntityInfo entityInfo)
        {
            DataItem rootDataItem = new DataItem();
            rootDataItem.Name = entityInfo.Name;
            rootDataItem.Alias.Assign(entityInfo.Alias);

            // Only these three object types set BasicType; any other type leaves it as DataItem
            // created it, though FullTypeName is still set.
            if (entityInfo.ObjectType == RootObjectType.EntityList)
            {
                rootDataItem.DataType.BasicType = BasicDataType.EntityList;
            }
            else if (entityInfo.ObjectType == RootObjectType.File)
            {
                rootDataItem.DataType.BasicType = BasicDataType.File;
            }
            else if (entityInfo.ObjectType == RootObjectType.Structure)
            {
                rootDataItem.DataType.BasicType = BasicDataType.Structure;
            }

            rootDataItem.DataType.FullTypeName = entityInfo.FullName;

            return rootDataItem;
        }
        //根据切换按钮建立数据Item树。
        private void BuildFields(IEntityInfo entity, IDataItem currentDataItem, TreeNode parentNode)
        {
            // Sorting key properties first means a parent's Nodes[0] is a key node whenever the
            // entity has a key, which CheckKeyField relies on.
            IPropertyInfo[] properties = entity.GetAllProperties();
            //主键属性排在前面
            foreach (IPropertyInfo property in
                from p in properties orderby p.IsKey descending select p)
            {
                DataFieldInfo tempField = PageUIUtils.GetDataField(property, currentDataItem);
                // The TagModel is the node's whole state. LoadSubNodes reads LinkProperty and
                // DataItem from it, and GetDataItem reads Field and DataItem when collecting the
                // selection.
                TagModel tagModel = new TagModel();
                tagModel.Field = tempField; 
                //属性信息加到树上。
                TreeNode node = new TreeNode()
                {
                    Text = property.Name,
                    Checked = currentDataItem.Fields.Any(f => f.Name == property.Name)
                };
                // The Checked value set in the initializer is fixed before the node joins the
                // tree. Only the Checked assignments made after this line can reach the tree's
                // check handlers.
                parentNode.Nodes.Add(node);
                
                node.Tag = tagModel;

                //设置图标
                SetNodeImageKey(property, node);

                //是关联属性时，挂数据属性的下级Item
                if (property is ILinkPropertyInfo)
                {
                    LinkPropertyInfo linkProperty = (LinkPropertyInfo)property;
                    tagModel.LinkProperty = linkProperty;
                    
                    //默认创建的nextDataItem
                    DataItem nextDataItem = PageUIUtils.CreateDataItemByLinkPropertyInfo(linkProperty);//the default value.

                    // For a collection link, an existing child item with the same name replaces
                    // the default one, and its presence marks the node checked. For a single link,
                    // an existing nested item on the field does the same, and otherwise the
                    // default item is attached to the field.
                    if (linkProperty.IsCollection)
                    {
                        //已有同名的数据集Item时，使用它并选中。
                        if (currentDataItem.Items.Any(f => f.Name == linkProperty.Name))
                        {
                            nextDataItem = (DataItem)currentDataItem.Items.First(f => f.Name == linkProperty.Name);
                            node.Checked = true;
                        }
                        SetImageKey(node, "link");
                    }
                    else
                    {
                        if (tempField.DataItem == null)
                        {
                            tempField.DataItem = nextDataItem;
                        }
                        else
                        {
                            node.Checked = true;
                            nextDataItem = tempField.DataItem;
                        }
                        SetImageKey(node, "linkCollect");
                    }
                    // This item is the parent that LoadSubNodes builds the linked entity's
                    // properties against. GetDataItem also adds it to Items, or refills it, for
                    // the selection.
                    tagModel.DataItem = nextDataItem;

                    SwitchLoadSubNode(nextDataItem, node);
                }
            }
        }

        //Update/Diff切换展开按钮（或者根节点）时建立DataItem树（要自動checked）
        private void SwitchLoadSubNode(IDataItem currentDataItem, TreeNode tn)
        {
            //先创建一个空node作为待加载的占位。
            TreeNode nodeEmpty = new TreeNode("");
            // The empty-text child gives the node an expand glyph before its children exist.
            // LoadSubNodes recognises it as a single child whose Text is "".
            tn.Nodes.Add(nodeEmpty);

            //Update状态下，有已选的下层数据时加载子节点，有选中的子节点则展开。
            if (ctrlEditState == EditState.Update)
            {
                // In Update, a link whose item already has fields or items is loaded now, so its
                // saved children appear checked. The node is expanded only if at least one of
                // those children is checked, and links with no saved content stay lazy.
                if (currentDataItem.Items.Count + currentDataItem.Fields.Count > 0)
                {
                    LoadSubNodes(tn);
                    if (tn.Nodes.Cast<TreeNode>().Any(t => t.Checked))
                    {
                        tn.Expand();
                        return;
                    }
                }
            }
            else if (tn.Level < 2)
            {
                LoadSubNodes(tn);
                tn.Expand();
            }
        }

        private void SetNodeImageKey(IPropertyInfo property, TreeNode node)
        {
            // Link properties get this icon first, and the caller then overwrites it with a link
            // icon.
            if (property.IsKey)
            {
                SetImageKey(node, "key");
                return;
            }

            SetImageKey(node, "prop");
        }

        private void SetImageKey(TreeNode node, string imageKey)
        {
            // Both keys are set so a selected node keeps its own icon instead of the tree's
            // SelectedImageIndex 0 ("entity").
            node.ImageKey = imageKey;
            node.SelectedImageKey = imageKey;
        }

        /// <summary>
        /// for展开一个子节点或Checked一个节点
        /// 此处同样考虑了小数据量问题，得到全部数据。
        /// </summary>
        /// <param name="currentNode"></param>
        private void LoadSubNodes(TreeNode currentNode)
        {
            // Loading happens once: after the placeholder is swapped for real children, later
            // calls find them and do nothing. A linked entity with no properties leaves the node
            // with zero children, and it is not reloaded.
            if (currentNode.Nodes.Count == 1 && currentNode.Nodes[0].Text == "")
            {
                currentNode.Nodes.Clear();
                // Only link nodes get a placeholder, so the TagModel reached here always has a
                // LinkProperty.
                TagModel tagModel = currentNode.Tag as TagModel;
                if (ctrlEditState == EditState.Diff)
                {
                    // Diff builds the next level against CurrentDataItem, the existing item used
                    // for comparison. Other states build against DataItem, the item that the
                    // selection is collected into.
                    BuildFieldsDiff(tagModel.LinkProperty.OppositeEntity, tagModel.CurrentDataItem, currentNode);
                }
                else
                {
                    BuildFields(tagModel.LinkProperty.OppositeEntity, tagModel.DataItem, currentNode);
                }
            }
        }

        //建立树的过程，抽出。
        private delegate void CommBuildFielder(IEntityInfo entity, IDataItem dataItem, TreeNode parentNode);
        private void CommInitTree(IEntityInfo _entityInfo, CommBuildFielder _builder, IDataItem _currentDataItem, IDataItem _rootTagDataItem)
        {
            // Removing a newly created delegate works because delegates with the same target and
            // method compare equal. Removing one that is not attached does nothing.
            tvDataItem.BeforeExpand -= new TreeViewCancelEventHandler(tvDataItem_BeforeExpand);
            tvDataItem.AfterCheck -= new TreeViewEventHandler(tvDataItem_AfterCheck);

            tvDataItem.Nodes.Clear();
            TreeNode rootNode = new TreeNode
            {
                Text = _entityInfo.Name,
                ImageKey = "entity",
                SelectedImageKey = "entity",
                Tag = _rootTagDataItem // Save the DataItem model of entity param.
            };
            tvDataItem.Nodes.Add(rootNode);

            //除根节点外，实体下的属性生成后加到根节点。
            _builder(_entityInfo, _currentDataItem, rootNode); 

            //Create 状态下，全选。Add的第一次就要全选。
            if (ctrlEditState == EditState.Add)
            {
                // Add checks the root and its children. Update only checks the root, because the
                // children were already checked from existing data during the build. Diff sets no
                // default checks.
                CheckDefaultNodes(tvDataItem);
            }
            else if (ctrlEditState == EditState.Update && _currentDataItem.Fields.Count + _currentDataItem.Items.Count > 0)
            {
                rootNode.Checked = true;
            }
            tvDataItem.SelectedNode = rootNode;
            rootNode.Expand();

            tvDataItem.AfterCheck += new TreeViewEventHandler(tvDataItem_AfterCheck);
            tvDataItem.BeforeExpand += new TreeViewCancelEventHandler(tvDataItem_BeforeExpand);
        }

        /// <summary>
        /// 新建时，设置默认选中的节点。肯定要自动Check
        /// </summary>
        /// <param name="tv"></param>
        private void CheckDefaultNodes(TreeView tv)
        {
            // This is also called when the tree is empty, in which case there is nothing to check.
            if (tv.Nodes.Count == 0) return;

            TreeNode treeNode = tv.Nodes[0];
            treeNode.Checked = true;

            foreach (TreeNode subNode in treeNode.Nodes)
            {
                // Every direct child of the root is a property node, so tagModel is not null here.
                TagModel tagModel = subNode.Tag as TagModel;
                subNode.Checked = true;
                if (tagModel.LinkProperty != null)
                {
                    // A collection link gets all of its loaded children checked and is expanded. A
                    // single link is checked itself but stays collapsed, with its children
                    // unchanged.
                    if (tagModel.LinkProperty.IsCollection)
                        CheckOneLevelNodes(subNode, true);
                    else
                        subNode.Collapse();
                }
            } 
        }

        /// <summary>
        /// 初始化字段树。Diff状态下，数据集字段默认是选中的并且可见。一律展开.可自动checked. 比Update多条件。
        /// </summary>
        /// <param name="_entityInfo"></param>
        /// <param name="_editState"></param>
        /// <param name="_currentDataItem"></param>
        public void InitTreeDiff(IEntityInfo _entityInfo, EditState _editState, IDataItem _currentDataItem)
        {
            ctrlEditState = _editState;
            // The root Tag is a new item here, so GetSelectedDataItem returns a fresh object, and
            // _currentDataItem is only compared against.
            IDataItem rootTagDataItem = CreateDataItemByEntity(_entityInfo);
            CommInitTree(_entityInfo, new CommBuildFielder(BuildFieldsDiff), _currentDataItem, rootTagDataItem);
        }

        //根据currentDataItem的结构，是否选择当前属性，还有DataItem还是树的结构。
        //条件：是否存在模供比较的数据集，是否存在集属性。
        private void BuildFieldsDiff(IEntityInfo entity, IDataItem currentDataItem, TreeNode parentNode)
        {
            IPropertyInfo[] properties = entity.GetAllProperties();
            foreach (IPropertyInfo property in
                from p in properties orderby p.IsKey descending select p)
            {
                //判断是否要新DataField字段
                IDataFieldInfo findField = null;
                // A property already present as a plain field, one with no nested DataItem, gets
                // no node. Only missing properties and existing nested links appear, so the tree
                // offers what can still be added.
                if (currentDataItem.Fields.Any(f => f.Name == property.Name))
                {
                    findField = currentDataItem.Fields.First(f => f.Name == property.Name);
                    if (findField.DataItem == null)
                    {
                        continue;
                    }
                }
                DataFieldInfo tempField = PageUIUtils.GetDataField(property, null);
                //属性信息加到树上。
                TreeNode node = new TreeNode
                {
                    Text = property.Name
                };
                TagModel tagModel = new TagModel();
                tagModel.Field = tempField;

                parentNode.Nodes.Add(node);

                node.Tag = tagModel;
                //设置图标
                SetNodeImageKey(property, node);

                //是关联属性时，挂数据属性的下级Item
                if (property is ILinkPropertyInfo)
                {
                    LinkPropertyInfo linkProperty = (LinkPropertyInfo)property;
                    tagModel.LinkProperty = linkProperty;

                    SetImageKey(node, "linkCollect");
                    //默认赋值
                    DataItem nextDataItem = PageUIUtils.CreateDataItemByLinkPropertyInfo(linkProperty);
                    // A collection link clears the field's DataItem below, since GetDataItem adds
                    // collections to Items through tagModel.DataItem rather than through the
                    // field.
                    tempField.DataItem = nextDataItem;
                    tagModel.DataItem = nextDataItem;

                    if (linkProperty.IsCollection)
                    {
                        tempField.DataItem = null;
                        SetImageKey(node, "link");
                        if (currentDataItem.Items.Any(i => i.Name == linkProperty.Name))
                        {
                            // CurrentDataItem is the existing item with the same name, or the
                            // default one when there is none. LoadSubNodes passes it to this
                            // method for the next level's comparison.
                            tagModel.CurrentDataItem = (DataItem)currentDataItem.Items.First(i => i.Name == linkProperty.Name);
                        }
                        else
                        {
                            tagModel.CurrentDataItem = nextDataItem;
                        }
                    }
                    else if (findField != null)
                    {   //使用已有字段的DataItem
                        tagModel.CurrentDataItem = findField.DataItem;
                    }
                    else
                    {
                        tagModel.CurrentDataItem = nextDataItem;
                    }
                    // In Diff state SwitchLoadSubNode decides only by node level, so the item
                    // passed here is never read.
                    SwitchLoadSubNode(currentDataItem, node);
                }
            }
        }

        /// <summary>
        /// 读取所选节点及相关数据。
        /// </summary>
        /// 思路：1.因存在Property的Checked状态，要记录哪些Item要删除
        /// 2.由于Update时的重建，每次都要清空DB已有的数据结构，使用当前结构重建。
        /// 3.用的小数据量的模供环境。模型长或深，DB更改频繁。不考虑大数据量的情况。
        /// <returns></returns>
        public IDataItem GetSelectedDataItem()
        {
            // Precondition: an InitTree overload has already run; otherwise the tree has no root
            // and Nodes[0] throws.
            TreeNode rootTreeNode = tvDataItem.Nodes[0];
            if (!rootTreeNode.Checked)
            {
                return null;
            }
            IDataItem rootDataItemResult = rootTreeNode.Tag as DataItem; 
            if (rootDataItemResult == null) return null;
            // The root item is emptied in place and rebuilt only from what is checked now.
            // Anything saved earlier but since unchecked is therefore dropped.
            rootDataItemResult.Fields.Clear();
            rootDataItemResult.Items.Clear();

            GetDataItem(rootDataItemResult, rootTreeNode);
            return rootDataItemResult;
        }

        //根据选中的节点递归建立DataItem。
        private void GetDataItem(IDataItem item, TreeNode parentNode)
        {
            foreach (TreeNode subNode in parentNode.Nodes)
            {
                // Unchecked nodes are skipped together with their whole subtree, and the
                // placeholder is skipped because its Tag is null. A node checked while its parent
                // is unchecked is therefore never collected.
                if (subNode.Tag == null || !subNode.Checked)
                {
                    continue;
                }

                TagModel tagModel = subNode.Tag as TagModel;
                // For a plain property this is null, which is safe because plain property nodes
                // have no children and never reach the recursion below.
                IDataItem currentDataItem = tagModel.DataItem; //这个DataItem是单表数据！最重构的依据。
                IDataFieldInfo currentDataField = tagModel.Field;

                //添加属性以及创建一个新的DataItem，如果切换时建立的可以直接使用
                if (tagModel.LinkProperty != null)
                {
                    if (tagModel.LinkProperty.IsCollection)//Collect==Item
                    {
                        item.Items.Add(currentDataItem);
                    }
                    else
                    {
                        // The count is read before the recursion below clears and refills this
                        // item, so it reflects the item's content from the build or an earlier
                        // collection, not from this pass.
                        if (tagModel.DataItem != null && tagModel.DataItem.Fields.Count > 0)
                        {
                            currentDataField.DataItem = tagModel.DataItem;
                        }
                        item.Fields.Add(currentDataField);
                    }
                }
                else
                {
                    item.Fields.Add(currentDataField);//Property==Field
                }

                //递归创建下级节点
                if (subNode.Nodes.Count > 0)
                {
                    currentDataItem.Fields.Clear();
                    currentDataItem.Items.Clear();
                    GetDataItem(currentDataItem, subNode);
                }
            }
        }

        #endregion

        #region Events
        private void tvDataItem_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // Fires before the children are shown, so the placeholder is replaced by real nodes in
            // time.
            LoadSubNodes(e.Node);
        }

        private void tvDataItem_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Loading first means the one-level check below reaches real children rather than the
            // placeholder.
            LoadSubNodes(e.Node);            
            // The handler detaches itself, so the Checked changes below do not call it again.
            // Ancestors checked this way therefore do not check their other children.
            tvDataItem.AfterCheck -= new TreeViewEventHandler(tvDataItem_AfterCheck);
            if (e.Node.Checked)
            {
                SetParentNodeCheck(e.Node);
                //只设置自己本级的子节点Checked，深层的不处理。
                CheckOneLevelNodes(e.Node, true);
                CheckKeyField(e.Node);
            }
            else
            {   //取消时取消全部子节点，并检查主键字段。
                CheckAllChildNodes(e.Node, false);
                WarnUnCheckKeyField(e.Node);
            }
            tvDataItem.AfterCheck += new TreeViewEventHandler(tvDataItem_AfterCheck);
        }

        private void CheckKeyField(TreeNode node)
        {
            if (node.Parent == null)
                return;            

            //找到数据的key和node
            TreeNode nodeKey = node.Parent.Nodes[0];
            if (nodeKey == node)
                return;

            if ((nodeKey.Tag as TagModel).Field.PrimaryKey)
            {
                nodeKey.Checked = true;
            }
        }

        private void WarnUnCheckKeyField(TreeNode node)
        {
            if (node.Parent == null)
                return;

            TagModel tagModel = node.Tag as TagModel;
            if (!tagModel.Field.PrimaryKey) return;

            //如果同级节点都没有选中，不需要提示.
            if (node.Parent.Nodes.Cast<TreeNode>().Count(n => n.Checked) == 0)
            {
                return;
            } 

            UIUtils.ShowWarn("当要使用其他字段时，同时要保留主键字段。");
            // With the handler detached, checking the node again does not check its children.
            node.Checked = true;
        }
        
        /// <summary>
        /// 只设置子节点本级任何更改，不改变下级节点的情况。
        /// </summary>
        /// <param name="node">节点</param>
        /// <param name="check">是否选中.</param>
        private void CheckOneLevelNodes(TreeNode node, bool check)
        {
            foreach (TreeNode subNodeC in node.Nodes)
            {
                // A node not yet loaded still holds only the placeholder, which is checked here
                // but is later skipped by GetDataItem.
                subNodeC.Checked = check;
            }
            node.Expand();
        }

        /// <summary>
        /// 设置上级节点的Check状态.
        /// </summary>
        /// <param name="subNode">最初的节点</param>
        private void SetParentNodeCheck(TreeNode subNode)
        {
            if (subNode.Parent == null)
            {
                return;
            }
            TreeNode topNode = subNode.Parent;

            // This walks up to the root. Only the ancestors change, and their other children keep
            // their state.
            topNode.Checked = true;
            SetParentNodeCheck(topNode);
        }

        /// <summary>
        /// 递归更改子节点的Check状态.
        /// </summary>
        /// <param name="treeNode">最初的节点</param>
        /// <param name="nodeChecked">是否选中状态</param>
        private void CheckAllChildNodes(TreeNode treeNode, bool nodeChecked)
        {
            foreach (TreeNode node in treeNode.Nodes)
            {
                node.Checked = nodeChecked;
                if (nodeChecked == true)
                {
                    // When checking, the recursion stops at nodes whose first child is the
                    // placeholder. Such a node is checked, but its unloaded part is not descended
                    // into. Unchecking descends into every subtree.
                    if (node.Nodes.Count > 0 && node.Nodes[0].Text != "")
                        CheckAllChildNodes(node, nodeChecked);
                }
                else if (node.Nodes.Count > 0)
                {
                    CheckAllChildNodes(node, nodeChecked);
                }
            }
        }


        /// <summary>
        /// 右键时选中鼠标下的节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvDataItem_MouseDown(object sender, MouseEventArgs e)
        {
            // Right-clicking selects the node under the pointer, so the context menu commands,
            // which act on SelectedNode, target that node. Right-clicking empty space keeps the
            // previous selection.
            if (e.Button != MouseButtons.Right)
            {
                return;
            }

            Point p = new Point(e.X, e.Y);
            TreeNode current = tvDataItem.GetNodeAt(p);
            if (current == null)
            {
                return;
            }
            tvDataItem.SelectedNode = current;
        }

        /// <summary>
        /// 选择当前节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmSelectOne_Click(object sender, EventArgs e)
        {
            if (tvDataItem.SelectedNode == null)
            {
                return;
            }

            // Only this node is checked, with no ancestor, child or key cascade and no lazy load.
            // Unless its ancestors are checked as well, GetDataItem will skip it.
            tvDataItem.AfterCheck -= new TreeViewEventHandler(tvDataItem_AfterCheck);
            tvDataItem.SelectedNode.Checked = true;            
            tvDataItem.AfterCheck += new TreeViewEventHandler(tvDataItem_AfterCheck);
        }

        /// <summary>
        /// 选择所有子节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmSelectAll_Click(object sender, EventArgs e)
        {
            if (tvDataItem.SelectedNode == null)
            {
                return;
            }

            tvDataItem.AfterCheck -= new TreeViewEventHandler(tvDataItem_AfterCheck);
            tvDataItem.SelectedNode.Checked = true;
            // Expanding while BeforeExpand is still attached loads this node's placeholder first,
            // so the recursive check below reaches real children.
            tvDataItem.SelectedNode.Expand();
            CheckAllChildNodes(tvDataItem.SelectedNode, true);
            tvDataItem.AfterCheck += new TreeViewEventHandler(tvDataItem_AfterCheck);
        }

        /// <summary>
        /// 取消全部子节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmUnSelectAll_Click(object sender, EventArgs e)
        {
            if (tvDataItem.SelectedNode == null)
            {
                return;
            }

            tvDataItem.AfterCheck -= new TreeViewEventHandler(tvDataItem_AfterCheck);
            // Only the descendants are unchecked; the selected node keeps its own state.
            CheckAllChildNodes(tvDataItem.SelectedNode, false);
            tvDataItem.AfterCheck += new TreeViewEventHandler(tvDataItem_AfterCheck);
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Turns on checkboxes, attaches the context menu, and names the embedded images by index
        /// so the string keys used across the control resolve to images.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DataEnityTreeCtrl));
            tvDataItem = new TreeView();
            contextMenuStrip1 = new ContextMenuStrip(components);
            tsmSelectOne = new ToolStripMenuItem();
            tsmSelectAll = new ToolStripMenuItem();
            tsmUnSelectAll = new ToolStripMenuItem();
            imageList = new ImageList(components);
            contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvDataItem
            // 
            tvDataItem.CheckBoxes = true;
            tvDataItem.ContextMenuStrip = contextMenuStrip1;
            tvDataItem.Dock = DockStyle.Fill;
            tvDataItem.HideSelection = false;
            tvDataItem.ImageIndex = 0;
            tvDataItem.ImageList = imageList;
            tvDataItem.Location = new Point(0, 0);
            tvDataItem.Name = "tvDataItem";
            tvDataItem.SelectedImageIndex = 0;
            tvDataItem.Size = new Size(315, 423);
            tvDataItem.TabIndex = 23;
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] { tsmSelectOne, tsmSelectAll, tsmUnSelectAll });
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new Size(161, 92);
            // 
            // tsmSelectOne
            // 
            tsmSelectOne.Name = "tsmSelectOne";
            tsmSelectOne.Size = new Size(160, 22);
            tsmSelectOne.Text = "仅选中当前节点";
            tsmSelectOne.Click += new EventHandler(tsmSelectOne_Click);
            // 
            // tsmSelectAll
            // 
            tsmSelectAll.Name = "tsmSelectAll";
            tsmSelectAll.Size = new Size(160, 22);
            tsmSelectAll.Text = "选中全部子节点";
            tsmSelectAll.Click += new EventHandler(tsmSelectAll_Click);
            // 
            // tsmUnSelectAll
            // 
            tsmUnSelectAll.Name = "tsmUnSelectAll";
            tsmUnSelectAll.Size = new Size(160, 22);
            tsmUnSelectAll.Text = "取消全部子节点";
            tsmUnSelectAll.Click += new EventHandler(tsmUnSelectAll_Click);
            // 
            // imageList
            // 
            imageList.ImageStream = (ImageListStreamer)resources.GetObject("imageList.ImageStream");
            imageList.TransparentColor = Color.Transparent;
            imageList.Images.SetKeyName(0, "entity");
            imageList.Images.SetKeyName(1, "link");
            imageList.Images.SetKeyName(2, "prop");
            imageList.Images.SetKeyName(3, "key");
            imageList.Images.SetKeyName(4, "linkCollect");
            // 
            // DataEnityTreeCtrl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(tvDataItem);
            this.Name = "DataEnityTreeCtrl";
            this.Size = new Size(315, 423);
            contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
