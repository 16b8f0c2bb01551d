/*
 * Helpers for tree controls whose nodes wrap metadata objects in TargetModel. Some checks test
 * whether nodes share one parent or one runtime metadata type. The add helpers give each new child
 * a name that is unique in the given sibling array, can fill its alias for a culture, and insert
 * it just after the current node. AddNodes then selects the inserted nodes in multi-select trees.
 * CopyToClipboard puts the selected TargetModels on the clipboard as one T array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Utils;
using VALRELIO.Studio.Controls.Common.Tree;
using VALRELIO.Studio.Editor.Utils;

namespace VALRELIO.Studio.Controls.Utils
{
    public static class TreeViewUtils
    {
        /// <summary>
        /// Returns false for null or empty input and true for a single node; otherwise it compares
        /// each Parent to the first node's by reference, since != on an interface type does not
        /// call Equals.
        /// </summary>
        public static bool IsSameParent(IEnumerable<INodeModel> nodes)
        {
            if (nodes == null || nodes.Count() < 1)
                return false;
            bool result = true;
            INodeModel[] availableNodes = nodes.ToArray();
            INodeModel parant = availableNodes[0].Parent;
            for (int i = 1; i < availableNodes.Length; i++)
            {
                if (availableNodes[i].Parent != parant)
                {
                    result = false;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns false for null or empty input; otherwise true only when every TargetModel has
        /// the same runtime Type.FullName as the first, so a subclass and its base count as
        /// different.
        /// </summary>
        public static bool IsSameType(IEnumerable<INodeModel> nodes, Type type = null)
        {
            if (nodes == null || nodes.Count() < 1)
                return false;
            bool result = true;
            INodeModel[] availableNodes = nodes.ToArray();
            Type clazz = GetMetadataType(availableNodes[0]);

            for (int i = 1; i < availableNodes.Length; i++)
            {
                Type curType = GetMetadataType(availableNodes[i]);
                if (curType.FullName != clazz.FullName)
                {
                    result = false;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Here each runtime type name must equal typeof(T).FullName exactly, so a TargetModel
        /// whose type derives from T fails the check.
        /// </summary>
        public static bool IsSameType<T>(IEnumerable<INodeModel> nodes)
        {
            if (nodes == null || nodes.Count() < 1)
                return false;
            bool result = true;
            foreach (var item in nodes.ToArray())
            {
                Type type = GetMetadataType(item);
                if (type.FullName != typeof(T).FullName)
                {
                    result = false;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Precondition: TargetModel must implement IMetadataObject; otherwise the as-cast gives
        /// null and GetType throws NullReferenceException, which the callers above don't catch.
        /// </summary>
        private static Type GetMetadataType(INodeModel node)
        {
            IMetadataObject metadata = node.TargetModel as IMetadataObject;
            return metadata.GetType();
        }

        #region AddNodes

        /// <summary>
        /// 添加多个对象
        /// </summary>
        public static void AddNodes<T>(T[] list, TreeViewCtrl treeViewCtrl, T[] children, string baseName = "", System.Globalization.CultureInfo currentCulture = null) 
            where T : IMetadataObject
        {
            ProcessAddNodes<T>(list, treeViewCtrl, treeViewCtrl.RootNodeModel, children, baseName, currentCulture);
        }

        public static void AddNodes<T>(T[] list, TreeViewCtrl treeViewCtrl, INodeModel parent, T[] children, string baseName = "", System.Globalization.CultureInfo currentCulture = null) where T : IMetadataObject
        {
            ProcessAddNodes<T>(list, treeViewCtrl, parent, children, baseName, currentCulture);
        }

        /// <summary>
        /// Adds the children one at a time and stores whatever node sits at each returned position
        /// right after that insert, so selectedNodes lines up with children.
        /// </summary>
        private static void ProcessAddNodes<T>(IEnumerable<T> list, TreeViewCtrl treeViewCtrl, INodeModel parent, T[] children, string baseName = "", System.Globalization.CultureInfo currentCulture = null) where T : IMetadataObject
        {
            INodeModel[] selectedNodes = new INodeModel[children.Length];
            for (int i = 0; i < children.Length; i++)
            {
                int index = ProcessAddNewNode<T>(list, treeViewCtrl, parent, children[i], baseName, currentCulture);
                selectedNodes[i] = parent.Children[index];
            }
            // The selection is replaced only in multi-select trees; otherwise the inserted nodes
            // are collected but not selected.
            if (treeViewCtrl.MultiSelect)
                treeViewCtrl.SelectedNodes = selectedNodes;
        }
        #endregion

        #region AddNewNode

        /// <summary>
        /// 添加一个对象
        /// </summary>
        public static void AddNewNode<T>(T[] list, TreeViewCtrl treeViewCtrl, T child, string baseName = "", System.Globalization.CultureInfo currentCulture = null)
            where T : IMetadataObject
        {
            ProcessAddNewNode<T>(list, treeViewCtrl, treeViewCtrl.RootNodeModel, child, baseName, currentCulture);
        }

        public static void AddNewNode<T>(T[] list, TreeViewCtrl treeViewCtrl, INodeModel parent, T child, string baseName = "", System.Globalization.CultureInfo currentCulture = null)
            where T : IMetadataObject
        {
            ProcessAddNewNode<T>(list, treeViewCtrl, parent, child, baseName, currentCulture);
        }

        /// <summary>
        /// Returns the insert position. The as-cast turns a T[] into IMetadataObject[] through
        /// array covariance when T is a reference type; any other list becomes null.
        /// </summary>
        private static int ProcessAddNewNode<T>(IEnumerable<T> list, TreeViewCtrl treeViewCtrl, INodeModel parent, T child, string baseName = "", System.Globalization.CultureInfo currentCulture = null) where T : IMetadataObject
        {
            IMetadataObject[] availableValues = list as IMetadataObject[];
            // Only an exactly empty Name is replaced by baseName; a null Name is passed on to
            // GetUniqueName unchanged.
            string name = child.Name == "" ? baseName : child.Name;
            child.Name = EditorUtils.GetUniqueName(availableValues, name);
            // The alias is set to the final unique name only when a culture is given and has no
            // alias yet; an existing alias is kept.
            if (currentCulture != null && child.Alias.GetValue(currentCulture) == null)
            {
                child.Alias.SetValue(currentCulture, child.Name);
            }
            // Example: a current node at position 2 gives index 2, so the child goes in at 3 and 3
            // is returned; with no current node, -1 places the child at 0.
            int index = GetCurrentSelectedIndex<T>(parent, treeViewCtrl.CurrentNode);
            treeViewCtrl.Insert(index + 1, parent, child);
            return index + 1;
        }
        #endregion

        /// <summary>
        /// Returns -1 when there is no current node, parent.Count - 1 (append) when the current
        /// target isn't a T, and otherwise the current node's position. A current T node outside
        /// parent also gives -1.
        /// </summary>
        static int GetCurrentSelectedIndex<T>(INodeModel parent, INodeModel child)
        {
            int index;
            if (child == null)
                index = -1;
            else if (!(child.TargetModel is T))
            {
                index = parent.Count - 1;
            }
            else
            {
                index = parent.Children.ToList().IndexOf(child);
            }
            return index;
        }

        #region CopyToClipboard
        /// <summary>
        /// 将当前指定节点复制到剪贴板。
        /// </summary>
        public static bool CopyToClipboard<T>(this TreeViewCtrl treeViewCtrl)
        {
            // Returns false without touching the clipboard when nothing is selected.
            if (treeViewCtrl.SelectedNodes.Length < 1)
                return false;
            INodeModel[] nodes = treeViewCtrl.SelectedNodes;
            return CopyToClipboard<T>(nodes);
        }

        /// <summary>
        /// A failed cast to T, or an exception from ClipboardUtils, is caught and returned as
        /// false; a cast failure happens before anything is copied.
        /// </summary>
        private static bool CopyToClipboard<T>(INodeModel[] nodes)
        {
            try
            {
                T[] list = new T[nodes.Length];
                for (int i = 0; i < nodes.Length; i++)
                {
                    list[i] = (T)nodes[i].TargetModel;
                }
                ClipboardUtils<T[]>.CopyToClipboard(list);
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }



}
