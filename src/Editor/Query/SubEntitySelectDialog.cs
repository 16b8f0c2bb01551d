/*
 * Shows the relations reachable from a query's root entity as a checkable tree and, on OK, writes
 * the checked relations back into that query's join lists. LoadMetadata must run first: it stores
 * the query entity, adds a checked root node and eagerly builds nodes only for joins the query
 * already has. Any other relation gets an unchecked node with a tag-less placeholder child, which
 * BeforeExpand swaps for real child nodes. Check events keep every checked node's ancestors
 * checked, and btnOK_Click walks the tree from the root to prune, add and update joins in place on
 * the stored query entity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Query;
using VALRELIO.Studio.Controls.Common;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList;

namespace VALRELIO.Studio.Controls.Editor.Query
{
    /// <summary>
    /// 子实体选择对话框
    /// 用于选择查询实体的关联关系
    /// </summary>
    public partial class SubEntitySelectDialog : StudioForm
    {
        /// <summary>
        /// 空节点
        /// </summary>
        private static readonly string EMPTY_NODE = "<...empty-node...>";

        /// <summary>
        /// Set by LoadMetadata; its Joins list is the join list for the root node both when
        /// building nodes and when writing results back.
        /// </summary>
        private IQueryEntityInfo _queryEntity;

        /// <summary>
        /// 子实体选择对话框构造
        /// </summary>
        public SubEntitySelectDialog()
        {
            this.InitializeComponent();
            //设置事件
            this.treeList1.BeforeExpand += new BeforeExpandEventHandler(this.treeList1_BeforeExpand);
            this.treeList1.CustomDrawNodeCell += new CustomDrawNodeCellEventHandler(this.treeList1_CustomDrawNodeCell);
            // Join types are edited in the second column, whose cell value is read back into each
            // join when OK is pressed.
            this.treelcJoinType.ColumnEdit = new JoinTypeComboxEditor(this.treeList1);
            this.treeList1.AfterCheckNode += this.treeList1_AfterCheckNode;


        }

        private void treeList1_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
        }

        #region TreeList Event
        /// <summary>
        /// 设置选择节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeList1_AfterCheckNode(object sender, NodeEventArgs e)
        {
            // Keeps the rule that a checked node has all its ancestors checked;
            // RemoveNotExistJoins depends on it because it only descends into checked nodes.
            TreeListNode node = e.Node;
            if (node.Checked)
            {
                setParentChecked(node);
            }
            else
            {
                SetChildrenUnChecked(node.Nodes);
            }
        }
        /// <summary>
        /// 设置父节点选择
        /// </summary>
        /// <param name="treeNode"></param>
        private static void setParentChecked(TreeListNode treeNode)
        {
            // Walks upward and stops at the first ancestor already checked, since under the rule
            // above everything above it is checked too.
            while (treeNode != null)
            {
                treeNode = treeNode.ParentNode;
                if (treeNode != null)
                {
                    if (treeNode.Checked)
                    {
                        break;
                    }
                    else
                    {
                        treeNode.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// 设置子节点为非选择
        /// </summary>
        /// <param name="nodes"></param>
        private static void SetChildrenUnChecked(TreeListNodes nodes)
        {
            foreach (TreeListNode childNode in nodes)
            {
                // Descends only into checked children, because an unchecked child's descendants
                // are already unchecked; descendants are cleared before the child itself.
                if (childNode.Checked)
                {
                    SetChildrenUnChecked(childNode.Nodes);
                    childNode.Checked = false;
                }
            }
        }

        /// <summary>
        /// 实体节点展开前
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeList1_BeforeExpand(object sender, BeforeExpandEventArgs e)
        {
            TreeListNode node = e.Node;
            //如果当前节点为空节点时 则构建
            TreeListNodes nodes = node.Nodes;
            // A lone child without a NodeModelWrap tag is the placeholder added by BuildNodes; a
            // node whose single child is real is left alone. With initBuild false every new child
            // is unchecked with a fresh join.
            if (nodes.Count == 1)
            {
                if (nodes[0].Tag == null || !(nodes[0].Tag is NodeModelWrap))
                {
                    node.Nodes.Clear();
                    NodeModelWrap parentModel = (NodeModelWrap)node.Tag;
                    this.BuildNodes(node, false);
                }
            }
        }

        #endregion

        #region 树节点构造
        /// <summary>
        /// 加载实体关联树
        /// </summary>
        /// <param name="queryEntity">查询实体对象</param>
        public void LoadMetadata(IQueryEntityInfo queryEntity)
        {
            this._queryEntity = queryEntity;

            // With no entity the method returns before touching the tree, so any earlier nodes
            // stay.
            if (queryEntity.Entity == null)
            {
                return;
            }

            this.treeList1.BeginUnboundLoad();
            this.treeList1.Nodes.Clear();
            NodeModelWrap nodeModel = new NodeModelWrap();
            nodeModel.Entity = this._queryEntity.Entity;
            nodeModel.Name = this._queryEntity.Entity.Name;
            nodeModel.JoinType = JoinType.Inner;
            // The root model has no JoinInfo, which makes BuildNodes and RemoveNotExistJoins use
            // the query entity's own Joins list for it.
            TreeListNode rootNode = this.treeList1.AppendNode(new object[] { nodeModel.Name, JoinType.Inner }, -1, nodeModel);
            rootNode.Tag = nodeModel;
            rootNode.Checked = true;
            this.BuildNodes(rootNode, true);
            this.treeList1.EndUnboundLoad();
            //展开根节点
            rootNode.Expanded = true;
        }


        /// <summary>
        /// 构建树节点
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="initBuild"></param>
        private void BuildNodes(TreeListNode parentNode, bool initBuild)
        {
            // A node's candidate joins are the query's joins for the root, otherwise the SubJoins
            // of the node's own join; they are only searched when initBuild is true.
            NodeModelWrap parentModel = (NodeModelWrap)parentNode.Tag;
            IJoinInfo[] joins;
            if (parentModel.JoinInfo == null)
            {
                joins = this._queryEntity.Joins.ToArray();
            }
            else
            {
                joins = parentModel.JoinInfo.SubJoins.ToArray();
            }

            ILinkPropertyInfo[] properts = GetLinkProperties(parentModel.Entity);

            foreach (ILinkPropertyInfo prop in properts)
            {
                NodeModelWrap model = new NodeModelWrap();
                bool isFound = false;
                if (initBuild)
                {
                    foreach (IJoinInfo join in joins)
                    {
                        // An existing join matches a link property when its RelationPath is not
                        // empty and equals the property name and its entity has the same full name
                        // as the property's opposite entity; the existing join object itself is
                        // reused, so later edits go to the query.
                        if (!string.IsNullOrEmpty(join.RelationPath) && join.Entity.FullName == prop.OppositeEntity.FullName && join.RelationPath == prop.Name)
                        {
                            isFound = true;
                            model.JoinInfo = join;
                            model.JoinType = join.JoinType;
                            model.Name = join.JoinAlias + "(" + join.Entity.Name + ")";
                            break;
                        }
                    }
                }

                if (!isFound)
                {
                    // A relation without a matching join gets a new Inner join whose alias is the
                    // property name, e.g. property Orders to entity Order gives the caption
                    // Orders(Order); it joins the query only if checked before OK.
                    IJoinInfo join = new JoinInfo();
                    join.Entity = (IEntityInfo)prop.OppositeEntity;
                    join.RelationPath = prop.Name;
                    join.JoinAlias = prop.Name;
                    join.JoinType = JoinType.Inner;

                    model.JoinInfo = join;
                    model.JoinType = join.JoinType;
                    model.Name = join.JoinAlias + "(" + join.Entity.Name + ")";
                }

                var joinnode = this.treeList1.AppendNode(new object[] { model.Name, model.JoinType }, parentNode, model);
                joinnode.Tag = model;
                joinnode.Checked = isFound;

                // Unmatched nodes get a placeholder so they can expand; matched nodes are built
                // recursively at once, so the depth follows the existing join tree.
                if (!isFound)
                {
                    //增加一个空子节点，用于树是否有子节点的标识
                    this.treeList1.AppendNode(new object[] { EMPTY_NODE, JoinType.Inner }, joinnode);
                }
                else
                {
                    if (initBuild)
                    {
                        this.BuildNodes(joinnode, initBuild);
                    }
                }
            }
        }

        /// <summary>
        /// 获取实体的有效关联属性
        /// </summary>
        /// <param name="entityInfo"></param>
        /// <returns></returns>
        private static ILinkPropertyInfo[] GetLinkProperties(IEntityInfo entityInfo)
        {
            // The entity must be a PersistentEntityInfo, since the as-cast result is used
            // directly.
            ILinkPropertyInfo[] allProperties = (entityInfo as PersistentEntityInfo).GetAllLinkProperties();
            List<ILinkPropertyInfo> list = new List<ILinkPropertyInfo>();
            Array.ForEach<ILinkPropertyInfo>(allProperties, prop =>
            {
                // A property is dropped when its opposite entity is null or when reading it or
                // casting it to LinkPropertyInfo throws; the empty catch ignores those errors.
                try
                {
                    if (prop.OppositeEntity != null)
                    {
                        list.Add((LinkPropertyInfo)prop);
                    }
                }
                catch
                {
                }
            });
            return list.ToArray();
        }

        #endregion

        #region 事件处理
        /// <summary>
        /// 移除不存在的关联关系
        /// </summary>
        /// <param name="joinList"></param>
        /// <param name="children"></param>
        private static void RemoveNotExistJoins(MetadataList<IJoinInfo> joinList, TreeListNodes children)
        {
            // With no child nodes, every join that has a RelationPath is removed; joins with an
            // empty RelationPath are always kept.
            if (children.Count < 1)
            {
                //移除所有子对象
                IJoinInfo[] joinArray = joinList.ToArray();
                foreach (IJoinInfo joinInfo in joinArray)
                {
                    if (!string.IsNullOrEmpty(joinInfo.RelationPath))
                    {
                        joinList.Remove(joinInfo);
                    }
                }
                return;
            }
            // Removals are collected first and applied after the loop, so the list is not changed
            // while it is enumerated.
            List<IJoinInfo> defferredRemovedJoins = new List<IJoinInfo>();
            foreach (IJoinInfo joinInfo in joinList)
            {
                bool isExist = false;
                foreach (TreeListNode childNode in children)
                {
                    NodeModelWrap model = (NodeModelWrap)childNode.Tag;
                    // A join survives only if it is the JoinInfo of some child node, matched with
                    // object.Equals.
                    if (object.Equals(joinInfo, model.JoinInfo))
                    {
                        isExist = true;
                        break;
                    }
                }
                if (!isExist && !string.IsNullOrEmpty(joinInfo.RelationPath))
                {
                    defferredRemovedJoins.Add(joinInfo);
                }
            }
            foreach (IJoinInfo joinInfo in defferredRemovedJoins)
            {
                joinList.Remove(joinInfo);
            }
        }

        /// <summary>
        /// 确认选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The button's DialogResult is OK, so the form closes after this syncs the tree into
            // the query; with an empty tree nothing is changed.
            if (this.treeList1.Nodes.Count < 1)
            {
                return;
            }
            this.RemoveNotExistJoins(this.treeList1.Nodes.FirstNode);
        }

        /// <summary>
        /// 移除不存在的关联
        /// </summary>
        /// <param name="parentNode"></param>
        private void RemoveNotExistJoins(TreeListNode parentNode)
        {
            // Stops at a placeholder node, which has no NodeModelWrap tag.
            if (parentNode.Tag == null || !(parentNode.Tag is NodeModelWrap))
            {
                return;
            }
            NodeModelWrap model = (NodeModelWrap)parentNode.Tag;

            MetadataList<IJoinInfo> joins;
            if (model.JoinInfo != null)
            {
                IJoinInfo parentJoin = model.JoinInfo;
                joins = parentJoin.SubJoins;

                // Column 1 holds the join type edited in the tree; it is copied onto the join for
                // every non-root node reached, i.e. every checked node.
                parentJoin.JoinType = (JoinType)parentNode.GetValue(1);
            }
            else
            {
                joins = this._queryEntity.Joins;
            }

            TreeListNodes children = parentNode.Nodes;

            // Joins without a node at this level are pruned first; the loop below then removes
            // joins of unchecked children and adds those of checked ones.
            RemoveNotExistJoins(joins, children);

            foreach (TreeListNode childNode in children)
            {
                if (childNode == null || childNode.Tag == null)
                {
                    continue;
                }
                NodeModelWrap childModel = (NodeModelWrap)childNode.Tag;
                if (!childNode.Checked)
                {
                    joins.Remove(childModel.JoinInfo);

                }
                else
                {
                    // Children are synced before their own join is added, so a newly added join
                    // already carries its sub-joins and join type.
                    this.RemoveNotExistJoins(childNode);
                    if (!joins.Contains(childModel.JoinInfo))
                    {
                        joins.Add(childModel.JoinInfo);
                    }
                }
            }
        }

        /// <summary>
        /// 取消选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The button's DialogResult is Cancel; this handler writes nothing back to the query
            // entity.
            this.Close();
        }
        #endregion

    }

    /// <summary>
    /// 定义树节点model包装类
    /// </summary>
    internal class NodeModelWrap
    {
        private IEntityInfo _entity;

        public string Name { get; set; }

        public JoinType JoinType { get; set; }

        public IJoinInfo JoinInfo { get; set; }

        /// <summary>
        /// An explicitly set entity wins, as for the root node; child nodes only set JoinInfo, so
        /// their entity comes from the join.
        /// </summary>
        public IEntityInfo Entity
        {
            get
            {
                if (this._entity != null)
                {
                    return this._entity;
                }
                if (this.JoinInfo != null)
                {
                    return this.JoinInfo.Entity;
                }
                return null;
            }
            set
            {
                this._entity = value;
            }
        }

        public NodeModelWrap()
        {
        }
    }
}
