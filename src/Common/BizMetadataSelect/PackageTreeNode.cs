/*
 * Represents one package in the metadata tree, holding its child packages and its own sorted
 * BizMetadataNode entries. Setting BizMetadatas makes this package the parent of each entry and
 * indexes the entry by full name, ignoring case. FindBizMetadata checks that index first, then
 * recurses into Packages. AllBizMetadatas gathers the entries of the whole subtree. Equality and
 * hashing follow FullName.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace VALRELIO.Studio.Controls.Common.BizMetadataSelect
{
    public class PackageTreeNode : MetadataNodeBase, IPackageTreeNodeContainer
    {
        public PackageTreeNode(string fullName, string alias)
            : base(fullName, alias)
        {
        }

        private BizMetadataNode[] _bizMetadatas = new BizMetadataNode[0];
        private BizMetadataNode[] _allBizMetadatas;

        private IDictionary<string, BizMetadataNode> _bizMetadatasDict = new Dictionary<string, BizMetadataNode>(StringComparer.OrdinalIgnoreCase);
        private IList<PackageTreeNode> _packages = new List<PackageTreeNode>();

        public BizMetadataNode[] BizMetadatas
        {
            get { return _bizMetadatas; }
            set
            {
                if (value == null)
                {
                    value = new BizMetadataNode[0];
                }
                // The caller's own array is sorted in place, using BizMetadataNode's ordering. If
                // two entries share a full name, the one last in sorted order wins the lookup.
                _bizMetadatas = value;
                Array.Sort(_bizMetadatas);
                foreach (BizMetadataNode node in _bizMetadatas)
                {
                    node.Parent = this;
                    _bizMetadatasDict[node.FullName] = node;
                }
            }
        }

        public BizMetadataNode FindBizMetadata(string metadataFullName, bool includeSubPackage = true)
        {
            // A case-insensitive prefix test on the full name skips packages that cannot hold the
            // target. For package Sales, "Sales.Order" passes, while "Hr.Staff" returns null at
            // once. metadataFullName must not be null.
            if (!metadataFullName.StartsWith(FullName, StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }
            BizMetadataNode node = null;
            if (_bizMetadatasDict.TryGetValue(metadataFullName, out node))
            {
                return node;
            }

            // Sub-packages are searched depth-first in list order, and the first hit is returned.
            if (includeSubPackage)
            {
                foreach (PackageTreeNode packageNode in _packages)
                {
                    node = packageNode.FindBizMetadata(metadataFullName, includeSubPackage);
                    if (node != null)
                    {
                        return node;
                    }
                }
            }

            return null;
        }

        public IList<PackageTreeNode> Packages
        {
            // The live list is returned, so callers add sub-packages through it.
            get { return _packages; }
        }

        public new string Alias
        {
            get
            {
                return base.Alias;
            }
            set
            {
                base.Alias = value;
            }
        }

        public BizMetadataNode[] AllBizMetadatas
        {
            get
            {
                // Built on first read and then kept, so later changes to BizMetadatas or Packages,
                // here or further down, are not reflected.
                if (_allBizMetadatas == null)
                {
                    var allNodes = new List<BizMetadataNode>();
                    if (this.BizMetadatas != null)
                    {
                        allNodes.AddRange(this.BizMetadatas);
                    }
                    foreach (PackageTreeNode node in this.Packages)
                    {
                        allNodes.AddRange(node.AllBizMetadatas);
                    }
                    allNodes.Sort();
                    _allBizMetadatas = allNodes.ToArray();
                }
                return _allBizMetadatas;
            }
        }

        public override string ToString()
        {
            if (string.IsNullOrEmpty(this.Alias))
            {
                return this.Name;
            }
            else
            {
                return this.Alias;
            }
        }

        public override int GetHashCode()
        {
            if (this.FullName == null)
            {
                // A null FullName hashes like the empty string. This keeps GetHashCode consistent
                // with Equals, under which two null names compare equal.
                return string.Empty.GetHashCode();
            }
            else
            {
                return this.FullName.GetHashCode();
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            else if (obj.GetType() != this.GetType())
            {
                return false;
            }
            else
            {
                PackageTreeNode objTypedInfo = (PackageTreeNode)obj;
                return objTypedInfo.FullName == this.FullName;
            }
        }
    }
}
