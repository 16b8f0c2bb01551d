/*
 * Adds lookups over a query entity: resolving an alias through the main entity and the join tree,
 * and listing the parameter names used by parameterized filters.
 */
using System.Linq;
using VALRELIO.Runtime.Metadata.Model.Entity;

namespace VALRELIO.Runtime.Metadata.Model.Query
{
    public static class QueryEntityInfoExtension
    {
        /// <summary>
        /// 查询中别名所指的实体: 空别名或主实体别名为主实体, 否则为该别名的关联(含下级关联)的实体; 没有时为 null
        /// </summary>
        public static IEntityInfo GetEntityByAlias(this IQueryEntityInfo queryEntity, string alias)
        {
            if (string.IsNullOrEmpty(alias) || alias == queryEntity.EntityAlias)
                return queryEntity.Entity;
            // The list is copied so sub-joins can be appended while looping, which gives a
            // breadth-first search. For example, joins [a with sub-join c, b] searched for c visit
            // a, b, then c. If aliases repeat, the first match in that order wins.
            var joins = queryEntity.Joins.ToList();
            for (int i = 0; i < joins.Count; i++)
            {
                if (joins[i].JoinAlias == alias)
                    return joins[i].Entity;
                joins.AddRange(joins[i].SubJoins);
            }
            return null;
        }

        extension(IQueryEntityInfo queryEntity)
        {
            /// <summary>
            /// 查询的参数: 带参数的过滤条件所比较的参数名(不重复)
            /// </summary>
            public string[] Parameters
            {
                // Duplicates collapse, so two filters on the same parameter give one entry.
                get { return queryEntity.Filters.OfType<IParameteredFilterInfo>().Select(f => f.Name).Distinct().ToArray(); }
            }
        }
    }
}
