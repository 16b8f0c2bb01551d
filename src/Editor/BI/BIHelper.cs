/*
 * Helper routines for the BI editor that turn dimension and entity metadata into data-warehouse
 * level settings and pick lists. SetPaternityLevelInfo sorts an entity into one of three kinds:
 * BaseTree-derived, self-referencing or plain. It then fills an IEntityLevelInfo to match, and
 * each branch asks GetSameNameDWTableCount for a numeric suffix so the table name stays clear of
 * tables used by dimension levels and theme groups in the engine. Dimension lists come from the
 * design-time engine without the two built-in date templates, then are narrowed by names already
 * on a group and by per-dimension filters. Property pick lists use an "alias(name)" text form that
 * GetPropertyName turns back into the bare name, and the rest are shared lookup lists and loops
 * that make table, key and value names unique within a set of levels.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BI;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Query;
using VALRELIO.Studio.Editor.Utils;
using VALRELIO.Studio.Metadata.Engine;

namespace VALRELIO.Studio.Controls.Editor.BI
{
    /// <summary>
    /// All members are static and the class keeps no instance state, so the public lists below are
    /// shared by every caller.
    /// </summary>
    internal static class BIHelper
    {
        #region Private Members

        /// <summary>
        /// Compared case-insensitively against ancestor full names in IsInheritBaseTree; an entity
        /// below this base gets PID as its parent column.
        /// </summary>
        const string GTPBASETREEFULLNAME = @"VALRELIO.Runtime.Metadata.BaseTree";

        #endregion

        #region Public Members

        /// <summary>
        /// Full names of the built-in date dimension templates; GetAllDimNames removes both from
        /// the engine's dimension list, so GetAllDims and GetAvailableDims never offer them.
        /// </summary>
        public const string GTPBIINNERDATEDIMFULLNAME = @"VALRELIO.Runtime.Metadata.DateDimTemplate";

        public const string GTPBIINNERDATEDIMREGLEVELFULLNAME = @"VALRELIO.Runtime.Metadata.DateDimRegisterLevelTemplate";

        #endregion

        #region Public Methods

        /// <summary>
        /// 获取指标的维度类型名称
        /// </summary>
        /// <param name="dimType">指标的维度类型</param>
        /// <returns></returns>
        public static string GetDimTypeName(DimType dimType)
        {
            // Any value outside the six cases falls to default and returns the empty string, so
            // callers get no display text rather than an exception.
            string name = string.Empty;
            switch (dimType)
            {
                case DimType.DateType:
                    name = "日期类型";
                    break;
                case DimType.EntityType:
                    name = "实体类型";
                    break;
                case DimType.PaternityType:
                    name = "实体类型（父子结构）";
                    break;
                case DimType.DictionaryType:
                    name = "数据字典类型";
                    break;
                case DimType.EnumType:
                    name = "枚举类型";
                    break;
                case DimType.WordBookType:
                    name = "数据表类型";
                    break;
                default:
                    break;
            }
            return name;
        }

        /// <summary>
        /// 将维度类型转换成<see cref="RootObjectType"/>类型.
        /// </summary>
        /// <param name="dimType"></param>
        /// <param name="rootObjectType"></param>
        /// <returns></returns>
        public static bool Convert2RootObjectType(DimType dimType, ref RootObjectType rootObjectType)
        {
            // flag stays false for DateType, WordBookType and any other value, and rootObjectType
            // is then left exactly as the caller passed it; read it only when the method returns
            // true. Both EntityType and PaternityType map to RootObjectType.Entity.
            bool flag = false;
            switch (dimType)
            {
                case DimType.DateType:
                    break;
                case DimType.EntityType:
                    flag = true;
                    rootObjectType = RootObjectType.Entity;
                    break;
                case DimType.PaternityType:
                    flag = true;
                    rootObjectType = RootObjectType.Entity;
                    break;
                case DimType.DictionaryType:
                    flag = true;
                    rootObjectType = RootObjectType.LookupDictionary;
                    break;
                case DimType.EnumType:
                    flag = true;
                    rootObjectType = RootObjectType.Enum;
                    break;
                case DimType.WordBookType:
                    break;
            }
            return flag;
        }

        /// <summary>
        /// 设置实体类型层的相关信息.
        /// </summary>
        /// <param name="dimInfo"></param>
        /// <param name="entity"></param>
        /// <param name="levelInfo"></param>
        public static void SetPaternityLevelInfo(IDimInfo dimInfo, IPersistentEntityInfo entity, ref IEntityLevelInfo levelInfo)
        {
            // Returns silently on any null argument, leaving levelInfo unchanged.
            if (null == dimInfo || null == levelInfo || null == entity)
            {
                return;
            }

            // Alias is copied before the branch is chosen, so it is set even when a later branch
            // returns early without filling the warehouse fields.
            levelInfo.Alias = entity.Alias;
            //如果继承了BaseTree实体，则取PID字段作为外联字段.
            //即：选中实体的ParentEntity是BaseTree，即（实体类型）
            if (IsInheritBaseTree(entity))
            {
                // The BaseTree test runs first, so an entity that both derives from BaseTree and
                // has a self link is treated as BaseTree and uses PID rather than its link
                // property.
                SetLevelInfoOfBaseTreeEntity(dimInfo, entity, ref levelInfo);
                return;
            }

            RelationType relationType;
            ILinkPropertyInfo linkPropertyInfo = null;
            // Otherwise look for a one-way link property that points from the entity back to
            // itself; its name becomes the parent property of the tree.
            if (IsSelfCorrelationEntity(entity, out relationType, out linkPropertyInfo))
            {
                //标准自关联关系树中关系类型要求是一对一或者是一对多.
                if (relationType == RelationType.None || linkPropertyInfo == null)
                {
                    return;
                }

                // The key property acts as the child column and the link property name as the
                // parent column, e.g. key ID with link ParentDept gives ChildPropertyName ID and
                // ParentPropertyName ParentDept.
                string propertyNameOfPaternityEntity = entity.EntityKey.PropertyName;
                string parentPropertyOfPaternityEntity = linkPropertyInfo.Name;
                SetLevelInfoOfSelfCorrelationEntity(dimInfo, entity, propertyNameOfPaternityEntity, parentPropertyOfPaternityEntity, ref levelInfo);
                return;
            }

            // An entity that is neither a BaseTree descendant nor self-referencing becomes a flat
            // level with no parent or child keys.
            SetLevelInfoOfCustomType(dimInfo, entity, ref levelInfo);
        }

        /// <summary>
        /// Fills only the key, table, value and source fields; DwChildKey, DwParentKey and the
        /// parent and child property names keep whatever values they had.
        /// </summary>
        static void SetLevelInfoOfCustomType(IDimInfo dimInfo, IPersistentEntityInfo entity, ref IEntityLevelInfo levelInfo)
        {
            if (null == dimInfo || null == entity || null == levelInfo)
            {
                return;
            }
            // The key column name is built from the dimension name and the entity's key property
            // name, while the table and value names use the entity name.
            levelInfo.DwKey = DwTableBuilder.BuildDimTableKeyColumnName(dimInfo.Name, entity.EntityKey.PropertyName);
            levelInfo.DwTable = DwTableBuilder.BuildDimTableName(dimInfo.Name, entity.Name);
            // Only DwTable gets the engine-wide suffix, e.g. a base name already taken by a theme
            // group gets "1" appended; DwKey and DwValue keep their built names.
            levelInfo.DwTable = levelInfo.DwTable + GetSameNameDWTableCount(entity.Engine, levelInfo.DwTable);
            levelInfo.DwValue = DwTableBuilder.BuildDimTableValueColumnName(dimInfo.Name, entity.Name);
            levelInfo.SourceName = entity.FullName;
            levelInfo.SourceKey = entity.EntityKey.PropertyName;
        }

        /// <summary>
        /// 设置标准自关联实体类型层的相关信息.
        /// </summary>
        /// <param name="dimInfo"></param>
        /// <param name="paternityEntity"></param>
        /// <param name="propertyNameOfPaternityEntity"></param>
        /// <param name="parentPropertyOfPaternityEntity"></param>
        /// <param name="levelInfo"></param>
        static void SetLevelInfoOfSelfCorrelationEntity(IDimInfo dimInfo, IPersistentEntityInfo paternityEntity, string propertyNameOfPaternityEntity, string parentPropertyOfPaternityEntity, ref IEntityLevelInfo levelInfo)
        {
            if (null == dimInfo || null == paternityEntity || null == levelInfo)
            {
                return;
            }

            // Both property names are needed to describe the parent-child link; a blank one leaves
            // levelInfo with only what SetPaternityLevelInfo had already set.
            if (string.IsNullOrWhiteSpace(propertyNameOfPaternityEntity) || string.IsNullOrWhiteSpace(parentPropertyOfPaternityEntity))
            {
                return;
            }

            levelInfo.DwKey = DwTableBuilder.BuildDimTableKeyColumnName(dimInfo.Name, paternityEntity.EntityKey.PropertyName);
            levelInfo.DwTable = DwTableBuilder.BuildDimTableName(dimInfo.Name, paternityEntity.Name);
            levelInfo.DwTable = levelInfo.DwTable + GetSameNameDWTableCount(paternityEntity.Engine, levelInfo.DwTable);
            levelInfo.DwValue = DwTableBuilder.BuildDimTableValueColumnName(dimInfo.Name, paternityEntity.Name);
            // The child key column reuses the level's key column, and the parent key column is
            // built from the same key property name through a separate builder method.
            levelInfo.DwChildKey = levelInfo.DwKey;
            levelInfo.DwParentKey = DwTableBuilder.BuildDimTableParentKeyColumnName(dimInfo.Name, paternityEntity.EntityKey.PropertyName);
            levelInfo.SourceName = paternityEntity.FullName;
            // On the source entity the link property holds the parent, and the key property holds
            // the child and is also the source key.
            levelInfo.ParentPropertyName = parentPropertyOfPaternityEntity;
            levelInfo.ChildPropertyName = propertyNameOfPaternityEntity;
            levelInfo.SourceKey = propertyNameOfPaternityEntity;
        }

        /// <summary>
        /// 设置维度中BaseTree层的信息。
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="levelInfo"></param>
        static void SetLevelInfoOfBaseTreeEntity(IDimInfo dimInfo, IPersistentEntityInfo entity, ref IEntityLevelInfo levelInfo)
        {
            if (null == dimInfo || null == levelInfo || null == entity)
            {
                return;
            }

            //确保实体类型是BaseTree类型
            if (!IsInheritBaseTree(entity))
            {
                return;
            }

            // Same column layout as the self-referencing case, except that the parent property is
            // fixed to "PID" instead of a link property name.
            levelInfo.DwKey = DwTableBuilder.BuildDimTableKeyColumnName(dimInfo.Name, entity.EntityKey.PropertyName);
            levelInfo.DwTable = DwTableBuilder.BuildDimTableName(dimInfo.Name, entity.Name);
            levelInfo.DwTable = levelInfo.DwTable + GetSameNameDWTableCount(entity.Engine, levelInfo.DwTable);
            levelInfo.DwValue = DwTableBuilder.BuildDimTableValueColumnName(dimInfo.Name, entity.Name);
            levelInfo.DwChildKey = levelInfo.DwKey;
            levelInfo.DwParentKey = DwTableBuilder.BuildDimTableParentKeyColumnName(dimInfo.Name, entity.EntityKey.PropertyName);
            levelInfo.SourceName = entity.FullName;
            levelInfo.ParentPropertyName = "PID";
            levelInfo.ChildPropertyName = entity.EntityKey.PropertyName;
            levelInfo.SourceKey = entity.EntityKey.PropertyName;
        }

        /// <summary>
        /// Returns true for the first link property whose relation is non-None, one-way, and has
        /// the entity's full name as both source and destination; relationType and linkProperty
        /// then describe that link. On false they hold None and null.
        /// </summary>
        public static bool IsSelfCorrelationEntity(IPersistentEntityInfo entity, out RelationType relationType, out ILinkPropertyInfo linkProperty)
        {
            // Both out parameters are assigned before any early return, as C# requires every out
            // parameter to be set on all paths.
            relationType = RelationType.None;
            linkProperty = null;
            if (null == entity)
            {
                return false;
            }
            // A null or empty array of link properties means the entity has no self reference.
            ILinkPropertyInfo[] linkPropertyInfos = entity.GetAllLinkProperties();
            if (null == linkPropertyInfos || linkPropertyInfos.Length == 0)
            {
                return false;
            }
            bool flag = false;
            foreach (var linkProperty2 in linkPropertyInfos)
            {
                // Bidirectional relations are skipped, and the name comparisons here are exact and
                // case-sensitive, unlike the BaseTree check.
                if (null != linkProperty2 && null != linkProperty2.Relation
                    && linkProperty2.Relation.RelationType != RelationType.None
                    && linkProperty2.Relation.IsBidirectional == false
                    && entity.FullName == linkProperty2.Relation.DestinationEntityName
                    && entity.FullName == linkProperty2.Relation.SourceEntityName)
                {
                    flag = true;
                    relationType = linkProperty2.Relation.RelationType;
                    linkProperty = linkProperty2;
                    // Stops at the first match, so when there are several self links only the
                    // earliest in the array is used.
                    break;
                }
            }
            return flag;
        }

        /// <summary>
        /// 确认当前实体是否继承自BaseTree
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public static bool IsInheritBaseTree(IPersistentEntityInfo entity)
        {
            if (null == entity)
            {
                return false;
            }
            // Only ancestors are tested and the entity's own name is never compared, so BaseTree
            // itself returns false unless it has a BaseTree ancestor.
            var parentEntity = entity.ParentEntity;
            if (null == parentEntity)
            {
                return false;
            }
            // ToUpper on both sides makes the match case-insensitive.
            if (parentEntity.FullName.ToUpper() == GTPBASETREEFULLNAME.ToUpper())
            {
                return true;
            }
            // Recurses up the ParentEntity chain until a match or a root with no parent, e.g. for
            // A deriving from B deriving from BaseTree the match is found on the second call.
            return IsInheritBaseTree(parentEntity);
        }

        /// <summary>
        /// Builds the pick-list text: "alias(name)" when the alias text is not blank, otherwise the
        /// bare name. Returns null for null or empty input, but an empty list when every item is
        /// null.
        /// </summary>
        public static List<string> GetPropertyNameWithAlias(List<IPropertyInfo> properties)
        {
            if (null == properties || properties.Count == 0)
            {
                return null;
            }
            var lst = new List<string>();
            string alias = string.Empty;

            foreach (var property in properties)
            {
                if (null == property)
                {
                    continue;
                }
                alias = string.Empty;
                //处理"别名(属性名)"格式数据
                if (null != property.Alias)
                {
                    // Alias text comes from ToString(); a null alias or blank text falls back to
                    // the property name below.
                    alias = property.Alias.ToString();
                }
                if (string.IsNullOrWhiteSpace(alias))
                {
                    alias = property.Name;
                }
                else
                {
                    // Example: alias Order Date and name OrderDate give "Order Date(OrderDate)",
                    // which GetPropertyName maps back to OrderDate.
                    alias = string.Format("{0}({1})", alias, property.Name);
                }
                // Duplicates are dropped by exact text, so each string appears once at the
                // position of its first occurrence.
                if (!lst.Contains(alias))
                {
                    lst.Add(alias);
                }
            }

            return lst;
        }

        /// <summary>
        /// Reverses GetPropertyNameWithAlias. Blank input gives the empty string, and text lacking
        /// either parenthesis is returned unchanged as a bare name.
        /// </summary>
        public static string GetPropertyName(string propertyNameWithAlias)
        {
            if (string.IsNullOrWhiteSpace(propertyNameWithAlias))
            {
                return string.Empty;
            }
            if (!propertyNameWithAlias.Contains("(") || !propertyNameWithAlias.Contains(")"))
            {
                return propertyNameWithAlias;
            }
            // Splitting on '(' must give exactly two non-empty parts, otherwise the input comes
            // back unchanged, e.g. "(ID)" yields one part and "A(B(C))" yields three.
            var strs = propertyNameWithAlias.Split(new[] { '(' }, StringSplitOptions.RemoveEmptyEntries);
            if (null == strs || strs.Length != 2)
            {
                return propertyNameWithAlias;
            }
            // Every ')' is removed from the second part, so "Amount(Total)" gives "Total"; text
            // after the ')' stays, e.g. "A(B)x" gives "Bx".
            var propertyName = strs[1].Replace(")", string.Empty);
            return propertyName;
        }

        /// <summary>
        /// Returns the engine's full dimension names minus the two date templates; a null engine
        /// gives null, and a null or empty array from the engine is returned as is.
        /// </summary>
        public static string[] GetAllDimNames(IMetadataDesigntimeEngine engine)
        {
            if (null == engine)
            {
                return null;
            }
            var names = engine.GetFullNames(RootObjectType.Dimension);
            if (null != names && names.Length > 0)
            {
                var lst = new List<string>(names);
                if (null != lst)
                {
                    // List.Remove drops only the first matching entry and does nothing when the
                    // name is absent.
                    lst.Remove(GTPBIINNERDATEDIMFULLNAME);
                    lst.Remove(GTPBIINNERDATEDIMREGLEVELFULLNAME);
                }
                names = lst.ToArray();
            }
            return names;
        }

        /// <summary>
        /// filterDims lists full names to leave out, and names that do not resolve to an IDimInfo
        /// through TryGetObject are skipped. Returns null when there are no names, but an empty
        /// list when every name is filtered out.
        /// </summary>
        public static List<IDimInfo> GetAllDims(IMetadataDesigntimeEngine engine, List<string> filterDims = null)
        {
            if (null == engine)
            {
                return null;
            }
            var names = GetAllDimNames(engine);
            if (null == names || names.Length == 0)
            {
                return null;
            }
            IDimInfo dimInfo = null;
            var lst = new List<IDimInfo>();
            foreach (var name in names)
            {
                if (string.IsNullOrWhiteSpace(name))
                {
                    continue;
                }
                if (null != filterDims)
                {
                    // The match against filterDims is an exact, case-sensitive comparison of full
                    // names.
                    if (filterDims.Contains(name))
                    {
                        continue;
                    }
                }

                dimInfo = engine.TryGetObject<IDimInfo>(name);
                if (null != dimInfo)
                {
                    lst.Add(dimInfo);
                }
            }
            return lst;
        }

        /// <summary>
        /// 获取当前指标对应的可用维度.
        /// </summary>
        /// <param name="groupInfo"></param>
        /// <param name="engine"></param>
        /// <param name="filterExistDimOfGroupInfo">是否过滤已经关联的维度(默认是过滤的)</param>
        public static List<IDimInfo> GetAvailableDims(IGroupInfo groupInfo, IMetadataDesigntimeEngine engine, bool filterExistDimOfGroupInfo = true)
        {
            if (null == groupInfo || null == engine)
            {
                return null;
            }
            var includedDims = new List<IDimInfo>();
            List<IDimInfo> allDims = null;
            // With the default true, dimensions already attached to the group are excluded before
            // filtering, so the result offers only dimensions not yet used by it.
            if (filterExistDimOfGroupInfo)
            {
                // Each entry's DimName must equal the engine's full name text for that dimension
                // to be excluded.
                var existDims = groupInfo.Dims.ToList();
                var existdimNames = existDims.Select(d => d.DimName).ToList();
                //获取全部的有效维度名称.
                allDims = GetAllDims(engine, existdimNames);
            }
            else
            {
                allDims = GetAllDims(engine);
            }
            // Returns null rather than an empty list when no candidate dimension remains; if
            // candidates exist but none pass their filter, an empty list comes back.
            if (null == allDims || allDims.Count == 0)
            {
                return null;
            }
            IGroupInfoDimFilter filter = null;
            foreach (var dim in allDims)
            {
                // The factory creates a filter for each dimension, so the acceptance rule can vary
                // by dimension; a dimension is kept only when Accept returns true for this group.
                filter = GroupInfoDimFilterFactory.CreateFitler(dim);
                if (filter.Accept(groupInfo, dim))
                {
                    includedDims.Add(dim);
                }
            }

            return includedDims;
        }

        /// <summary>
        /// Two passes: first keep only link, persistent and query properties, then keep those that
        /// the dimension's mapping filter accepts.
        /// </summary>
        public static List<IPropertyInfo> GetAvailableProperties(IDimInfo dimInfo, IEntityInfo entity)
        {
            if (null == dimInfo || null == entity)
            {
                return null;
            }
            var lstAll = new List<IPropertyInfo>();
            var lstRet = new List<IPropertyInfo>();
            var properties = entity.GetAllProperties();
            //排除一些系统属性
            foreach (var property in properties)
            {
                if (null == property)
                {
                    continue;
                }
                // Properties of any other kind are dropped here, before the type filter runs.
                if (property is ILinkPropertyInfo
                    || property is IPersistentPropertyInfo
                    || property is IQueryPropertyInfo)
                {
                    lstAll.Add(property);
                }
            }

            //过滤不支持的数据类型.
            lstRet = new List<IPropertyInfo>();
            IMeasureDimMappingPropertyFilter filter = null;
            foreach (var property in lstAll)
            {
                filter = MappingPropertyFilterFactory.CreateFilter(dimInfo);
                // Accept decides whether this property can map to the dimension; rejected
                // properties are left out of the returned list.
                if (filter.Accept(dimInfo, property))
                {
                    lstRet.Add(property);
                }
            }
            return lstRet;
        }

        /// <summary>
        /// Builds a new flat level with auto aggregation on. Unlike SetLevelInfoOfCustomType, DwKey
        /// here is built from the entity name rather than the key property name, and no engine-wide
        /// suffix is added to DwTable.
        /// </summary>
        public static IEntityLevelInfo InitEntityLevelInfo(IDimInfo dimInfo, IPersistentEntityInfo entity)
        {
            if (null == dimInfo || null == entity)
            {
                return null;
            }

            var levelInfo = new EntityLevelInfo
                                {
                                    Alias = entity.Alias,
                                    DwKey = DwTableBuilder.BuildDimTableKeyColumnName(dimInfo.Name, entity.Name),
                                    DwTable = DwTableBuilder.BuildDimTableName(dimInfo.Name, entity.Name),
                                    DwValue = DwTableBuilder.BuildDimTableValueColumnName(dimInfo.Name, entity.Name),
                                    SourceName = entity.FullName,
                                    SourceKey = entity.EntityKey.PropertyName,
                                    IsAutoAggregation = true,
                                    Name = entity.Name
                                };
            return levelInfo;
        }

        /// <summary>
        /// Creates a level reference for hieInfo without adding it to hieInfo; the name comes from
        /// EditorUtils.GetUniqueName given hieInfo's current level refs and the base "refLevel", so
        /// hieInfo must not be null.
        /// </summary>
        public static ILevelRefInfo InitLevelRefInfo(IHieInfo hieInfo, bool enabledInHierarchy, int index, string levelName,string linkPropertyName2ParentEntity)
        {
            var info = new LevelRefInfo()
                           {
                               Name = EditorUtils.GetUniqueName(hieInfo.LevelRefs.ToArray(), "refLevel"),
                               EnabledInHierarchy = enabledInHierarchy,
                               Index = index,
                               LevelName = levelName,
                               LinkPropertyName2ParentEntity = linkPropertyName2ParentEntity,
                           };

            return info;
        }

        /// <summary>
        /// Builds the parent-key column name for the last level in the hierarchy from that level's
        /// SourceName, cut to its short name, and the dimension name.
        /// </summary>
        public static string BuildForeignKey(IDimInfo dimInfo, IHieInfo hieInfo)
        {
            //我们规定单维度至少有一个层
            //那么num=0时代表没有意义
            var num = hieInfo.LevelRefs.Count;

            // An empty hierarchy has no last level, so the empty string is returned before num - 1
            // could index -1.
            if (hieInfo.LevelRefs.Count == 0)
            {
                return string.Empty;
            }
            // num - 1 picks the last entry of LevelRefs, and its LevelName must be a key in
            // dimInfo.LevelInfos.
            var sourceName = dimInfo.LevelInfos[hieInfo.LevelRefs[num - 1].LevelName].SourceName;

            //根据SourceName,确定entity
            sourceName = sourceName.Substring(sourceName.LastIndexOf(".") + 1);
            // The short name comes from the cut above: "A.B.Customer" gives "Customer", and a name
            // with no dot is kept whole because LastIndexOf returns -1 and Substring then starts
            // at 0.
            return DwTableBuilder.BuildDimTableParentKeyColumnName(dimInfo.Name, sourceName);
        }

        /// <summary>
        /// Walks up the Owner chain from any owned object until it reaches an IDimInfo; returns
        /// null when the chain ends first, because the recursive call then receives a null Owner.
        /// </summary>
        public static IDimInfo GetDimInfo(IOwnerAware levelInfo)
        {
            if (null == levelInfo)
            {
                return null;
            }
            // An IDimInfo passed in is returned as it is.
            if (levelInfo is IDimInfo)
            {
                return levelInfo as IDimInfo;
            }
            var dimInfo = levelInfo.Owner as IDimInfo;
            if (null != dimInfo)
            {
                return dimInfo;
            }
            return GetDimInfo(levelInfo.Owner);
        }

        /// <summary>
        /// 添加一个层到维度中
        /// </summary>
        /// <param name="dimInfo">添加到的维度</param>
        /// <param name="levelInfo">被添加的层</param>
        public static void AddOnlyOneHierarchy2Dim(ref IDimInfo dimInfo, ILevelInfo levelInfo)
        {
            // Replaces every hierarchy of the dimension with one named "hieInfo" that holds a
            // single enabled reference to levelInfo at index 0; earlier hierarchies and their
            // level refs are discarded.
            if (null == dimInfo || null == levelInfo)
            {
                return;
            }
            // This reference gets no Name, unlike the ones built by InitLevelRefInfo.
            ILevelRefInfo levelRefInfo = new LevelRefInfo()
                                             {
                                                 EnabledInHierarchy = true,
                                                 Index = 0,
                                                 LevelName = levelInfo.Name,
                                             };
            IHieInfo hie = new HieInfo() { Name = "hieInfo" };
            //普通用户要求使用单维度，因此只处理一个层次的情况
            hie.LevelRefs.Add(levelRefInfo);

            // Clearing before adding leaves the dimension with exactly one hierarchy.
            dimInfo.HieInfos.Clear();
            dimInfo.HieInfos.Add(hie);
        }

        public static string GetCurrentCultureDesc(IEnumerable<Runtime.Ioc.Dictionary.Model.MultiLangInfo> source, System.Globalization.CultureInfo culture)
        {
            if (null == source || null == culture)
            {
                return string.Empty;
            }
            // Matches by the culture's LCID written as decimal text, e.g. a culture with LCID 2052
            // matches LangID "2052"; only the first match is used, and a blank Desc gives the
            // empty string.
            var info = source.FirstOrDefault(c => c.LangID == culture.LCID.ToString());
            if (null == info)
            {
                return string.Empty;
            }
            if (!string.IsNullOrWhiteSpace(info.Desc))
            {
                return info.Desc;
            }
            return string.Empty;
        }

        /// <summary>
        /// 获取维度层和指标组中同名数仓表的数量.
        /// </summary>
        /// <param name="engine"></param>
        public static string GetSameNameDWTableCount(Runtime.Metadata.Engine.IMetadataEngine engine, string tableName)
        {
            // Returns the numeric suffix to append to a generated table name, choosing the
            // smallest suffix whose name is not used by any dimension level's DwTable or any theme
            // group's DwTable. For example, if "Dim_Order" and "Dim_Order1" are already used, this
            // returns "2" and the caller's name becomes "Dim_Order2". With no match it returns an
            // empty string, so the first table keeps its base name.
            var i = 0;
            // Holds every DwTable name in use across dimension levels and theme groups, rebuilt on
            // each call; lookups use the default case-sensitive string comparison.
            var usedNames = new HashSet<string>();
            // Dimension names that do not resolve through TryGetObject add nothing to the set.
            var names = engine.GetFullNames(RootObjectType.Dimension);
            if (null != names && names.Length > 0)
            {
                IDimInfo dimInfo = null;
                foreach (var name in names)
                {
                    dimInfo = engine.TryGetObject<IDimInfo>(name);
                    if (null != dimInfo)
                    {
                        foreach (var levelInfo in dimInfo.LevelInfos)
                        {
                            if (null != levelInfo)
                            {
                                // Every used name is collected, including names that already
                                // carry a suffix (such as "Dim_Order1").
                                usedNames.Add(levelInfo.DwTable);
                            }
                        }
                    }
                }
            }
            // Theme group tables are added too, so a new level table cannot take a name a group
            // already uses.
            names = engine.GetFullNames(RootObjectType.Theme);
            if (null != names && names.Length > 0)
            {
                IThemeInfo themeInfo = null;
                foreach (var name in names)
                {
                    themeInfo = engine.TryGetObject<IThemeInfo>(name);
                    if (null != themeInfo)
                    {
                        foreach (var groupInfo in themeInfo.Groups)
                        {
                            if (null != groupInfo)
                            {
                                usedNames.Add(groupInfo.DwTable);
                            }
                        }
                    }
                }
            }
            // Each candidate is rebuilt as tableName plus i, so suffixes never stack: if "T" and
            // "T1" are taken the loop stops at i = 2 with "T2", not "T11".
            while (usedNames.Contains(i != 0 ? tableName + i : tableName))
            {
                i++;
            }
            // Only the suffix text is returned, not the full name, so callers append it to the
            // base name they passed in.
            return i != 0 ? i.ToString() : string.Empty;
        }

        #endregion

        #region 度量描述和度量聚合函数处理

        #region Text ...

        //数据类型支持
        private static readonly List<BasicDataType> COMPUTABLEDATATYPE = new List<BasicDataType>
                                                                              {
                                                                                  BasicDataType.SByte,
                                                                                  BasicDataType.Float,
                                                                                  BasicDataType.Single,
                                                                                  BasicDataType.Long
                                                                              };
        /// <summary>
        /// Compared with the measure list below, this dimension list keeps ModelReference and
        /// leaves out the integer types.
        /// </summary>
        public static List<BasicDataType> FILTERDATATYPEOFDIM = new List<BasicDataType>
                                                                    {
                                                                        BasicDataType.Char,
                                                                        BasicDataType.String,
                                                                        BasicDataType.Binary,
                                                                        BasicDataType.ModelReference,
                                                                        BasicDataType.DateTime,
                                                                        BasicDataType.Date,
                                                                        BasicDataType.Time,
                                                                        BasicDataType.Image,
                                                                        BasicDataType.DateTimeFixed
                                                                    };
        /// <summary>
        /// The measure list omits ModelReference and adds Byte, UShort, UInt, Short and Int to the
        /// date, text, binary and image types shared with the dimension list.
        /// </summary>
        public static List<BasicDataType> FILTERDATATYPEOFMEASURE = new List<BasicDataType>
                                                                        {
                                                                            BasicDataType.Char,
                                                                            BasicDataType.String,
                                                                            BasicDataType.Binary,
                                                                            BasicDataType.DateTime,
                                                                            BasicDataType.Date,
                                                                            BasicDataType.Time,
                                                                            BasicDataType.Image, 
                                                                            BasicDataType.DateTimeFixed,
                                                                            //且度量不支持下列数据类型:
                                                                            BasicDataType.Byte,
                                                                            BasicDataType.UShort,
                                                                            BasicDataType.UInt,
                                                                            BasicDataType.Short,
                                                                            BasicDataType.Int
                                                                        };

        //度量聚合函数类型支持
        public static List<AggFun> AGGREGATIONFUNCTION_NONCOMPUTABLE = new List<AggFun>
                                                                           {
                                                                               AggFun.Count,
                                                                               AggFun.Max,
                                                                               AggFun.Min
                                                                           };
        /// <summary>
        /// The fuller set of aggregation functions with Sum, Avg and the statistical ones; the list
        /// above has only Count, Max and Min, which do not sum values.
        /// </summary>
        public static List<AggFun> AGGREGATIONFUNCTION_COMPUTABLE = new List<AggFun>
                                                                        {
                                                                            AggFun.Count,
                                                                            AggFun.Max,
                                                                            AggFun.Sum,
                                                                            AggFun.Avg,
                                                                            AggFun.StDev,
                                                                            AggFun.Min,
                                                                            AggFun.StDevp,
                                                                            AggFun.Var,
                                                                            AggFun.Varp,
                                                                            AggFun.Median,
                                                                            AggFun.Mode
                                                                        };
        //度量显示格式
        public static readonly List<string> DISPLAYFORMATOFMEASURES = new List<string>()
                                                                          {
                                                                              string.Empty,
                                                                              "C", "F2", "E", "N",
                                                                              "yyyy-MM-dd",
                                                                              "yyyy/MM/dd HH:mm:ss"
                                                                          };
        //度量单位
        public static readonly List<string> UNITOFMEASURE = new List<string>
                                                                {
                                                                    string.Empty,
                                                                    "元", "万元", "公斤", "吨", "米", "平方米", "立方米米", "个", "根", "盒", "件", "卷"
                                                                };
        /// <summary>
        /// Display text for each reference date level, including None. In the lists above, the
        /// empty first entries give a blank choice, and "C", "F2", "E" and "N" are .NET standard
        /// numeric format strings.
        /// </summary>
        public static readonly Dictionary<ReferencedDateLevelType, string> REFERRENCEDATELEVELS
            = new Dictionary<ReferencedDateLevelType, string>()
                  {
                      { ReferencedDateLevelType.None, "无参照" },
                      { ReferencedDateLevelType.DayOfWeek, "星期" },
                      { ReferencedDateLevelType.DayOfMonth, "月中日" },
                      { ReferencedDateLevelType.MonthOfQuarter, "季中月" },
                      { ReferencedDateLevelType.DayOfYear, "年中日" },
                      { ReferencedDateLevelType.WeekOfYear, "年中周" },
                      { ReferencedDateLevelType.MonthOfYear, "年中月" },
                      { ReferencedDateLevelType.QuarterOfYear, "年中季" },
                  };
        /// <summary>
        /// Level names for the same types; None has no entry here, so reading it through the
        /// indexer throws KeyNotFoundException and callers must handle None separately.
        /// </summary>
        public static readonly Dictionary<ReferencedDateLevelType, string> REFERRENCEDATELEVELNAME
            = new Dictionary<ReferencedDateLevelType, string>()
                  {
                      { ReferencedDateLevelType.DayOfWeek, "Day_Week" },
                      { ReferencedDateLevelType.DayOfMonth, "Day_Month" },
                      { ReferencedDateLevelType.MonthOfQuarter, "Month_Quarter" },
                      { ReferencedDateLevelType.DayOfYear, "Day_Year" },
                      { ReferencedDateLevelType.WeekOfYear, "Week_Year" },
                      { ReferencedDateLevelType.MonthOfYear, "Month_Year" },
                      { ReferencedDateLevelType.QuarterOfYear, "Quarter_Year" },
                  };

        #endregion

        /// <summary>
        /// A property is computable when its basic type is in COMPUTABLEDATATYPE; a null property
        /// is not computable.
        /// </summary>
        public static bool IsComputableProperty(IPropertyInfo property)
        {
            if (null == property)
            {
                return false;
            }
            // Reads property.DataType.BasicType, so any non-null property passed in must have its
            // DataType set.
            return COMPUTABLEDATATYPE.Contains(property.DataType.BasicType);
        }

        #endregion

        #region 层的唯一名称

        /// <summary>
        /// 获取层中不重复的数仓表名
        /// </summary>
        /// <param name="levels">已有的层</param>
        /// <param name="baseName">基础名称</param>
        /// <returns>表名</returns>
        public static string GetUniqueDWTableName(ILevelInfo[] levels, string baseName)
        {
            // Returns baseName when no level uses it, otherwise tries baseName1, baseName2 and so
            // on, e.g. levels using "T" and "T1" give "T2". Only the given levels are checked, not
            // the engine-wide tables, and the full name is returned rather than a suffix.
            string name = baseName;
            bool isConflict = true;
            int conflictCount = 0;
            while (isConflict)
            {
                isConflict = false;
                // After each conflict the scan restarts from the first level, so a new candidate
                // is checked against every level before it is accepted.
                foreach (var level in levels)
                {
                    if (level.DwTable == name)
                    {
                        isConflict = true;
                        conflictCount++;
                        // The count is appended to baseName, not to the previous candidate, so
                        // suffixes never pile up.
                        name = baseName + conflictCount;
                        break;
                    }
                }
            }
            return name;
        }

        /// <summary>
        /// 获取层中不重复的键列名
        /// </summary>
        /// <param name="levels">已有的层</param>
        /// <param name="baseName">基础名称</param>
        /// <returns>键列名</returns>
        public static string GetUniqueDWKEYName(ILevelInfo[] levels, string baseName)
        {
            // Same search as GetUniqueDWTableName but compared against each level's DwKey; with an
            // empty array the base name is returned at once.
            string name = baseName;
            bool isConflict = true;
            int conflictCount = 0;
            while (isConflict)
            {
                isConflict = false;
                foreach (var level in levels)
                {
                    if (level.DwKey == name)
                    {
                        isConflict = true;
                        conflictCount++;
                        name = baseName + conflictCount;
                        break;
                    }
                }
            }
            return name;
        }

        /// <summary>
        /// 获取层中不重复的值列名
        /// </summary>
        /// <param name="levels">已有的层</param>
        /// <param name="baseName">基础名称</param>
        /// <returns>值列名</returns>
        public static string GetUniqueDWVALUEName(ILevelInfo[] levels, string baseName)
        {
            // Same search again over DwValue, e.g. values "V" and "V1" in use give "V2".
            string name = baseName;
            bool isConflict = true;
            int conflictCount = 0;
            while (isConflict)
            {
                isConflict = false;
                foreach (var level in levels)
                {
                    if (level.DwValue == name)
                    {
                        isConflict = true;
                        conflictCount++;
                        name = baseName + conflictCount;
                        break;
                    }
                }
            }
            return name;
        }

        #endregion
    }
}
