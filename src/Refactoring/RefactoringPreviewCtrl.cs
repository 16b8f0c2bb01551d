/*
 * Shows a metadata change preview as a two-level tree: affected root metadata objects, each with
 * the object paths that change inside it. Load gives TreeViewCtrl a fresh
 * RefactoringPreviewProvider and the preview, and the tree then asks the provider for children,
 * labels, icons and fonts. For the preview node, the provider passes its PreviewChange callback to
 * the preview. The callback groups reported changes by full name, ignoring case, into RootElemnt
 * entries that collect distinct paths. Roots are sorted by icon key and then by name, and paths
 * are sorted as strings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Tree;
using VALRELIO.Studio.Metadata.References.Process;
using System.Linq;
using VALRELIO.Runtime.Metadata.Model;

namespace VALRELIO.Studio.Controls.Refactoring
{
    public partial class RefactoringPreviewCtrl : StudioUserControl
    {
        #region hide

        #region Constructor
        public RefactoringPreviewCtrl()
        {
            InitializeComponent();
        }
        #endregion

        #region Methods

        public void Load(IMetadataChangePreview preview)
        {
            // A new provider on each Load keeps roots from an earlier preview out of this one.
            RefactoringPreviewProvider provider = new RefactoringPreviewProvider();
            provider.Images = this.imageList1;
            this.tvContent.TreeProvider = provider;
            this.tvContent.InitInput(preview, false);
            // Expanding everything shows every changed path without further clicks.
            this.tvContent.ExpandAll();
        }
        #endregion

        #endregion
    }

    internal class RefactoringPreviewProvider : AbstractTreeProvider
    {
        /// <summary>
        /// Case-insensitive keys, so "A.Order" and "a.order" become one root.
        /// </summary>
        Dictionary<string, RootElemnt> _Roots = new Dictionary<string, RootElemnt>(StringComparer.OrdinalIgnoreCase);

        public override string GetImageKey(object element)
        {
            // Plain strings are either object paths or the no-impact message, and both get the
            // "Property" icon.
            if (element is string)
            {
                return "Property";
            }
            else  if (element is RootElemnt)
            {
                return ((RootElemnt)element).ImageKey;
            }
            else
            {
                return null;
            }
        }

        public override Font GetFont(object element)
        {
            if (element is RootElemnt)
            {
                return new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point); 
            }
            return base.GetFont(element);
        }

        public override string GetLabel(object element, out string[] refProperties)
        {
            // No reference properties are reported for any element.
            refProperties = new string[0];

            if (element is RootElemnt)
            {
                string fullName = ((RootElemnt)element).MetadataFullName;
                // Splits at the last dot: "A.B.Order" shows as "Order -- A.B". A name with no dot
                // is shown as it is.
                int index = fullName.LastIndexOf('.');
                if (index < 0) return fullName;
                string left = fullName.Substring(index + 1);
                return left + " -- " + fullName.Remove(index);

            }
            else if (element != null)
            {
                return element.ToString();
            }

            return string.Empty;
        }

        /// <summary>
        /// Called back once for each change the preview reports. A path repeated under the same
        /// root is stored once, because ObjectPaths is a HashSet.
        /// </summary>
        private void PreviewChange(IRootMetadataObject metadata, string objectPath, object oldValue, object newValue)
        {
            string name = metadata.FullName;
            if (this._Roots.ContainsKey(name))
            {
                this._Roots[name].ObjectPaths.Add(objectPath);
            }
            else
            {
                RootElemnt root = new RootElemnt();
                root.MetadataFullName = name;
                // The object type's name serves both as the icon key and as the first sort key.
                root.ImageKey = metadata.ObjectType.ToString();
                root.ObjectPaths.Add(objectPath);
                this._Roots.Add(name, root);
            }
        }

        public override System.Collections.IList GetChildren(object parent)
        {
            // The roots from the callback are stored in _Roots, and the sorted array of them
            // becomes the preview node's children.
            if (parent is IMetadataChangePreview)
            {
                ((IMetadataChangePreview)parent).PreviewChange(this.PreviewChange);
                // When no change was reported, the only child is a message string. That string
                // gets the "Property" icon and has no children.
                if (_Roots.Count == 0) return new object[] { "没有找到受影响的元数据，将只重构本身." };

                RootElemnt[] roots = this._Roots.Values.ToArray();
                Array.Sort(roots);
                return roots;
            }
            else if (parent is RootElemnt)
            {
                // Each root's children are its distinct paths, copied out of the set and sorted.
                string[] paths = ((RootElemnt)parent).ObjectPaths.ToArray();
                Array.Sort(paths);
                return paths;
            }
            // Any other element, including a path string, gets null.
            return null;
        }
         
        private class RootElemnt : IComparable<RootElemnt>
        {
            public string MetadataFullName = "";
            public string ImageKey = "";
            public HashSet<string> ObjectPaths = new HashSet<string>();

            public override string ToString()
            {
                return this.MetadataFullName ?? string.Empty;
            }
            
            #region IComparable<RootElemnt> Members

            public int CompareTo(RefactoringPreviewProvider.RootElemnt other)
            {
                // Orders first by icon key, then by full name. For example, every "Entity" root
                // sorts before any "Query" root, whatever their names.
                int compareVar = this.ImageKey.CompareTo(other.ImageKey);
                if (compareVar == 0)
                {
                    compareVar = this.MetadataFullName.CompareTo(other.MetadataFullName);
                }
                return compareVar;
            }

            #endregion
        }
    }
}
