/*
 * Presents a checkbox tree of the many-to-one relations reachable from one persistent entity and
 * tracks which relation paths and entities the user has checked. ModelToUI takes the edited entity
 * and builds the root node with its first level of children; expanding a node then loads the level
 * below it, so the tree only grows as far as the user opens it. Each node carries an
 * ExtTreeNodeTag whose FullPath string encodes the property-and-entity route from the root; that
 * path keys the selection dictionaries. Check changes update those dictionaries and raise
 * EntitySelectChanged, and reading Many2OneChain turns the current selection into one chain per
 * deepest selected path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Studio.Metadata;


using VALRELIO.Studio.Controls.Common;
namespace VALRELIO.Studio.Controls.Editor.BI.Dimension.Controls
{
    /// <summary>
    /// Selection state lives in three dictionaries and the chain list; ClearNodes empties all of
    /// them together with the tree.
    /// </summary>
    public class EntityRelationSelectorCtrl : StudioModelEditorBaseCtrl
    {
        /// <summary>
        /// Root entity of the tree, set by ModelToUI.
        /// </summary>
        private IPersistentEntityInfo _Entity;
        private IContainer components;
        private TreeView treeView1;
        /// <summary>
        /// Checked node tags keyed by FullPath; kept in step with _SelectedTreeNodes, which holds
        /// the TreeNode for the same key.
        /// </summary>
        private Dictionary<string, ExtTreeNodeTag> _SelectedExtTreeNodes = new Dictionary<string, ExtTreeNodeTag>();
        private Dictionary<string, TreeNode> _SelectedTreeNodes = new Dictionary<string, TreeNode>();
        /// <summary>
        /// Rebuilt on every read of Many2OneChain; each dictionary is one chain from a selected end
        /// node back to the root, mapping each link to whether its node is checked.
        /// </summary>
        private List<Dictionary<ChainNode,bool>> _Many2OneChain = new List<Dictionary<ChainNode,bool>>();
        /// <summary>
        /// Distinct checked entities keyed by entity full name, so an entity checked on two
        /// different paths appears once.
        /// </summary>
        private Dictionary<string, IPersistentEntityInfo> _SelectedEntities =
            new Dictionary<string, IPersistentEntityInfo>();
        public List<Dictionary<ChainNode, bool>> Many2OneChain
        {
            // The list is cleared and rebuilt on each read, so a caller holding an earlier result
            // sees it change on the next read.
            get
            {
                _Many2OneChain.Clear();
                CreateMany2OneChain();
                return _Many2OneChain;
            }
        }
        public Dictionary<string, IPersistentEntityInfo> SelectedEntities
        {
            get { return _SelectedEntities; }
        }
        public EntityRelationSelectorCtrl()
        {
            InitializeComponent();
        }

        public void ClearNodes()
        {
            treeView1.Nodes.Clear();
            _SelectedExtTreeNodes.Clear();
            _SelectedTreeNodes.Clear();
            _Many2OneChain.Clear();
            _SelectedEntities.Clear();
        }

        /// <summary>
        /// The model must be a PersistentEntityInfo, otherwise the cast throws. Only the tree is
        /// replaced here; the selection dictionaries are emptied by ClearNodes.
        /// </summary>
        protected override void ModelToUI(object editorModel)
        {
            this.EditorObject = editorModel;
            _Entity = (PersistentEntityInfo)editorModel;
            InitRootNode();
        }
        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e == null || e.Node == null)
                return;

            TreeNode node = e.Node;

            ExtTreeNodeTag tag = node.Tag as ExtTreeNodeTag;
            if (tag == null)
                return;

            // The two node dictionaries share the FullPath key and are added to and removed from
            // together. _SelectedEntities is keyed by entity full name, so an entity reached by
            // several paths has one entry, and that entry is removed once no checked path reaches it.
            if (node.Checked)
            {
                if (!_SelectedExtTreeNodes.Keys.Contains(tag.FullPath))
                {
                    _SelectedExtTreeNodes.Add(tag.FullPath, tag);
                    _SelectedTreeNodes.Add(tag.FullPath, node);
                    if (!_SelectedEntities.ContainsKey(tag.Entity.FullName))
                        _SelectedEntities.Add(tag.Entity.FullName, tag.Entity);
                }
            }
            else
            {
                _SelectedExtTreeNodes.Remove(tag.FullPath);
                _SelectedTreeNodes.Remove(tag.FullPath);
                if (!_SelectedExtTreeNodes.Values.Any(t => t != null && t.Entity.FullName == tag.Entity.FullName))
                    _SelectedEntities.Remove(tag.Entity.FullName);
            }
            // Subscribers get the number of checked paths, not the number of distinct entities.
            OnEntitySelectChanged(_SelectedExtTreeNodes.Count);
        }
        /// <summary>
        /// Children are loaded one level ahead. When a node expands, each child that has no nodes
        /// yet gets its own children, so it shows an expand glyph before it is opened. A child
        /// whose entity has no many-to-one links stays empty and is queried again on the next
        /// expand.
        /// </summary>
        private void treeView1_AfterExpand(object sender, TreeViewEventArgs e)
        {
            if (e == null || e.Node == null || e.Node.Nodes.Count == 0)
                return;
         
            TreeNode node = e.Node;
            ExtTreeNodeTag tag = null;
            List<TreeNode> childNodes = null;
            foreach (TreeNode n in node.Nodes)
            {
                if (n.Nodes.Count <= 0)
                {
                    tag = n.Tag as ExtTreeNodeTag;
                    if (tag != null)
                    {
                        childNodes = GetChildNodes(tag);
                        if (childNodes != null && childNodes.Count != 0)
                            n.Nodes.AddRange(childNodes.ToArray());
                    }
                }
            }
        }

        #region public event
        public event EntitySelectChangedEventHandler EntitySelectChanged;
        private void OnEntitySelectChanged(int selectedNodesCount)
        {
            if (EntitySelectChanged != null)
                EntitySelectChanged(selectedNodesCount);
        }
        #endregion
        #region private method
        /// <summary>
        /// Builds the root tag and node plus one level of children, replaces whatever the tree
        /// held, and expands the root.
        /// </summary>
        private void InitRootNode()
        {
            ExtTreeNodeTag tag = new ExtTreeNodeTag(_Entity);
            TreeNode node = CreateNode(tag);
            List<TreeNode> childNodes = GetChildNodes(tag);
            if (childNodes != null && childNodes.Count > 0)
                node.Nodes.AddRange(childNodes.ToArray());
            treeView1.Nodes.Clear();
            treeView1.Nodes.Add(node);
            treeView1.Nodes[0].Expand();
        }
        /// <summary>
        /// Reads the selection, keeps only the deepest checked paths, and expands each into a full
        /// chain. Nothing is added when nothing is checked.
        /// </summary>
        private void CreateMany2OneChain()
        {
            Dictionary<string, ExtTreeNodeTag> endNodes = GetChainEndNodes();
            if (endNodes == null || endNodes.Count == 0)
                return;

            CreateFullChain(endNodes);
        }
        /// <summary>
        /// For each end node, walks its EntityFullNameRelationChain (its own path first, then each
        /// ancestor up to the root) and creates a ChainNode per entry. The bool stored with each
        /// ChainNode is true when that exact path is itself checked, so an unchecked ancestor on
        /// the route to a checked node is recorded as false.
        /// </summary>
        private void CreateFullChain(Dictionary<string, ExtTreeNodeTag> chainEndNodes)
        {
            if (chainEndNodes == null || chainEndNodes.Count == 0)
                return;
            var selectedNodes = _SelectedExtTreeNodes;
            if (selectedNodes == null||selectedNodes.Count==0)
                return;
            ExtTreeNodeTag tag = null;
            Dictionary<ChainNode, bool> chain = null;
            string fullName = string.Empty;
            string path = string.Empty;
            ChainNode chainNode = null;
            foreach (KeyValuePair<string, ExtTreeNodeTag> pair in chainEndNodes)
            {
                tag = pair.Value;
                if (tag == null)
                    continue;

                chain = new Dictionary<ChainNode, bool>();
                fullName = string.Empty;
                path = string.Empty;
                chainNode = null;
                foreach (var item in tag.EntityFullNameRelationChain)
                {
                    fullName = item.Value;
                    path = item.Key;
                    chainNode = new ChainNode() { EntityFullName = item.Value };
                    // The link property name is cut from the last path segment. Tracing
                    // "#N.Order#Customer,N.Customer#": dropping the trailing "#" leaves
                    // "#N.Order#Customer,N.Customer", the last segment is "#Customer,N.Customer",
                    // and removing the entity name, "," and "#" leaves "Customer". For the root
                    // path "#N.Order#" the same steps leave an empty name.
                    string temp = path.EndsWith(ExtTreeNodeTag.PATHSPERATOR) ? path.Remove(path.Length - 1) : path;
                    temp = temp.Substring(temp.LastIndexOf(ExtTreeNodeTag.PATHSPERATOR));
                    temp = temp.Replace(fullName, string.Empty).Replace(ExtTreeNodeTag.PROPERTYANDENTITYSEPERATOR, string.Empty).Replace(ExtTreeNodeTag.PATHSPERATOR, string.Empty);
                    chainNode.LinkPropertyName = temp;
                    if (string.IsNullOrWhiteSpace(fullName) || string.IsNullOrWhiteSpace(path) || chain.ContainsKey(chainNode))
                        continue;
                    chain.Add(chainNode, _SelectedTreeNodes.ContainsKey(path));
                }

                if (chain.Count > 0)
                    _Many2OneChain.Add(chain);
            }
        }
        /// <summary>
        /// Recursively records an entity name and checked state for a tag and then for each of its
        /// ancestors, but it only searches the top level of treeView1.Nodes for a node whose Name
        /// equals the tag's FullPath.
        /// </summary>
        private void AddParentNode2Chain(ExtTreeNodeTag nodeTag, ref Dictionary<string,bool> chain)
        {
            if (nodeTag == null || chain == null)
                return;
            TreeNode nodeRoot = null;
            foreach (TreeNode node in treeView1.Nodes)
            {
                if (node == null)
                    continue;
                
                if (node.Name == nodeTag.FullPath)
                {
                    nodeRoot=node;
                    break;
                }
                else
                {
                    if(nodeRoot!=null)
                        break;
                }
            }
            if (nodeRoot == null)
                return;
            chain.Add(nodeTag.Entity.FullName, nodeRoot.Checked);
            AddParentNode2Chain(nodeTag.ParentNode, ref chain);
        }
        /// <summary>
        /// A checked node is an end node when no other checked path contains its path. With
        /// "#N.Order#" and "#N.Order#Customer,N.Customer#" both checked, only the second is
        /// returned, because it contains the first.
        /// </summary>
        private Dictionary<string, ExtTreeNodeTag> GetChainEndNodes()
        {
            Dictionary<string, ExtTreeNodeTag> selectedNodes = _SelectedExtTreeNodes;
            if (selectedNodes == null || selectedNodes.Count == 0)
                return null;

            Dictionary<string, ExtTreeNodeTag> endNodes = new Dictionary<string, ExtTreeNodeTag>();
            bool isEndNode = true;
            foreach (var n in selectedNodes)
            {
                //只要在selectedNodes这个Dic中出现一次，说明当前tag不是一个Chain的EndNode
                if (n.Value == null)
                    continue;

                isEndNode = true;
                foreach (var tag in selectedNodes)
                {
                    if (tag.Value == null)
                        continue;
                    if (n.Value.FullPath == tag.Value.FullPath)
                        continue;
                    if (tag.Value.FullPath.Contains(n.Value.FullPath))
                    {
                        isEndNode = false;
                        break;  
                    }
                }

                if (isEndNode == true)
                    endNodes.Add(n.Value.FullPath, n.Value);
            }
            return endNodes;
        }
        /// <summary>
        /// Creates one child node per many-to-one link property of the tag's entity. The link
        /// property goes into the child tag, so two properties that point at the same entity give
        /// two separate children with different paths. Returns null when the entity has no such
        /// links.
        /// </summary>
        private List<TreeNode> GetChildNodes(ExtTreeNodeTag nodeTag)
        {
            if (nodeTag == null||nodeTag.Entity==null)
                return null;
            var many2OneDic = GetMany2OnePropertyAndEntities(nodeTag.Entity);

            if (many2OneDic == null || many2OneDic.Count == 0)
                return null;

            TreeNode tempNode = null;
            List<TreeNode> childNodes = new List<TreeNode>();
            List<string> existsNames = new List<string>();
            foreach (var entityDic in many2OneDic)
            {
                if (existsNames.Contains(entityDic.Value.FullName))
                    continue;
                tempNode = CreateNode(new ExtTreeNodeTag(entityDic.Value, 
                                                            nodeTag,
                                                            entityDic.Key));
                if (tempNode != null)
                    childNodes.Add(tempNode);
            }
            return childNodes;
        }
        /// <summary>
        /// The node Name is set to FullPath so nodes can be matched by path. Image index 2 marks
        /// the root and 0 marks every other node.
        /// </summary>
        private TreeNode CreateNode(ExtTreeNodeTag nodeTag)
        {
            if (nodeTag == null||nodeTag.Entity == null)
                return null;
            TreeNode node = new TreeNode()
            {
                 Name=nodeTag.FullPath
                ,Text=nodeTag.DisplayText
                , Tag = nodeTag
                ,ImageIndex=nodeTag.IsRootNodeTag?2:0
                , SelectedImageIndex = nodeTag.IsRootNodeTag ? 2 : 0
            };
            return node;
        }
        /// <summary>
        /// Searches only the top-level nodes and returns the last match, or null when there is
        /// none.
        /// </summary>
        private TreeNode GetTreeNodeByName(string nodeName)
        {
            if (string.IsNullOrWhiteSpace(nodeName))
                return null;
            if (treeView1.Nodes.Count == 0)
                return null;

            TreeNode node = null;
            foreach (TreeNode tempNode in treeView1.Nodes)
            {
                if (tempNode == null)
                    continue;
                if (tempNode.Name == nodeName)
                    node = tempNode;
            }
            return node;
        }
        /// <summary>
        /// Collects the target entity of every many-to-one link property. A property whose
        /// OppositeEntity getter throws is passed over by the empty catch.
        /// </summary>
        private List<IPersistentEntityInfo> GetMany2OneEntities(IPersistentEntityInfo entity)
        {
            if (entity == null)
                return null;

            ILinkPropertyInfo[] properties = entity.GetAllLinkProperties();
            if (properties == null || properties.Length == 0)
                return null;

            IPersistentEntityInfo oppositeEntity = null;

            List<IPersistentEntityInfo> many2oneEntities = new List<IPersistentEntityInfo>();

            foreach (ILinkPropertyInfo linkProperty in properties)
            {
                if (linkProperty.Relation.RelationType == RelationType.Many2One)
                {
                    try
                    {
                        oppositeEntity = linkProperty.OppositeEntity;
                    }
                    catch
                    { }

                    if (oppositeEntity != null)
                        many2oneEntities.Add(oppositeEntity);
                }
            }

            return many2oneEntities;
        }
        /// <summary>
        /// Same filtering as GetMany2OneEntities, but keyed by the link property so that callers
        /// know which property leads to each target entity.
        /// </summary>
        private Dictionary<ILinkPropertyInfo, IPersistentEntityInfo> GetMany2OnePropertyAndEntities(IPersistentEntityInfo entity)
        {
            if (entity == null)
                return null;

            ILinkPropertyInfo[] properties = entity.GetAllLinkProperties();
            if (properties == null || properties.Length == 0)
                return null;

            IPersistentEntityInfo oppositeEntity = null;

            Dictionary<ILinkPropertyInfo, IPersistentEntityInfo> dic = new Dictionary<ILinkPropertyInfo, IPersistentEntityInfo>();

            foreach (ILinkPropertyInfo linkProperty in properties)
            {
                if (linkProperty.Relation.RelationType == RelationType.Many2One)
                {
                    try
                    {
                        oppositeEntity = linkProperty.OppositeEntity;
                    }
                    catch
                    { }

                    if (oppositeEntity != null)
                        dic.Add(linkProperty, oppositeEntity);
                }
            }

            return dic;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The tree has check boxes and is docked to fill the control, and its
        /// AfterCheck and AfterExpand events are routed to the handlers above. The base class's
        /// errorProvider is wrapped in BeginInit and EndInit.
        /// </summary>
        private void InitializeComponent()
        {
            this.treeView1 = new System.Windows.Forms.TreeView();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.CheckBoxes = true;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.HideSelection = false;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(366, 341);
            this.treeView1.TabIndex = 15;
            this.treeView1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
            this.treeView1.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterExpand);
            // 
            // EntityRelationSelectorCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeView1);
            this.Name = "EntityRelationSelectorCtrl";
            this.Size = new System.Drawing.Size(366, 341);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }

    }
    /// <summary>
    /// One step of a relation chain: the entity reached and the link property used to reach it. The
    /// property name is empty for the root.
    /// </summary>
    public class ChainNode
    {
        public string LinkPropertyName { get; set; }
        public string EntityFullName { get; set; }
    }
    /// <summary>
    /// Immutable description of one tree node's position. It holds the entity, the link property
    /// and parent tag that led to it, and a path string built from them at construction.
    /// </summary>
    public class ExtTreeNodeTag
    {
        /// <summary>
        /// FullPath uses "#" to close each segment and "," to join a property name to the entity it
        /// leads to.
        /// </summary>
        public static readonly string PATHSPERATOR = "#";
        public static readonly string PROPERTYANDENTITYSEPERATOR = ",";
        public IPersistentEntityInfo Entity { get; private set; }
        public ILinkPropertyInfo LinkProperty { get; private set; }
        public ExtTreeNodeTag ParentNode { get; private set; }
        public string DisplayText { get; private set; }
        /// <summary>
        /// 当前节点是否在Chain中被选中
        /// </summary>
        public bool CheckedInChain { get; set; }
        public bool IsRootNodeTag { get; private set; }
        public string FullPath { get; private set; }
        
        /// <summary>
        /// Maps FullPath to entity full name for this tag and every ancestor up to the root. The
        /// keys cannot repeat because each ancestor's path is strictly shorter.
        /// </summary>
        public Dictionary<string, string> EntityFullNameRelationChain { get; private set; }
        /// <summary>
        /// Root constructor: the tag has no parent or link property, and a null entity throws.
        /// </summary>
        public ExtTreeNodeTag(IPersistentEntityInfo rootNodeEntity)
        {
            if (rootNodeEntity == null)
                throw new Exception("TreeNodeTag的构造函数参数不能为null");
            Entity = rootNodeEntity;
            CheckedInChain = false;
            IsRootNodeTag = true;
            FullPath = GetFullPath();
            DisplayText = GetDisplayText();
            EntityFullNameRelationChain = CreateRelationChain();
        }
        /// <summary>
        /// Child constructor: all three arguments are required, so IsRootNodeTag always ends up
        /// false here.
        /// </summary>
        public ExtTreeNodeTag(IPersistentEntityInfo entity, ExtTreeNodeTag parentNode, ILinkPropertyInfo linkPropertyInfo)
        {
            if (entity == null || parentNode==null ||linkPropertyInfo==null)
                throw new Exception("TreeNodeTag的构造函数参数不能为null");
            Entity = entity;
            LinkProperty = linkPropertyInfo;
            ParentNode = parentNode;
            CheckedInChain = false;
            IsRootNodeTag=parentNode==null;
            FullPath = GetFullPath();
            DisplayText = GetDisplayText();
            EntityFullNameRelationChain = CreateRelationChain();
        }
        /// <summary>
        /// The root path wraps the entity name, for example "#N.Order#". A child appends
        /// "Property,Entity#" to its parent's path, for example "#N.Order#Customer,N.Customer#".
        /// Two nodes share a path only if they follow the same properties from the same root.
        /// </summary>
        private string GetFullPath()
        {
            string result = string.Empty;
            if (IsRootNodeTag)
            {
                result = string.Format("{0}{1}{0}", PATHSPERATOR, Entity.FullName);
            }
            else
                result = string.Format("{0}{1}{2}{3}{4}",
                    ParentNode.FullPath,
                    LinkProperty.Name,
                    PROPERTYANDENTITYSEPERATOR,
                    Entity.FullName,
                    PATHSPERATOR);
            return result;
        }
        /// <summary>
        /// Prefers the link property's alias for the current culture, falls back to the entity's
        /// alias, and shows the entity Name in parentheses after it, for example
        /// "Customer(Customer)". With no alias the result is the bare Name.
        /// </summary>
        private string GetDisplayText()
        {
            if (LinkProperty==null&&Entity==null)
                return string.Empty;
            string propertyTitle = string.Empty;

            if (LinkProperty!=null)
                propertyTitle = LinkProperty.Alias.GetValue(System.Globalization.CultureInfo.CurrentCulture);
      
            if (string.IsNullOrWhiteSpace(propertyTitle))
                propertyTitle= Entity.Alias.GetValue(System.Globalization.CultureInfo.CurrentCulture);
            if (!string.IsNullOrWhiteSpace(propertyTitle))
                return string.Format("{0}({1})", propertyTitle, Entity.Name);
            else
                return Entity.Name;
        }
        /// <summary>
        /// Adds this tag's own path first and then the ancestors' paths, so enumeration runs from
        /// the node up to the root.
        /// </summary>
        private Dictionary<string, string> CreateRelationChain()
        {
            Dictionary<string, string> chain = new Dictionary<string, string>();
            if (Entity != null && !string.IsNullOrWhiteSpace(Entity.FullName))
                chain.Add(FullPath, Entity.FullName);
            CreateParentChain(ParentNode, ref chain);
            return chain;
        }
        /// <summary>
        /// Stops at the first missing ancestor, missing entity or blank name or path. For a root
        /// tag that means at once, because ParentNode is null.
        /// </summary>
        private void CreateParentChain(ExtTreeNodeTag node, ref Dictionary<string, string> chain)
        {
            if (node == null || node.Entity == null || string.IsNullOrWhiteSpace(node.Entity.FullName) || string.IsNullOrWhiteSpace(node.FullPath))
                return;
            if(chain==null)
                chain=new Dictionary<string,string>();
            chain.Add(node.FullPath, node.Entity.FullName);
            CreateParentChain(node.ParentNode, ref chain);
        }
    }

}
