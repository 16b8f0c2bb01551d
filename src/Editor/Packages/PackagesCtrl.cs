/*
 * Holds the package editor control, whose designer layout places a PackageItemsCtrl inside it, and
 * the wrapper that tree list binds to. PackageItemWrapper exposes an IPackageItemInfo through
 * bindable properties, mostly passing reads and writes straight to the item. It derives the key
 * and parent links the tree needs from the dotted full name, and maps the module-tree check box
 * onto a "ShowInModuleTree" extension data entry.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Packages;
using VALRELIO.Runtime.Validation;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.Packages
{
    /// <summary>
    /// 包编辑器
    /// </summary>
    public partial class PackagesCtrl : StudioModelEditorBaseCtrl
    {
        public PackagesCtrl()
        {
            InitializeComponent();
        }

    }

    /// <summary>
    /// Key and parent properties are both computed from FullName, so changing FullName moves the
    /// item in the tree.
    /// </summary>
    internal class PackageItemWrapper
    {
        private IPackageItemInfo _itemInfo;

        public PackageItemWrapper(IPackageItemInfo itemInfo)
        {
            _itemInfo = itemInfo;
        }

        public IPackageItemInfo Target
        {
            get
            {
                return _itemInfo;
            }
        }

        public string FullName
        {
            get
            {
                return _itemInfo.FullName;
            }
            set
            {
                _itemInfo.FullName = value;
            }
        }

        /// <summary>
        /// Uses FullName as the unique tree key, which is why duplicate full names are pruned
        /// before binding.
        /// </summary>
        public string PrimaryKey
        {
            get
            {
                return _itemInfo.FullName;
            }
            set
            {
                _itemInfo.FullName = value;
            }
        }

        public string ParentFullName
        {
            get
            {
                string fullname = this.FullName;

                // Strips the last segment, e.g. "A.B.C" gives "A.B"; a name with no '.' returns
                // null, making it a root node.
                int pos = fullname.LastIndexOf('.');
                if (pos == -1)
                {
                    return null;
                }
                else
                {
                    return fullname.Substring(0, pos);
                }
            }
        }

        public string Name
        {
            get
            {
                return _itemInfo.Name;
            }
            set
            {
                _itemInfo.Name = value;
            }
        }

        public IMultilingualField Alias
        {
            get
            {
                return _itemInfo.Alias;
            }
            set
            {
                _itemInfo.Alias = value;
            }
        }

        public IMultilingualField Description
        {
            get
            {
                return _itemInfo.Description;
            }
            set
            {
                _itemInfo.Description = value;
            }
        }

        public IExtendDataList ExtData
        {
            get
            {
                return _itemInfo.ExtData;
            }
        }

        public bool ShowInModuleTree
        {
            get
            {
                // Reads as false unless an entry "ShowInModuleTree" with value "true" exists, so a
                // missing or empty extension data list means unchecked.
                if (_itemInfo.ExtData == null)
                {
                    return false;
                }
                if (_itemInfo.ExtData.Count == 0)
                {
                    return false;
                }
                if (_itemInfo.ExtData.HasExtendData("ShowInModuleTree", "true"))
                {
                    return true;
                }

                return false;
            }
            set
            {
                // bool.ToString gives "True"/"False", lowered to "true"/"false"; the value is
                // written only when it differs from what is stored.
                if (!_itemInfo.ExtData.HasExtendData("ShowInModuleTree", value.ToString().ToLower()))
                {
                    _itemInfo.ExtData.SetValue("ShowInModuleTree", value.ToString().ToLower());
                }
            }
        }

        public override string ToString()
        {
            // Returns an empty string rather than null when the item has no full name.
            return this.FullName ?? string.Empty;
        }
    }
}
