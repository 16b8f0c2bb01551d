/*
 * A base editor control that hosts a tree view and routes the edited model's metadata change
 * events to overridable handlers. It also stores validation results and selects the tree node that
 * matches the focused result. ModelToUI subscribes the handlers, and they are removed again when
 * the control is disposed. SetValidationResult keeps the results, searches the tree breadth-first
 * for the focused object's node unless _locateTreeNode is false, and then passes the results to
 * the base class. Subclasses must override TreeView, because the base getter throws.
 */
using System;
using System.Collections.Generic;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Listener;

namespace VALRELIO.Studio.Controls.Common
{
    using VALRELIO.Runtime.Metadata.Utils;
    using VALRELIO.Runtime.Validation;
    using VALRELIO.Studio.Controls.Common.Tree;
    using System.Windows.Forms;

    public class TreeContainerBaseCtrl : StudioModelEditorBaseCtrl
    {
        /// <summary>
        /// The last results and focused result are kept so that LoadMetadata and
        /// ResetValidationResults can apply them again later without the caller passing them in.
        /// </summary>
        private ValidationResult[] _results;
        private ValidationResult _focusResult;

        /// <summary>
        /// When false, SetValidationResult only stores and forwards results and leaves the tree
        /// selection where it is.
        /// </summary>
        protected bool _locateTreeNode = true;

        public TreeContainerBaseCtrl()
        {
        }

        public void BeginSupressSelectNode()
        {
            this.TreeView.BeginSupressSelectNode();
        }

