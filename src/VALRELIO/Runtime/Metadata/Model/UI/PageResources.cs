/*
 * Models the external resources a page refers to: CSS and JS file lists, action, rule and function
 * library references, and multilingual resource references. File items and resx items use the
 * inherited Name as their key and expose it under a second, XmlIgnore name, so the value is
 * written only once. Library references carry only a library name and sit in keyless lists.
 * ActionLibrary holds actions in the same MetadataList form a page uses.
 */
using System.Xml.Serialization;

namespace VALRELIO.Runtime.Metadata.Model.UI
{
    /// <summary>
    /// 页面引用的文件(CSS, JS); 名称即文件名
    /// </summary>
    public abstract class AbstractFileItem : AbstractMetadataObject
    {
        /// <summary>
        /// Alias for Name. Renaming the file renames the item, and XmlIgnore keeps the value from
        /// being saved twice.
        /// </summary>
        [XmlIgnore]
        public string FileName
        {
            get { return Name; }
            set { Name = value; }
        }
    }

    public class ResourceCssItem : AbstractFileItem
    {
    }

    public class ResourceJsItem : AbstractFileItem
    {
    }

    /// <summary>
    /// 页面的文件资源列表
    /// </summary>
    public abstract class AbstractResourceFile : Listener.ValueChangeNotifier
    {
        private readonly MetadataList<AbstractFileItem> _items;

        protected AbstractResourceFile()
        {
            // The CSS and JS subclasses share one list typed by the abstract item base, so either
            // kind of item can be added to either list.
            _items = new MetadataList<AbstractFileItem>(this, "Items");
        }

        public MetadataList<AbstractFileItem> Items { get { return _items; } }
    }

    public class ResourceCss : AbstractResourceFile
    {
    }

    public class ResourceJs : AbstractResourceFile
    {
    }

    /// <summary>
    /// 页面引用的资源库(SYS:名称 或 USER:名称)
    /// </summary>
    public abstract class AbstractResLibItem : Listener.ValueChangeNotifier
    {
        /// <summary>
        /// Holds text of the form SYS:name or USER:name; nothing in this class parses the prefix.
        /// </summary>
        private string _libraryName;

        public string LibraryName
        {
            get { return _libraryName; }
            set { SetValue(ref _libraryName, value); }
        }
    }

    public class ResourceActionItem : AbstractResLibItem
    {
    }

    public class ResourceFunctionItem : AbstractResLibItem
    {
    }

    /// <summary>
    /// 页面的资源库列表
    /// </summary>
    public abstract class AbstractResourceLib : Listener.ValueChangeNotifier
    {
        private readonly NoKeyNotifierList<AbstractResLibItem> _items;

        protected AbstractResourceLib()
        {
            // A keyless list, since its items are notifiers and not named metadata objects.
            _items = new NoKeyNotifierList<AbstractResLibItem>(this, "Items");
        }

        public NoKeyNotifierList<AbstractResLibItem> Items { get { return _items; } }
    }

    public class ResourceAction : AbstractResourceLib
    {
    }

    public class ResourceRule : AbstractResourceLib
    {
    }

    public class ResourceFunction : AbstractResourceLib
    {
    }

    /// <summary>
    /// 页面引用的多语言资源(资源元数据全名)
    /// </summary>
    public class ResourceResx : Listener.ValueChangeNotifier
    {
        private readonly MetadataList<ResourceResxItem> _items;

        public ResourceResx()
        {
            _items = new MetadataList<ResourceResxItem>(this, "Items");
        }

        public MetadataList<ResourceResxItem> Items { get { return _items; } }
    }

    /// <summary>
    /// 名称即资源全名
    /// </summary>
    public class ResourceResxItem : AbstractMetadataObject
    {
        /// <summary>
        /// Alias for Name, so the resource full name is the item's key and is written once.
        /// </summary>
        [XmlIgnore]
        public string ResourceFullName
        {
            get { return Name; }
            set { Name = value; }
        }
    }

    /// <summary>
    /// 动作库(资源目录 Actions 下的一个文件): 可导入页面的系统动作
    /// </summary>
    public class ActionLibrary : AbstractMetadataObject
    {
        private readonly MetadataList<IActionInfo> _actions;

        public ActionLibrary()
        {
            // Uses the same item interface as PageInfo.Actions, so actions held here have the same
            // shape as a page's own actions.
            _actions = new MetadataList<IActionInfo>(this, "Actions");
        }

        public MetadataList<IActionInfo> Actions { get { return _actions; } }
    }
}
