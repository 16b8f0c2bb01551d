/*
 * Keeps a query's metadata in step with changes to an entity it reads from. Entity is the changed
 * entity, InfluceMetadata is the query, and IsUpdate is set whenever the query is altered. Each
 * handler walks every query property's mappings and turns each mapping's RelatedEntityAlias into
 * an entity name through the root alias or the join tree. It acts only on mappings that point at
 * Entity and at the property concerned. Deleting an entity or property removes mappings, and a
 * query property left without mappings is removed with the filters and sorts that name it.
 * Removing a filter also rewrites the filter expression, dropping its "#n" token and renumbering
 * the tokens above it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Query;

namespace VALRELIO.Studio.Controls.Editor
{
    public class EntityChangeToQueryInfo : EntityChangedExt<IQueryEntityInfo>
    {
        public override void AfterDelEntity()
        {
            IQueryEntityInfo queryEntityInfo = this.InfluceMetadata;
            string entityName = this.Entity.FullName;

            // The root entity itself stays in the query; only mappings through its alias are
            // removed.
            if (queryEntityInfo.EntityName == entityName)
            {
                string entityAlias = queryEntityInfo.EntityAlias;
                DeleteEntityMapping(queryEntityInfo, entityAlias);
                this.IsUpdate = true;
            }

            // Joins to the deleted entity can sit at any depth, and they are searched whether or
            // not the root matched.
            RemoveMappingJoins(queryEntityInfo.Joins, entityName);
        }

        private void RemoveMappingJoins(MetadataList<IJoinInfo> joins, string entityFullName)
        {
            // Iterating a copy lets joins be removed from the live list inside the loop.
            IJoinInfo[] joinsArray = joins.ToArray();
            foreach (IJoinInfo joinInfo in joinsArray)
            {
                // Sub-joins are handled first, so nested joins to the entity are cleaned even when
                // their parent join is then removed.
                RemoveMappingJoins(joinInfo.SubJoins, entityFullName);

                if (joinInfo.EntityName == entityFullName)
                {
                    // Mappings through the join's alias are removed before the join itself.
                    DeleteEntityMapping(this.InfluceMetadata, joinInfo.JoinAlias);

                    joins.Remove(joinInfo);

                    this.IsUpdate = true;
                }
            }
        }

        public static bool DeleteEntityMapping(IQueryEntityInfo queryEntityInfo /*入口选择的实体信息*/, string entityAlias /*入口选择实体或者连接实体的别名*/)
        {
            // Returns true when a mapping was removed or a filter expression or sort changed. Any
            // property whose mapping list ends up empty is removed, including one that had no
            // mappings to begin with.
            bool isChanged = false;
            IQueryPropertyInfo[] properties = queryEntityInfo.GetAllQueryProperties();

            foreach (IQueryPropertyInfo property in properties)
            {
                IQueryPropertyMapping[] mappings = property.Mappings.ToArray();
                foreach (IQueryPropertyMapping mapping in mappings)
                {
                    if (mapping.RelatedEntityAlias == entityAlias)
                    {
                        property.Mappings.Remove(mapping);

                        isChanged = true;
                    }
                }

                //如果映射属性已空,则移除属性
                if (property.Mappings.Count == 0)
                {
                    // RemoveQueryProperty is placed first so the || never skips the call once
                    // isChanged is already true.
                    isChanged = RemoveQueryProperty(queryEntityInfo, property) || isChanged;
                }
            }

            return isChanged;
        }

        private static bool RemoveQueryProperty(IQueryEntityInfo queryEntityInfo, IQueryPropertyInfo property)
        {
            // The result reflects only changes to the filter expression or to sorts; dropping the
            // filters and the property does not set it.
            bool isChanged = false;

            string propertyName = property.Name;
            IFilterInfo[] filters = queryEntityInfo.Filters.ToArray();

            List<IFilterInfo> removeFilterList = new List<IFilterInfo>();

            // For filters joined as "#0 and #1 and #2" with #1 removed, RemoveFilterExpression
            // gives "#0 and #2 " and ShiftFilterIndexes then turns it into "#0 and #1 ".
            for (int i = filters.Length - 1; i >= 0; i--)
            {
                IFilterInfo filter = filters[i];

                if (filter.QueryPropertyName == propertyName)
                {
                    removeFilterList.Add(filter);

                    //修改整体表达式
                    string oldFilterExpression = queryEntityInfo.FilterExpression;
                    string newFilterExpressoin;
                    // The index passed is the filter's position in the array snapshot taken before
                    // any removal. Filters are walked from the end, and after each one the later
                    // "#n" tokens are renumbered down to match the list once it is removed.
                    if (RemoveFilterExpression(oldFilterExpression, i, out newFilterExpressoin))
                    {
                        queryEntityInfo.FilterExpression = newFilterExpressoin;
                        isChanged = true;
                    }
                    // Shifting runs even when the token was not in the expression, so the numbers
                    // still match the shorter list.
                    string shiftedExpression = ShiftFilterIndexes(queryEntityInfo.FilterExpression, i);
                    if (shiftedExpression != queryEntityInfo.FilterExpression)
                    {
                        queryEntityInfo.FilterExpression = shiftedExpression;
                        isChanged = true;
                    }
                }
            }

            ISortInfo[] sorts = queryEntityInfo.Sorts.ToArray();
            foreach (ISortInfo sort in sorts)
            {
                if (sort.QueryPropertyName == propertyName)
                {
                    queryEntityInfo.Sorts.Remove(sort);
                    isChanged = true;
                }
            }

            // Matching filters leave the list only now, after every expression edit is done, and
            // before the property itself is removed.
            Array.ForEach(removeFilterList.ToArray(), item =>
                                        {
                                            queryEntityInfo.Filters.Remove(item);
                                        });

            queryEntityInfo.Properties.Remove(property);

            return isChanged;
        }

        private static string ShiftFilterIndexes(string expression, int removedIndex)
        {
            // Null or empty input is returned unchanged.
            if (string.IsNullOrEmpty(expression))
            {
                return expression;
            }
            // Every "#n" whose n is above removedIndex is decremented and the rest are left alone;
            // e.g. "#0 or #3" with 1 removed becomes "#0 or #2".
            return Regex.Replace(expression, @"#(\d+)", m =>
            {
                int n = int.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
                return n > removedIndex ? "#" + (n - 1).ToString(CultureInfo.InvariantCulture) : m.Value;
            });
        }

        private static bool RemoveFilterExpression(
            string oldFilterExpression, int index, out string newFilterExpression)
        {
            // The trailing space lets a token at the very end match "#n ", and the space inside
            // the token keeps "#1 " from matching within "#12 ". When the token is absent, false
            // is returned and this padded copy is the out value.
            newFilterExpression = oldFilterExpression + " ";
            string filterExpressionStr = "#" + index.ToString() + " ";
            if (newFilterExpression.IndexOf(filterExpressionStr) != -1)
            {
                // Splitting on the removed token drops it. Each remaining fragment then has its
                // dangling "and"/"or" stripped at either end, and two neighbouring fragments that
                // both lost one are joined again with the earlier one's connective. For example, "#0 and #1 " split on
                // "#1 " gives "#0 and ", which is trimmed to "#0".
                string[] sepStrs = newFilterExpression.Split(new string[] { filterExpressionStr }, StringSplitOptions.RemoveEmptyEntries);
                StringBuilder sb = new StringBuilder();
                string connective = null;
                for (int i =0; i < sepStrs.Length; i++)
                {
                    string removeSepStr = RemoveStartEndStr(sepStrs[i], "and", "or");
                    // Fragments that held only a connective are empty after stripping and are
                    // skipped without changing the remembered connective.
                    if (removeSepStr.Length == 0)
                    {
                        continue;
                    }
                    string lowerSep = sepStrs[i].Trim().ToLower();
                    // A connective is put back only where both neighbours lost theirs.
                    if (sb.Length > 0 && connective != null && (lowerSep.StartsWith("and ") || lowerSep.StartsWith("or ")))
                    {
                        sb.Append(connective).Append(" ");
                    }
                    sb.Append(removeSepStr).Append(" ");
                    // The connective is taken from the raw fragment before stripping, so it holds
                    // what this fragment lost at its end.
                    connective = lowerSep.EndsWith(" and") ? "and" : (lowerSep.EndsWith(" or") ? "or" : null);
                }

                newFilterExpression = sb.ToString();

                return true;
            }

            return false;
        }


        private static string RemoveStartEndStr(string sep, params string[] filterLowerStr)
        {
            // For each word in turn the text is trimmed, then one leading "word " and one trailing
            // " word" are stripped, matched case-insensitively; e.g. "#0 and" with "and", "or"
            // gives "#0".
            foreach (string tmpStr in filterLowerStr)
            {
                sep = sep.Trim();
                string tmp = sep.ToLower();
                // Both checks use the text as it was before the leading strip.
                if (tmp.StartsWith(tmpStr + " "))
                {
                    sep = sep.Substring(tmpStr.Length);
                }
                if (tmp.EndsWith(" " + tmpStr))
                {
                    sep = sep.Remove(sep.Length - tmpStr.Length);
                }
            }

            return sep;
        }

        public override void PropertyNameChanged(IPropertyInfo property, string oldName, string newName)
        {
            IQueryPropertyInfo[] queryProperties = this.InfluceMetadata.GetAllQueryProperties();

            // Caches each alias's entity name for this call, so an alias is resolved through the
            // join tree only once.
            Dictionary<string,string> tmp = new Dictionary<string,string>();

            foreach (IQueryPropertyInfo queryProperty in queryProperties)
            {
                IQueryPropertyMapping[] mappings = queryProperty.Mappings.ToArray();
                foreach (IQueryPropertyMapping mapping in mappings)
                {
                    string entityFullName = null;
                    if (tmp.ContainsKey(mapping.RelatedEntityAlias))
                    {
                        entityFullName = tmp[mapping.RelatedEntityAlias];
                    }
                    else
                    {
                        entityFullName = GetEntityNameByJoinAlias(mapping.RelatedEntityAlias);
                        tmp[mapping.RelatedEntityAlias] = entityFullName;
                    }

                    // Only the mapping's property name changes; the query property keeps its own
                    // name.
                    if (entityFullName == this.Entity.FullName && mapping.PropertyName == oldName)
                    {
                        mapping.PropertyName = newName;
                        this.IsUpdate = true;
                    }
                }
            }
        }

        public override void PropertyDataTypeChanged(IPropertyInfo property, DataType oldDataType, DataType newDataType)
        {
            IQueryPropertyInfo[] queryProperties = this.InfluceMetadata.GetAllQueryProperties();

            Dictionary<string, string> tmp = new Dictionary<string, string>();

            foreach (IQueryPropertyInfo queryProperty in queryProperties)
            {
                bool isRelated = false;
                IQueryPropertyMapping[] mappings = queryProperty.Mappings.ToArray();
                foreach (IQueryPropertyMapping mapping in mappings)
                {
                    string entityFullName = null;
                    if (tmp.ContainsKey(mapping.RelatedEntityAlias))
                    {
                        entityFullName = tmp[mapping.RelatedEntityAlias];
                    }
                    else
                    {
                        entityFullName = GetEntityNameByJoinAlias(mapping.RelatedEntityAlias);
                        tmp[mapping.RelatedEntityAlias] = entityFullName;
                    }
                    if (entityFullName == this.Entity.FullName && mapping.PropertyName == property.Name)
                    {
                        isRelated = true;
                    }
                }

                // The new type is copied only while the query property still has the old basic
                // type, so one already set to another type keeps it.
                if (isRelated && queryProperty.DataType.BasicType == oldDataType.BasicType)
                {
                    queryProperty.DataType.BasicType = newDataType.BasicType;
                    queryProperty.DataType.FullTypeName = newDataType.FullTypeName;
                    queryProperty.DataType.IsCollection = newDataType.IsCollection;
                    this.IsUpdate = true;
                }
            }
        }

        public override void AliasPropertyChanged(
            IPropertyInfo entityProperty,
            IMultilingualField mulField,
            ActionType actionType,
            Dictionary<CultureInfo, string> oldValue,
            Dictionary<CultureInfo, string> newValue)
        {
            IQueryPropertyInfo[] queryProperties = this.InfluceMetadata.GetAllQueryProperties();

            Dictionary<string, string> tmp = new Dictionary<string, string>();

            foreach (IQueryPropertyInfo queryProperty in queryProperties)
            {
                bool isRelated = false;
                IQueryPropertyMapping[] mappings = queryProperty.Mappings.ToArray();
                foreach (IQueryPropertyMapping mapping in mappings)
                {
                    string entityFullName = null;
                    if (tmp.ContainsKey(mapping.RelatedEntityAlias))
                    {
                        entityFullName = tmp[mapping.RelatedEntityAlias];
                    }
                    else
                    {
                        entityFullName = GetEntityNameByJoinAlias(mapping.RelatedEntityAlias);
                        tmp[mapping.RelatedEntityAlias] = entityFullName;
                    }
                    if (entityFullName == this.Entity.FullName && mapping.PropertyName == entityProperty.Name)
                    {
                        isRelated = true;
                    }
                }

                if (isRelated)
                {
                    MultilingualField tmpAlias = queryProperty.Alias as MultilingualField;

                    // Cultures new to the alias are added. An existing culture is overwritten only
                    // while it still holds the old value, so a text changed in the query keeps its
                    // own value. Cultures missing from newValue are left as they are.
                    foreach (CultureInfo ci in newValue.Keys)
                    {
                        if (!tmpAlias.Values.ContainsKey(ci))
                        {
                            tmpAlias.Values.Add(ci, newValue[ci]);
                            this.IsUpdate = true;
                        }
                        else if (oldValue.ContainsKey(ci) && tmpAlias.Values[ci].Equals(oldValue[ci]))
                        {
                            tmpAlias.Values[ci] = newValue[ci];
                            this.IsUpdate = true;
                        }
                    }
                }
            }
        }

        public override void DelProperty(IPropertyInfo property)
        {
            IQueryPropertyInfo[] queryProperties = this.InfluceMetadata.GetAllQueryProperties();

            Dictionary<string, string> tmp = new Dictionary<string, string>();

            foreach (IQueryPropertyInfo queryProperty in queryProperties)
            {
                bool isRelated = false;
                IQueryPropertyMapping[] mappings = queryProperty.Mappings.ToArray();
                foreach (IQueryPropertyMapping mapping in mappings)
                {
                    string entityFullName = null;
                    if (tmp.ContainsKey(mapping.RelatedEntityAlias))
                    {
                        entityFullName = tmp[mapping.RelatedEntityAlias];
                    }
                    else
                    {
                        entityFullName = GetEntityNameByJoinAlias(mapping.RelatedEntityAlias);
                        tmp[mapping.RelatedEntityAlias] = entityFullName;
                    }
                    if (entityFullName == this.Entity.FullName && mapping.PropertyName == property.Name)
                    {
                        queryProperty.Mappings.Remove(mapping);
                        isRelated = true;
                        this.IsUpdate = true;
                    }
                }

                // Only query properties that lost a mapping here are removed when left empty,
                // unlike DeleteEntityMapping, which also removes properties that had none.
                if (isRelated && queryProperty.Mappings.Count == 0)
                {
                    // Its result is not needed, because IsUpdate is already set.
                    RemoveQueryProperty(this.InfluceMetadata, queryProperty);
                }
            }
        }


        private string GetEntityNameByJoinAlias(string joinAlias)
        {
            string entityFullName;

            // The root alias gives the query's entity; any other alias is looked up in the join
            // tree, and an unknown alias yields an empty string.
            if (this.InfluceMetadata.EntityAlias == joinAlias)
            {
                entityFullName = this.InfluceMetadata.EntityName;
            }
            else
            {
                GetEntityNameByJoinAlias(this.InfluceMetadata.Joins, joinAlias, out entityFullName);
            }

            return entityFullName;
        }

        private bool GetEntityNameByJoinAlias(MetadataList<IJoinInfo> joins, string joinAlias, out string entityFullName)
        {
            // Depth-first: each join is checked before its sub-joins and the first match wins with
            // true; on a miss the out value is an empty string and false is returned.
            foreach (IJoinInfo joinInfo in joins)
            {
                if (joinInfo.JoinAlias == joinAlias)
                {
                    entityFullName = joinInfo.EntityName;
                    return true;
                }
                else
                {
                    if (GetEntityNameByJoinAlias(joinInfo.SubJoins, joinAlias, out entityFullName))
                    {
                        return true;
                    }
                }
            }

            entityFullName = string.Empty;

            return false;
        }

        /// <summary>
        /// 后台一个属性被设置成只读时，查询元数据不受影响
        /// 因此，这里什么也不做
        /// </summary>
        public override void SetPropertyReadOnly(IPropertyInfo entityProperty)
        {
        }

        /// <summary>
        /// 后台一个属性被设置成隐藏时，设置查询元数据中的对应属性为不可见
        /// </summary>
        public override void SetPropertyHidden(IPropertyInfo entityProperty)
        {
            IQueryPropertyInfo[] queryProperties = this.InfluceMetadata.GetAllQueryProperties();

            Dictionary<string, string> tmp = new Dictionary<string, string>();

            foreach (IQueryPropertyInfo queryProperty in queryProperties)
            {
                bool isRelated = false;
                IQueryPropertyMapping[] mappings = queryProperty.Mappings.ToArray();
                foreach (IQueryPropertyMapping mapping in mappings)
                {
                    string entityFullName = null;
                    if (tmp.ContainsKey(mapping.RelatedEntityAlias))
                    {
                        entityFullName = tmp[mapping.RelatedEntityAlias];
                    }
                    else
                    {
                        entityFullName = GetEntityNameByJoinAlias(mapping.RelatedEntityAlias);
                        tmp[mapping.RelatedEntityAlias] = entityFullName;
                    }
                    if (entityFullName == this.Entity.FullName && mapping.PropertyName == entityProperty.Name)
                    {
                        isRelated = true;
                    }
                }

                if (isRelated)
                {
                    // Only visibility changes; mappings stay, and nothing here makes the property
                    // visible again.
                    queryProperty.IsVisible = false;
                }
            }
        }
    }
}
