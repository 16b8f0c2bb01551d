/*
 * Describes a property that links its entity to another entity through a named relation. The
 * relation is stored by full name and resolved on access through the root metadata object's
 * engine. IsSource, IsCollection, IsCompose and OppositeProperty are all recomputed from that
 * relation on each read, so they follow changes to RelationName or to the relation's own names.
 * The opposite entity comes from DataType when one is set, and falls back to the relation's other
 * end only when DataType is null.
 */
using System.Xml.Serialization;
namespace VALRELIO.Runtime.Metadata.Model.Entity
{
    /// <summary>
    /// 连接属性: 经关系(IRelationInfo)指向另一实体, 数据类型的全名为对端实体
    /// </summary>
    public interface ILinkPropertyInfo : IPropertyInfo
    {
        /// <summary>外键列</summary>
        string ColumnName { get; set; }
        string RelationName { get; set; }
        /// <summary>关系, 从引擎中按 RelationName 取; 没有时抛出异常</summary>
        IRelationInfo Relation { get; set; }
        /// <summary>对端实体</summary>
        IPersistentEntityInfo OppositeEntity { get; }
        /// <summary>双向关系中对端实体的连接属性</summary>
        ILinkPropertyInfo OppositeProperty { get; }
        /// <summary>本属性是否为关系的源端</summary>
        bool IsSource { get; }
        /// <summary>关系是否为组合</summary>
        bool IsCompose { get; }
        /// <summary>覆盖父实体中的同名连接属性</summary>
        bool IsOverride { get; }
        bool IsInherited { get; }
        /// <summary>本端看对端是否为多个(一对多的源端, 多对一的目标端)</summary>
        bool IsCollection { get; }
    }

    public class LinkPropertyInfo : PropertyInfo, ILinkPropertyInfo
    {
        private string _columnName;
        private string _relationName;
        private IRelationInfo _relation;

        public string ColumnName
        {
            get { return _columnName; }
            set { SetValue(ref _columnName, value); }
        }

        public string RelationName
        {
            get { return _relationName; }
            set { SetValue(ref _relationName, value); }
        }

        [XmlIgnore]
        public IRelationInfo Relation
        {
            get
            {
                // The object cached by the setter is reused only while its FullName still equals
                // RelationName; once the name is changed directly, the getter looks the relation
                // up again by the new name.
                if (_relation != null && _relation.FullName == _relationName) return _relation;
                var root = this.GetParent<IRootMetadataObject>();
                // No root, no engine or an empty relation name gives null without any lookup.
                if (root == null || root.Engine == null || string.IsNullOrEmpty(_relationName)) return null;
                return root.Engine.GetObject<IRelationInfo>(_relationName);
            }
            set
            {
                _relation = value;
                // Writing through the RelationName setter keeps the stored name in step with the
                // cached object and raises the change notification.
                RelationName = value == null ? null : value.FullName;
            }
        }

        [XmlIgnore]
        public IPersistentEntityInfo OppositeEntity
        {
            get
            {
                var root = this.GetParent<IRootMetadataObject>();
                if (root == null || root.Engine == null) return null;
                var relation = DataType == null ? Relation : null;
                // Example: with DataType null and this property on the relation's source end, the
                // name is DestinationEntityName; on the destination end it is SourceEntityName.
                string name = DataType != null ? DataType.FullTypeName : relation == null ? null : IsSource ? relation.DestinationEntityName : relation.SourceEntityName;
                return name == null ? null : root.Engine.TryGetObject<IPersistentEntityInfo>(name);
            }
            set { DataType.FullTypeName = value == null ? null : value.FullName; }
        }

        public bool IsSource
        {
            get
            {
                var relation = Relation;
                var entity = Entity;
                // Both the owning entity's full name and this property's name must match the
                // relation's source side, so a property that matches only the entity counts as the
                // destination end.
                return relation != null && entity != null && relation.SourceEntityName == entity.FullName && relation.SourcePropertyName == Name;
            }
        }

        public bool IsCompose
        {
            get
            {
                var relation = Relation;
                return relation != null && relation.IsCompose;
            }
        }

        public bool IsOverride
        {
            get
            {
                var entity = Entity;
                // Only a link property of the same name in the parent entity counts; a plain
                // property of that name there leaves this false.
                return entity != null && entity.ParentEntity != null && entity.ParentEntity[Name] is ILinkPropertyInfo;
            }
        }

        public bool IsInherited
        {
            get { return IsOverride; }
        }

        public bool IsCollection
        {
            get
            {
                var relation = Relation;
                if (relation == null) return false;
                // Example: OneToMany gives a collection on the source end and ManyToOne on the
                // destination end; OneToOne and the associate types always give false.
                return relation.RelationType == RelationType.OneToMany ? IsSource : relation.RelationType == RelationType.ManyToOne && !IsSource;
            }
        }

        public ILinkPropertyInfo OppositeProperty
        {
            get
            {
                var relation = Relation;
                if (relation == null || !relation.IsBidirectional) return null;
                // Returns the property on the end opposite this one; a one-way relation gives null
                // even when both property names are set.
                return IsSource ? relation.DestinationProperty : relation.SourceProperty;
            }
        }
    }
}
