/*
 * Describes an entity that a business entity refers to. It stores the referenced entity's full
 * name, an optional business-dimension full name, and the authorization and user-defined flags.
 * The referenced objects themselves are not kept: TargetEntity and BizDim look their names up on
 * each read through the engine of the nearest root metadata object above this one. Both are
 * excluded from XML, so only the names are serialized.
 */
using System.Xml.Serialization;
using VALRELIO.Runtime.Metadata.Model.Entity;

namespace VALRELIO.Runtime.Metadata.Model.BizForm
{
    /// <summary>
    /// 参照对象: 业务实体参照的另一实体, 可带业务维度
    /// </summary>
    public interface IRefEntityInfo : IMetadataObject
    {
        string TargetEntityName { get; set; }
        IPersistentEntityInfo TargetEntity { get; }
        string BizDimName { get; set; }
        IRootMetadataObject BizDim { get; }
        bool IsAuthControl { get; set; }
        bool IsUserDefine { get; set; }
    }

    public class RefEntityInfo : AbstractMetadataObject, IRefEntityInfo
    {
        private string _targetEntityName;
        private string _bizDimName;
        private bool _isAuthControl;
        /// <summary>
        /// New references count as user-defined until set otherwise.
        /// </summary>
        private bool _isUserDefine = true;

        public string TargetEntityName
        {
            get { return _targetEntityName; }
            set { SetValue(ref _targetEntityName, value); }
        }

        [XmlIgnore]
        public IPersistentEntityInfo TargetEntity
        {
            get { return Find<IPersistentEntityInfo>(_targetEntityName); }
        }

        /// <summary>
        /// 业务维度全名
        /// </summary>
        public string BizDimName
        {
            get { return _bizDimName; }
            set { SetValue(ref _bizDimName, value); }
        }

        [XmlIgnore]
        public IRootMetadataObject BizDim
        {
            get { return Find<IRootMetadataObject>(_bizDimName); }
        }

        public bool IsAuthControl
        {
            get { return _isAuthControl; }
            set { SetValue(ref _isAuthControl, value); }
        }

        public bool IsUserDefine
        {
            get { return _isUserDefine; }
            set { SetValue(ref _isUserDefine, value); }
        }

        /// <summary>
        /// Returns null when the name is empty, when this object has no root ancestor, or when that
        /// root has no engine, so lookups resolve only once the reference sits inside a root
        /// attached to an engine.
        /// </summary>
        private T Find<T>(string fullName) where T : class
        {
            var root = this.GetParent<IRootMetadataObject>();
            return string.IsNullOrEmpty(fullName) || root == null || root.Engine == null ? null : root.Engine.TryGetObject<T>(fullName);
        }
    }
}
