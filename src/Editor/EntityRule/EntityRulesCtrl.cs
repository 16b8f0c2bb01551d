/*
 * Edits an entity's rules with a tree on the left and a rule panel on the right. ModelToUI fills
 * the tree with the edited entity and its chain of parent entities. Selecting an entity node
 * replaces the right panel with a new RuleListAndPreviewCtrl for that entity, which is always
 * read-only for parent entities. When a rule changes in that panel, ruleListCtrl1_RuleChanged
 * decides whether the whole tree must be rebuilt, then reselects the node of the changed rule's
 * property. _Entity and _LastSelectedEntity are shared between these paths.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Tree;
using VALRELIO.Studio.Controls.Editor.EntityRule.Common;
using VALRELIO.Studio.Controls.TreeProvider;
using VALRELIO.Runtime.Metadata.Utils;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Event;
using VALRELIO.Runtime.Metadata.Model.Entity.Rules;

namespace VALRELIO.Studio.Controls.Editor.EntityRule
{
    public partial class EntityRulesCtrl : TreeContainerBaseCtrl
    {
        /// <summary>
        /// The entity being edited, set by ModelToUI. Only its rule panel can be editable.
        /// </summary>
        private IPersistentEntityInfo _Entity = null;

        /// <summary>
        /// The entity whose rule panel is currently shown; AfterSelect compares against it to skip
        /// rebuilding the panel.
        /// </summary>
        private IPersistentEntityInfo _LastSelectedEntity = null;

        public EntityRulesCtrl()
        {
            InitializeComponent();
            tv_PropertiesWithRules.AfterSelect += new TreeCtrlEventHandler(tv_PropertiesWithRules_AfterSelect);
        }

        private void ruleListCtrl1_RuleChanged(RuleChangedType changedType, IRuleInfo changedObject)
        {
            if (changedObject == null)
            {
                throw new Exception("参数changedObject不能为null");
            }
            bool operationRedirected = false;
            //判断部分操作是否修改了属性节点的样式
            int countRule = EntityRuleHelper.GetRuleInfoCountByPropertyName((IPersistentEntityInfo)EditorObject, changedObject.PropertyName);
            switch (changedType)
            {
                case RuleChangedType.Deleted:
                    operationRedirected = countRule == 0;
                    break;
                case RuleChangedType.Added:
                    operationRedirected = countRule == 1;
                    break;
                case RuleChangedType.Edited:
                    break;
            }
            // Otherwise the selected property node is checked as well. If that property no longer
            // has any rules, for example because an edit moved its rule to another property, the
            // tree is rebuilt too.
            if (!operationRedirected)
            {
                IPersistentPropertyInfo persistentProperty = null;
                if (tv_PropertiesWithRules.SelectedNodes.Length > 0)
                {
                    persistentProperty = tv_PropertiesWithRules.SelectedNodes[0].TargetModel as IPersistentPropertyInfo;
                }
                if (persistentProperty != null)
                {
                    //portal会将客户端修改绑定属性等操作看作一次edit操作
                    var rules = EntityRuleHelper.GetRuleInfoByPropertyName((IPersistentEntityInfo)EditorObject, persistentProperty.Name);
                    operationRedirected = rules == null || rules.Count == 0;
                }
            }
            if (operationRedirected)
            {
                ModelToUI(EditorObject);
            }
            // After any rebuild, the node of the changed rule's property is selected again. A
            // blank property name selects the first root node.
            var node = GetCurrentNode(changedObject.PropertyName);
            if (node != null)
            {
                tv_PropertiesWithRules.SelectNodeByPath(node.FullPath);
            }
        }

        private void tv_PropertiesWithRules_AfterSelect(object sender, TreeCtrlEventArgs args)
        {
            // Only entity nodes swap the rule panel; selecting a property node leaves the panel as
            // it is.
            IPersistentEntityInfo entity = args.NodeModel.TargetModel as IPersistentEntityInfo;
            if (entity == null)
            {
                return;
            }
            // Reselecting the same entity would throw away and rebuild the rule panel for no
            // reason; the first selection after loading still builds it.
            if (entity == _LastSelectedEntity && spcRules.Panel2.Controls.Count > 0)
            {
                return;
            }
            _LastSelectedEntity = entity;
            Control oldTabPage = spcRules.Panel2.Controls.Count == 0 ? null : spcRules.Panel2.Controls[0];
            // Controls.Clear removes the old panel but does not dispose it, so it is disposed
            // explicitly to release its resources.
            spcRules.Panel2.Controls.Clear();
            if (oldTabPage != null && !oldTabPage.IsDisposed)
            {
                oldTabPage.Dispose();
            }
            var ruleCtrl = new RuleListAndPreviewCtrl();
            spcRules.Panel2.Controls.Add(ruleCtrl);
            ruleCtrl.Dock = DockStyle.Fill;

            ruleCtrl.ModelToEditor(entity);
            // Parent entities shown in the tree get a read-only panel; only the edited entity
            // follows this control's IsReadOnlyMode.
            if (_Entity != entity)
            {
                ruleCtrl.SetReadOnly(true);
            }
            else
            {
                ruleCtrl.SetReadOnly(IsReadOnlyMode);
            }
            //为ListViewCtrl的编辑动作绑定规则的编辑操作
            ruleCtrl.RuleChanged += this.ruleListCtrl1_RuleChanged;
        }

        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);
            _Entity = (IPersistentEntityInfo)editorModel;
            // Set before the tree is filled, so the selection that InitInput triggers for the
            // entity itself does not rebuild a rule panel that is already shown.
            _LastSelectedEntity = _Entity;
            tv_PropertiesWithRules.ClearFilters();
            tv_PropertiesWithRules.AddFilter(new PersistentEntityPropertiesWithRuleFilter(_Entity));

            var persistentProvider = new PersistentEntityProvider(Context);
            tv_PropertiesWithRules.TreeProvider = persistentProvider;
            persistentProvider.ExternalGetForeColor = this.GetForeColor;
            persistentProvider.Images = this.imageList1;
            
            EditorObject = editorModel;
            var list = new List<object>();
            IPersistentEntityInfo entityCursor = _Entity;
            // Walks up ParentEntity from the edited entity and stops at null, at an entity already
            // seen, or when the getter throws. Order with parent BaseDoc, which has no parent,
            // gives [Order, BaseDoc], and these become the tree roots in that order.
            while (entityCursor != null && (!list.Contains(entityCursor)))
            {
                list.Add(entityCursor);
                try
                {
                    entityCursor = entityCursor.ParentEntity;
                }
                catch (Exception)
                {
                    entityCursor = null;
                    break;
                }
            }
            tv_PropertiesWithRules.InitInput(list.ToArray(), false);
            var rootNodes = tv_PropertiesWithRules.Nodes;
            // The first root is the edited entity itself, so it becomes the current node and is
            // expanded.
            if (rootNodes.Length > 0)
            {
                var firstProperty = rootNodes[0];
                tv_PropertiesWithRules.CurrentNode = firstProperty;
                firstProperty.Expand();
            }

            ResetValueChangedHandler(editorModel);
            tv_PropertiesWithRules.ExpandAll();
        }

        protected override TreeViewCtrl TreeView
        {
            get { return tv_PropertiesWithRules; }
        }

        private Color GetForeColor(object element)
        {
            if (element is IMetadataObject)
            {
                IRootMetadataObject currentEntity = ((IMetadataObject)element).GetParent<IRootMetadataObject>();
                // Elements whose root object is not EditorObject, such as members of parent
                // entities, are drawn dark gray. Everything else gets
                // AbstractTreeProvider.NullColor.
                if (currentEntity != this.EditorObject)
                {
                    return Color.DarkGray;
                }
            }
            return AbstractTreeProvider.NullColor;
        }

        /// <summary>
        /// Searches the root nodes and their direct children only, and returns the first property
        /// node whose Name matches, or null if none does.
        /// </summary>
        private INodeModel GetCurrentNode(string propertyName)
        {
            if (string.IsNullOrWhiteSpace(propertyName))
            {
                return tv_PropertiesWithRules.Nodes[0] != null? tv_PropertiesWithRules.Nodes[0] : null;
            }
           
            INodeModel obj = null;
            foreach (var node in tv_PropertiesWithRules.Nodes)
            {
                var property = node.TargetModel as IPersistentPropertyInfo;
                if (property == null)
                {
                    var childrenNode = node.Children;
                    if (childrenNode == null || childrenNode.Length == 0)
                    {
                        continue;
                    }
                    foreach (var childNode in childrenNode)
                    {
                        property = childNode.TargetModel as IPersistentPropertyInfo;
                        if (property != null && property.Name == propertyName)
                        {
                            obj = childNode;
                            break;
                        }
                    }
                }
                if (obj != null)
                {
                    break;
                }
                if (property != null && property.Name == propertyName)
                {
                    obj = node;
                    break;
                }
            }
            return obj;
        }
    }

    /// <summary>
    /// Accept returns true only for entity node models and never consults parentNodeModel. The
    /// constructor only checks that the entity is not null.
    /// </summary>
    public class PersistentEntityPropertiesWithRuleFilter : ITreeViewFilter
    {
        List<string> _PropertyNamesWithRule = null;
        public PersistentEntityPropertiesWithRuleFilter(IPersistentEntityInfo entity)
        {
            if (entity == null)
            {
                throw new Exception("构造函数PersistentEntityPropertiesWithRuleFilter的参数不能为null");
            }
        }

        public bool Accept(object parentNodeModel, object currentNodeModel)
        {
            return (currentNodeModel as IPersistentEntityInfo) != null;
        }

        private List<string> GetNamesOfRulePropertyWithRules(IPersistentEntityInfo entity)
        {
            if (entity == null || entity.Rules == null || entity.Rules.Count == 0)
            {
                return null;
            }
            List<string> names = entity.Rules.Select(r => r.PropertyName).ToList();
            return names;
        }

    }
}
