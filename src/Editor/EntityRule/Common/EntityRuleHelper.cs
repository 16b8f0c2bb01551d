/*
 * Supplies the helpers the entity-rule editor uses to choose which properties, entities and events
 * a rule may refer to, and to map between metadata and display text. The property pickers start
 * from GetAssociatedEntities, which yields the entity followed by its ParentEntity chain, and run
 * a type filter over each entity through ForeachIPersistentEntitys. GetMatchedPropertyName chooses
 * that filter from a command id and then drops multilingual properties. The many-to-one helpers
 * follow link properties recursively, tracking visited full names per call, and the trigger-event
 * helpers look up the default event names on the entities those walks return.
 */
namespace VALRELIO.Studio.Controls.Editor.EntityRule.Common
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Resources;
    using System.Windows.Forms;
    using VALRELIO.Runtime.Metadata.Model;
    using VALRELIO.Runtime.Metadata.Model.Entity;
    using VALRELIO.Runtime.Metadata.Model.Entity.Rules;
    using VALRELIO.Runtime.Metadata.Model.Event;
    using VALRELIO.Studio.Controls.Common.Commands;
    using VALRELIO.Studio.Controls.Editor.EntityRule.Common;
    using VALRELIO.Studio.Controls.Resources.Cmd;

    public static class EntityRuleHelper
    {
        /// <summary>
        /// Default trigger event names. GetEventInfo trims and lowercases both sides before
        /// comparing, so events named "Submit" or "AfterSave" also match. The array order sets the
        /// order of events in the results of GetDefaultTriggerEvent and
        /// GetDisplayDefaultTriggerEvent.
        /// </summary>
        private static readonly string[] DEFAULTTRIGGEREVENTNAMES = { "submit", "save", "onsubmit", "aftersave", "aftersubmit" };

        #region 根据StudioCmdID获取属性，并排除多语言属性

        /// <summary>
        /// Returns the properties a new rule of the command's kind may target, or null for a null
        /// entity or a command with no filter. Without a command id, every non-key property of the
        /// entity and its parents qualifies. rulePropertyName only matters for property comparison
        /// rules, where it fixes the data type the other side must share.
        /// </summary>
        public static IPersistentPropertyInfo[] GetMatchedPropertyName(this IPersistentEntityInfo entity, string rulePropertyName, StudioCmdID? cmdId)
        {
            if (entity == null)
            {
                return null;
            }

            if (!cmdId.HasValue)
            {
                return entity.GetMatchedPropertiesWithoutCondition();
            }

            IPersistentPropertyInfo[] properties = null;
            // Each case picks the filter for one rule kind. Number range and aggregation rules
            // share the numeric types, unique and custom rules accept any non-key property, and
            // string, length and regex rules accept string and text.
            switch (cmdId.Value)
            {
                case StudioCmdID.cmdidAddPropertyComparisionRule:
                    properties = entity.GetMatchedStringRulePropertiesOfSameDataType(rulePropertyName);
                    break;
                case StudioCmdID.cmdidAddExpressionCalculationRule:
                    properties = entity.GetMatchedExpressionCalculationRuleProperties();
                    break;
                case StudioCmdID.cmdidAddNumberRangeRule:
                case StudioCmdID.cmdidAddAggregationRule:
                    properties = entity.GetMatchedNumberRangeRuleProperties();
                    break;
                case StudioCmdID.cmdidAddDateTimeRangeRule:
                    properties = entity.GetMatchedDateTimeRangeRuleProperties();
                    break;
                case StudioCmdID.cmdidAddUniqueRule:
                case StudioCmdID.cmdidAddCustomRule:
                    properties = entity.GetMatchedPropertiesWithoutCondition();
                    break;
                case StudioCmdID.cmdidAddStringRule:
                case StudioCmdID.cmdidAddStringLengthRule:
                case StudioCmdID.cmdidAddRegexRule:
                    properties = entity.GetMatchedStringRuleProperties();
                    break;
                case StudioCmdID.cmdidAddExpressionConstraintRule:
                    properties = null;
                    break;
                default:
                    break;
            }

            //如果为空，则直接返回
            if (properties == null)
            {
                // The filters themselves return arrays, possibly empty, so null here comes only
                // from the expression constraint command or a command not listed in the switch.
                return null;
            }

            //排除多语言属性
            List<string> multiLangProperties = new List<string>();
            // Multilingual properties are collected by name from the entity's persistent
            // properties and removed afterwards, so the type filters above stay independent of
            // this rule.
            var pproperties = entity.GetAllPersistentProperties();

            foreach (var p in pproperties)
            {
                if (p.IsMultilingual)
                {
                    multiLangProperties.Add(p.Name);
                }
            }

            // With no multilingual property, the filtered array is returned as it is.
            if (multiLangProperties.Count == 0)
            {
                return properties;
            }

            // Matching is by name, so any property sharing a multilingual name is removed,
            // including one declared on a parent. When every property is removed, the result is an
            // empty array, not null.
            var propertyList = properties.Where(p => !multiLangProperties.Contains(p.Name));

            if (propertyList != null)
            {
                return propertyList.ToArray<IPersistentPropertyInfo>();
            }

            return null;
        }

        #endregion

        #region 获取匹配的属性

        /// <summary>
        /// 获取本身和继承实体的非主键属性
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public static IPersistentPropertyInfo[] GetMatchedPropertiesWithoutCondition(this IPersistentEntityInfo entity)
        {
            // The entity must not be null here, because GetAssociatedEntities would return null
            // and ForeachIPersistentEntitys throws on a null array. Results follow the chain
            // order: the entity's own properties first, then each parent's.
            IPersistentEntityInfo[] associatedEntities = entity.GetAssociatedEntities(EntityAssociatedType.InheritEntities);

            var properties = EntityRuleHelper.ForeachIPersistentEntitys(associatedEntities, (en) =>
            {
                // Anything that is not an IPersistentPropertyInfo, or is a key, is dropped before
                // the cast, so the cast never yields null.
                return en.Properties.Where(p => (p is IPersistentPropertyInfo) && !p.IsKey).Select(p => p as IPersistentPropertyInfo);
            });

            return properties;
        }

        /// <summary>
        /// 获取能在数字范围规则中配置的属性
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public static IPersistentPropertyInfo[] GetMatchedNumberRangeRuleProperties(this IPersistentEntityInfo entity)
        {
            IPersistentEntityInfo[] associatedEntities = entity.GetAssociatedEntities(EntityAssociatedType.InheritEntities);

            var properties = EntityRuleHelper.ForeachIPersistentEntitys(associatedEntities, (en) =>
            {
                // Only int, long, single and double qualify. These are the four types
                // Convert2NumberType accepts, so a property picked here converts to a NumberType
                // without throwing.
                return en.Properties.Where(p => !p.IsKey && p is IPersistentPropertyInfo && (p.DataType.BasicType == BasicDataType.@int || p.DataType.BasicType == BasicDataType.@long || p.DataType.BasicType == BasicDataType.single || p.DataType.BasicType == BasicDataType.@double)).Select(p => p as IPersistentPropertyInfo);
            });

            return properties;
        }

        /// <summary>
        /// 获取能在日期型范围规则中配置的属性
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public static IPersistentPropertyInfo[] GetMatchedDateTimeRangeRuleProperties(this IPersistentEntityInfo entity)
        {
            IPersistentEntityInfo[] associatedEntities = entity.GetAssociatedEntities(EntityAssociatedType.InheritEntities);

            var properties = EntityRuleHelper.ForeachIPersistentEntitys(associatedEntities, (en) =>
            {
                // Only datetime properties qualify; date-only or other temporal types would need
                // their own BasicDataType check here.
                return en.Properties.Where(p => !p.IsKey && p is IPersistentPropertyInfo && p.DataType.BasicType == BasicDataType.datetime).Select(p => p as IPersistentPropertyInfo);
            });

            return properties;
        }

        /// <summary>
        /// 获取能在字符串规则中配置的属性
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public static IPersistentPropertyInfo[] GetMatchedStringRuleProperties(this IPersistentEntityInfo entity)
        {
            IPersistentEntityInfo[] associatedEntities = entity.GetAssociatedEntities(EntityAssociatedType.InheritEntities);

            var properties = EntityRuleHelper.ForeachIPersistentEntitys(associatedEntities, (en) =>
            {
                // Both string and text qualify, so a text property can be chosen for string,
                // length and regex rules alike.
                return en.Properties.Where(p => !p.IsKey && p is IPersistentPropertyInfo
                    && (p.DataType.BasicType == BasicDataType.@string || p.DataType.BasicType == BasicDataType.text)).Select(p => p as IPersistentPropertyInfo);
            });

            return properties;
        }

        /// <summary>
        /// 获取与rulePropertyName的数据类型相同的非主键属性
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public static IPersistentPropertyInfo[] GetMatchedStringRulePropertiesOfSameDataType(this IPersistentEntityInfo entity, string rulePropertyName)
        {
            IPersistentEntityInfo[] associatedEntities = entity.GetAssociatedEntities(EntityAssociatedType.InheritEntities);

            List<IPersistentPropertyInfo> allPersistentProperties = new List<IPersistentPropertyInfo>();
            // Unlike the other filters, this first pass keeps key properties and every type except
            // json, deduplicated with Contains, because the property named by rulePropertyName is
            // looked up in this list and may itself be a key.
            foreach (var en in associatedEntities)
            {
                var properties = en.Properties;
                foreach (var item in properties)
                {
                    if (item is IPersistentPropertyInfo && item.DataType.BasicType != BasicDataType.json && allPersistentProperties.Contains(item) == false)
                    {
                        allPersistentProperties.Add(item as IPersistentPropertyInfo);
                    }
                }
            }

            // The first match wins, and the entity's own properties come before its parents', so a
            // same-named property on the entity hides a parent's. Example: a rule property "Price"
            // of type double yields every non-key double property across the chain, including
            // "Price" itself unless it is a key.
            IPersistentPropertyInfo rulePropertyInfo = allPersistentProperties.FirstOrDefault(p => p.Name == rulePropertyName);
            // A blank or unknown name does not give an empty list: every non-key, non-json
            // property is offered instead.
            if (rulePropertyInfo == null)
            {
                return allPersistentProperties.Where(p => !p.IsKey).ToArray();
            }

            List<IPersistentPropertyInfo> properties2 = new List<IPersistentPropertyInfo>();
            // Only the BasicType is compared, so properties sharing a basic type but differing in
            // other DataType settings still match.
            var sameType = rulePropertyInfo.DataType.BasicType;
            foreach (var p in allPersistentProperties)
            {
                if (p.DataType.BasicType == sameType && !p.IsKey && !properties2.Contains(p))
                {
                    properties2.Add(p);
                }
            }

            return properties2.ToArray();
        }

        /// <summary>
        /// 获取能在可计算表达式规则中配置的属性
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public static IPersistentPropertyInfo[] GetMatchedExpressionCalculationRuleProperties(this IPersistentEntityInfo entity)
        {
            IPersistentEntityInfo[] associatedEntities = entity.GetAssociatedEntities(EntityAssociatedType.InheritEntities);

            var properties = EntityRuleHelper.ForeachIPersistentEntitys(associatedEntities, (en) =>
            {
                // This is the union of the number-range and string sets, the widest type filter
                // here; datetime, json and any other types are excluded.
                return en.Properties.Where(p => !p.IsKey && (
                    p.DataType.BasicType == BasicDataType.@int || p.DataType.BasicType == BasicDataType.@long
                    || p.DataType.BasicType == BasicDataType.single || p.DataType.BasicType == BasicDataType.@double
                    || p.DataType.BasicType == BasicDataType.@string || p.DataType.BasicType == BasicDataType.text)
                    && p is IPersistentPropertyInfo).Select(p => p as IPersistentPropertyInfo);
            });

            return properties;
        }

        #endregion

        #region 控制菜单项的可操作性

        /// <summary>
        /// Delete is enabled only while the list has at least one selected item; an empty list or
        /// no selection disables it.
        /// </summary>
        public static CommandState GetDeleteCmdState(this ListView listView)
        {
            if (listView.Items.Count == 0 || listView.SelectedItems.Count == 0)
            {
                return CommandState.Disabled;
            }
            return CommandState.Enabled;
        }

        /// <summary>
        /// Applies the same test as GetDeleteCmdState, so modify and delete are enabled and
        /// disabled together.
        /// </summary>
        public static CommandState GetModifyCmdState(this ListView listView)
        {
            if (listView.Items.Count == 0 || listView.SelectedItems.Count == 0)
            {
                return CommandState.Disabled;
            }
            return CommandState.Enabled;
        }

        #endregion

        #region 根据IRuleInfo获取规则菜单项命令id和规则菜单项的显示名称

        /// <summary>
        /// Maps a rule object to the name of the StudioCmdID that creates rules of its kind, using
        /// ToString on the enum value; for example, an IRegexRuleInfo gives "cmdidAddRegexRule". A
        /// rule matching none of the interfaces gives an empty string, and a null rule throws.
        /// </summary>
        public static string GetRuleCmdId(IRuleInfo ruleInfo)
        {
            if (ruleInfo == null)
            {
                throw new Exception("GetRuleCmdId的参数不能为null");
            }

            // The initial value is replaced in every branch that reaches the final return;
            // unmatched rules leave through the else branch.
            StudioCmdID cmd = StudioCmdID.cmdidAddUniqueRule;
            // The interfaces are tested in this order and the first match wins, so a rule object
            // implementing two of them gets the command of the earlier one. Reordering the
            // branches can change the result.
            if (ruleInfo is IAggregationRuleInfo)
            {
                cmd = StudioCmdID.cmdidAddAggregationRule;
            }
            else if (ruleInfo is ICustomRuleInfo)
            {
                cmd = StudioCmdID.cmdidAddCustomRule;
            }
            else if (ruleInfo is IDateTimeRangeRuleInfo)
            {
                cmd = StudioCmdID.cmdidAddDateTimeRangeRule;
            }
            else if (ruleInfo is IExpressionCalculationRuleInfo)
            {
                cmd = StudioCmdID.cmdidAddExpressionCalculationRule;
            }
            else if (ruleInfo is INumberRuleInfo)
            {
                cmd = StudioCmdID.cmdidAddNumberRangeRule;
            }
            else if (ruleInfo is IPropertyComparisionRuleInfo)
            {
                cmd = StudioCmdID.cmdidAddPropertyComparisionRule;
            }
            else if (ruleInfo is IRegexRuleInfo)
            {
                cmd = StudioCmdID.cmdidAddRegexRule;
            }
            else if (ruleInfo is IStringLengthRuleInfo)
            {
                cmd = StudioCmdID.cmdidAddStringLengthRule;
            }
            else if (ruleInfo is IStringRuleInfo)
            {
                cmd = StudioCmdID.cmdidAddStringRule;
            }
            else if (ruleInfo is IUniqueRuleInfo)
            {
                cmd = StudioCmdID.cmdidAddUniqueRule;
            }
            else if (ruleInfo is IExpressionConstraintRuleInfo)
            {
                cmd = StudioCmdID.cmdidAddExpressionConstraintRule;
            }
            else
            {
                return string.Empty;
            }

            return cmd.ToString();
        }

        /// <summary>
        /// Returns the display text for the rule's command, using the command name from
        /// GetRuleCmdId as the key into the texts resources. A null rule throws before any lookup.
        /// </summary>
        public static string GetRuleCmdResourceName(IRuleInfo ruleInfo)
        {
            if (ruleInfo == null)
            {
                throw new Exception("GetRuleCmdResourceName的参数不能为null");
            }

            string strResourceName = string.Empty;
            string strCmdId = string.Empty;
            object objResourceContent = null;
            strCmdId = GetRuleCmdId(ruleInfo);
            objResourceContent = texts.ResourceManager.GetObject(strCmdId);
            if (objResourceContent == null)
            {
                // A missing resource produces a message saying the command lacks a text resource,
                // so the gap shows up as text instead of an exception.
                strResourceName = string.Format("命令{0}缺少文本资源", strCmdId);
            }
            else
            {
                strResourceName = objResourceContent.ToString();
            }

            return strResourceName;
        }

        #endregion

        #region 根据指定的属性名获取属性的类型

        /// <summary>
        /// Returns the DataType of the first property whose name matches exactly, case-sensitively,
        /// among entity.GetAllProperties(). A blank name, null entity, empty property list or no
        /// match all give null.
        /// </summary>
        public static DataType GetPropertyDataType(this IPersistentEntityInfo entity, string propertyName)
        {
            if (string.IsNullOrWhiteSpace(propertyName))
            {
                return null;
            }

            if (entity == null)
            {
                return null;
            }

            IPropertyInfo[] properties = entity.GetAllProperties();
            if (properties == null || properties.Length == 0)
            {
                return null;
            }

            IPropertyInfo tempPropertyInfo = null;
            foreach (IPropertyInfo property in properties)
            {
                if (property.Name == propertyName)
                {
                    tempPropertyInfo = property;
                    break;
                }
            }

            if (tempPropertyInfo == null)
            {
                return null;
            }

            return tempPropertyInfo.DataType;
        }

        #endregion

        #region 将实体属性的基础类型转换为规则的数字类型

        /// <summary>
        /// Maps the four numeric basic types to the NumberType of the same name. Any other type,
        /// such as string or datetime, throws, so callers should only pass types that the numeric
        /// filters in this class accept.
        /// </summary>
        public static NumberType Convert2NumberType(this BasicDataType dataType)
        {
            if (dataType == BasicDataType.@int)
            {
                return NumberType.@int;
            }
            else if (dataType == BasicDataType.@long)
            {
                return NumberType.@long;
            }
            else if (dataType == BasicDataType.@double)
            {
                return NumberType.@double;
            }
            else if (dataType == BasicDataType.single)
            {
                return NumberType.@single;
            }
            else
            {
                throw new Exception(string.Format("不支持将类型{0}转换为NumberType类型", dataType.ToString()));
            }
        }

        #endregion

        #region 获取实体下的IRuleInfo

        /// <summary>
        /// Looks up a rule by exact name and returns the first match in Rules order. A blank name,
        /// null entity, missing or empty rule list, or no match gives null.
        /// </summary>
        public static IRuleInfo GetRuleInfoByName(this IPersistentEntityInfo entity, string iRuleName)
        {
            if (string.IsNullOrWhiteSpace(iRuleName))
            {
                return null;
            }

            if (entity == null || entity.Rules == null || entity.Rules.Count == 0)
            {
                return null;
            }

            IRuleInfo iRule = null;
            IRuleInfo[] rules = entity.Rules.ToArray();
            foreach (IRuleInfo rule in rules)
            {
                if (rule.Name == iRuleName)
                {
                    iRule = rule;
                    break;
                }
            }

            return iRule;
        }

        #endregion

        #region 获取规则的父级别实体

        /// <summary>
        /// Walks up the Owner chain, starting from the rule's owner, and returns the nearest
        /// IPersistentEntityInfo. Owners of other kinds are passed over and the walk continues to
        /// their owner; the result is null when the chain ends without an entity.
        /// </summary>
        public static IPersistentEntityInfo GetEntityOfRule(this IRuleInfo rule)
        {
            if (rule == null)
            {
                return null;
            }

            IOwnerAware o = rule.Owner;
            while (o != null)
            {
                if (o is IPersistentEntityInfo)
                {
                    break;
                }

                o = o.Owner;
            }

            return o as IPersistentEntityInfo;
        }

        #endregion

        #region 获取规则的父级别属性

        /// <summary>
        /// Uses the same walk as GetEntityOfRule but stops at the nearest IPersistentPropertyInfo.
        /// The result is null when no owner above the rule is a persistent property.
        /// </summary>
        public static IPersistentPropertyInfo GetPropertyOfRule(this IRuleInfo rule)
        {
            if (rule == null)
            {
                return null;
            }

            IOwnerAware o = rule.Owner;
            while (o != null)
            {
                if (o is IPersistentPropertyInfo)
                {
                    break;
                }

                o = o.Owner;
            }

            return o as IPersistentPropertyInfo;
        }
        #endregion

        #region 获取实体下指定属性下的所有IRuleInfo

        /// <summary>
        /// Returns the rules whose PropertyName equals the name exactly. A blank name or an entity
        /// without rules gives null, but an entity with rules where none match gives an empty list.
        /// </summary>
        public static List<IRuleInfo> GetRuleInfoByPropertyName(this IPersistentEntityInfo entity, string propertyName)
        {
            if (string.IsNullOrWhiteSpace(propertyName))
            {
                return null;
            }

            if (entity == null || entity.Rules == null || entity.Rules.Count == 0)
            {
                return null;
            }

            var rules = entity.Rules.Where(r => r.PropertyName == propertyName);
            if (rules == null)
            {
                return null;
            }

            return rules.ToList();
        }

        /// <summary>
        /// Folds both the null and the empty results of GetRuleInfoByPropertyName into 0, so
        /// callers can use the count without a null check.
        /// </summary>
        public static int GetRuleInfoCountByPropertyName(this IPersistentEntityInfo entity, string propertyName)
        {
            List<IRuleInfo> rules = entity.GetRuleInfoByPropertyName(propertyName);
            if (rules == null || rules.Count == 0)
            {
                return 0;
            }

            return rules.Count;
        }

        #endregion

        #region 获取实体关联的实体

        /// <summary>
        /// 获取实体的关联实体(分父级实体和关联实体)
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="associatedType"></param>
        public static IPersistentEntityInfo[] GetAssociatedEntities(this IPersistentEntityInfo entity, EntityAssociatedType associatedType)
        {
            associatedType = EntityAssociatedType.InheritEntities;
            // A null entity gives null, which makes ForeachIPersistentEntitys throw for every
            // property filter that starts here.
            if (entity == null)
            {
                return null;
            }

            List<IPersistentEntityInfo> lstAssociatedEntities = new List<IPersistentEntityInfo>();
            if (associatedType == EntityAssociatedType.InheritEntities || associatedType == EntityAssociatedType.Both)
            {
                // Walks from the entity through ParentEntity, adding each entity before moving to
                // its parent, so the result starts with the entity itself: for C deriving from B
                // deriving from A, the array is [C, B, A]. Stopping at an entity already in the
                // list ends the walk on a cyclic parent chain instead of looping forever.
                IPersistentEntityInfo tempEntity = entity;
                while (tempEntity != null && !lstAssociatedEntities.Contains(tempEntity))
                {
                    lstAssociatedEntities.Add(tempEntity);
                    tempEntity = tempEntity.ParentEntity;
                }
            }

            if (associatedType == EntityAssociatedType.DoubleLinkEntities || associatedType == EntityAssociatedType.Both)
            {
                ILinkPropertyInfo[] linkProperties = entity.GetAllLinkProperties();
                if (linkProperties != null && linkProperties.Length > 0)
                {
                    IPersistentEntityInfo oppositeEntity;
                    IRelationInfo relation;
                    foreach (ILinkPropertyInfo linkPropertyInfo in linkProperties)
                    {
                        oppositeEntity = linkPropertyInfo.OppositeEntity;
                        relation = linkPropertyInfo.Relation;
                        if (relation == null)
                        {
                            throw new Exception(string.Format("关联属性{0}的Relation为null", linkPropertyInfo.Name));
                        }

                        if (relation.IsBidirectional == true)
                        {
                            if (oppositeEntity == null)
                            {
                                throw new Exception(string.Format("双向关联属性{0}的对端实体为null", linkPropertyInfo.Name));
                            }

                            lstAssociatedEntities.Add(oppositeEntity);
                        }
                    }
                }
            }

            return lstAssociatedEntities.ToArray();
        }

        #endregion

        #region 枚举实体获取属性

        /// <summary>
        /// Applies the filter to each entity in array order and concatenates the non-null results
        /// into one array, keeping duplicates. A null or empty entity array throws, and so does a
        /// null filter.
        /// </summary>
        public static IPersistentPropertyInfo[] ForeachIPersistentEntitys(this IPersistentEntityInfo[] entities, IPersistentEntityPropertiesFilterHandler propertiesFilter)
        {
            if (entities == null || entities.Length == 0)
            {
                throw new Exception("ForeachIPersistentEntitys的参数entities不能为空");
            }

            if (propertiesFilter == null)
            {
                throw new Exception("ForeachIPersistentEntitys的参数action不能为空");
            }

            List<IPersistentPropertyInfo> properties = new List<IPersistentPropertyInfo>();
            IEnumerable<IPersistentPropertyInfo> tempProperties;
            Array.ForEach(entities, (en) =>
                {
                    tempProperties = propertiesFilter(en);
                    if (tempProperties != null)
                    {
                        properties.AddRange(tempProperties);
                    }
                });

            return properties.ToArray();
        }

        #endregion

        #region 比较边界设置

        /// <summary>
        /// Maps a BoundType to its list position: Included 0, NotIncluded 1, Ignored 2, and any
        /// other value 0. GetBoundType is the inverse, so both must change together with the order
        /// of the items these indexes address.
        /// </summary>
        public static int GetItemIndex(BoundType boundType)
        {
            int index = 0;
            switch (boundType)
            {
                case BoundType.Included:
                    index = 0;
                    break;
                case BoundType.NotIncluded:
                    index = 1;
                    break;
                case BoundType.Ignored:
                    index = 2;
                    break;
                default:
                    break;
            }

            return index;
        }

        /// <summary>
        /// Inverse of GetItemIndex. An index outside 0 to 2, such as -1 when nothing is selected,
        /// yields NotIncluded.
        /// </summary>
        public static BoundType GetBoundType(int comboBoxSelectedIndex)
        {
            BoundType type = BoundType.NotIncluded;
            switch (comboBoxSelectedIndex)
            {
                case 0:
                    type = BoundType.Included;
                    break;
                case 1:
                    type = BoundType.NotIncluded;
                    break;
                case 2:
                    type = BoundType.Ignored;
                    break;
                default:
                    break;
            }

            return type;
        }

        /// <summary>
        /// Returns the display label for included, not included or ignored, and an empty string for
        /// any other value.
        /// </summary>
        public static string GetBuoundTypeName(BoundType type)
        {
            string ret = string.Empty;
            switch (type)
            {
                case BoundType.Included:
                    ret = "包含";
                    break;
                case BoundType.NotIncluded:
                    ret = "不包含";
                    break;
                case BoundType.Ignored:
                    ret = "忽略";
                    break;
                default:
                    break;
            }

            return ret;
        }

        #endregion

        #region 获取默认的触发事件以及显示模式
        /// <summary>
        /// 获取默认的触发事件
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public static List<IEventInfo> GetDefaultTriggerEvent(this IPersistentEntityInfo entity)
        {
            if (entity == null)
            {
                return null;
            }

            // For every candidate entity from OptionalEntitiesOfTriggerEvents, each default event
            // name found is added once. Entities form the outer loop, so all of the entity's
            // events precede its parents'. Example: an entity with "save" and a parent with
            // distinct "submit" and "save" events yields [entity save, parent submit, parent
            // save].
            List<IEventInfo> lstEvents = new List<IEventInfo>();
            List<IPersistentEntityInfo> optionalEntities = entity.OptionalEntitiesOfTriggerEvents();
            IEventInfo eventInfo;
            foreach (IPersistentEntityInfo item in optionalEntities)
            {
                foreach (string name in DEFAULTTRIGGEREVENTNAMES)
                {
                    eventInfo = item.GetEventInfo(name);
                    if (eventInfo != null && !lstEvents.Contains(eventInfo))
                    {
                        lstEvents.Add(eventInfo);
                    }
                }
            }

            return lstEvents;
        }

        /// <summary>
        /// 获取默认的触发事件并做显示转换
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public static List<PropertyOrEventDisplayInfo> GetDisplayDefaultTriggerEvent(this IPersistentEntityInfo entity)
        {
            if (entity == null)
            {
                return null;
            }

            // Built in two passes. Events of the entity and its parents are converted with the
            // entity's FullName, and events of the root many-to-one entity with an empty string;
            // Convert2DisplayPattern decides what that difference means for the display.
            // Duplicates are skipped according to PropertyOrEventDisplayInfo's own equality
            // through Contains.
            List<PropertyOrEventDisplayInfo> result = new List<PropertyOrEventDisplayInfo>();
            List<IPersistentEntityInfo> parentEntities = entity.GetParentEntities(true);
            IEventInfo eventInfo;
            PropertyOrEventDisplayInfo displayInfo;
            foreach (IPersistentEntityInfo item in parentEntities)
            {
                foreach (string name in DEFAULTTRIGGEREVENTNAMES)
                {
                    eventInfo = item.GetEventInfo(name);
                    if (eventInfo != null)
                    {
                        displayInfo = PropertyOrEventDisplayInfoConvertor.Convert2DisplayPattern(eventInfo, entity.FullName);
                        if (displayInfo != null && !result.Contains(displayInfo))
                        {
                            result.Add(displayInfo);
                        }
                    }
                }
            }

            // Only the single root found through bidirectional many-to-one links contributes, not
            // every entity on that chain. With no such link, the first pass is the whole result.
            IPersistentEntityInfo rootMany2OneEntity = entity.GetRootMany2OneEntity(entity, true);
            if (rootMany2OneEntity == null)
            {
                return result;
            }

            IEventInfo eventInfoChild;
            PropertyOrEventDisplayInfo displayInfoChild;
            foreach (string name in DEFAULTTRIGGEREVENTNAMES)
            {
                eventInfoChild = rootMany2OneEntity.GetEventInfo(name);
                if (eventInfoChild != null)
                {
                    displayInfoChild = PropertyOrEventDisplayInfoConvertor.Convert2DisplayPattern(eventInfoChild, string.Empty);
                    if (displayInfoChild != null && !result.Contains(displayInfoChild))
                    {
                        result.Add(displayInfoChild);
                    }
                }
            }

            return result;
        }
        #endregion

        #region 获取可选的触发事件的实体
        /// <summary>
        /// Gathers candidate entities for trigger events: the entity and its parent chain, then
        /// every entity reached upward through bidirectional many-to-one links on the non-source
        /// side. Entries already present are skipped, so each entity appears once.
        /// </summary>
        public static List<IPersistentEntityInfo> OptionalEntitiesOfTriggerEvents(this IPersistentEntityInfo entity)
        {
            if (entity == null)
            {
                return null;
            }

            List<IPersistentEntityInfo> lstEntities = entity.GetParentEntities(true);
            //处理多对一关联实体
            var tempLstEntities = entity.GetAllParentMany2OneEntity(entity, true);
            // GetAllParentMany2OneEntity returns null rather than an empty list when no link
            // qualifies, hence the null check before merging.
            if (tempLstEntities != null && tempLstEntities.Count > 0)
            {
                Array.ForEach(tempLstEntities.ToArray(), (p) =>
                {
                    if (!lstEntities.Contains(p))
                    {
                        lstEntities.Add(p);
                    }
                });
            }

            return lstEntities;
        }

        #endregion

        #region 获取父级别的实体
        /// <summary>
        /// 获取父级别的实体（基类，本身）
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="containSelf"></param>
        /// <returns></returns>
        public static List<IPersistentEntityInfo> GetParentEntities(this IPersistentEntityInfo entity, bool containSelf)
        {
            // With containSelf set, the entity is added first. The chain from
            // GetAssociatedEntities is then merged in order, skipping entries already present.
            List<IPersistentEntityInfo> lstEntities = new List<IPersistentEntityInfo>();
            if (containSelf == true)
            {
                lstEntities.Add(entity);
            }

            var inheritEntities = entity.GetAssociatedEntities(EntityAssociatedType.InheritEntities);
            if (inheritEntities != null && inheritEntities.Length > 0)
            {
                IPersistentEntityInfo[] arr = inheritEntities.ToArray();
                Array.ForEach(arr, (p) =>
                    {
                        if (!lstEntities.Contains(p))
                        {
                            lstEntities.Add(p);
                        }
                    });
            }

            return lstEntities;
        }
        #endregion

        #region 多对一关联的处理
        /// <summary>
        /// 获取多对一关联实体中的根级别实体。递归从下往上查询，如果实体没有多对一关联实体或者没有双向多对一关联实体，则返回null
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="originalEntity"></param>
        /// <returns></returns>
        public static IPersistentEntityInfo GetRootMany2OneEntity(this IPersistentEntityInfo entity, IPersistentEntityInfo originalEntity, bool isBidirectional)
        {
            // Each public call starts a fresh visited set keyed by FullName, so separate lookups
            // never share state.
            return GetRootMany2OneEntity(entity, originalEntity, isBidirectional, new HashSet<string>());
        }

        private static IPersistentEntityInfo GetRootMany2OneEntity(IPersistentEntityInfo entity, IPersistentEntityInfo originalEntity, bool isBidirectional, HashSet<string> visited)
        {
            // visited.Add returns false for a FullName already seen in this traversal, which ends
            // recursion on cyclic links and yields null for that branch.
            if (entity == null || originalEntity == null || !visited.Add(entity.FullName))
            {
                return null;
            }

            // An entity without link properties is the end of a chain and returns null, so the
            // caller keeps the entity it came from as the root.
            ILinkPropertyInfo[] linkProperties = entity.GetAllLinkProperties();
            if (linkProperties == null || linkProperties.Length == 0)
            {
                return null;
            }

            IPersistentEntityInfo oppositeEntity = null;
            // Only the first link that matches the direction flag, is many-to-one and is on the
            // non-source side is followed. Later qualifying links on the same entity are ignored,
            // unlike in GetAllParentMany2OneEntity, which follows all of them.
            foreach (ILinkPropertyInfo item in linkProperties)
            {
                if (item.Relation.IsBidirectional == isBidirectional && item.Relation.RelationType == RelationType.@many2one && item.IsSource == false)
                {
                    oppositeEntity = item.OppositeEntity;
                    break;
                }
            }

            if (oppositeEntity == null)
            {
                return null;
            }

            // Reaching originalEntity again means the chain has closed on itself, and the current
            // entity is returned as the root.
            if (oppositeEntity.FullName == originalEntity.FullName)
            {
                return entity;
            }

            // Climbs one level at a time, so A -> B -> C returns C. A chain that never comes back
            // to originalEntity is followed until no qualifying link is left or an entity repeats.
            IPersistentEntityInfo tempRootEntity = GetRootMany2OneEntity(oppositeEntity, originalEntity, isBidirectional, visited);
            if (tempRootEntity != null)
            {
                oppositeEntity = tempRootEntity;
            }

            return oppositeEntity;
        }

        /// <summary>
        /// //递归获取属性对应的实体的多对一关联实体（从下往上查询）
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="originalEntity"></param>
        /// <param name="isBidirectional"></param>
        /// <returns></returns>
        public static List<IPersistentEntityInfo> GetAllParentMany2OneEntity(this IPersistentEntityInfo entity, IPersistentEntityInfo originalEntity, bool isBidirectional)
        {
            // Each call starts a fresh visited set keyed by FullName, shared by all branches of
            // this one traversal.
            return GetAllParentMany2OneEntity(entity, originalEntity, isBidirectional, new HashSet<string>());
        }

        private static List<IPersistentEntityInfo> GetAllParentMany2OneEntity(IPersistentEntityInfo entity, IPersistentEntityInfo originalEntity, bool isBidirectional, HashSet<string> visited)
        {
            if (entity == null || originalEntity == null || !visited.Add(entity.FullName))
            {
                return null;
            }

            // Direct targets are gathered and deduplicated first, then expanded, so every direct
            // many-to-one target precedes any entity found further up. Example: A links to B and
            // C, and B links to D, so the result for A is [B, C, D].
            List<IPersistentEntityInfo> lst = new List<IPersistentEntityInfo>();
            ILinkPropertyInfo[] linkProperties = entity.GetAllLinkProperties();
            if (linkProperties == null)
            {
                return null;
            }

            foreach (ILinkPropertyInfo l in linkProperties)
            {
                // The direction flag must match exactly: true counts only bidirectional links,
                // false only one-way links. Source-side links are never followed.
                if (l.Relation.IsBidirectional == isBidirectional && l.Relation.RelationType == RelationType.@many2one && l.IsSource == false && !lst.Contains(l.OppositeEntity))
                {
                    lst.Add(l.OppositeEntity);
                }
            }

            // When no link qualifies, the result is null rather than an empty list, which callers
            // must check for.
            if (lst.Count == 0)
            {
                return null;
            }

            List<IPersistentEntityInfo> tempLst = new List<IPersistentEntityInfo>();
            List<IPersistentEntityInfo> tempLst2;
            foreach (IPersistentEntityInfo item in lst)
            {
                // originalEntity is not expanded again, so a link back to the start adds nothing
                // further. Because visited is shared across siblings, an entity reachable from two
                // direct targets is expanded only once.
                if (item.FullName != originalEntity.FullName)
                {
                    tempLst2 = GetAllParentMany2OneEntity(item, originalEntity, isBidirectional, visited);
                    if (tempLst2 != null && tempLst2.Count > 0)
                    {
                        tempLst.AddRange(tempLst2);
                    }
                }
            }

            Array.ForEach(tempLst.ToArray(), (p) =>
            {
                if (!lst.Contains(p))
                {
                    lst.Add(p);
                }
            });

            return lst;
        }
        #endregion

        #region 获取实体的所有属性并排除属性组
        /// <summary>
        /// 获取实体的所有属性并排除属性组
        /// </summary>
        /// <param name="entities"></param>
        /// <returns></returns>
        public static List<IPropertyInfo> GetAllPersistentProperties(this List<IPersistentEntityInfo> entities)
        {
            // For each entity that has properties, keeps only the IPersistentPropertyInfo entries
            // and concatenates them in entity order, keeping duplicates. A null or empty list
            // gives null.
            if (entities == null || entities.Count == 0)
            {
                return null;
            }

            var pps = entities.Where(en => en.Properties != null && en.Properties.Count > 0).Select(en => en.Properties);
            if (pps == null)
            {
                return null;
            }

            List<IPropertyInfo> lst = new List<IPropertyInfo>();
            IEnumerable<IPropertyInfo> tempPps;
            // The foreach casts each Properties collection to MetadataList<IPropertyInfo>, so a
            // Properties value of any other runtime type throws InvalidCastException here.
            foreach (MetadataList<IPropertyInfo> item in pps)
            {
                if (item.Count > 0)
                {
                    tempPps = item.Where(p => p is IPersistentPropertyInfo);
                    if (tempPps != null)
                    {
                        lst.AddRange(tempPps);
                    }
                }
            }

            return lst;
        }

        /// <summary>
        /// 获取实体的属性名称
        /// </summary>
        /// <param name="entities"></param>
        /// <returns></returns>
        public static List<string> GetAllPersistentPropertyNames(this List<IPersistentEntityInfo> entities)
        {
            // Gives null when there are no persistent properties. Otherwise the names keep the
            // order, and any duplicates, of GetAllPersistentProperties.
            var pps = entities.GetAllPersistentProperties();
            if (pps == null || pps.Count == 0)
            {
                return null;
            }

            return pps.Select(p => p.Name).ToList();
        }
        #endregion

        #region 获取对象的所有事件

        /// <summary>
        /// Flattens the Events of every entity in list order, skipping null or empty collections. A
        /// null or empty input list gives null; a list where no entity has events gives an empty
        /// list.
        /// </summary>
        public static List<IEventInfo> GetAllEvents(this List<IPersistentEntityInfo> entities)
        {
            if (entities == null || entities.Count == 0)
            {
                return null;
            }

            var events = entities.Where(en => en.Events != null && en.Events.Count > 0).Select(en => en.Events);
            if (events == null)
            {
                return null;
            }

            List<IEventInfo> lst = new List<IEventInfo>();
            // As with properties, each Events collection is cast to MetadataList<IEventInfo> by
            // the foreach, and another runtime type would throw.
            foreach (MetadataList<IEventInfo> item in events)
            {
                if (item.Count > 0)
                {
                    lst.AddRange(item);
                }
            }

            return lst;
        }

        /// <summary>
        /// Case-insensitive lookup: both names are trimmed and lowercased, so " OnSubmit " finds an
        /// event named "onsubmit". Array.ForEach visits every event without stopping, so with
        /// several matches the last one wins.
        /// </summary>
        public static IEventInfo GetEventInfo(this IPersistentEntityInfo entity, string eventName)
        {
            if (string.IsNullOrWhiteSpace(eventName) || entity == null || entity.Events == null || entity.Events.Count == 0)
            {
                return null;
            }

            IEventInfo eventInfo = null;
            Array.ForEach(entity.Events.ToArray(), (e) =>
            {
                if (e.Name.Trim().ToLower() == eventName.Trim().ToLower())
                {
                    eventInfo = e;
                }
            });

            return eventInfo;
        }

        #endregion

        #region 获取一对多的可选的实体

        /// <summary>
        /// 获取实体的所有一对多可选实体
        /// </summary>
        /// <param name="isBidirectional">是否双向关联</param>
        /// <returns></returns>
        public static List<IPersistentEntityInfo> GetOne2ManyEntities(this IPersistentEntityInfo entity, bool isBidirectional)
        {
            if (entity == null)
            {
                return null;
            }

            // The result starts with the entity itself, then adds the opposite entity of each
            // many-to-one link matching the direction flag, whichever side is the source. An
            // entity reached through two links appears twice, and a null link list gives just
            // [entity].
            List<IPersistentEntityInfo> lst = new List<IPersistentEntityInfo>() { entity };
            ILinkPropertyInfo[] linkProperties = entity.GetAllLinkProperties();
            if (linkProperties == null)
            {
                return lst;
            }

            foreach (ILinkPropertyInfo l in linkProperties)
            {
                if (l.Relation.IsBidirectional == isBidirectional && l.Relation.RelationType == RelationType.@many2one)
                {
                    lst.Add(l.OppositeEntity);
                }
            }

            return lst;
        }
        #endregion

        #region 获取实体的可计算表达式规则

        /// <summary>
        /// 获取指定属性名的可计算表达式规则
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public static IExpressionCalculationRuleInfo GetExpressionCalculationRule(this IPersistentEntityInfo entity, string propertyName)
        {
            // Returns the expression calculation rule on propertyName, or null. Every rule is
            // visited, so with several matches the last one in Rules order is returned.
            if (entity == null || entity.Rules == null || entity.Rules.Count == 0)
            {
                return null;
            }

            IExpressionCalculationRuleInfo rule = null;
            Array.ForEach(entity.Rules.ToArray(), (r) =>
            {
                if (r.PropertyName == propertyName && r is IExpressionCalculationRuleInfo)
                {
                    rule = (IExpressionCalculationRuleInfo)r;
                }
            });

            return rule;
        }
        #endregion

        #region 验证数字

        /// <summary>
        /// Reports whether the text parses as the given type with the current-culture TryParse
        /// overloads, so range matters: "3000000000" fails for int, whose maximum is 2147483647,
        /// but passes for long. An unknown NumberType gives false.
        /// </summary>
        public static bool ValidateNumberAvailable(this string strNumber, NumberType numberType)
        {
            int intValue = int.MinValue;
            long longValue = long.MinValue;
            double dblValue = double.MinValue;
            decimal deciValue = decimal.MinValue;
            switch (numberType)
            {
                case NumberType.@int:
                    if (int.TryParse(strNumber, out intValue) == false)
                    {
                        return false;
                    }

                    break;
                case NumberType.@long:
                    if (long.TryParse(strNumber, out longValue) == false)
                    {
                        return false;
                    }

                    break;
                case NumberType.@double:
                    if (double.TryParse(strNumber, out dblValue) == false)
                    {
                        return false;
                    }

                    break;
                case NumberType.@single:
                    if (decimal.TryParse(strNumber, out deciValue) == false)
                    {
                        return false;
                    }

                    break;
                default:
                    return false;
            }

            return true;
        }
        #endregion

        #region 验证数字比较
        /// <summary>
        /// 验证数字大小是否符合条件
        /// </summary>
        /// <param name="lowerNumber"></param>
        /// <param name="upperNumber"></param>
        /// <param name="numberType"></param>
        /// <returns></returns>
        public static bool ValidateNumerCompare(string lowerNumber, string upperNumber, NumberType numberType)
        {
            // Uses a strict comparison, so equal bounds such as "5" and "5" give false. Parse
            // throws FormatException or OverflowException on bad text, so both strings should pass
            // ValidateNumberAvailable first; an unknown NumberType gives false.
            bool result = false;
            switch (numberType)
            {
                case NumberType.@int:
                    result = int.Parse(upperNumber) > int.Parse(lowerNumber);
                    break;
                case NumberType.@long:
                    result = long.Parse(upperNumber) > long.Parse(lowerNumber);
                    break;
                case NumberType.@double:
                    result = double.Parse(upperNumber) > double.Parse(lowerNumber);
                    break;
                case NumberType.@single:
                    result = decimal.Parse(upperNumber) > decimal.Parse(lowerNumber);
                    break;
                default:
                    result = false;
                    break;
            }

            return result;
        }
        #endregion

        #region 获取可选的依赖属性选取的实体
        /// <summary>
        /// Lists the entities a dependency property can be picked from: the entity, the opposite
        /// entity of each link where it is the source and IsCompose is set, then any parent-chain
        /// entity not yet listed. Link targets are added without the duplicate check that the
        /// parent chain gets.
        /// </summary>
        public static List<IPersistentEntityInfo> GetOptionalEntitiesOfDependencyProperty(this IPersistentEntityInfo entity)
        {
            if (entity == null)
            {
                return null;
            }

            List<IPersistentEntityInfo> lst = new List<IPersistentEntityInfo>() { entity };
            ILinkPropertyInfo[] linkProperties = entity.GetAllLinkProperties();
            if (linkProperties != null && linkProperties.Length > 0)
            {
                foreach (ILinkPropertyInfo item in linkProperties)
                {
                    if (item.IsSource == true && item.IsCompose == true)
                    {
                        lst.Add(item.OppositeEntity);
                    }
                }
            }

            IPersistentEntityInfo[] parentEntities = entity.GetAssociatedEntities(EntityAssociatedType.InheritEntities);

            if (parentEntities != null && parentEntities.Length > 0)
            {
                foreach (IPersistentEntityInfo item in parentEntities)
                {
                    if (!lst.Contains(item))
                    {
                        lst.Add(item);
                    }
                }
            }

            return lst;
        }
        #endregion

        #region 获取可选的聚合规则关联的实体
        /// <summary>
        /// Maps the name of each source-side link with IsCompose set to its opposite entity. An
        /// entity with no links at all gives null, but one whose links include none that qualify
        /// gives an empty dictionary.
        /// </summary>
        public static Dictionary<string, IPersistentEntityInfo> GetOptionalEntitiesOfAggregationRuleLinkProperty(this IPersistentEntityInfo entity)
        {
            if (entity == null)
            {
                return null;
            }

            Dictionary<string, IPersistentEntityInfo> optionalAggregatedSubEntities = new Dictionary<string, IPersistentEntityInfo>();
            ILinkPropertyInfo[] linkProperties = entity.GetAllLinkProperties();
            if (linkProperties == null || linkProperties.Length == 0)
            {
                return null;
            }

            foreach (ILinkPropertyInfo item in linkProperties)
            {
                // ContainsKey keeps the first link when two share a name, since Dictionary.Add
                // throws on a duplicate key.
                if (item.IsSource == true && item.IsCompose == true && !optionalAggregatedSubEntities.ContainsKey(item.Name))
                {
                    optionalAggregatedSubEntities.Add(item.Name, item.OppositeEntity);
                }
            }

            return optionalAggregatedSubEntities;
        }

        /// <summary>
        /// Inverts that map into entity Name to link name for display. When two links point to
        /// entities with the same Name, only the first in enumeration order is kept. A null or
        /// empty source map gives null.
        /// </summary>
        public static Dictionary<string, string> GetOptionalEntityNameOfAggregationRuleLinkProperty(this IPersistentEntityInfo entity)
        {
            Dictionary<string, IPersistentEntityInfo> optionalAggregatedSubEntities = entity.GetOptionalEntitiesOfAggregationRuleLinkProperty();
            if (optionalAggregatedSubEntities == null || optionalAggregatedSubEntities.Count == 0)
            {
                return null;
            }

            Dictionary<string, string> optionalAggregatedSubEntitiesOfShow = new Dictionary<string, string>();
            foreach (KeyValuePair<string, IPersistentEntityInfo> item in optionalAggregatedSubEntities)
            {
                if (!optionalAggregatedSubEntitiesOfShow.ContainsKey(item.Value.Name))
                {
                    optionalAggregatedSubEntitiesOfShow.Add(item.Value.Name, item.Key);
                }
            }

            return optionalAggregatedSubEntitiesOfShow;
        }
        #endregion

        #region 获取聚合规则中能配置的属性
        /// <summary>
        /// Returns the numeric non-key properties of the sub-entity for aggregation, using the same
        /// int, long, double and single set as the number range filter, so each converts through
        /// Convert2NumberType. Duplicates are removed, and a null entity or one without persistent
        /// properties gives null.
        /// </summary>
        public static List<IPersistentPropertyInfo> GetOptionalAggregationProperties(this IPersistentEntityInfo aggregatedSubEntity)
        {
            if (aggregatedSubEntity == null)
            {
                return null;
            }

            IPersistentPropertyInfo[] persistentProperties = aggregatedSubEntity.GetAllPersistentProperties();
            if (persistentProperties == null || persistentProperties.Length == 0)
            {
                return null;
            }

            List<IPersistentPropertyInfo> lst = new List<IPersistentPropertyInfo>();
            foreach (IPersistentPropertyInfo p in persistentProperties)
            {
                if (p.IsKey == false)
                {
                    if (p.DataType.BasicType == BasicDataType.@int || p.DataType.BasicType == BasicDataType.@long || p.DataType.BasicType == BasicDataType.@double || p.DataType.BasicType == BasicDataType.single)
                    {
                        if (!lst.Contains(p))
                        {
                            lst.Add(p);
                        }
                    }
                }
            }

            return lst;
        }
        #endregion

        #region 转换为显示模式
        /// <summary>
        /// Builds "Alias (Name)" text that GetPropertyName turns back into the name. Example: alias
        /// "Unit price" with name "Price" gives "Unit price (Price)". A blank alias gives the bare
        /// name, and a null property an empty string.
        /// </summary>
        public static string ConvertDisplayModel(IPersistentPropertyInfo property)
        {
            if (property == null)
            {
                return string.Empty;
            }

            // CurrentCulture selects which localized alias is shown, so the display can differ
            // between cultures while the name in parentheses stays the same.
            string strAlias = property.Alias.GetValue(System.Globalization.CultureInfo.CurrentCulture);
            if (!string.IsNullOrWhiteSpace(strAlias))
            {
                return string.Format("{0} ({1})", strAlias, property.Name);
            }

            return property.Name;
        }

        /// <summary>
        /// 根据可显示的属性名转化为真实的属性名
        /// </summary>
        /// <param name="displayModelPropertyName"></param>
        /// <returns></returns>
        public static string GetPropertyName(string displayModelPropertyName)
        {
            // Reverses ConvertDisplayModel. Blank input is returned unchanged.
            if (string.IsNullOrWhiteSpace(displayModelPropertyName))
            {
                return displayModelPropertyName;
            }

            // Text without an opening parenthesis is treated as a plain property name and returned
            // as is.
            if (!displayModelPropertyName.Contains("(") || !displayModelPropertyName.Contains("("))
            {
                return displayModelPropertyName;
            }

            // Worked through: "Unit price (Price)" loses every ')' to become "Unit price (Price";
            // then everything through the first '(' is cut and the rest trimmed, giving "Price".
            string str = displayModelPropertyName.Replace(")", string.Empty);
            str = str.Remove(0, str.IndexOf('(') + 1).Trim();
            return str;
        }
        #endregion
    }
}
