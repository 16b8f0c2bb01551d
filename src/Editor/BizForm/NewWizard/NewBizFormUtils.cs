/*
 * Builds the metadata for a new business form, either from a template or by copying an existing
 * form, working entirely through the shared NewBizFormContext. CreateNewBizForm runs the steps in
 * a fixed order: copy activities and authorization items with their target names remapped, create
 * or link every MetadataList entry (entities, pages, queries, tables), then add an entity diagram.
 * Each MetadataList entry pairs a template object name (RelativeMetadata) with the name of the new
 * object (FullName), and most remapping looks names up through these pairs. Every generated root
 * object is registered with the engine and queued in MetadatasToAdd, mostly through AddMetadata,
 * which tags it with the form's full name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Engine;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BizComponent;
using VALRELIO.Runtime.Metadata.Model.Diagram;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model.Query;
using VALRELIO.Runtime.Metadata.Model.Table;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Editor.Query;
using VALRELIO.Studio.Metadata.Engine;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Metadata.Model.Converter;
using VALRELIO.Studio.Metadata.Utils;

namespace VALRELIO.Studio.Controls.Editor.BizForm.NewWizard
{
    /// <summary>
    /// Keeps only the context and the relation-name map as state; every step reads the template or
    /// source form from the context and writes the results back into context.BizForm and
    /// context.MetadatasToAdd.
    /// </summary>
    public class NewBizFormUtils
    {
        /// <summary>
        /// Supplies the form being built, the create type, the template or source form, the
        /// MetadataList of objects to create, the studio engine and the MetadatasToAdd queue.
        /// </summary>
        private NewBizFormContext _context;

        public NewBizFormUtils(NewBizFormContext context)
        {
            _context = context;
        }

        #region 业务窗体
        #region 关系图
        /// <summary>
        /// Creates an empty entity diagram in the form's namespace, records it as the form's
        /// diagram and adds it as a composite reference of the form.
        /// </summary>
        private void GenerateDiagram()
        {
            EntityDiagram diagram = new EntityDiagram();

            diagram.Namespace = _context.BizForm.Namespace;
            diagram.Alias.SetValue(MultilingualField.CurrentCulture, _context.BizForm.Alias + "实体关系图");
            diagram.SysVersion = "1.0.0.0";
            string diagramName = _context.BizForm.Name + "_Diagram";
            diagram.Name = diagramName;
            // If the default name is taken, numeric suffixes are tried in turn; for example, with
            // Order_Diagram and Order_Diagram1 already present, the diagram becomes
            // Order_Diagram2.
            int i = 1;
            while (_context.StudioContext.Engine.HasObject(diagram.FullName))
            {
                diagram.Name = diagramName + i;
                ++i;
            }
            // This is set after the name loop, so the form points at the final, unused name.
            _context.BizForm.DiagramName = diagram.FullName;
            AddMetadata(diagram);
            _context.BizForm.RefMetadataObjects.Add(new RefMetadataObject
            {
                IsComposite = true,
                MetadataObjectName = diagram.FullName,
                ObjectType = diagram.ObjectType,
            });
        }
        #endregion
        #region 引用元数据
        /// <summary>
        /// Makes three passes over MetadataList, because later steps need objects created by
        /// earlier ones. The first pass adds every entry as a reference of the form, then either
        /// tags an existing object or generates a new entity, page or query. The second pass fixes
        /// overridden navigation properties, and the third pass copies entity relations and
        /// generates tables.
        /// </summary>
        private void GenerateRefMetadatas()
        {
            foreach (MetadataInfo metadataInfo in _context.MetadataList)
            {
                //添加到bizcomponent
                AddRefMetadataByInfo(metadataInfo);
                //存在或已经在模板中创建了的不需要再创建
                if (metadataInfo.Exist)
                {
                    //处理附加属性
                    var obj = _context.StudioContext.Engine.GetObject(metadataInfo.FullName);
                    // Existing objects do not go through AddMetadata, so this tag is the only link
                    // they get back to the form.
                    obj.ExtData.SetValue("BizComponent", _context.BizForm.FullName);
                    //设置上主实体全名
                    if (metadataInfo.IsMasterEntity)
                    {
                        // The master entity name is recorded even when the entity already exists,
                        // so the form always knows its master.
                        _context.BizForm.MasterEntityName = metadataInfo.FullName;
                    }
                    continue;
                }
                switch (metadataInfo.ObjectType)
                {
                    // Folders need no object, and tables are deferred to the third pass so that
                    // GenerateTable can retarget entities that this pass has already created.
                    case RootObjectType.Folder:
                        break;
                    case RootObjectType.PhysicalTable:
                        break;
                    case RootObjectType.PersistentEntity:
                        GenerateEntity(metadataInfo);
                        break;
                    case RootObjectType.Page:
                        GeneratePage(metadataInfo);
                        break;
                    case RootObjectType.QueryEntity:
                        GenerateQuery(metadataInfo);
                        break;
                    default:
                        // An unhandled type is reported to the user and skipped; the remaining
                        // entries are still processed.
                        UIUtils.ShowError("未处理的元数据类型: " + metadataInfo.ObjectType);
                        break;
                }
            }
            //有实体可能会覆盖父实体的导航属性，这时需要查看对面实体中是否有导航属性因为实体外键类型的变化而失效，如果是则重建对应的关系
            foreach (MetadataInfo metadataInfo in _context.MetadataList)
            {
                // This pass only does work in copy mode (see OverrideLinkProperty); it runs after
                // all entities exist, so descendant entities can be found as new opposite ends.
                switch (metadataInfo.ObjectType)
                {
                    case RootObjectType.PersistentEntity:
                        OverrideLinkProperty(metadataInfo);
                        break;
                }
            }
            // Starts the relation mapping empty for this run, so that relation copies from an
            // earlier call are never reused.
            _Relations.Clear();
            //这一步检查关系属性
            foreach (MetadataInfo metadataInfo in _context.MetadataList)
            {
                switch (metadataInfo.ObjectType)
                {
                    case RootObjectType.PersistentEntity:
                        CreateEntityLinkProperty(metadataInfo);
                        break;
                    case RootObjectType.PhysicalTable:
                        // Only tables still to be created are generated; existing tables were
                        // already tagged in the first pass.
                        if (!metadataInfo.Exist)
                        {
                            GenerateTable(metadataInfo);
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Creates a persistent entity for one MetadataList entry. The template must be a
        /// PersistentEntityInfo; otherwise an error is shown and nothing is created. Template mode
        /// creates an empty subclass of the template that keeps its version, copy mode deep-clones
        /// the source entity, and any other create type returns without creating anything.
        /// </summary>
        private void GenerateEntity(MetadataInfo info)
        {
            var template = _context.StudioContext.Engine.GetObject(info.RelativeMetadata) as PersistentEntityInfo;
            if (template == null)
            {
                UIUtils.ShowError("没有找到实体基类:" + info.RelativeMetadata);
                return;
            }
            PersistentEntityInfo entity = null;
            switch (_context.CreateType)
            {
                case BizFormCreateType.ByTemplate:
                    entity = new PersistentEntityInfo();
                    entity.ParentEntityName = info.RelativeMetadata;
                    entity.SysVersion = template.SysVersion;
                    break;
                case BizFormCreateType.CopyExistForm:
                    entity = MetadataExtension.DeepClone<PersistentEntityInfo>(template);
                    break;
                default:
                    return;
            }
            entity.Namespace = info.Namespace;
            entity.Name = info.Name;

            // The entity is registered with the engine under its new name before its alias is
            // assigned and before it is queued.
            _context.StudioContext.Engine.AddObject(entity);
            entity.Alias.Assign(info.Alias);
            AddMetadata(entity);

            #region 设置主实体
            // Marks the master entity in its extension data, stores the form prefix there and
            // records the entity's name on the form.
            if (info.IsMasterEntity)
            {
                entity.ExtData.SetValue("IsMasterEntity", "true");
                entity.ExtData.SetValue("S_BizPreStr", _context.BizFormPreStr);
                _context.BizForm.MasterEntityName = info.FullName;
            }
            #endregion
        }
        //为支持多级实体关系，一个关系可能被表示成多个名称，所以使用一个表来保存关系之间的映射关系
        //key是来自复制出的假如是孙子实体，那么从爷爷那里继承来的导航属性就会指向父亲，当生成父亲的时候，这个导航属性又会被映射成一个新的名称，而生成爷爷实体的时候这个导航属性又会被映射成一个新的名称
        private Dictionary<string, string> _Relations = new Dictionary<string, string>();
        /// <summary>
        /// Only in copy mode, gives each copied entity its own copies of the relations behind the
        /// link properties it declares itself. The first time a relation is met, CopyLinkProperty
        /// clones it and records old name to new name in _Relations. When another declared property
        /// later uses the same relation, it is pointed at that existing copy, so both ends of one
        /// relation share one new relation instead of two.
        /// </summary>
        private void CreateEntityLinkProperty(MetadataInfo info)
        {
            if (_context.CreateType == BizFormCreateType.CopyExistForm)
            {
                IPersistentEntityInfo ent = _context.StudioContext.Engine.GetObject(info.FullName) as PersistentEntityInfo;
                var template = _context.StudioContext.Engine.GetObject(info.RelativeMetadata);
                var ps = ent.GetAllLinkProperties();
                foreach (var p in ps)
                {
                    // Only properties owned by this entity and not inherited are rewritten;
                    // inherited ones keep the parent's relation.
                    if (p.Entity == ent)
                    {
                        if (!p.IsInherited)
                        {
                            //复制一份自己的关系属性
                            if (_Relations.ContainsKey(p.RelationName))
                            {
                                p.RelationName = _Relations[p.RelationName];
                            }
                            else
                            {
                                var relationInfo = p.Relation;
                                CopyLinkProperty(_context.StudioContext, p, info);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clones a link property's relation into the copied entity's namespace under a unique name
        /// of the form R_ plus a short ID. It records the mapping, repoints the property, registers
        /// the relation with the engine and marks it as inserted for the form. It then moves the
        /// relation's ends from template entities to new ones.
        /// </summary>
        private void CopyLinkProperty(VALRELIO.Studio.Common.Context.StudioContext studioContext, VALRELIO.Runtime.Metadata.Model.Entity.ILinkPropertyInfo linkProperty, MetadataInfo metadataInfo)
        {
            string oldRelationName = linkProperty.Relation.FullName;
            var relation = linkProperty.Relation.DeepClone() as VALRELIO.Runtime.Metadata.Model.Entity.IRelationInfo;
            //复制一个新的实体，并设置namespace
            var entity = studioContext.Engine.GetObject(metadataInfo.FullName) as PersistentEntityInfo;
            relation.Namespace = entity.Namespace;
            var fullNameList = studioContext.Engine.GetFullNames();
            string name = "R_" + IDUtils.GetShortUniqueID();
            relation.Name = name;

            // Dictionary.Add throws on a duplicate key; the caller only reaches this point when
            // the property's relation name is not yet mapped.
            _Relations.Add(oldRelationName, relation.FullName);
            linkProperty.Relation = relation;
            linkProperty.RelationName = relation.FullName;
            // The relation is queued directly rather than through AddMetadata, so it does not get
            // the BizComponent tag or the extension-data remapping.
            _context.MetadatasToAdd.Add(relation);
            studioContext.Engine.AddObject(relation);
            studioContext.DirtyObjects.Add(_context.BizForm, relation, VALRELIO.Studio.Common.Context.DirtyState.Inserted);

            //有关系两端的实体被原型替换的情况下需要被替换的实体内唯一键也变化了的话，需要去修改这个关系的相关属性
            if (relation.SourceEntityName == metadataInfo.RelativeMetadata)
            {
                // Example: a relation from T.Order to T.Line, copied for the entry T.Order to
                // N.Order, gets source N.Order; if an entry maps T.Line to N.Line, the destination
                // becomes N.Line too, otherwise it stays T.Line. Matches here are case-sensitive.
                relation.SourceEntityName = metadataInfo.FullName;
                var _info = _context.MetadataList.FirstOrDefault(m => m.RelativeMetadata == relation.DestinationEntityName);
                if (_info != null)
                {
                    relation.DestinationEntityName = _info.FullName;
                }
            }
            // This runs after the source check; for a relation from an entity to itself, the first
            // block has already rewritten both ends, so this one no longer matches.
            if (relation.DestinationEntityName == metadataInfo.RelativeMetadata)
            {
                relation.DestinationEntityName = metadataInfo.FullName;
                var _info = _context.MetadataList.FirstOrDefault(m => m.RelativeMetadata == relation.SourceEntityName);
                if (_info != null)
                {
                    relation.SourceEntityName = _info.FullName;
                }
            }
        }

        #region 处理父实体导航属性被子实体覆盖
        /// <summary>
        /// Only in copy mode, lets the engine override link properties that the copied entity
        /// inherits. For each overridden property, it finds the entity that the same-named property
        /// on the parent points to, then looks among the form's referenced persistent entities for
        /// the first one that descends from that entity. When one is found, it becomes the
        /// property's new opposite entity and data type. The property's relation is queued either
        /// way.
        /// </summary>
        private void OverrideLinkProperty(MetadataInfo info)
        {
            if (_context.CreateType == BizFormCreateType.CopyExistForm)
            {
                var ent = _context.StudioContext.Engine.GetObject(info.FullName) as PersistentEntityInfo;
                if (ent.HasLinkPropertyToOverride())
                {
                    var overridedList = ent.OverrideLinkProperties(_context.StudioContext.Engine);
                    foreach (var item in overridedList)
                    {
                        LinkPropertyInfo lp = (LinkPropertyInfo)item;
                        var newlp = ent.ParentEntity.Properties[lp.Name] as LinkPropertyInfo;
                        var parent = newlp.OppositeEntity.FullName;
                        // The first pass added every MetadataList entry as a reference, so newly
                        // generated entities are candidates here.
                        foreach (RefMetadataObject refMetadata in _context.BizForm.RefMetadataObjects)
                        {
                            if (refMetadata.ObjectType == RootObjectType.PersistentEntity &&
                                IsChildEntityOf(refMetadata.Target as IPersistentEntityInfo, parent))
                            {
                                lp.OppositeEntity = refMetadata.Target as IPersistentEntityInfo;
                                lp.DataType.FullTypeName = refMetadata.Target.FullName;
                                break;
                            }
                        }
                        AddMetadata(lp.Relation);
                    }
                }
            }
        }
        /// <summary>
        /// Walks up the parent chain starting from the parent, comparing full names without regard
        /// to case. Example: with C derived from B and B derived from A, IsChildEntityOf(C, "a")
        /// checks B and then A, and returns true; IsChildEntityOf(A, "A") returns false, because
        /// the entity itself is never compared.
        /// </summary>
        private bool IsChildEntityOf(VALRELIO.Runtime.Metadata.Model.Entity.IPersistentEntityInfo child, string fullname)
        {
            while (child.ParentEntity != null)
            {
                child = child.ParentEntity;
                if (string.Compare(child.FullName, fullname, true) == 0)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
        #endregion
        #region 页面
        /// <summary>
        /// Creates a page for one MetadataList entry, from a PageInfo template. Template mode
        /// derives a concrete child page under the new full name, and copy mode deep-clones the
        /// source page and renames it. Afterwards, the data context types that named template
        /// objects are moved to the new objects.
        /// </summary>
        private void GeneratePage(MetadataInfo info)
        {
            var template = _context.StudioContext.Engine.GetObject(info.RelativeMetadata) as PageInfo;
            if (template == null)
            {
                UIUtils.ShowError("没有找到页面基类:" + info.RelativeMetadata);
                return;
            }
            PageInfo page = null;
            switch (_context.CreateType)
            {
                case BizFormCreateType.ByTemplate:
                    page = VALRELIO.Runtime.Metadata.Model.UI.PageUtils.CreateChildPage(template, info.FullName);
                    //原型是抽象类要生成的子节点需要设置为非抽象的
                    page.IsAbstracted = false;
                    break;
                case BizFormCreateType.CopyExistForm:
                    page = MetadataExtension.DeepClone<PageInfo>(template);
                    page.Namespace = info.Namespace;
                    page.Name = info.Name;
                    page.FullName = info.FullName;
                    break;
                default:
                    return;
            }

            #region 替换数据类型
            // Only top-level data items are retyped; nested Items are not visited. The block is
            // skipped entirely when the first item has no data type.
            if (page.DataContext != null && page.DataContext.Count > 0 && page.DataContext[0].DataType != null)
            {
                // Forms whose template carries DataSourceType=Query also bind persistent entities
                // through queries, so those entity types are redirected to the new query as well.
                bool isOldBizForm = template.ExtData.HasExtendData("DataSourceType", "Query");
                //替换数据类型
                foreach (DataItem item in page.DataContext)
                {
                    var fulltypename = item.DataType.FullTypeName;
                    if (!string.IsNullOrWhiteSpace(fulltypename))
                    {
                        var typeObj = _context.StudioContext.Engine.TryGetObject(fulltypename);
                        if (typeObj != null)
                        {
                            if (typeObj.ObjectType == RootObjectType.QueryEntity ||
                                (isOldBizForm && typeObj.ObjectType == RootObjectType.PersistentEntity)
                                )
                            {
                                // The first query entry in MetadataList wins if either its
                                // template is this type, or its template query is built on this
                                // type as its entity.
                                MetadataInfo refNewObj = null;
                                //在要生成的列表中查找
                                foreach (var objinfo in _context.MetadataList)
                                {
                                    if (objinfo.ObjectType == RootObjectType.QueryEntity)
                                    {
                                        if (objinfo.RelativeMetadata == item.DataType.FullTypeName)
                                        {
                                            refNewObj = objinfo;
                                            break;
                                        }
                                        else
                                        {
                                            var qe = _context.StudioContext.Engine.GetObject(objinfo.RelativeMetadata) as VALRELIO.Runtime.Metadata.Model.Query.IQueryEntityInfo;
                                            if (qe != null && qe.ObjectType == RootObjectType.QueryEntity &&
                                                (qe as VALRELIO.Runtime.Metadata.Model.Query.IQueryEntityInfo).EntityName == item.DataType.FullTypeName)
                                            {
                                                refNewObj = objinfo;
                                                break;
                                            }
                                        }
                                    }
                                }
                                if (refNewObj != null)
                                {
                                    item.DataType.FullTypeName = refNewObj.FullName;
                                    // The item now refers to the new query object, so it is marked
                                    // as a reference type.
                                    item.DataType.BasicType = BasicDataType.ReferenceType;
                                }
                            }
                            else
                            {
                                // Other types, such as entities on newer forms, are mapped by
                                // template name; when nothing matches, the original type name is
                                // kept.
                                var relativeName = FindObjectByNameInTemplate(fulltypename);
                                if (!string.IsNullOrWhiteSpace(relativeName))
                                {
                                    item.DataType.FullTypeName = relativeName;
                                }
                            }
                        }
                    }
                }
            }
            #endregion
            page.Alias.Assign(info.Alias);

            // The page is registered only after its data types are rewritten.
            _context.StudioContext.Engine.AddObject(page);
            AddMetadata(page);
        }

        /// <summary>
        /// Visits data items depth-first, running the action on each item before its children and
        /// recursing only into non-empty Items lists.
        /// </summary>
        private void EnumDataContext(MetadataList<IDataItem> dataContext, Action<IDataItem> action)
        {
            foreach (IDataItem dataItem in dataContext)
            {
                action(dataItem);
                if (dataItem.Items != null && dataItem.Items.Count > 0)
                {
                    EnumDataContext(dataItem.Items, action);
                }
            }
        }
        #endregion
        #region 查询
        /// <summary>
        /// Creates a query entity for one MetadataList entry. In template mode, a query template is
        /// cloned with its main and joined entities remapped; any other entity template gets a
        /// fresh one-to-one query over its persistent properties. In copy mode, the source query is
        /// cloned, pointed at the master entity and its joins remapped.
        /// </summary>
        private void GenerateQuery(MetadataInfo info)
        {
            if (_context.CreateType == BizFormCreateType.ByTemplate)
            {
                var template = _context.StudioContext.Engine.GetObject<IEntityInfo>(info.RelativeMetadata);
                #region 复制原型中的QueryEntity或者根据属性一对一生成对应的QueryEntity
                QueryEntityInfo query = null;
                string entityName = string.Empty;
                if (template.ObjectType == RootObjectType.QueryEntity)
                {
                    query = template.DeepClone() as QueryEntityInfo;
                    // When the template query's entity has no replacement, the clone keeps
                    // querying the original entity.
                    entityName = FindObjectByNameInTemplate((template as IQueryEntityInfo).EntityName);
                    if (string.IsNullOrWhiteSpace(entityName))
                    {
                        entityName = (template as IQueryEntityInfo).EntityName;
                    }
                    //关联实体需要替换
                    foreach (IJoinInfo join in query.Joins)
                    {
                        var replaceEntityName = FindObjectByNameInTemplate(join.EntityName);
                        if (!string.IsNullOrWhiteSpace(replaceEntityName))
                        {
                            join.EntityName = replaceEntityName;
                        }
                    }
                }
                else
                {
                    query = new QueryEntityInfo();
                    // The query is built on the entity generated from this template; the name is
                    // empty when no MetadataList entry matches it.
                    entityName = FindObjectByNameInTemplate(info.RelativeMetadata);
                    // Each property mapping uses this alias, so every generated property maps to
                    // the property of the same name on that alias.
                    query.EntityAlias = info.Name;
                    foreach (var property in template.GetAllProperties())
                    {
                        if (property is IPersistentPropertyInfo)
                        {
                            VALRELIO.Runtime.Metadata.Model.Query.IQueryPropertyInfo queryProperty = QueryEntityUtil.CreateQueryProperty(property, property.Name);
                            queryProperty.IsVisible = true;
                            var mapping = queryProperty.Mappings;
                            QueryPropertyMapping qpMapping = new QueryPropertyMapping();
                            qpMapping.RelatedEntityAlias = query.EntityAlias;
                            qpMapping.PropertyName = property.Name;
                            qpMapping.Name = property.Name;
                            mapping.Add(qpMapping);
                            query.Properties.Add(queryProperty);
                            // If several properties are keys, each one overwrites EntityKey, so
                            // the last one wins.
                            if (property.IsKey)
                            {
                                query.EntityKey = new EntityKeyInfo()
                                {
                                    PropertyName = property.Name
                                };
                            }
                        }
                    }
                }
                #endregion
                query.Namespace = info.Namespace;
                query.Name = info.Name;
                query.Alias.Assign(info.Alias);
                query.EntityName = entityName;
                // EntityName is set before the query is added, so query.Entity below can resolve
                // the new entity and copy its SysVersion.
                _context.StudioContext.Engine.AddObject(query);
                var entity = query.Entity;
                query.SysVersion = entity.SysVersion;
                AddMetadata(query);
            }
            else if (_context.CreateType == BizFormCreateType.CopyExistForm)
            {
                var template = _context.StudioContext.Engine.GetObject<QueryEntityInfo>(info.RelativeMetadata);
                var query = MetadataExtension.DeepClone(template);
                query.Namespace = info.Namespace;
                query.Name = info.Name;
                _context.StudioContext.Engine.AddObject(query);
                query.Alias.Assign(info.Alias);
                //重新设置关联
                foreach (MetadataInfo metadataInfo in _context.MetadataList)
                {
                    // The first entry marked as master is used; without one, the clone keeps the
                    // source query's entity.
                    if (metadataInfo.IsMasterEntity)
                    {
                        query.EntityName = metadataInfo.FullName;
                        break;
                    }
                }
                foreach (var join in query.Joins)
                {
                    // Joins are remapped only on an exact match of the template name; unmatched
                    // joins keep their original entity.
                    var joinedInfo = _context.MetadataList.FirstOrDefault(m => m.RelativeMetadata == join.EntityName);
                    if (joinedInfo != null)
                    {
                        join.EntityName = joinedInfo.FullName;
                    }

                }
                AddMetadata(query);
            }
        }
        #endregion
        #region 表
        /// <summary>
        /// Creates a table for one MetadataList entry. A table template is cloned and renamed, and
        /// entities pointing at the template table are moved to the clone. An entity template is
        /// instead converted into tables by the entity-to-table converter. Any other template is
        /// reported as an error.
        /// </summary>
        private void GenerateTable(MetadataInfo info)
        {
            var template = _context.StudioContext.Engine.GetObject(info.RelativeMetadata);
            if (template is DataTableInfo)
            {
                var table = MetadataExtension.DeepClone((DataTableInfo)template);
                table.Namespace = info.Namespace;
                table.Name = info.Name;
                // The database table name is the short name, without the namespace.
                table.DbTableName = info.Name;
                _context.StudioContext.Engine.AddObject(table);

                AddMetadata(table);
                //retarget ent
                foreach (MetadataInfo metadataInfo in _context.MetadataList)
                {
                    // Runs in the third pass, so entities generated in the first pass are found
                    // here; names that are not in the engine are skipped through TryGetObject.
                    if (metadataInfo.ObjectType == RootObjectType.PersistentEntity)
                    {
                        var ent = _context.StudioContext.Engine.TryGetObject<IPersistentEntityInfo>(metadataInfo.FullName);
                        if (ent != null)
                        {
                            if (ent.TableName == info.RelativeMetadata)
                            {
                                ent.TableName = info.FullName;
                            }
                        }
                    }
                }
            }
            else
            {
                var ent = template as IEntityInfo;
                if (ent == null)
                {
                    UIUtils.ShowError("没有找到表对应的实体:" + info.RelativeMetadata);
                    return;
                }
                //通过实体生成表
                var converter = ModelConverterFactory.GetConverter(RootObjectType.PersistentEntity, RootObjectType.PhysicalTable);
                IRootMetadataObject[] objs;
                // A conversion failure is shown to the user together with the exception message,
                // and no tables are added.
                try
                {
                    objs = converter.Convert(_context.StudioContext.Engine, new IRootMetadataObject[] { ent }, new string[] { info.FullName });
                }
                catch (Exception ex)
                {
                    UIUtils.ShowError(string.Format("生成表 [{0}] 时出错，信息如下:\n{1}", info.FullName, ex.Message));
                    return;
                }
                // Every object returned by the converter is registered and queued, not only one
                // table.
                foreach (var obj in objs)
                {
                    _context.StudioContext.Engine.AddObject(obj);
                    AddMetadata(obj);
                }
            }
        }
        #endregion

        #endregion

        #region 其它元数据
        /// <summary>
        /// Adds one composite reference per MetadataList entry, whether or not its object already
        /// exists.
        /// </summary>
        private void AddRefMetadataByInfo(MetadataInfo info)
        {
            _context.BizForm.RefMetadataObjects.Add(new RefMetadataObject
            {
                IsComposite = true,
                MetadataObjectName = info.FullName,
                ObjectType = info.ObjectType
            });
        }
        /// <summary>
        /// 添加相关元数据对象到session中
        /// </summary>
        /// <param name="obj">对象</param>
        private void AddMetadata(IRootMetadataObject obj)
        {
            // Queuing is idempotent: an object already in MetadatasToAdd is neither tagged nor
            // remapped again. Otherwise every extension-data value that names a template object is
            // replaced by the matching new name; for example, a value t.order with an entry for
            // T.Order to N.Order becomes N.Order.
            if (!_context.MetadatasToAdd.Contains(obj))
            {
                //添加关联
                obj.ExtData.SetValue("BizComponent", _context.BizForm.FullName); ;
                //替换一些与模板有关的引用
                foreach (ExtendDataItem item in obj.ExtData)
                {
                    var objName = item.Value;
                    if (!string.IsNullOrEmpty(objName))
                    {
                        var newName = FindObjectByNameInTemplate(objName);
                        if (!string.IsNullOrEmpty(newName))
                        {
                            item.Value = newName;
                        }
                    }
                }
                _context.MetadatasToAdd.Add(obj);
            }
        }

        /// <summary>
        /// Maps a template object name to the full name of the object generated from it, or returns
        /// an empty string when the name is blank, unknown to the engine or unmatched. Entries are
        /// scanned in list order and the first hit wins. An entry matches if its template name is
        /// equal ignoring case or, when the name is an abstract persistent entity, if its template
        /// entity descends from that name. Example: for abstract A, an entry with template C (C
        /// derives from B, B derives from A) and FullName N.C returns N.C.
        /// </summary>
        private string FindObjectByNameInTemplate(string nameInTemplate)
        {
            if (string.IsNullOrWhiteSpace(nameInTemplate))
            {
                return string.Empty;
            }

            var obj = _context.StudioContext.Engine.TryGetObject(nameInTemplate);
            if (obj == null)
            {
                return string.Empty;
            }
            bool obj_IsEntityAndAbstracted = false;
            // Descendant matching applies only to abstract persistent entities; other objects
            // match only by exact name.
            if (obj.ObjectType == RootObjectType.PersistentEntity && (obj as IPersistentEntityInfo).IsAbstracted)
            {
                obj_IsEntityAndAbstracted = true;
            }

            foreach (MetadataInfo item in _context.MetadataList)
            {
                if (string.Compare(item.RelativeMetadata, nameInTemplate, true) == 0)
                {
                    return item.FullName;
                }
                else if (item.ObjectType == RootObjectType.PersistentEntity)
                {
                    //如果对象是抽象的实体，那么查看原型中有没有实体的子类，子类中可能有被覆盖的属性类型
                    if (obj_IsEntityAndAbstracted)
                    {
                        var ent = _context.StudioContext.Engine.GetObject<IPersistentEntityInfo>(item.RelativeMetadata);
                        // Climbs the template entity's ancestors until one has no parent name;
                        // this comparison is case-sensitive, unlike the exact-name check above.
                        while (ent.ParentEntityName != null)
                        {
                            if (ent.ParentEntityName == nameInTemplate)
                            {
                                return item.FullName;
                            }
                            ent = ent.ParentEntity;
                        }
                    }
                }
            }
            return "";
        }
        #endregion

        /// <summary>
        /// Copies the activities onto the new form. In template mode, only activities whose target
        /// maps to a generated object are copied, and the others are dropped. In copy mode, every
        /// activity is copied under its own name, and a target with no exact MetadataList match
        /// becomes an empty string.
        /// </summary>
        private void FillActivities()
        {
            if (_context.CreateType == BizFormCreateType.ByTemplate)
            {
                foreach (var activity in _context.Template.Activities)
                {
                    var newName = FindObjectByNameInTemplate(activity.MetadataObjectName);
                    if (!string.IsNullOrEmpty(newName))
                    {
                        var _activity = activity.DeepClone() as BizActivityInfo;
                        _activity.MetadataObjectName = newName;
                        _context.BizForm.Activities.Add(_activity);
                    }
                }
            }
            else if (_context.CreateType == BizFormCreateType.CopyExistForm)
            {
                foreach (var activity in _context.SourceBizForm.Activities)
                {
                    var newName = string.Empty;
                    var m = _context.MetadataList.FirstOrDefault(meta => meta.RelativeMetadata == activity.MetadataObjectName);
                    if (m != null)
                    {
                        newName = m.FullName;
                    }
                    var _activity = activity.DeepClone() as BizActivityInfo;
                    _activity.Name = activity.Name;
                    _activity.MetadataObjectName = newName;
                    _context.BizForm.Activities.Add(_activity);
                }
            }
        }

        /// <summary>
        /// Copies every authorization item onto the new form and remaps the target of each binding.
        /// Template mode uses FindObjectByNameInTemplate, with its case-insensitive and
        /// abstract-ancestor matching, while copy mode needs an exact template-name match. In both
        /// modes, unmatched bindings keep their original target.
        /// </summary>
        private void FillAuthItems()
        {
            if (_context.CreateType == BizFormCreateType.ByTemplate)
            {
                foreach (var authItem in _context.Template.AuthItems)
                {
                    var _authItem = authItem.DeepClone() as BizAuthItemInfo;
                    foreach (var item in _authItem.Bindings)
                    {
                        var newName = FindObjectByNameInTemplate(item.MetadataObjectName);
                        if (!string.IsNullOrEmpty(newName))
                        {
                            item.MetadataObjectName = newName;
                        }
                    }
                    _context.BizForm.AuthItems.Add(_authItem);
                }
            }
            else if (_context.CreateType == BizFormCreateType.CopyExistForm)
            {
                foreach (var authItem in _context.SourceBizForm.AuthItems)
                {
                    var _authItem = authItem.DeepClone() as BizAuthItemInfo;
                    foreach (var bindingInfo in _authItem.Bindings)
                    {
                        var m = _context.MetadataList.FirstOrDefault(refObj => refObj.RelativeMetadata == bindingInfo.MetadataObjectName);
                        if (m != null)
                        {
                            bindingInfo.MetadataObjectName = m.FullName; ;
                        }
                    }
                    _context.BizForm.AuthItems.Add(_authItem);
                }
            }
        }
        #region 生成新业务窗体
        /// <summary>
        /// The activity and authorization steps read only template objects and MetadataList names,
        /// so they can run before anything is generated. The diagram comes last, so its reference
        /// follows those of every MetadataList entry.
        /// </summary>
        public void CreateNewBizForm()
        {
            FillActivities();
            FillAuthItems();
            GenerateRefMetadatas();
            GenerateDiagram();
        }
        #endregion
    }
}
