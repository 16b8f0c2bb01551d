/*
 * Prepares, ahead of display, the package tree and metadata leaf nodes shown by the metadata
 * selection control, and builds dotted display names from node aliases. GetPackageItems reads
 * every Packages object from the design-time engine into a case-insensitive map from package full
 * name to PackageTreeNode. GetMetadataNodes groups the filter-accepted names of the requested root
 * types by their package part. CalcPackageWithTreeStruct links both maps into parent and child
 * packages by dropping the last dotted segment, then removes packages whose AllBizMetadatas is
 * empty. The display-name methods climb Parent links and join each level's DisplayName with dots,
 * and MetadataNodeBase holds the name, alias and ordering the node types share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Metadata.Engine;

namespace VALRELIO.Studio.Controls.Common.BizMetadataSelect
{
    /// <summary>
    /// <see cref="BizMetadataSelectControl"/>用的工具类，以预先把数据按需计算好，避免UI加载过慢
    /// </summary>
    public class BizMetadataHelper
    {
        /// <summary>
        /// 静态计算<see cref="BizMetadataNode"/>节点对应的显示名字。
        /// </summary>
        /// <param name="metadataNode"></param>
        /// <returns>例如对于"FileDemoPackage.file.WhatSport"，若对应的显示名字为"运动方式"，则返回"FileDemoPackage.file.运动方式"</returns>
        public static String GetDisplayFullName(MetadataNodeBase metadataNode)
        {
            StringBuilder displayFullName = new StringBuilder();
            // Full names already visited, seeded with the node itself; the loop stops at the first
            // repeat, so a Parent chain that loops back ends instead of running forever.
            HashSet<string> parents = new HashSet<string>();
            parents.Add(metadataNode.FullName);

            displayFullName.Append(metadataNode.DisplayName);
            for (PackageTreeNode parent = metadataNode.Parent; parent != null; parent = parent.Parent)
            {
                if (parents.Contains(parent.FullName))
                {
                    break;
                }
                parents.Add(parent.FullName);
                displayFullName.Insert(0, '.');
                // Prepends each ancestor's DisplayName and a dot: a node with alias X under 'A.B'
                // (alias Y) under 'A' (no alias) grows from 'X' to 'Y.X' to 'A.Y.X'.
                displayFullName.Insert(0, parent.DisplayName);
            }
            parents.Clear();
            return displayFullName.ToString();
        }

        /// <summary>
        /// 静态计算<see cref="BizMetadataNode"/>节点，根据FullName。
        /// </summary>
        /// <param name="packageNodes"></param>
        /// <param name="metadataFullName"></param>
        /// <returns></returns>
        public static BizMetadataNode FindBizMetadataNode(PackageTreeNode[] packageNodes, string metadataFullName)
        {
            // A null or empty name returns null without searching.
            if (string.IsNullOrEmpty(metadataFullName))
            {
                return null;
            }
            BizMetadataNode bizMetadata = null;
            // Packages are tried in array order and the first match is returned.
            foreach (PackageTreeNode packageNode in packageNodes)
            {
                bizMetadata = packageNode.FindBizMetadata(metadataFullName, true);
                if (bizMetadata != null)
                {
                    return bizMetadata;
                }
            }
            return null;
        }

        /// <summary>
        /// 静态计算<see cref="BizMetadataNode"/>对应的显示名字。例如对于"FileDemoPackage.file.WhatSport"，若对应的显示名字为"运动方式"，则返回"FileDemoPackage.file.运动方式"
        /// </summary>
        /// <param name="engine"></param>
        /// <param name="metadataFullName"></param>
        /// <returns>例如对于"FileDemoPackage.file.WhatSport"，若对应的显示名字为"运动方式"，则返回"FileDemoPackage.file.运动方式"</returns>
        public static string GetDisplayFullName(IMetadataDesigntimeEngine engine, string metadataFullName)
        {
            // Names the engine does not know are returned unchanged.
            if (!engine.HasObject(metadataFullName)) return metadataFullName;
            // Queries the engine for every Packages object on each call; the nodes come from a map
            // built only for this call, so linking their Parent below does not touch any tree from
            // CalcPackageWithTreeStruct.
            IDictionary<string, PackageTreeNode> packageItems = GetPackageItems(engine);
            BizMetadataNode bizMetadata = new BizMetadataNode(engine, metadataFullName);
            
            //查看绑定对象的父级包层次结构是否存在在树中
            MetadataNodeBase curChildNode = bizMetadata;
            int idx = metadataFullName.LastIndexOf('.');
            string package = idx == -1 ? string.Empty : metadataFullName.Remove(idx);
            PackageTreeNode curTreeNode;
            // Climbs one dotted level at a time while that level is a known package: for 'A.B.C'
            // it links 'A.B', then 'A', and stops at the first missing level; each step shortens
            // the name, so the loop ends.
            while (packageItems.TryGetValue(package, out curTreeNode))
            {
                curChildNode.Parent = curTreeNode;
                idx = curTreeNode.FullName.LastIndexOf('.');
                package = idx == -1 ? string.Empty : curTreeNode.FullName.Remove(idx);
                curChildNode = curTreeNode;
            }
            return BizMetadataHelper.GetDisplayFullName(bizMetadata);
        }

        /// <summary>
        /// 计算树型的包节点列表
        /// </summary>
        /// <param name="engine"></param>
        /// <returns></returns>
        public static PackageTreeNode[] CalcPackageWithTreeStruct(IMetadataDesigntimeEngine engine, IMetadataFilter filter, RootObjectType[] rootTypes)
        {
            IDictionary<string, PackageTreeNode> packageItems = GetPackageItems(engine);
            IDictionary<string, List<BizMetadataNode>> metadataNodes = GetMetadataNodes(engine, filter, rootTypes);

            IList<PackageTreeNode> packageNodes = new List<PackageTreeNode>();
            foreach (KeyValuePair<string, PackageTreeNode> keyValue in packageItems)
            {
                string package = keyValue.Key;
                PackageTreeNode packageTreeNode = keyValue.Value;
                List<BizMetadataNode> childNodes;
                // Metadata grouped under a package name that has no entry in packageItems is never
                // attached, so it does not appear in the tree.
                if (metadataNodes.TryGetValue(package, out childNodes))
                {
                    packageTreeNode.BizMetadatas = childNodes.ToArray();
                }

                int idx = package.LastIndexOf('.');
                // Only the immediate prefix is checked: if 'A.B' is missing but 'A' exists,
                // 'A.B.C' becomes a root instead of joining 'A'.
                string parent = idx == -1 ? string.Empty : package.Remove(idx);
                if (packageItems.ContainsKey(parent))
                {
                    PackageTreeNode parentNode = packageItems[parent];
                    parentNode.Packages.Add(packageTreeNode);
                    packageTreeNode.Parent = parentNode;
                    packageNodes.Remove(packageTreeNode);
                }
                else
                {
                    packageNodes.Add(packageTreeNode);
                }
            }
            // Prunes the roots and, through recursion, their remaining children; the result keeps
            // dictionary enumeration order, with no sorting.
            RemoveEmptyPackages(packageNodes);
            return packageNodes.ToArray();
        }

        private static void RemoveEmptyPackages(IList<PackageTreeNode> packages)
        {
            if (packages != null && packages.Count > 0)
            {
                // Walks a copy because removing from the list being enumerated would break the
                // enumeration; children of a removed package are not visited.
                PackageTreeNode[] temp = packages.ToArray();
                foreach (PackageTreeNode package in temp)
                {
                    if (package.AllBizMetadatas.Length == 0)
                    {
                        packages.Remove(package);
                    }
                    else
                    {
                        RemoveEmptyPackages(package.Packages);
                    }
                }
            }
        }

        private static IDictionary<string, PackageTreeNode> GetPackageItems(IMetadataDesigntimeEngine engine)
        {
            // Case-insensitive, so 'Pkg.A' and 'pkg.a' share one node.
            IDictionary<string, PackageTreeNode> packageItems = new Dictionary<string, PackageTreeNode>(StringComparer.OrdinalIgnoreCase);
            // Matched exactly and case-sensitively against each package full name, so only the
            // listed names are skipped; sub-packages of a hidden root are still added.
            HashSet<string> hideRoots = new HashSet<string>(StudioGlobalContext.HideRoots);
            string[] packagesFullNames = engine.GetFullNames(RootObjectType.Packages);
            foreach (string packageName in packagesFullNames)
            {
                VALRELIO.Runtime.Metadata.Model.Packages.IPackagesInfo packagesInfo = engine.TryGetObject<VALRELIO.Runtime.Metadata.Model.Packages.IPackagesInfo>(packageName);
                if (packagesInfo == null) continue;
                NoKeyNotifierList<VALRELIO.Runtime.Metadata.Model.Packages.IPackageItemInfo> packages = packagesInfo.MultilangualFields;
                foreach (VALRELIO.Runtime.Metadata.Model.Packages.IPackageItemInfo package in packages)
                {
                    string fullName = package.FullName;
                    if (hideRoots.Contains(fullName)) continue;     //自动隐藏系统包
                    string alias = package.Alias.GetValue(StudioGlobalContext.CurrentCulture);

                    // The same package can appear in several Packages objects; the first node is
                    // kept and any later non-empty alias replaces its alias, so the last non-empty
                    // alias wins.
                    if (packageItems.ContainsKey(fullName))
                    {
                        if (!string.IsNullOrEmpty(alias))
                        {
                            packageItems[fullName].Alias = alias;
                        }
                        continue;
                    }
                    packageItems.Add(fullName, new PackageTreeNode(package.FullName, alias));
                }
            }
            return packageItems;
        }

        private static IDictionary<string, List<BizMetadataNode>> GetMetadataNodes(IMetadataDesigntimeEngine engine, IMetadataFilter filter, RootObjectType[] rootTypes)
        {
            IDictionary<string, List<BizMetadataNode>> metadataNodes = new Dictionary<string, List<BizMetadataNode>>(StringComparer.OrdinalIgnoreCase);
            HashSet<string> filteredNodes = new HashSet<string>();
            foreach (RootObjectType rootType in rootTypes)
            {
                string[] entityFullNames = engine.GetFullNames(rootType);
                foreach (string entityFullName in entityFullNames)
                {
                    if (filteredNodes.Contains(entityFullName)) continue;
                    // A null filter accepts every name.
                    if (filter != null && (!filter.Accept(engine, entityFullName, rootType))) continue;
                    int idx = entityFullName.LastIndexOf('.');
                    // The package is everything before the last dot; a name without a dot is
                    // grouped under the empty string.
                    string package = idx == -1 ? string.Empty : entityFullName.Remove(idx);
                    if (metadataNodes.ContainsKey(package))
                    {
                        metadataNodes[package].Add(new BizMetadataNode(engine, entityFullName, rootType));
                    }
                    else
                    {
                        List<BizMetadataNode> bizMetadataNodes = new List<BizMetadataNode>();
                        bizMetadataNodes.Add(new BizMetadataNode(engine, entityFullName, rootType));
                        metadataNodes.Add(package, bizMetadataNodes);
                    }
                }
            }
            return metadataNodes;
        }

    }


    /// <summary>
    /// <see cref="BizMetadataSelectControl"/>中用到的树型节点的基类
    /// </summary>
    public abstract class MetadataNodeBase : IComparable
    {
        public MetadataNodeBase() { }

        public MetadataNodeBase(string fullName, string alias)
        {
            FullName = fullName;
            Alias = alias;
            // Name is the last dotted segment: 'A.B.C' gives 'C', and 'Root' stays 'Root'.
            int idx = fullName.LastIndexOf('.');
            Name = idx != -1 ? fullName.Substring(idx + 1) : fullName;
        }

        /// <summary>
        /// 名字
        /// </summary>
        public virtual string Name { get; private set; }

        /// <summary>
        /// 全名
        /// </summary>
        public virtual string FullName { get; private set; }

        /// <summary>
        /// 显示名字，不含父亲节点的名字
        /// </summary>
        public virtual string Alias { get; protected set; }

        /// <summary>
        /// 父亲包节点
        /// </summary>
        public virtual PackageTreeNode Parent { get; set; }

        /// <summary>
        /// Alias名字
        /// </summary>
        public string DisplayName
        {
            get
            {
                string name = Alias;
                // An empty or null Alias falls back to Name.
                name = string.IsNullOrEmpty(name) ? Name : name;
                return name;
            }
        }

        public int CompareTo(object obj)
        {
            if (obj == null) return -1;
            // Ordering uses the culture-sensitive string comparison of both nodes' ToString text,
            // and a null argument sorts after this node.
            return this.ToString().CompareTo(obj.ToString());
        }
    }
}
