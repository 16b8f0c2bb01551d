/*
 * Read-only interfaces for model trees and their nodes, with internal settable classes that the
 * builder fills in. Nodes nest through Children, which ModelTreeBuilder sets to an empty array,
 * not null, for leaves.
 */
using VALRELIO.Runtime.Metadata.Model;

namespace VALRELIO.Runtime.Metadata.ModelTree
{
    /// <summary>
    /// 模块树节点的层级
    /// </summary>
    public enum NodeLevel
    {
        Package,
        /// <summary>
        /// Leaves get the BizForm level whatever their actual object type; NodeType holds the real
        /// type name.
        /// </summary>
        BizForm
    }

    /// <summary>
    /// 模块树: 包(命名空间)节点, 其下为该命名空间中的业务表单等元数据
    /// </summary>
    public interface IModelTree
    {
        string Name { get; }
        IModelTreeNode[] Nodes { get; }
    }

    public interface IModelTreeNode
    {
        string Name { get; }
        IMultilingualField Alias { get; }
        string FullName { get; }
        /// <summary>包节点为 "Package", 元数据节点为其根对象类型名</summary>
        string NodeType { get; }
        NodeLevel LevelType { get; }
        IModelTreeNode[] Children { get; }
    }

    internal class ModelTree : IModelTree
    {
        public string Name { get; set; }
        public IModelTreeNode[] Nodes { get; set; }
    }

    internal class ModelTreeNode : IModelTreeNode
    {
        public string Name { get; set; }
        public IMultilingualField Alias { get; set; }
        public string FullName { get; set; }
        public string NodeType { get; set; }
        public NodeLevel LevelType { get; set; }
        public IModelTreeNode[] Children { get; set; }
    }
}
