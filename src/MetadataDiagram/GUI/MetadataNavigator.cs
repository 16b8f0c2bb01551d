/*
 * A tree of entities under a single root node whose key and text are RootName. InitTree stores the
 * context and rebuilds the tree from the engine's entity full names. AddNode, DeleteNode and
 * UpdateNode later keep it in step, using the full name as the node key for every search.
 */
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Studio.Common.Context;

namespace VALRELIO.Studio.Controls.MetadataDiagram.GUI
{
    /// <summary>
    /// 实体树: 根节点"实体"下按名称列出引擎中的实体; 节点的 Name 为实体全名, Tag 为实体对象, 供拖入画布
    /// </summary>
    public class MetadataNavigator : TreeView
    {
        private const string RootName = "实体";
        private StudioContext context;

        public MetadataNavigator()
        {
            ShowNodeToolTips = true;
        }

        public void InitTree(StudioContext context)
        {
            this.context = context;
            BeginUpdate();
            Nodes.Clear();
            Nodes.Add(RootName, RootName);
            // A full name the engine cannot resolve gives null, which AddNode skips.
            foreach (string fullName in context.Engine.GetFullNames(RootObjectType.Entity))
                AddNode(context.Engine.TryGetObject(fullName));
            Nodes[RootName].Expand();
            EndUpdate();
        }

        public void AddNode(IRootMetadataObject metadata)
        {
            // A full name already found anywhere in the tree is not added again.
            if (metadata == null || Nodes.Find(metadata.FullName, true).Length > 0) return;
            // The root is recreated if it was removed, so AddNode works at any time.
            if (!Nodes.ContainsKey(RootName)) Nodes.Add(RootName, RootName);
            TreeNode node = Nodes[RootName].Nodes.Add(metadata.FullName, metadata.Name);
            node.Tag = metadata;
            node.ToolTipText = metadata.FullName;
        }

        public void DeleteNode(string fullName)
        {
            foreach (TreeNode node in Nodes.Find(fullName, true))
                node.Remove();
        }

        /// <summary>
        /// 按引擎中的对象更新节点(对象已不在时移除节点)
        /// </summary>
        public void UpdateNode(string fullName)
        {
            // Before InitTree there is no context, so every object counts as gone and its node is
            // removed.
            IRootMetadataObject metadata = context == null ? null : context.Engine.TryGetObject(fullName);
            TreeNode node = Nodes.Find(fullName, true).FirstOrDefault();
            if (metadata == null)
            {
                DeleteNode(fullName);
                return;
            }
            if (node == null)
            {
                AddNode(metadata);
                return;
            }
            // An existing node keeps its key and only gets the new name and object.
            node.Text = metadata.Name;
            node.Tag = metadata;
        }
    }
}
