/*
 * Holds a reference to another root metadata object by full name, with the object type and a
 * composite flag. Every setter goes through SetValue, and Target is resolved again from the name
 * on each read.
 */
using VALRELIO.Runtime.Metadata.Listener;

namespace VALRELIO.Runtime.Metadata.Model.BizComponent
{
    /// <summary>
    /// 对另一根元数据对象的引用(按全名)
    /// </summary>
    public class RefMetadataObject : ValueChangeNotifier
    {
        private string _metadataObjectName;
        private RootObjectType _objectType;
        private bool _isComposite;

        /// <summary>
        /// 被引用对象的全名
        /// </summary>
        public string MetadataObjectName
        {
            get { return _metadataObjectName; }
            set { SetValue(ref _metadataObjectName, value); }
        }

        public RootObjectType ObjectType
        {
            get { return _objectType; }
            set { SetValue(ref _objectType, value); }
        }

        /// <summary>
        /// 是否为组成部分(随引用者一同创建和删除)
        /// </summary>
        public bool IsComposite
        {
            get { return _isComposite; }
            set { SetValue(ref _isComposite, value); }
        }

        /// <summary>
        /// 被引用的对象, 从所属根对象的引擎中查找; 找不到时为 null
        /// </summary>
        public IRootMetadataObject Target
        {
            get
            {
                var root = this.GetParent<IRootMetadataObject>();
                // Nothing is cached, so changing MetadataObjectName or moving this object under
                // another root changes what the next read returns.
                return root == null || root.Engine == null ? null : root.Engine.TryGetObject<IRootMetadataObject>(_metadataObjectName);
            }
        }
    }
}
