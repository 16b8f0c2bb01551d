/*
 * Models a dimension hierarchy as an ordered list of level references. Each reference names a
 * level of the enclosing dimension and carries its position. It also names the property and
 * foreign key that link it to the next level up. LevelInfo resolves the level name against the
 * parent dimension on every read.
 */
namespace VALRELIO.Runtime.Metadata.Model.BI
{
    /// <summary>
    /// 维度的层次: 按序引用的粒度
    /// </summary>
    public interface IHieInfo : IMetadataObject
    {
        MetadataList<ILevelRefInfo> LevelRefs { get; }
    }

    public class HieInfo : AbstractMetadataObject, IHieInfo
    {
        private readonly MetadataList<ILevelRefInfo> _levelRefs;

        public HieInfo()
        {
            // Owned by this hierarchy under member name "LevelRefs".
            _levelRefs = new MetadataList<ILevelRefInfo>(this, "LevelRefs");
        }

        public MetadataList<ILevelRefInfo> LevelRefs
        {
            get { return _levelRefs; }
        }
    }

    /// <summary>
    /// 层次中对粒度的引用; Index 为 0 的是最细的粒度, 经 LinkPropertyName2ParentEntity 关联上一层的实体
    /// </summary>
    public interface ILevelRefInfo : IMetadataObject
    {
        string LevelName { get; set; }
        /// <summary>
        /// 0 marks the finest level; the code here does not tie the list order to this value.
        /// </summary>
        int Index { get; set; }
        /// <summary>
        /// Defaults to false, so a new reference starts disabled.
        /// </summary>
        bool EnabledInHierarchy { get; set; }
        string LinkPropertyName2ParentEntity { get; set; }
        string ForeignKey { get; set; }
        /// <summary>所在维度中名为 LevelName 的粒度</summary>
        ILevelInfo LevelInfo { get; }
    }

    public class LevelRefInfo : AbstractMetadataObject, ILevelRefInfo
    {
        private string _levelName;
        private int _index;
        private bool _enabledInHierarchy;
        private string _linkPropertyName2ParentEntity;
        private string _foreignKey;

        public string LevelName
        {
            get { return _levelName; }
            set { SetValue(ref _levelName, value); }
        }

        public int Index
        {
            get { return _index; }
            set { SetValue(ref _index, value); }
        }

        public bool EnabledInHierarchy
        {
            get { return _enabledInHierarchy; }
            set { SetValue(ref _enabledInHierarchy, value); }
        }

        public string LinkPropertyName2ParentEntity
        {
            get { return _linkPropertyName2ParentEntity; }
            set { SetValue(ref _linkPropertyName2ParentEntity, value); }
        }

        public string ForeignKey
        {
            get { return _foreignKey; }
            set { SetValue(ref _foreignKey, value); }
        }

        public ILevelInfo LevelInfo
        {
            get
            {
                var dim = this.GetParent<IDimInfo>();
                // Checking the name for null first keeps the indexer from being called with null;
                // a reference outside a dimension yields null.
                return dim == null || _levelName == null ? null : dim.LevelInfos[_levelName];
            }
        }
    }
}
