/*
 * Builds a GSQL SELECT statement from query entity metadata. ToGsql resolves the main entity and
 * walks the join tree to write FROM, registering every alias on the way. It then uses those
 * aliases to expand #n placeholders in property expressions for the select list, WHERE, GROUP BY
 * and ORDER BY. Any missing entity, key, column, mapping or alias raises InvalidOperationException
 * with a message naming it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Query;
using VALRELIO.Studio.Metadata.Model.Converter;

namespace VALRELIO.Studio.Common
{
    /// <summary>
    /// 由查询实体生成 GSQL 查询语句: 主实体及各级关联的表, 查询属性为选择列, 过滤条件为 WHERE
    /// (按过滤表达式组合), 支持分组时按未聚合的列分组, 排序为 ORDER BY. 参数写作 前缀+名称+后缀.
    /// </summary>
    public class GSqlBuilder
    {
        private static readonly Regex Placeholder = new Regex(@"#(\d+)");
        private readonly IQueryEntityInfo _query;
        private readonly string _paramPrefix;
        private readonly string _paramSuffix;
        /// <summary>
        /// Maps each alias to its entity; it is filled while FROM is built and read by Expression.
        /// A later join with the same alias replaces the earlier entry.
        /// </summary>
        private readonly Dictionary<string, IEntityInfo> _aliases = new Dictionary<string, IEntityInfo>();

        public GSqlBuilder(IQueryEntityInfo query, string paramPrefix, string paramSuffix)
        {
            _query = query;
            _paramPrefix = paramPrefix ?? string.Empty;
            _paramSuffix = paramSuffix ?? string.Empty;
        }

        public string ToGsql()
        {
            IEntityInfo main = _query.Entity;
            if (main == null)
                throw new InvalidOperationException(string.Format("查询 [{0}] 的主实体 [{1}] 不存在", _query.FullName, _query.EntityName));
            // Cleared on every call so aliases from a previous call do not linger. FROM must be
            // built before anything that calls Expression, or the alias lookups fail.
            _aliases.Clear();
            string mainAlias = AliasOf(_query.EntityAlias, main);
            StringBuilder from = new StringBuilder(TableOf(main)).Append(' ').Append(mainAlias);
            AppendJoins(from, main, mainAlias, _query.Joins);

            IQueryPropertyInfo[] properties = _query.GetAllQueryProperties();
            StringBuilder gsql = new StringBuilder("SELECT\r\n\t")
                .Append(string.Join("\r\n\t,", properties.Select(p => Aggregate(p) + " AS " + p.Name)))
                .Append("\r\nFROM ").Append(from);
            IFilterInfo[] filters = _query.Filters.ToArray();
            if (filters.Length > 0)
            {
                string[] conditions = filters.Select(Condition).ToArray();
                // Without an expression, all conditions are joined with AND. Otherwise each #n is
                // replaced by condition n, e.g. (#0 OR #1) AND #2 with three filters, so filters
                // the expression never names are left out. A number with no filter at that
                // position throws.
                string where = string.IsNullOrEmpty(_query.FilterExpression) ? string.Join(" AND ", conditions)
                    : Placeholder.Replace(_query.FilterExpression, m => conditions[int.Parse(m.Groups[1].Value)]);
                gsql.Append("\r\nWHERE ").Append(where);
            }
            // GROUP BY is written only when grouping is allowed and the select list mixes
            // aggregated and plain columns, and the plain ones become the group keys. If every
            // column is aggregated, or none is, no GROUP BY appears.
            if (_query.IsSupportGroup && properties.Any(p => p.Aggregator != Aggregator.None) && properties.Any(p => p.Aggregator == Aggregator.None))
                gsql.Append("\r\nGROUP BY ").Append(string.Join(", ", properties.Where(p => p.Aggregator == Aggregator.None).Select(Expression)));
            // Each sort entry is written with the same aggregated expression as in the select
            // list, not with its AS name.
            if (_query.Sorts.Count > 0)
                gsql.Append("\r\nORDER BY ").Append(string.Join(", ", _query.Sorts.Select(s => Aggregate(QueryProperty(s.QueryPropertyName)) + (s.IsAsc ? " ASC" : " DESC"))));
            return gsql.ToString();
        }

        /// <summary>
        /// A null or empty alias falls back to the entity's name, e.g. an entity named Order with
        /// no alias is aliased Order.
        /// </summary>
        private string AliasOf(string alias, IEntityInfo entity)
        {
            alias = string.IsNullOrEmpty(alias) ? entity.Name : alias;
            _aliases[alias] = entity;
            return alias;
        }

        private void AppendJoins(StringBuilder from, IEntityInfo parent, string parentAlias, IEnumerable<IJoinInfo> joins)
        {
            foreach (IJoinInfo join in joins)
            {
                IEntityInfo entity = join.Entity;
                if (entity == null)
                    throw new InvalidOperationException(string.Format("关联 [{0}] 的实体 [{1}] 不存在", join.JoinAlias, join.EntityName));
                string alias = AliasOf(join.JoinAlias, entity);
                from.Append("\r\n\t").Append(join.JoinType == JoinType.Inner ? "INNER" : join.JoinType.ToString().ToUpper())
                    .Append(" JOIN ").Append(TableOf(entity)).Append(' ').Append(alias)
                    .Append(" ON ").Append(JoinCondition(parent, parentAlias, join, entity, alias));
                // Sub-joins are appended right after their parent join and use it as their parent,
                // so nested ON conditions refer to the join above, not the main entity.
                AppendJoins(from, entity, alias, join.SubJoins);
            }
        }

        /// <summary>
        /// 有关联条件时按条件; 否则按上级实体的关联属性(RelationPath): 多对一时其列对应关联实体的主键,
        /// 一对多时上级实体的主键对应关联实体一方的列
        /// </summary>
        private string JoinCondition(IEntityInfo parent, string parentAlias, IJoinInfo join, IEntityInfo entity, string alias)
        {
            // Explicit conditions take the left property from the parent entity and the right from
            // the joined one. They use = when Operator is null and are all ANDed together.
            if (join.JoinConditions.Count > 0)
                return string.Join(" AND ", join.JoinConditions.Select(c => Column(parentAlias, parent, c.LeftProperty) + " " + (c.Operator ?? "=") + " " + Column(alias, entity, c.RightProperty)));
            // RelationPath is looked up as a property of the parent. If it is missing or is not a
            // link property, neither fallback applies and the join throws.
            ILinkPropertyInfo link = string.IsNullOrEmpty(join.RelationPath) ? null : parent[join.RelationPath] as ILinkPropertyInfo;
            if (link != null && !string.IsNullOrEmpty(link.ColumnName))
                return parentAlias + "." + link.ColumnName + " = " + KeyColumn(alias, entity);
            if (link != null && link.OppositeProperty != null && !string.IsNullOrEmpty(link.OppositeProperty.ColumnName))
                return KeyColumn(parentAlias, parent) + " = " + alias + "." + link.OppositeProperty.ColumnName;
            throw new InvalidOperationException(string.Format("关联 [{0}] 没有关联条件", alias));
        }

        private string KeyColumn(string alias, IEntityInfo entity)
        {
            if (entity.EntityKey == null)
                throw new InvalidOperationException(string.Format("实体 [{0}] 没有主键", entity.FullName));
            return Column(alias, entity, entity.EntityKey.PropertyName);
        }

        private static string Column(string alias, IEntityInfo entity, string propertyName)
        {
            IPropertyInfo property = entity[propertyName];
            string column = property is IPersistentPropertyInfo ? ((IPersistentPropertyInfo)property).ColumnName
                : property is ILinkPropertyInfo ? ((ILinkPropertyInfo)property).ColumnName : null;
            if (property == null || string.IsNullOrEmpty(column))
                throw new InvalidOperationException(string.Format("实体 [{0}] 没有持久化属性 [{1}]", entity.FullName, propertyName));
            return alias + "." + column;
        }

        private static string TableOf(IEntityInfo entity)
        {
            IPersistentEntityInfo persistent = entity as IPersistentEntityInfo;
            // A dotted table name keeps only its last part, e.g. dbo.T_ORDER becomes T_ORDER. With
            // no table name, EntityToTableBuilder.EntityNameToTableName derives one from the
            // entity name.
            return persistent != null && !string.IsNullOrEmpty(persistent.TableName) ? persistent.TableName.Split('.').Last() : EntityToTableBuilder.EntityNameToTableName(entity.Name);
        }

        private IQueryPropertyInfo QueryProperty(string name)
        {
            IQueryPropertyInfo property = _query.GetAllQueryProperties().FirstOrDefault(p => p.Name == name);
            if (property == null)
                throw new InvalidOperationException(string.Format("查询属性 [{0}] 不存在", name));
            return property;
        }

        /// <summary>
        /// 查询属性的表达式, 其中 #序号 换为所映射的 别名.列
        /// </summary>
        private string Expression(IQueryPropertyInfo property)
        {
            // An empty expression means mapping 0 alone. For example, #0 * #1, with mapping 0 to
            // alias o property Price and mapping 1 to alias o property Qty, gives o plus Price's
            // column times o plus Qty's column.
            string expression = string.IsNullOrEmpty(property.Expression) ? "#0" : property.Expression;
            return Placeholder.Replace(expression, m =>
            {
                int index = int.Parse(m.Groups[1].Value);
                if (index >= property.Mappings.Count)
                    throw new InvalidOperationException(string.Format("查询属性 [{0}] 的表达式引用了不存在的映射 #{1}", property.Name, index));
                IQueryPropertyMapping mapping = property.Mappings[index];
                IEntityInfo entity;
                // The mapping's alias must be one registered while FROM was built. A null alias is
                // rejected before the lookup, because TryGetValue throws on a null key.
                if (mapping.RelatedEntityAlias == null || !_aliases.TryGetValue(mapping.RelatedEntityAlias, out entity))
                    throw new InvalidOperationException(string.Format("查询属性 [{0}] 映射的实体标识 [{1}] 不存在", property.Name, mapping.RelatedEntityAlias));
                return Column(mapping.RelatedEntityAlias, entity, mapping.PropertyName);
            });
        }

        private string Aggregate(IQueryPropertyInfo property)
        {
            string expression = Expression(property);
            // Properties without an aggregator keep the bare expression. Otherwise the
            // aggregator's enum name in upper case wraps it, e.g. a value named Sum gives
            // SUM(o.AMT).
            return property.Aggregator == Aggregator.None ? expression : property.Aggregator.ToString().ToUpper() + "(" + expression + ")";
        }

        private string Condition(IFilterInfo filter)
        {
            string value;
            if (filter is IFixedFilterInfo)
            {
                string compare = ((IFixedFilterInfo)filter).CompareValue ?? string.Empty;
                decimal number;
                // A fixed value that parses as an invariant-culture number, such as 12.5 or -3, is
                // written as is. Anything else is quoted with its single quotes doubled, so O'Neil
                // becomes 'O''Neil' and null becomes ''.
                value = decimal.TryParse(compare, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out number)
                    ? compare : "'" + compare.Replace("'", "''") + "'";
            }
            else
                value = _paramPrefix + filter.Name + _paramSuffix;
            // Every condition is wrapped in parentheses, e.g. (o.STATUS = @Status), so
            // FilterExpression can combine them with AND and OR without precedence changes. The
            // filter's operator is inserted as text.
            return "(" + Expression(QueryProperty(filter.QueryPropertyName)) + " " + filter.Operator + " " + value + ")";
        }
    }
}