        public void EndSupressSelectNode()
        {
            this.TreeView.EndSupressSelectNode();
        }
        #region Method
        public void InitTree(object bindOjbect, bool selectFirstNode = false)
        {
            this.TreeView.InitInput(bindOjbect, selectFirstNode);
        }


        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);
            // The change handlers are attached after the base class has loaded the model into the
            // UI.
            ResetValueChangedHandler(editorModel);
        }

        protected virtual void MetdataPropertyChanged(Object sender, VALRELIO.Runtime.Metadata.Listener.PropertyChangedArgs args)
        {
        }

        protected virtual void MetadataListChanged(Object sender, ListChangedEventArgs e)
        {
        }

        protected virtual void MetadataMapChanged(object sender, MapChangedEventArgs e)
        {
        }

        /// <summary>
        /// Each handler is removed before it is added, so calling this again for the same model
        /// leaves one subscription per event, since delegates to the same target and method compare
        /// equal. Models that do not implement IValueChangeNotifier are ignored.
        /// </summary>
        protected void ResetValueChangedHandler(object editModel)
        {
            if (editModel is VALRELIO.Runtime.Metadata.Listener.IValueChangeNotifier)
            {
                ((VALRELIO.Runtime.Metadata.Listener.IValueChangeNotifier)editModel).MetadataPropertyChanged -= new PropertyChangedHandler(this.MetdataPropertyChanged);
                ((VALRELIO.Runtime.Metadata.Listener.IValueChangeNotifier)editModel).MetadataPropertyChanged += new PropertyChangedHandler(this.MetdataPropertyChanged);
                ((VALRELIO.Runtime.Metadata.Listener.IValueChangeNotifier)editModel).ListChanged -= new ListChangedEventHandler(this.MetadataListChanged);
                ((VALRELIO.Runtime.Metadata.Listener.IValueChangeNotifier)editModel).ListChanged += new ListChangedEventHandler(this.MetadataListChanged);
                ((VALRELIO.Runtime.Metadata.Listener.IValueChangeNotifier)editModel).MapChanged -= new MapChangedEventHandler(this.MetadataMapChanged);
                ((VALRELIO.Runtime.Metadata.Listener.IValueChangeNotifier)editModel).MapChanged += new MapChangedEventHandler(this.MetadataMapChanged);
                EventHandler onDispose = null;
                // On disposal the three handlers are detached, so the model's events no longer
                // point at this control.
                onDispose = (a, b) =>
                {
                    ((VALRELIO.Runtime.Metadata.Listener.IValueChangeNotifier)editModel).MetadataPropertyChanged -= new PropertyChangedHandler(this.MetdataPropertyChanged);
                    ((VALRELIO.Runtime.Metadata.Listener.IValueChangeNotifier)editModel).ListChanged -= new ListChangedEventHandler(this.MetadataListChanged);
                    ((VALRELIO.Runtime.Metadata.Listener.IValueChangeNotifier)editModel).MapChanged -= new MapChangedEventHandler(this.MetadataMapChanged);
                };
                this.Disposed += onDispose;
            }
        }

        /// <summary>
        /// The editor receives the metadata first and then the stored results, so a newly loaded
        /// child editor shows the current validation state.
        /// </summary>
        protected virtual void LoadMetadata(IMetadataObject metadata, IStudioModelEditor editor)
        {
            editor.ModelToEditor(metadata);
            editor.SetValidationResult(_results, _focusResult);
        }

        /// <summary>
        /// This reapplies the stored results without moving the tree selection. The finally block
        /// restores the flag even if SetValidationResult throws.
        /// </summary>
        protected void ResetValidationResults()
        {
            try
            {
                _locateTreeNode = false;
                this.SetValidationResult(_results, _focusResult);
            }
            finally
            {
                _locateTreeNode = true;
            }
        }

        /// <summary>
        /// The base getter throws, so the null check in VisitTreeNode only matters when an override
        /// returns null.
        /// </summary>
        protected virtual TreeViewCtrl TreeView
        {
            get { throw new NotImplementedException("TreeView must be implement."); }
        }

        /// <summary>
        /// Break stops the current list of siblings but keeps processing queued lists, Return ends
        /// the whole walk, and Continue goes on and queues the node's children.
        /// </summary>
        protected enum LoopPolicy
        {
            Break = 0,
            Return,
            Continue
        }

        protected delegate LoopPolicy LoopTreeAction(INodeModel node);


        /// <summary>
        /// This is a breadth-first walk that uses the list as a queue of sibling arrays. Example:
        /// roots [A, B], where A has child A1, are visited in the order A, B, A1. If the action
        /// returns Break at A, then B is skipped and A's children are never queued.
        /// </summary>
        protected void VisitTreeNode(LoopTreeAction loopAction)
        {
            if (this.TreeView == null || this.TreeView.IsDisposed)
            {
                return;
            }

            List<INodeModel[]> cache = new List<INodeModel[]>() { this.TreeView.Nodes };
            LoopPolicy lp;
            IList<INodeModel> nodes;
            while (cache.Count > 0)
            {
                nodes = cache[0];
                cache.RemoveAt(0);
                foreach (INodeModel node in nodes)
                {
                    lp = loopAction.Invoke(node);
                    if (lp == LoopPolicy.Return)
                    {
                        return;
                    }
                    if (lp == LoopPolicy.Break)
                    {
                        break;
                    }
                    // Only non-empty child arrays are queued, and only for nodes where the action
                    // did not return Break or Return.
                    if (node.Children.Length > 0)
                    {
                        cache.Add(node.Children);
                    }
                }
            }
        }
        #endregion

        public override void SetValidationResult(ValidationResult[] results, ValidationResult focusResult)
        {
            this._results = results;
            this._focusResult = focusResult;

            if (_locateTreeNode)
            {
                LoopTreeAction visitAction = null;
                {
                    string focusModelPath = null;
                    if (focusResult != null)
                    {
                        focusModelPath = focusResult.ValidationUri.Key;
                    }

                    if (!string.IsNullOrEmpty(focusModelPath))
                    {
                        // The path is lowercased so that matching is case-insensitive, because
                        // LocateTreeNode lowercases node paths the same way.
                        focusModelPath = focusModelPath.ToLower();

                        if (this.TreeView != null && this.TreeView.Nodes.Length > 0)
                        {
                            if (visitAction == null)
                            {
                                visitAction = (INodeModel node) =>
                                {
                                    return this.LocateTreeNode(focusModelPath, node);
                                };
                            }
                            this.VisitTreeNode(visitAction);
                        }
                    }
                }
            }

            // The base class receives the results whether or not a node was located.
            base.SetValidationResult(results, focusResult);
        }

        /// <summary>
        /// This finds the deepest node whose object path is a prefix of the focused path. Example:
        /// with focus "root/a/b" and node "root/a", if a child's path "root/a/b" occurs in the
        /// focus path, it returns Continue so the walk reaches that child later; otherwise it
        /// selects "root/a".
        /// </summary>
        private LoopPolicy LocateTreeNode(string focusModelPath, INodeModel node)
        {
            object target = node.TargetModel;
            if (!(target is IOwnerAware))
            {
                return LoopPolicy.Continue;
            }

            Type parentEditModelType = this.EditorObject.GetType();
            // A node whose owner chain does not lead back to this control's edit model returns
            // Break, which skips its remaining siblings and its children.
            object testEditModel = MetadataUtils.GetParent((IOwnerAware)target, parentEditModelType);
            if (testEditModel != this.EditorObject)
            {
                return LoopPolicy.Break;
            }

            string modelPath = ((IOwnerAware)target).ObjectPath.ToLower();
            if (focusModelPath.StartsWith(modelPath))
            {
                IList<INodeModel> children = node.Children;
                if (children.Count > 0)
                {
                    foreach (INodeModel child in children)
                    {
                        object childTargetModel = child.TargetModel;
                        if (!(childTargetModel is IOwnerAware))
                        {
                            continue;
                        }
                        // A child whose target is not owner-aware is skipped, as is done for
                        // the parent node. This uses IndexOf, not StartsWith, so a child path
                        // found anywhere in the focused path counts as a match.
                        if (focusModelPath.IndexOf(((IOwnerAware)childTargetModel).ObjectPath.ToLower()) > -1)
                        {
                            return LoopPolicy.Continue;
                        }
                    }
                }
                // Selecting the node and returning Return ends the walk, so at most one node is
                // selected per call.
                TreeView.CurrentNode = node;
                return LoopPolicy.Return;
            }
            return LoopPolicy.Continue;
        }
    }
}
