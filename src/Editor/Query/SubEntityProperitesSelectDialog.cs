/*
 * Lets the user pick persistent properties of a query entity and its joins by moving them between
 * two trees. LoadProperties fills the left tree with the root entity, its properties and nested
 * joins, then moves any initial mappings to the right. Moving right hides the left node and
 * appends a flat right node that shares the same PropertyWrap. Moving left deletes the right node
 * and shows the left node again through PropertyWrap.TreeNode. OK copies the right tree's wraps
 * into PropertyWraps, and each load or move rechecks that OK is enabled only while the right tree
 * is non-empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Query;
using VALRELIO.Studio.Controls.Editor.Query.Properties;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.Utils;
using DevExpress.XtraTreeList.ViewInfo;
using VALRELIO.Runtime.Metadata.Model.Entity;


namespace VALRELIO.Studio.Controls.Editor.Query
{
	public partial class SubEntityProperitesSelectDialog : StudioForm
	{
		private IQueryEntityInfo _queryEntity;
		/// <summary>
		/// Set only by btnOK_Click, so it stays null until OK is clicked.
		/// </summary>
		private PropertyWrap[] _propertyWraps;

		internal PropertyWrap[] PropertyWraps
		{
			get
			{
				return _propertyWraps;
			}
		}

		/// <summary>
		/// LoadLeft must run first, because LoadRight searches the left tree it builds. A null
		/// initMappings moves nothing.
		/// </summary>
		public void LoadProperties(IQueryEntityInfo queryEntity, IQueryPropertyMapping[] initMappings)
		{
			_queryEntity = queryEntity;
			LoadLeft();

			if (initMappings != null)
			{
				LoadRight(initMappings);
			}

			CheckRightProperties();
		}

		private void LoadLeft()
		{
			treeListLeft.BeginUnboundLoad();
			treeListLeft.Nodes.Clear();

			// A missing entity returns with the left tree already cleared.
			if (_queryEntity == null || _queryEntity.Entity == null)
				return;

			string name = _queryEntity.Entity.Name;
			TreeListNode node = treeListLeft.AppendNode(new object[] { name }, -1);

			// The root wrap gets null for both other arguments, while join wraps get their
			// IJoinInfo and parent wrap.
			EntityJoinWrap entityJoinWrap = new EntityJoinWrap(node, null, null);

			node.Tag = entityJoinWrap;
			node.ImageIndex = node.SelectImageIndex = PropertyTreeImageList.Entity;

			IPropertyInfo[] propertyInfos = _queryEntity.Entity.GetAllProperties();
			foreach (var propInfo in propertyInfos)
			{
				// Non-persistent properties get no node, so they can never be picked or matched by
				// FindMappingNode.
				if (!(propInfo is IPersistentPropertyInfo))
					continue;

				TreeListNode propNode = treeListLeft.AppendNode(new object[] { ((IMetadataObject)propInfo).Name }, node);
				PropertyWrap propWrap = new PropertyWrap(propInfo, entityJoinWrap);
				propWrap.TreeNode = propNode;
				propNode.Tag = propWrap;
				propNode.ImageIndex = propNode.SelectImageIndex = PropertyTreeImageList.Property;

			}

			// Joins go under the root after its own properties, and their sub-joins recurse below
			// them.
			AppendNodes(_queryEntity.Joins, entityJoinWrap);
			
			treeListLeft.EndUnboundLoad();
			node.Expanded = true;
		}

		private void LoadRight(IQueryPropertyMapping[] mappings)
		{
			// A mapping with no matching left node is dropped without notice.
			List<TreeListNode> selectedNodes = new List<TreeListNode>();
			foreach (IQueryPropertyMapping mapping in mappings)
			{
				TreeListNodes nodes = treeListLeft.Nodes;
				TreeListNode mappingNode = FindMappingNode(mapping, nodes);
				if (mappingNode != null)
					selectedNodes.Add(mappingNode);
			}

			// A true value makes each found property move even if its parent entity node happens
			// to be selected.
			MoveLeftToRight(selectedNodes.ToArray(), true);
		}

		/// <summary>
		/// Depth-first search for the first node in tree order that matches the mapping. For
		/// example, with name Code and an alias equal to a join's JoinAlias, it matches that join's
		/// Code node. With the query's EntityAlias, it matches only a Code node whose grandparent
		/// is null, i.e. a direct child of the root.
		/// </summary>
		private TreeListNode FindMappingNode(IQueryPropertyMapping mapping, TreeListNodes nodes)
		{
			string alias = mapping.RelatedEntityAlias;
			string name = mapping.PropertyName;
			foreach (TreeListNode node in nodes)
			{
				if (node.Tag is PropertyWrap)
				{
					PropertyWrap property = (PropertyWrap)node.Tag;
					string nodeText = property.PropertyInfo.Name;
					if (name == nodeText)
					{
						if (property.JoinInfo != null)
						{
							if (alias == property.JoinInfo.JoinAlias)
								return node;
						}
						else if (alias == _queryEntity.EntityAlias && node.ParentNode.ParentNode == null)
						{
							return node;
						}
					}
				}

				// Entity nodes and non-matching property nodes both fall through to search their
				// children.
				TreeListNode mappingNode = FindMappingNode(mapping, node.Nodes);
				if (mappingNode != null)
					return mappingNode;
			}

			return null;
		}

		public SubEntityProperitesSelectDialog()
		{
			InitializeComponent();

			//设置treelist的image集
			treeListLeft.ColumnsImageList = imageList1;

			//设置选择框的ToolTips
			treeListRight.ToolTipController = new ToolTipController();
			// Only the right tree gets tooltips.
			treeListRight.ToolTipController.GetActiveObjectInfo += new ToolTipControllerGetActiveObjectInfoEventHandler(ToolTipController_GetActiveObjectInfo);
		}

		private void ToolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
		{
			if (e.SelectedControl is TreeList)
			{
				TreeList tl = e.SelectedControl as TreeList;
				TreeListHitInfo hi = tl.CalcHitInfo(e.ControlMousePosition);
				// Tooltips appear only for cell hits on property nodes. Entity nodes return with
				// no info.
				if (hi.Node != null && hi.HitInfoType == HitInfoType.Cell)
				{
					PropertyWrap propertyWrap = hi.Node.Tag as PropertyWrap;
					if (propertyWrap == null)
					{
						return;
					}
					object o = new TreeListCellToolTipInfo(hi.Node, hi.Column, null);

					string text = QueryEntityUtil.GetToolTip(propertyWrap);

					e.Info = new ToolTipControlInfo(o, text);
				}
			}
		}

		/// <summary>
		/// Adds one entity node per join under the parent's node, with its persistent properties
		/// and then, recursively, its sub-joins, so the tree mirrors the join nesting.
		/// </summary>
		private void AppendNodes(MetadataList<IJoinInfo> subJoins, EntityJoinWrap parent)
		{
			TreeListNode parentNode = parent.TreeNode;
			if (subJoins == null || parentNode == null)
				return;

			foreach (IJoinInfo joinInfo in subJoins)
			{
				//display name
				string displayName = joinInfo.JoinAlias;
				// A join without an alias is shown by its entity name. FindMappingNode still
				// matches on JoinAlias.
				if (string.IsNullOrEmpty(displayName))
				{
					displayName = joinInfo.Entity.Name;
				}

				//add entity or sub property
				TreeListNode entityNode = treeListLeft.AppendNode(new object[] { displayName }, parentNode);
				EntityJoinWrap entityJoinWrap = new EntityJoinWrap(entityNode, joinInfo, parent);

				entityNode.Tag = entityJoinWrap;
				entityNode.ImageIndex = entityNode.SelectImageIndex = PropertyTreeImageList.Entity;

				//add child property
				IPropertyInfo[] propertyInfos = joinInfo.Entity.GetAllProperties();
				foreach (IPropertyInfo propInfo in propertyInfos)
				{
					if (!(propInfo is IPersistentPropertyInfo))
						continue;

					TreeListNode propNode = treeListLeft.AppendNode(new object[] { ((IMetadataObject)propInfo).Name }, entityNode);
					PropertyWrap propWrap = new PropertyWrap(propInfo, entityJoinWrap);
					propWrap.TreeNode = propNode;
					propNode.Tag = propWrap;
					propNode.ImageIndex = propNode.SelectImageIndex = PropertyTreeImageList.Property;
				}

				//add all other joins
				if (joinInfo.SubJoins != null)
				{
					AppendNodes(joinInfo.SubJoins, entityJoinWrap);
				}
			}
		}

		private void btnMoveToRight_Click(object sender, EventArgs e)
		{
			TreeListMultiSelection selection = treeListLeft.Selection;
			// The selection is copied first because CreateRightTreeNode removes nodes from it
			// during the move.
			IList<TreeListNode> leftTreeListNodes = new List<TreeListNode>(selection.Count);
			foreach (TreeListNode leftTreeListNode in selection)
			{
				leftTreeListNodes.Add(leftTreeListNode);
			}

			TreeListNode[] leftNodes = leftTreeListNodes.ToArray();

			MoveLeftToRight(leftNodes, false);

			CheckRightProperties();
		}

		private void MoveLeftToRight(TreeListNode[] leftNodes, bool onlyProperty)
		{
			treeListLeft.BeginUpdate();
			treeListRight.BeginUpdate();
			foreach (TreeListNode treeNodeLeft in leftNodes)
			{
				object tag = treeNodeLeft.Tag;
				if (tag is PropertyWrap)
				{
					// A property whose entity node is also selected is skipped, since that
					// entity's branch below already moves it. Without this it would appear twice
					// on the right.
					if (!treeNodeLeft.ParentNode.Selected || onlyProperty)
					{
						PropertyWrap propertyWrap = (PropertyWrap)tag;
						CreateRightTreeNode(treeNodeLeft, propertyWrap);
					}
				}
				else //entity property wrap
				{
					EntityJoinWrap joinWrap = (EntityJoinWrap)tag;
					foreach (TreeListNode childNode in joinWrap.TreeNode.Nodes)
					{
						// Hidden children are already on the right. Only direct property children
						// move, not those under nested join nodes.
						if (!childNode.Visible)
							continue;

						object childTag = childNode.Tag;
						if (childTag is PropertyWrap)
						{
							CreateRightTreeNode(childNode, (PropertyWrap)childTag);
						}
					}
				}
			}
			treeListLeft.EndUpdate();
			treeListRight.EndUpdate();
		}

		private void CreateRightTreeNode(TreeListNode treeNodeLeft, PropertyWrap propertyWrap)
		{
			string displayName = QueryEntityUtil.GetDisplayName(propertyWrap);
			// Right nodes are flat roots, appended in the order moved.
			TreeListNode treeNodeRight = treeListRight.AppendNode(new object[] { displayName }, -1);
			treeNodeRight.Tag = propertyWrap;
			treeNodeRight.ImageIndex = treeNodeRight.SelectImageIndex = PropertyTreeImageList.Property;

			//Move property from left tree to right tree
			treeListLeft.Selection.Remove(treeNodeLeft);
			// Hiding instead of removing keeps the node, so PropertyWrap.TreeNode can restore it
			// later.
			treeNodeLeft.Visible = false;
		}

		private void btnMoveToLeft_Click(object sender, EventArgs e)
		{
			treeListLeft.BeginUpdate();
			treeListRight.BeginUpdate();

			TreeListMultiSelection selection = treeListRight.Selection;

			IList<TreeListNode> rightTreeListNodes = new List<TreeListNode>();
			foreach (TreeListNode rightTreeListNode in selection)
			{
				rightTreeListNodes.Add(rightTreeListNode);
			}

			//Remove property from right tree,and make property in left tree visible
			TreeListNode[] rightNodes = rightTreeListNodes.ToArray();
			foreach (TreeListNode rightNode in rightNodes)
			{
				// Each right node's Tag is the PropertyWrap whose TreeNode is the hidden left
				// node.
				PropertyWrap propertyWrap = (PropertyWrap)rightNode.Tag;
				propertyWrap.TreeNode.Visible = true;
				treeListRight.Nodes.Remove(rightNode);
			}
			treeListLeft.EndUpdate();
			treeListRight.EndUpdate();

			CheckRightProperties();
		}

		//重新设置SelectImageIndex,主要用于触发GetSelectImage事件重新加载属性图片(目录和属性图片只加载一次)
		private void treeList1_GetSelectImage(object sender, GetSelectImageEventArgs e)
		{
			// Picks the image by node kind each time the select image is requested.
			if (e.Node.Tag is PropertyWrap)
			{
				e.Node.ImageIndex = PropertyTreeImageList.Property;
			}
			else
			{
				e.Node.ImageIndex = PropertyTreeImageList.Entity;
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Right-tree order becomes the order of PropertyWraps. The button's DialogResult of OK
			// then closes the dialog.
			IList<PropertyWrap> propertyWraps = new List<PropertyWrap>(treeListRight.Nodes.Count);
			foreach (TreeListNode nodeRight in treeListRight.Nodes)
			{
				PropertyWrap propWrap = (PropertyWrap)nodeRight.Tag;
				propertyWraps.Add(propWrap);
			}

			this._propertyWraps = propertyWraps.ToArray();
		}

		private void CheckRightProperties()
		{
			// Keeps OK disabled while the right tree is empty, so an empty choice cannot be
			// confirmed.
			if (treeListRight.Nodes.Count < 1)
			{
				btnOK.Enabled = false;
			}
			else
			{
				btnOK.Enabled = true;
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// PropertyWraps is left as it was.
			this.Close();
		}

		private void treeListLeft_DoubleClick(object sender, EventArgs e)
		{
			TreeListMultiSelection selection = treeListLeft.Selection;
			IList<TreeListNode> leftTreeListNodes = new List<TreeListNode>(selection.Count);
			bool isPropertyClick = false;
			bool isJoinClick = false;
			foreach (TreeListNode leftTreeListNode in selection)
			{
				if (leftTreeListNode.Tag is PropertyWrap)
				{
					isPropertyClick = true;
				}
				else
				{
					isJoinClick = true;
				}
			}
			//如果不是选择join属性的左双击,或者是选择join属性并且选择了其他属性或者join属性
			if (!(isJoinClick) || (isJoinClick && isPropertyClick != false))
			{
				// The condition reduces to moving unless every selected node is an entity node. So
				// double-clicking with only entity nodes selected moves nothing, while a mix with
				// properties moves them all.
				btnMoveToRight_Click(sender, e);
			}
		}

		private void treeListRight_DoubleClick(object sender, EventArgs e)
		{
			// Moves the right tree's current selection back, as the left-arrow button does.
			btnMoveToLeft_Click(sender, e);
		}
	}

	/// <summary>
	/// Indexes into imageList1, whose image keys are entity at 0 and property at 1.
	/// </summary>
	public struct PropertyTreeImageList
	{
		public static readonly int Entity = 0;

		public static readonly int Property = 1;
	}
}
