using System;

namespace VALRELIO.Studio.Controls.Common.Tree
{
    /// <summary>
    /// A tree node that wraps a model object, with navigation, child access and refresh operations.
    /// </summary>
    public interface INodeModel
    {
        /// <summary>
        /// 名称
        /// </summary>
        string Name { get;}
        /// <summary>
        /// 父节点
        /// </summary>
        INodeModel Parent { get; set; }
        /// <summary>
        /// 子节点
        /// </summary>
        INodeModel[] Children { get; }
        /// <summary>
        /// FullName
        /// </summary>
        string FullPath { get; }
        /// <summary>
        /// TreeViewUtils casts this to IMetadataObject and to T.
        /// </summary>
        object TargetModel { get; }
        INodeModel Next { get; }
        INodeModel Prev { get; }

        /// <summary>
        /// 根据索引号获取子节点
        /// </summary>
        /// <param name="index">索引号</param>
        /// <returns>node</returns>
        INodeModel this[int index] { get; }

        /// <summary>
        /// 获取子节点数量
        /// </summary>
        int Count { get; }
        /// <summary>
        /// Position among its siblings.
        /// </summary>
        int Index { get;}
        void Expand();

        void ExpandAll();

        /// <summary>
        /// 折叠此节点
        /// </summary>
        void Collapse();
        void RefreshName();
        void RefreshImage();
        void RefreshForeColor();
        void RefreshFont();
        void ReLoadChildren();
    }
}
