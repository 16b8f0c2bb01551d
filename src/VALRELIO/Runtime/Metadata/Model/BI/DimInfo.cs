/*
 * Defines a dimension root object holding its levels and the hierarchies that order them. Level
 * references inside a hierarchy find their levels in this object's LevelInfos by name.
 */
namespace VALRELIO.Runtime.Metadata.Model.BI
{
    /// <summary>
    /// BI维度: 粒度(层)和层次
    /// </summary>
    public interface IDimInfo : IRootMetadataObject
    {
        DimType DimType { get; set; }
        MetadataList<ILevelInfo> LevelInfos { get; }
        MetadataList<IHieInfo> HieInfos { get; }
    }

    public class DimInfo : AbstractRootMetadataObject, IDimInfo
    {
        private DimType _dimType;
        private readonly MetadataList<ILevelInfo> _levelInfos;
        private readonly MetadataList<IHieInfo> _hieInfos;

        public DimInfo()
        {
            // Both lists are created once, with this object as owner and a member name. They have
            // no setter, so callers edit their contents rather than replace them.
            _levelInfos = new MetadataList<ILevelInfo>(this, "LevelInfos");
            _hieInfos = new MetadataList<IHieInfo>(this, "HieInfos");
        }

        /// <summary>
        /// Identifies dimensions among root objects.
        /// </summary>
        public override RootObjectType ObjectType
        {
            get { return RootObjectType.Dimension; }
        }

        public DimType DimType
        {
            get { return _dimType; }
            set { SetValue(ref _dimType, value); }
        }

        public MetadataList<ILevelInfo> LevelInfos
        {
            get { return _levelInfos; }
        }

        public MetadataList<IHieInfo> HieInfos
        {
            get { return _hieInfos; }
        }
    }
}
