/*
 * Wraps a model object as a WinForms tree node and keeps the node in step with the model.
 * Construction asks the tree control's provider for the label, image, font and colour, then builds
 * a child NodeModel for each item of the provider's child list that the control's filter accepts,
 * which builds the whole subtree. Handlers on the target's and child list's change notifications
 * refresh the label or image when a referenced property or object path changes, and add or remove
 * child nodes as the list changes. The shown children and tree nodes can skip filtered items, so
 * list indexes are translated between the two. A root instance has no TreeNode and attaches its
 * children straight to the TreeView.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Runtime.Metadata.Model;
using System.Linq;

namespace VALRELIO.Studio.Controls.Common.Tree {
	internal class NodeModel : INodeModel, IDisposable {
		#region fields

		/// <summary>
		/// Null for a root instance; otherwise its Tag points back here, which is how Next and Prev
		/// recover sibling models.
		/// </summary>
		private readonly TreeNode _treeNode;
		private TreeViewCtrl _treeViewCtrl;
		private TreeView _treeView;
		/// <summary>
		/// The provider's list for this node; it may hold items the filter rejected, so its indexes
		/// can run ahead of those in _children.
		/// </summary>
		private IList _childrenModels;
		private List<NodeModel> _children = new List<NodeModel>();
		/// <summary>
		/// Names the provider reported when building the label; entries containing '/' are also
		/// copied, lowercased, into _labelRefObjectPaths.
		/// </summary>
		private HashSet<string> _labelRefProperties = new HashSet<string>();
		private HashSet<string> _imageRefProperties = new HashSet<string>();
		private HashSet<string> _labelRefObjectPaths = new HashSet<string>();
		private HashSet<string> _imageRefObjectPaths = new HashSet<string>();
		private bool _needAlias;
		/// <summary>
		/// Set on the parent while MoveUp or MoveDown reorders its model list, so the ListChanged
		/// events that the reorder raises are not read as real adds or removes.
		/// </summary>
		private bool _swapping;

		#endregion fields

		public NodeModel(object targetModel, TreeView treeView, TreeViewCtrl treeViewCtrl, bool root = false) {
			_treeView = treeView;
			_treeViewCtrl = treeViewCtrl;
			this.TargetModel = targetModel;
			if (!root) {
				_treeNode = new TreeNode();
				_treeNode.Tag = this;
				RefreshName();
				RefreshImage();
				RefreshFont();
				RefreshForeColor();
				// need alias
				_needAlias = HasAlias(TargetModel);
				FilterObjectPaths();
			}
			ReLoadChildren();
			ResetEvent(true);

			// Removing first keeps this instance from subscribing twice; each NodeModel adds its
			// own handler to the shared TreeView.
			_treeView.Disposed -= _treeView_Disposed;
			_treeView.Disposed += _treeView_Disposed;
		}

		void _treeView_Disposed(object sender, EventArgs e) {
			ResetEvent(false);
		}

		/// <summary>
		/// When adding, each handler is removed before it is added, so repeated calls leave a
		/// single subscription.
		/// </summary>
		private void ResetEvent(bool add) {
			if (TargetModel != null && TargetModel is IValueChangeNotifier) {
				if (add) {				
					((IValueChangeNotifier)TargetModel).MapChanged -= NodeModel_MapChanged;
					((IValueChangeNotifier)TargetModel).MetadataPropertyChanged -= NodeModel_PropertyChanged;

					((IValueChangeNotifier)TargetModel).MapChanged += NodeModel_MapChanged;
					((IValueChangeNotifier)TargetModel).MetadataPropertyChanged += NodeModel_PropertyChanged;
				} else {				
					((IValueChangeNotifier)TargetModel).MapChanged -= NodeModel_MapChanged;
					((IValueChangeNotifier)TargetModel).MetadataPropertyChanged -= NodeModel_PropertyChanged;
				}
			}
			if (_childrenModels != null && _childrenModels is IValueChangeNotifier) {
				if (add) {
					((IValueChangeNotifier)_childrenModels).ListChanged -= NodeModel_ListChanged;
					((IValueChangeNotifier)_childrenModels).ListChanged += NodeModel_ListChanged;
				} else {
					((IValueChangeNotifier)_childrenModels).ListChanged -= NodeModel_ListChanged;
				}
			}
		}

		/// <summary>
		/// Only plain property names can match, since a name such as "a/b" is not a property and
		/// GetProperty returns null for it.
		/// </summary>
		private bool HasAlias(object targetModel) {
			foreach (string prop in _labelRefProperties) {
				if (prop == null)
					continue;
				PropertyInfo pInfo = targetModel.GetType().GetProperty(prop);
				if (pInfo != null && pInfo.GetValue(targetModel, null) is MultilingualField)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Paths are lowercased here and in both change handlers, so matching ignores case; for
		/// example "Owner/Caption" is stored as "owner/caption", while "Caption" stays only in the
		/// property set.
		/// </summary>
		private void FilterObjectPaths() {
			_labelRefObjectPaths.Clear();
			foreach (string prop in _labelRefProperties) {
				if (!string.IsNullOrWhiteSpace(prop) && prop.LastIndexOf('/') != -1) {
					_labelRefObjectPaths.Add(prop.ToLower());
				}
			}
			_imageRefObjectPaths.Clear();
			foreach (string prop in _imageRefProperties) {
				// Like the label loop, empty or null image references are skipped.
				if (!string.IsNullOrWhiteSpace(prop) && prop.LastIndexOf('/') != -1) {
					_imageRefObjectPaths.Add(prop.ToLower());
				}
			}
		}

		/// <summary>
		/// Refreshes the label when a multilingual field owned by the target changes and the label
		/// uses one, or when the field's object path is a referenced path. Any exception from
		/// reading or matching the path is swallowed.
		/// </summary>
		private void NodeModel_MapChanged(object sender, MapChangedEventArgs e) {
			MultilingualField field = sender as MultilingualField;
			if (field == null)
				return;
			if (_needAlias && field.Owner == TargetModel) {
				RefreshName();
			}
			try {
				if (_labelRefObjectPaths.Count > 0 || _imageRefObjectPaths.Count > 0) {
					string objectPath = field.ObjectPath;
					if (_labelRefObjectPaths.Contains(objectPath.ToLower())) {
						RefreshName();
					}
					if (_imageRefObjectPaths.Contains(objectPath.ToLower())) {
						RefreshImage();
					}
				}
			} catch (Exception) {
			}
		}

		private void NodeModel_ListChanged(object sender, ListChangedEventArgs e) {
			// Ignores events raised by this node's own MoveUp or MoveDown reordering.
			if (_swapping)
				return;
			if (sender == _childrenModels) {
				ITreeViewFilter filter = this._treeViewCtrl.Filter;
				switch (e.ActionType) {
					case ActionType.Add: {
							// A rejected item gets no node but stays in _childrenModels, which is
							// why InsertChild translates the index.
							if (filter != null && !filter.Accept(TargetModel, e.NewValue))
								return;
							var newChild = new NodeModel(e.NewValue, _treeView, _treeViewCtrl, false);
							InsertChild(e.Index, newChild);
							// Selection and expansion are skipped while selection is suppressed,
							// after the TreeView is disposed, or before the control has a handle.
							if (_treeViewCtrl.IsSupressSelectNode || _treeView.IsDisposed || !_treeViewCtrl.IsHandleCreated)
								break;
							_treeViewCtrl.CurrentNode = newChild;
							newChild.Parent.Expand();
							newChild.Expand();
						}
						break;
					case ActionType.Remove: {
							// Children returns a copy, so removing a child inside the loop does
							// not disturb the iteration.
							foreach (INodeModel child in this.Children) {
								if (child.TargetModel == e.OldValue) {
									// The new selection falls back from the previous sibling to
									// the next sibling, then to this parent.
									var prevModel = child.Prev;
									if (prevModel == null) {
										prevModel = child.Next;
										if (prevModel == null) {
											prevModel = this;
										}
									}
									((NodeModel)child).Remove();
									if (_treeViewCtrl.IsSupressSelectNode || _treeView.IsDisposed || !_treeViewCtrl.IsHandleCreated)
										break;
									_treeViewCtrl.CurrentNode = prevModel;
									break;
								}
							}
						}
						break;
				}
			}
		}

		/// <summary>
		/// A change on the target itself is matched by bare property name; a change on any other
		/// owner-aware object is matched by its combined, lowercased object path.
		/// </summary>
		private void NodeModel_PropertyChanged(object sender, PropertyChangedArgs e) {
			if (sender == TargetModel) {
				if (_labelRefProperties.Contains(e.PropertyName)) {
					RefreshName();
				}
				if (_imageRefProperties.Contains(e.PropertyName)) {
					RefreshImage();
				}
			} else if (sender is IOwnerAware) {
				if (_labelRefObjectPaths.Count > 0 || _imageRefObjectPaths.Count > 0) {
					try {
						IOwnerAware ownerAware = (IOwnerAware)sender;
						string objectPath = MetadataPath.Combine(ownerAware.ObjectPath, e.PropertyName).ToLower();
						if (_labelRefObjectPaths.Contains(objectPath)) {
							RefreshName();
						}
						if (_imageRefObjectPaths.Contains(objectPath)) {
							RefreshImage();
						}
					} catch (Exception) {
					}
				}
			}
		}

		#region label logic

		public string Name {
			get {
				if (_treeNode != null)
					return _treeNode.Text;
				// A root instance has no node text.
				return "<Empty>";
			}
			private set {
				if (_treeNode != null)
					_treeNode.Text = value;
			}
		}


		/// <summary>
		/// The provider returns the label together with the properties it read; these replace the
		/// old references, and FilterObjectPaths rebuilds both path sets from them.
		/// </summary>
		public void RefreshName() {
			string[] refProperties;
			Name = _treeViewCtrl.TreeProvider.GetLabel(TargetModel, out refProperties);
			_labelRefProperties.Clear();
			if (refProperties != null) {
				Array.ForEach(refProperties, item => _labelRefProperties.Add(item));
			}
			FilterObjectPaths();
		}
		#endregion label logic

		#region parent/child node logic

		public INodeModel Parent { get; set; }

		public INodeModel[] Children {
			get {
				return _children.ToArray();
			}
		}

		private TreeNodeCollection TreeNodes {
			get {
				if (_treeNode != null)
					return _treeNode.Nodes;
				else
					return _treeView.Nodes;
			}
		}

		public void Remove() {
			if (Parent != null)
				((NodeModel)Parent).RemoveChild(this);
		}

		public INodeModel Next {
			get {
				if (_treeNode != null && _treeNode.NextNode != null)
					return (INodeModel)_treeNode.NextNode.Tag;
				return null;
			}
		}

		public INodeModel Prev {
			get {
				if (_treeNode != null && _treeNode.PrevNode != null)
					return ((INodeModel)_treeNode.PrevNode.Tag);
				return null;
			}
		}

		public TreeNode TreeNode {
			get { return _treeNode; }
		}

		internal IList ChildrenModelList {
			get { return _childrenModels; }
		}

		public string FullPath { 
			get {
				if (_treeNode != null)
					return _treeNode.FullPath;
				// A root instance reports just the separator as its path.
				return _treeView.PathSeparator;
			}
		}

		public object TargetModel { get; private set; }

		public void Expand() {
			if (_treeNode != null)
				_treeNode.Expand();
		}

		public void ExpandAll() {
			if (_treeNode != null)
				_treeNode.ExpandAll();
		}

		public void Collapse() {
			if (_treeNode != null)
				_treeNode.Collapse();
		}

		public void RefreshImage() {
			if (_treeNode == null)
				return;
			_imageRefProperties.Clear();
			string[] refProperties;
			string imageKey = _treeViewCtrl.TreeProvider.GetImageKey(TargetModel, out refProperties);
			// The same key is used for the selected and unselected image.
			_treeNode.ImageKey = _treeNode.SelectedImageKey = imageKey;
			if (refProperties != null) {
				Array.ForEach(refProperties, item => _imageRefProperties.Add(item));
			}
			FilterObjectPaths();
		}

		public void RefreshForeColor() {
			if (_treeNode == null)
				return;
			Color color = _treeViewCtrl.TreeProvider.GetForeColor(TargetModel);
			// NullColor means the provider has no colour for this model, so the node keeps its
			// current one.
			if (color != AbstractTreeProvider.NullColor)
				_treeNode.ForeColor = color;
		}

		public void RefreshFont() {
			if (_treeNode == null)
				return;
			Font font = _treeViewCtrl.TreeProvider.GetFont(TargetModel);
			if (font != null)
				_treeNode.NodeFont = font;
		}

		public int Count {
			get { return _children.Count; }
		}

		public INodeModel this[int index] {
			get {
				return _children[index];
			}
		}

		/// <summary>
		/// Position among the shown siblings, not in the model list; -1 when there is no parent.
		/// </summary>
		public int Index {
			get {
				if (Parent != null)
					return ((NodeModel)Parent)._children.IndexOf(this);
				return -1;
			}
		}

		/// <summary>
		/// The index comes from the model list and is translated first; -1 or an out-of-range
		/// result appends, and _children and TreeNodes are always changed together so they stay
		/// parallel.
		/// </summary>
		private void InsertChild(int index, NodeModel childNode) {
			childNode.Parent = this;
			int relIndex = GetRelIndex(index);
			if (relIndex > -1 && relIndex < _children.Count) {
				_children.Insert(relIndex, childNode);
				TreeNodes.Insert(relIndex, childNode.TreeNode);
			} else {
				_children.Add(childNode);
				TreeNodes.Add(childNode.TreeNode);
			}
		}

		// treeNode的索引有可能与childrenModels的索引不一致
		private int GetRelIndex(int childrenModelIndex) {
			if (childrenModelIndex == -1 || _childrenModels == null)
				return childrenModelIndex;
			// 第一个和最后一个在父类都是元素就不用比较了
			if ((Count >= _childrenModels.Count - 1)) {
				return childrenModelIndex;
			}
			// Scans shown children from the last. Example: list A,B,X,C,D with B and C filtered
			// out, shown A,D, X added at index 2; D has index 4, so no match; A has index 0, and 2
			// > 0 returns 1, placing X between A and D.
			for (int i = _children.Count - 1; i >= 0; i --) {
				NodeModel child = _children[i];
				int miIndex = _childrenModels.IndexOf(child.TargetModel);
				if (childrenModelIndex == miIndex)
					return i;
				if (childrenModelIndex > miIndex)
					return i + 1;
			}
			// The new item comes before every shown child's model.
			return 0;
		}

		private void RemoveChild(NodeModel childNode) {
			if (_children.Contains(childNode)) {
				_children.Remove(childNode);
				// Dispose also detaches the child's TreeNode from the tree and unhooks its events.
				childNode.Dispose();
			}
		}
		#endregion parent/child node logic

		#region Miscellaneous

		internal void MoveUp() {
			if (Parent == null)
				return;
			NodeModel parent = (NodeModel)Parent;
			try {
				parent._swapping = true;

				// The shown index is used for TreeNodes and _children, and the model list moves
				// this item before the previous shown sibling's model.
				int index = parent._children.IndexOf(this);
				// The first shown child cannot move up.
				if (index > 0) {
					int modelIndex = parent.ChildrenModelList.IndexOf(TargetModel);
					int otherModelIndex = parent.ChildrenModelList.IndexOf(parent._children[index - 1].TargetModel);
					// Model indexes can be far apart when hidden items lie between them: list
					// A,B,C with only A and C shown, moving C up gives Swap(list, 2, 0), which
					// yields C,A,B.
					Swap(parent.ChildrenModelList, modelIndex, otherModelIndex);
					Swap(parent.TreeNodes, index, index - 1);
					Swap(parent._children, index, index - 1);
				}
			} finally {
				parent._swapping = false;
			}
		}

		internal void MoveDown() {
			if (Parent == null)
				return;
			NodeModel parent = (NodeModel)Parent;
			try {
				parent._swapping = true;

				int index = parent._children.IndexOf(this);
				// Bounded by the shown count. The model list moves this item after the next
				// shown sibling's model.
				if (index > -1 && index < parent.Count - 1) {
					int modelIndex = parent.ChildrenModelList.IndexOf(TargetModel);
					int otherModelIndex = parent.ChildrenModelList.IndexOf(parent._children[index + 1].TargetModel);
					Swap(parent.ChildrenModelList, modelIndex, otherModelIndex);
					Swap(parent.TreeNodes, index, index + 1);
					Swap(parent._children, index, index + 1);
				}
			} finally {
				parent._swapping = false;
			}
		}

		/// <summary>
		/// Removes the item and reinserts it at newIndex; for adjacent indexes this exchanges them,
		/// e.g. a,b,c with Swap(1, 0) becomes b,a,c.
		/// </summary>
		private static void Swap(IList list, int index, int newIndex) {
			object o = list[index];
			list.RemoveAt(index);
			list.Insert(newIndex, o);
		}

		#endregion

		/// <summary>
		/// Disposing each child tears down its subtree; on a root instance, clearing TreeNodes
		/// empties the whole TreeView.
		/// </summary>
		private void ClearChildren() {
			foreach (NodeModel child in _children) {
				child.Dispose();
			}
			_children.Clear();
			TreeNodes.Clear();
		}

		/// <summary>
		/// Rebuilds the children from the provider's current list; InsertChild(-1) appends, so
		/// shown order follows list order.
		/// </summary>
		public void ReLoadChildren() {
			ClearChildren();
			//生成子节点
			_childrenModels = _treeViewCtrl.TreeProvider.GetChildren(TargetModel);
			if (_childrenModels != null) {
				ITreeViewFilter filter = this._treeViewCtrl.Filter;
				foreach (object childTargetModel in _childrenModels) {
					if ((filter == null || filter.Accept(TargetModel, childTargetModel))) {
						var newChild = new NodeModel(childTargetModel, _treeView, _treeViewCtrl, false);
						newChild.Parent = this;
						InsertChild(-1, newChild);
					}
				}
			}
		}

		/// <summary>
		/// Children go first, then this node's handlers are unhooked and its TreeNode is detached
		/// from its parent.
		/// </summary>
		public void Dispose() {
			ClearChildren();
			ResetEvent(false);
			if(_treeNode != null)
				_treeNode.Remove();
		}
	}
}
