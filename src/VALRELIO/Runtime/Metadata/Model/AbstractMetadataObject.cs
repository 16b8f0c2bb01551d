/*
 * Base classes for metadata objects. Every object has a name, an alias, a description and extended
 * data, and the three children are adopted in the constructor so their changes reach this object's
 * events. Root objects add a namespace, a full name derived from namespace and name, a system
 * version, and the engine they belong to. Settable properties go through SetValue, so assignments
 * raise changing and changed events and can be canceled.
 */
using System.Xml.Serialization;
using VALRELIO.Runtime.Metadata.Engine;
using VALRELIO.Runtime.Metadata.Listener;

namespace VALRELIO.Runtime.Metadata.Model
{
    /// <summary>
    /// 元数据对象基类. 派生类的属性经 SetValue 赋值以发出变更事件; 子对象和集合以 Adopt 或
    /// new MetadataList&lt;T&gt;(this, "成员名") 归属本对象, 其变更由本对象转发.
    /// </summary>
    public abstract class AbstractMetadataObject : ValueChangeNotifier, IMetadataObject
    {
        private string _name;
        private IMultilingualField _alias;
        private IMultilingualField _description;
        /// <summary>
        /// Read-only and assigned once, so ExtData is always this object's own adopted instance;
        /// the XML formatter fills it in place on read.
        /// </summary>
        private readonly ExtendDataList _extData;

        protected AbstractMetadataObject()
        {
            // Each child is adopted under its property's name, so its object path ends in Alias,
            // Description or ExtData.
            _alias = Adopt(new MultilingualField(), "Alias");
            _description = Adopt(new MultilingualField(), "Description");
            _extData = Adopt(new ExtendDataList(), "ExtData");
        }

        public string Name
        {
            get { return _name; }
            set { SetValue(ref _name, value); }
        }

        public IMultilingualField Alias
        {
            get { return _alias; }
            // Assigning a new field detaches the old one if this object owns it and adopts the
            // replacement. Assigning null is allowed and leaves Alias null.
            set { SetValue(ref _alias, value); }
        }

        public IMultilingualField Description
        {
            get { return _description; }
            set { SetValue(ref _description, value); }
        }

        public IExtendDataList ExtData
        {
            get { return _extData; }
        }

        public override string ToString()
        {
            // Returns null for an object whose name was never set.
            return _name;
        }
    }

    /// <summary>
    /// 根元数据对象基类
    /// </summary>
    public abstract class AbstractRootMetadataObject : AbstractMetadataObject, IRootMetadataObject
    {
        private string _namespace;
        private string _sysVersion;

        public string Namespace
        {
            get { return _namespace; }
            set { SetValue(ref _namespace, value); }
        }

        /// <summary>
        /// Second spelling of Namespace. XmlIgnore stops the same value from being written twice.
        /// </summary>
        [XmlIgnore]
        public string NameSpace
        {
            get { return Namespace; }
            set { Namespace = value; }
        }

        /// <summary>
        /// 全名: 命名空间.名称
        /// </summary>
        public string FullName
        {
            // For example, namespace "A.B" with name "C" gives "A.B.C"; a null or empty namespace
            // gives just the name.
            get { return string.IsNullOrEmpty(_namespace) ? Name : _namespace + "." + Name; }
        }

        public abstract RootObjectType ObjectType { get; }

        public RootObjectType RootObjectType
        {
            // Same value as ObjectType, exposed under a second name.
            get { return ObjectType; }
        }

        public string SysVersion
        {
            get { return _sysVersion; }
            set { SetValue(ref _sysVersion, value); }
        }

        /// <summary>
        /// 对象所在的引擎(引擎加载或添加时设置)
        /// </summary>
        [XmlIgnore]
        public IMetadataEngine Engine { get; set; }

        public override string ToString()
        {
            return FullName;
        }
    }
}
