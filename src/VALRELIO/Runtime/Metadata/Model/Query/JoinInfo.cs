/*
 * Models a join inside a query entity. Each JoinInfo names a related entity by full name and
 * alias. It links to its parent entity either through RelationPath or through its JoinConditions,
 * and may nest further joins in SubJoins, forming a tree under the query. The entity object is
 * resolved on demand from EntityName through the engine of the enclosing root. Entity is excluded
 * from XML, so only the name is kept there.
 */
using System.Xml.Serialization;
using VALRELIO.Runtime.Metadata.Model.Entity;

namespace VALRELIO.Runtime.Metadata.Model.Query
{
    public interface IJoinInfo : IMetadataObject
    {
        /// <summary>关联实体在查询中的别名</summary>
        string JoinAlias { get; set; }
        /// <summary>关联实体全名</summary>
        string EntityName { get; set; }
        /// <summary>关联实体; 赋值时同时设置 EntityName</summary>
        IEntityInfo Entity { get; set; }
        JoinType JoinType { get; set; }
        /// <summary>经上级实体的关联属性名关联时为该属性名, 否则为空(按 JoinConditions 关联)</summary>
        string RelationPath { get; set; }
        NoKeyNotifierList<IJoinConditionInfo> JoinConditions { get; }
        MetadataList<IJoinInfo> SubJoins { get; }
    }

    /// <summary>
    /// 查询实体中的关联: 关联到上级实体(主实体或上级关联)的另一个实体
    /// </summary>
    public class JoinInfo : AbstractMetadataObject, IJoinInfo
    {
        private string _joinAlias;
        private string _entityName;
        private IEntityInfo _entity;
        /// <summary>
        /// Defaults to Inner, the first member of JoinType.
        /// </summary>
        private JoinType _joinType;
        private string _relationPath;

        public JoinInfo()
        {
            // Both lists are passed this join as owner and have private setters, so conditions and
            // sub-joins are edited in place rather than replaced.
            JoinConditions = new NoKeyNotifierList<IJoinConditionInfo>(this, "JoinConditions");
            SubJoins = new MetadataList<IJoinInfo>(this, "SubJoins");
        }

        public string JoinAlias
        {
            get { return _joinAlias; }
            set { SetValue(ref _joinAlias, value); }
        }

        public string EntityName
        {
            get { return _entityName; }
            set
            {
                // A held entity is dropped only when SetValue returns true and its FullName no
                // longer matches the new name; the getter then looks the entity up again by that
                // name.
                if (SetValue(ref _entityName, value) && _entity != null && _entity.FullName != value) _entity = null;
            }
        }

        /// <summary>
        /// 未赋值时经所属根对象的引擎按 EntityName 取得
        /// </summary>
        [XmlIgnore]
        public IEntityInfo Entity
        {
            get
            {
                // An assigned entity always wins. With none and a null or empty name, null is
                // returned without asking the engine.
                if (_entity != null || string.IsNullOrEmpty(_entityName)) return _entity;
                // The engine result is not stored in _entity, so every read without an assigned
                // entity repeats the lookup. It yields null when no root is found or the root has
                // no engine.
                IRootMetadataObject root = this.GetParent<IRootMetadataObject>();
                return root == null || root.Engine == null ? null : root.Engine.TryGetObject<IEntityInfo>(_entityName);
            }
            set
            {
                // The entity is assigned before EntityName so the name setter sees a matching
                // FullName and keeps this object. Assigning null clears both the entity and the
                // name.
                _entity = value;
                EntityName = value == null ? null : value.FullName;
            }
        }

        public JoinType JoinType
        {
            get { return _joinType; }
            set { SetValue(ref _joinType, value); }
        }

        public string RelationPath
        {
            get { return _relationPath; }
            set { SetValue(ref _relationPath, value); }
        }

        public NoKeyNotifierList<IJoinConditionInfo> JoinConditions { get; private set; }
        public MetadataList<IJoinInfo> SubJoins { get; private set; }
    }

    public interface IJoinConditionInfo
    {
        /// <summary>上级实体的属性名</summary>
        string LeftProperty { get; set; }
        string Operator { get; set; }
        /// <summary>关联实体的属性名</summary>
        string RightProperty { get; set; }
    }

    /// <summary>
    /// 关联条件: 上级实体属性 运算符 关联实体属性
    /// </summary>
    public class JoinConditionInfo : AbstractMetadataObject, IJoinConditionInfo
    {
        private string _leftProperty;
        private string _operator;
        private string _rightProperty;

        public string LeftProperty
        {
            get { return _leftProperty; }
            set { SetValue(ref _leftProperty, value); }
        }

        public string Operator
        {
            get { return _operator; }
            set { SetValue(ref _operator, value); }
        }

        public string RightProperty
        {
            get { return _rightProperty; }
            set { SetValue(ref _rightProperty, value); }
        }
    }
}
