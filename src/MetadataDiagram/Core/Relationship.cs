/*
 * Data behind a diagram connection. Relationship carries the kind, a name and an untyped Tag.
 * AssociationRelationship adds role names and multiplicities for both ends and defaults to
 * Unidirectional. GeneralizationRelationship fixes the kind to Generalization and builds its name
 * from the child and parent names.
 */
namespace VALRELIO.Studio.Controls.MetadataDiagram.Core
{
    /// <summary>
    /// 连线所表示的关系; Tag 为对应的元数据(如实体的关系)
    /// </summary>
    public class Relationship
    {
        public Relationship(RelationshipType relationshipType, string name)
        {
            RelationshipType = relationshipType;
            Name = name;
        }

        public string Name { get; set; }
        public object Tag { get; set; }
        /// <summary>
        /// This is set only by the constructor, so a relationship never changes its kind.
        /// </summary>
        public RelationshipType RelationshipType { get; private set; }
    }

    /// <summary>
    /// 关联(或组合): 两端的角色名和多重性, 方向
    /// </summary>
    public class AssociationRelationship : Relationship
    {
        public AssociationRelationship(RelationshipType relationshipType, string name)
            : base(relationshipType, name)
        {
            Direction = Direction.Unidirectional;
        }

        public string StartRole { get; set; }
        public string EndRole { get; set; }
        public string StartMultiplicity { get; set; }
        public string EndMultiplicity { get; set; }
        public Direction Direction { get; set; }
    }

    /// <summary>
    /// 继承: 由子实体指向父实体
    /// </summary>
    public class GeneralizationRelationship : Relationship
    {
        public GeneralizationRelationship(string childName, string parentName)
            : base(RelationshipType.Generalization, CreateRelationName(childName, parentName))
        {
        }

        public static string CreateRelationName(string childName, string parentName)
        {
            // For example "Order" and "Base" give "Order->Base"; the names are not checked, so a
            // null child gives "->Base".
            return childName + "->" + parentName;
        }
    }
}
