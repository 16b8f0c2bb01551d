/*
 * Models a relation between two persistent entities by storing only entity and property names. The
 * entity and link-property objects are resolved through the engine on every read. Renaming a
 * referenced entity or property therefore leaves the relation unresolved until the names here are
 * updated. Link properties on each end refer back to a relation by name and read its type,
 * direction and composition from here.
 */
namespace VALRELIO.Runtime.Metadata.Model.Entity
{
    /// <summary>
    /// 关系类型(从源实体看)
    /// </summary>
    public enum RelationType
    {
        None,
        ManyToOne,
        /// <summary>
        /// Many2One and many2one share ManyToOne's value, so they are other names for the same
        /// member. They do not shift the numbering, so OneToMany still follows ManyToOne directly.
        /// </summary>
        Many2One = ManyToOne,
        many2one = ManyToOne,
        OneToMany,
        OneToOne,
        /// <summary>关联多个实体</summary>
        AssociateWithMultipleEntities,
        /// <summary>被另一实体关联</summary>
        AssociateWithOneEntity
    }

    /// <summary>
    /// 实体间的关系: 源实体的源属性指向目标实体, 双向时目标实体的目标属性指回源实体
    /// </summary>
    public interface IRelationInfo : IRootMetadataObject
    {
        RelationType RelationType { get; set; }
        string SourceEntityName { get; set; }
        string SourcePropertyName { get; set; }
        string DestinationEntityName { get; set; }
        string DestinationPropertyName { get; set; }
        /// <summary>是否组合(目标随源创建和删除)</summary>
        bool IsCompose { get; set; }
        bool IsBidirectional { get; set; }
        bool IsAbstracted { get; set; }
        IPersistentEntityInfo SourceEntity { get; }
        IPersistentEntityInfo DestinationEntity { get; }
        ILinkPropertyInfo SourceProperty { get; }
        ILinkPropertyInfo DestinationProperty { get; }
    }

    public class RelationInfo : AbstractRootMetadataObject, IRelationInfo
    {
        private RelationType _relationType;
        private string _sourceEntityName;
        private string _sourcePropertyName;
        private string _destinationEntityName;
        private string _destinationPropertyName;
        private bool _isCompose;
        /// <summary>
        /// When false, a link property's OppositeProperty is null even if DestinationPropertyName
        /// is set.
        /// </summary>
        private bool _isBidirectional;
        private bool _isAbstracted;

        public override RootObjectType ObjectType
        {
            get { return RootObjectType.Relation; }
        }

        public RelationType RelationType
        {
            get { return _relationType; }
            set { SetValue(ref _relationType, value); }
        }

        public string SourceEntityName
        {
            get { return _sourceEntityName; }
            set { SetValue(ref _sourceEntityName, value); }
        }

        public string SourcePropertyName
        {
            get { return _sourcePropertyName; }
            set { SetValue(ref _sourcePropertyName, value); }
        }

        public string DestinationEntityName
        {
            get { return _destinationEntityName; }
            set { SetValue(ref _destinationEntityName, value); }
        }

        public string DestinationPropertyName
        {
            get { return _destinationPropertyName; }
            set { SetValue(ref _destinationPropertyName, value); }
        }

        public bool IsCompose
        {
            get { return _isCompose; }
            set { SetValue(ref _isCompose, value); }
        }

        public bool IsBidirectional
        {
            get { return _isBidirectional; }
            set { SetValue(ref _isBidirectional, value); }
        }

        public bool IsAbstracted
        {
            get { return _isAbstracted; }
            set { SetValue(ref _isAbstracted, value); }
        }

        public IPersistentEntityInfo SourceEntity
        {
            // Both entity lookups go through TryGetObject, and a missing engine also gives null.
            get { return Engine == null ? null : Engine.TryGetObject<IPersistentEntityInfo>(_sourceEntityName); }
        }

        public IPersistentEntityInfo DestinationEntity
        {
            get { return Engine == null ? null : Engine.TryGetObject<IPersistentEntityInfo>(_destinationEntityName); }
        }

        public ILinkPropertyInfo SourceProperty
        {
            get { return FindProperty(SourceEntity, _sourcePropertyName); }
        }

        public ILinkPropertyInfo DestinationProperty
        {
            get { return FindProperty(DestinationEntity, _destinationPropertyName); }
        }

        private static ILinkPropertyInfo FindProperty(IPersistentEntityInfo entity, string name)
        {
            // Gives null when the entity is missing, when the name is empty, or when the member of
            // that name is not a link property, such as a plain persistent column.
            return entity == null || string.IsNullOrEmpty(name) ? null : entity[name] as ILinkPropertyInfo;
        }
    }
}
