/*
 * Turns a business form template, or an existing form being copied, into a new set of metadata
 * objects, and also holds display-name and property-flag helpers. CreateMetadataList plans the new
 * objects as MetadataInfo entries. CreateBizForm reads that plan from
 * NewBizFormContext.MetadataList and then, in order, remaps the activities and authorization
 * items, generates entities, pages, queries and tables, and finally adds an entity diagram. Every
 * generated object is collected in context.MetadatasToAdd through AddMetadata. Most objects are
 * also registered with the designtime engine so that later passes can find them by full name. Both
 * NewForm and CopyExistForm runs take this path, branching per object type.
 */
#region using...

using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using VALRELIO.Runtime.Metadata.Engine;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BizComponent;
using VALRELIO.Runtime.Metadata.Model.BizForm;
using VALRELIO.Runtime.Metadata.Model.Diagram;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Query;
using VALRELIO.Runtime.Metadata.Model.Table;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Controls.Editor.BizForm.BizEntity.BizProperty;
using VALRELIO.Studio.Controls.Editor.BizForm.NewWizard;
using VALRELIO.Studio.Metadata.Engine;
using VALRELIO.Studio.Metadata.Model.Converter;
using VALRELIO.Studio.Metadata.Utils;

#endregion

namespace VALRELIO.Studio.Controls.Editor.BizForm
{
    /// <summary>
    /// Static extension class for the form wizard and editors; its state lives in the
    /// NewBizFormContext passed to each step.
    /// </summary>
    public static class BizFormHelper
    {
        #region  业务表单向导相关

        /// <summary>
        /// Always returns true with an empty errorMsg; any failure reaches the caller as an
        /// exception thrown by the generation steps. Activities and authorization items only need
        /// the planned full names, so they are remapped before any object is generated. The diagram
        /// is added last, after every planned reference.
        /// </summary>
        public static bool CreateBizForm(this BizFormTemplateInfo bizFormTemplate, NewBizFormContext context,
                                        out string errorMsg)
        {

            var metadatas = context.MetadataList;
            var engine = context.StudioContext.Engine;
            var bizForm = context.BizForm;
            errorMsg = string.Empty;


            if (metadatas == null)
            {
                // NewBizFormContext always creates MetadataList and the wizard fills it, so the
                // list generated here is used by nothing below.
                metadatas = bizFormTemplate.CreateMetadataList(engine, bizForm);
            }

            // Activities and authorization items are remapped from the planned names in
            // context.MetadataList, not from generated objects.
            FillActivities(context);

            FillAuthItems(context);


            // Fills bizForm.RefMetadataObjects, which OverrideLinkProperty later searches for
            // opposite entities.
            GenerateRefMetadatas(context);

            GenerateDiagram(context);

            return true;
        }
        private static Comparison<MetadataInfo> md;


        /// <summary>
        /// Plans one entry per template reference, leaving out tables and diagrams. Each entity
        /// gets its own table entry, and each query-backed page gets a query entry. Names swap the
        /// template master entity name for the form name. For example, template master "Order" and
        /// form "Purchase" turn "OrderGridListPage" into "PurchaseGridListPage" and then
        /// "PurchaseListPage". The planned entries are sorted by object type and then by name. No
        /// object is created here.
        /// </summary>
        public static List<MetadataInfo> CreateMetadataList(this BizFormTemplateInfo template, IMetadataDesigntimeEngine engine, BizFormInfo bizForm)
        {
            var metadataList = new List<MetadataInfo>();
            var masterName = bizForm.Name;
            // The form alias is read for the thread's current culture, while the template alias
            // comes from ToString; the alias replacement below depends on the template alias text
            // appearing in each target alias.
            var aliasOfBizForm = bizForm.Alias.GetValue(System.Threading.Thread.CurrentThread.CurrentCulture);
            var templateMaster = template.MasterEntity.Name;
            var templateAlias = template.MasterEntity.Alias.ToString();
            var metadataList2 = new List<MetadataInfo>();
            foreach (var refmeta in template.RefMetadataObjects)
            {
                // Template tables and diagrams are not planned. Tables are planned again from each
                // new entity below, and GenerateDiagram builds a fresh diagram.
                if (refmeta.ObjectType != RootObjectType.DataTable &&
                    refmeta.ObjectType != RootObjectType.Diagram)
                {
                    // When the template master name does not occur in the target name, the name
                    // stays as it was.
                    var relativeName = refmeta.Target.Name.Replace(templateMaster, masterName);
                    // If the renamed object would keep the same full name as the template object,
                    // "New" is appended to the original name; for example, "ns.Customer" in
                    // namespace "ns" becomes "CustomerNew".
                    if (string.Format("{0}.{1}", bizForm.Namespace, relativeName) == refmeta.Target.FullName)
                    {
                        relativeName = string.Format("{0}New", refmeta.Target.Name);
                    }
                    var alias = refmeta.Target.Alias.ToString().Replace(templateAlias, aliasOfBizForm);
                    // Grid and tree list pages both collapse to "ListPage"; this runs after the
                    // "New" check above.
                    relativeName = relativeName.Replace("GridListPage", "ListPage").Replace("TreeListPage", "ListPage");
                    // An entry is treated as master only when the target's extended data
                    // "IsMasterEntity" holds the text "true".
                    var isMaster = refmeta.Target.ExtData.HasExtendData("IsMasterEntity", "true");
                    var newInfo = new MetadataInfo(metadataList)
                                    {
                                        Name = relativeName,
                                        Namespace = bizForm.Namespace,
                                        ObjectType = refmeta.ObjectType,
                                        RelativeMetadata = refmeta.MetadataObjectName,
                                        Exist = false
                                    };
                    // Uniqueness is checked only against objects already in the engine, not
                    // against other entries planned in this call. The counter is appended to the
                    // current name, so "X" becomes "X1", then "X12", then "X123" while each
                    // candidate is taken.
                    int i = 1;
                    while (engine.TryGetObject(newInfo.FullName) != null)
                    {
                        newInfo.Name += i;
                        i++;
                    }
                    newInfo.Alias.SetValue(MultilingualField.CurrentCulture, alias);
                    metadataList2.Add(newInfo);
                    newInfo.IsMasterEntity = isMaster;

                    if (refmeta.ObjectType == RootObjectType.Entity)
                    {
                        // The table name is derived from the entity name after the uniqueness
                        // counter ran, so a renumbered entity keeps its table in step.
                        var info2 = new MetadataInfo(metadataList)
                        {
                            Name = EntityToTableBuilder.EntityNameToTableName(newInfo.Name),
                            Namespace = bizForm.Namespace,
                            ObjectType = RootObjectType.DataTable,
                            RelativeMetadata = newInfo.FullName,
                            Exist = false,
                        };
                        info2.Alias.SetValue(MultilingualField.CurrentCulture, alias + "表");
                        metadataList2.Add(info2);
                    }

                    // A page whose template has DataSourceType "Query" gets a planned query named
                    // by replacing "Page" with "Query", for example "PurchaseListPage" to
                    // "PurchaseListQuery". GeneratePage uses the same replacement to bind the
                    // page's first data item to this query. The entry has no RelativeMetadata.
                    if (refmeta.ObjectType == RootObjectType.Page && refmeta.Target.ExtData.HasExtendData("DataSourceType", "Query"))
                    {
                        var info3 = new MetadataInfo(metadataList)
                        {
                            Name = newInfo.Name.Replace("Page", "Query"),
                            Namespace = bizForm.Namespace,
                            ObjectType = RootObjectType.Query,
                            Exist = false,
                        };
                        info3.Alias.SetValue(MultilingualField.CurrentCulture, alias.Replace("页面", "查询"));
                        metadataList2.Add(info3);
                    }
                }
            }
            // Sorts by the numeric ObjectType value first and then by name, ignoring case.
            // GenerateRefMetadatas processes entries in this order within each pass.
            metadataList2.Sort((info1, info2) =>
           {
               if (info1.ObjectType != info2.ObjectType)
               {
                   return info1.ObjectType > info2.ObjectType ? 1 : -1;
               }
               return string.Compare(info1.Name, info2.Name, true);
           });
            // The result list starts empty, so it ends up holding just the sorted plan.
            foreach (var info in metadataList2)
            {
                metadataList.Add(info);
            }

            return metadataList;
        }
        /// <summary>
        /// Rebuilds the form's activities from the template (NewForm) or the source form
        /// (CopyExistForm), pointing each one at the planned object that replaces its original.
        /// Only those two create types set source.
        /// </summary>
        private static void FillActivities(NewBizFormContext context)
        {
            var bizForm = context.BizForm;
            IBizFormInfo source = null;
            var metadataList = context.MetadataList;

            if (context.CreateType == BizFormCreateType.NewForm)
            {
                source = context.Template;
            }
            else if (context.CreateType == BizFormCreateType.CopyExistForm)
            {
                source = context.SourceBizForm;
            }

            // Clearing first means the form ends up with only the activities remapped here.
            bizForm.Activities.Clear();

            foreach (var activity in source.Activities)
            {
                // An activity whose object has no planned counterpart is dropped. SingleOrDefault
                // throws InvalidOperationException if two plan entries share the same
                // RelativeMetadata.
                var info3 = metadataList.SingleOrDefault(m => m.RelativeMetadata == activity.MetadataObjectName);
                if (info3 != null)
                {
                    var item = new BizActivityInfo();
                    item.Name = activity.Name;
                    item.Alias.Assign(activity.Alias);
                    item.Description.Assign(activity.Description);
                    item.ActivityType = activity.ActivityType;
                    item.IsDefaultActivity = activity.IsDefaultActivity;
                    item.MetadataObjectName = info3.FullName;
                    item.PageState = activity.PageState;
                    item.FlowNodeType = activity.FlowNodeType;
                    item.OperationName = activity.OperationName;
                    bizForm.Activities.Add(item);
                }
            }
        }
        /// <summary>
        /// Copies every authorization item from the template or source form, keeping only the
        /// bindings whose target object is in the plan. Bindings are renamed to the planned full
        /// names.
        /// </summary>
        private static void FillAuthItems(NewBizFormContext context)
        {
            var bizForm = context.BizForm;
            IBizFormInfo source2 = null;
            var metadataList = context.MetadataList;

            if (context.CreateType == BizFormCreateType.NewForm)
            {
                source2 = context.Template;
            }
            else if (context.CreateType == BizFormCreateType.CopyExistForm)
            {
                source2 = context.SourceBizForm;
            }

            // Cleared first, so authorization items copied from the template or source form are
            // the only ones left.
            bizForm.AuthItems.Clear();
            foreach (var item2 in source2.AuthItems)
            {
                var item = new BizAuthItemInfo();
                item.Name = item2.Name;
                item.Alias.Assign(item2.Alias);
                item.Description.Assign(item2.Description);
                item.Label = item2.Label;
                item.Group = item2.Group;
                foreach (var bindingInfo in item2.Bindings)
                {
                    // Same lookup rule as in FillActivities: a binding without a match is skipped,
                    // and duplicate RelativeMetadata values throw.
                    var info4 = metadataList.SingleOrDefault(m => m.RelativeMetadata == bindingInfo.MetadataObjectName);
                    if (info4 != null)
                    {
                        var name = info4.FullName;
                        var item3 = new AuthBindingInfo();
                        item3.BindingType = bindingInfo.BindingType;
                        item3.MetadataObjectName = name;
                        item3.PageState = bindingInfo.PageState;
                        item3.PageAction = bindingInfo.PageAction;
                        item3.ServiceOperation = bindingInfo.ServiceOperation;
                        item.Bindings.Add(item3);
                    }
                }
                // An item is added even when none of its bindings survive the lookup.
                bizForm.AuthItems.Add(item);
            }
        }
        /// <summary>
        /// Creates an empty entity diagram for the form and records it as the form's DiagramName
        /// and as a composite reference. The diagram is passed to AddMetadata only; it is never
        /// registered with the engine here.
        /// </summary>
        private static void GenerateDiagram(NewBizFormContext context)
        {
            var engine = context.StudioContext.Engine;
            var bizForm = context.BizForm;
            var diag = new EntityDiagram();
            diag.Namespace = bizForm.Namespace;
            diag.Alias.SetValue(MultilingualField.CurrentCulture, bizForm.Alias.ToString() + "实体关系图");
            diag.SysVersion = "1.0.0.0";
            var newName = bizForm.Name + "_Diagram";
            diag.Name = newName;
            // Unlike CreateMetadataList, the counter replaces the suffix each time:
            // "Purchase_Diagram", then "Purchase_Diagram1", then "Purchase_Diagram2".
            int i = 1;
            while (engine.HasObject(diag.FullName))
            {
                diag.Name = newName + i;
                i++;
            }
            bizForm.DiagramName = diag.FullName;
            AddMetadata(context, diag);

            // The diagram is not in the plan, so its reference is added by hand here rather than
            // through AddRefMetadataByInfo.
            bizForm.RefMetadataObjects.Add(new RefMetadataObject
            {
                IsComposite = true,
                MetadataObjectName = diag.FullName,
                ObjectType = diag.ObjectType,
            });
        }
        /// <summary>
        /// Runs three passes over the plan. The first registers every entry as a form reference and
        /// generates new entities, pages and queries. The second overrides inherited link
        /// properties on new-form entities. The third copies relations for copied entities and
        /// builds tables. Tables come last because they are cloned from, or converted from,
        /// entities that the first pass registered with the engine.
        /// </summary>
        private static void GenerateRefMetadatas(NewBizFormContext context)
        {
            var engine = context.StudioContext.Engine;
            var metadatasToAdd = context.MetadatasToAdd;
            var metadatas = context.MetadataList;
            var bizForm = context.BizForm;
            // add base metadatas
            foreach (var info in metadatas)
            {
                // Every entry becomes a composite reference, including ones marked Exist and the
                // tables that are only built in the third pass.
                AddRefMetadataByInfo(context, info);

                // Objects that already exist are not regenerated; they are only tagged with the
                // form's full name and may become the form's master entity.
                if (info.Exist)
                {
                    // add target entity extdata
                    var obj = engine.GetObject(info.FullName);
                    obj.ExtData.SetValue("BizComponent", bizForm.FullName);
                    if (info.IsMasterEntity)
                    {
                        bizForm.MasterEntityName = info.FullName;
                    }
                    continue;
                }

                // Diagrams and tables are skipped in this pass; tables are built in the third pass
                // and the diagram in GenerateDiagram.
                switch (info.ObjectType)
                {
                    case RootObjectType.Diagram:
                        continue;
                    case RootObjectType.DataTable:
                        continue;
                    case RootObjectType.Entity:
                        GenerateEntity(context, info);
                        break;
                    case RootObjectType.Page:
                        GeneratePage(context, info);
                        break;
                    case RootObjectType.Query:
                        GenerateQuery(context, info);
                        break;
                    default:
                        // Any other object type, such as a relation or enum, aborts the whole
                        // generation with an exception.
                        throw new Exception("未处理的元数据类型: " + info.ObjectType);
                }
            }

            //处理实体关系、重载属性
            foreach (var info in metadatas)
            {
                // Only entities take part in this pass, and OverrideLinkProperty returns at once
                // unless the form is a new one.
                switch (info.ObjectType)
                {
                    case RootObjectType.Entity:
                        OverrideLinkProperty(context, info);
                        break;
                    default:
                        continue;
                }

            }
            // Both calls in this pass need every entity from the first pass to be in the engine
            // already.
            foreach (var info in metadatas)
            {
                switch (info.ObjectType)
                {
                    case RootObjectType.Entity:
                        CreateEntityLinkProperty(context, info);
                        break;
                    case RootObjectType.DataTable:
                        if (!info.Exist)
                        {
                            GenerateTable(context, info);
                        }
                        break;
                    default:
                        continue;
                }
            }
        }

        /// <summary>
        /// 生成实体相关内容
        /// </summary>
        /// <param name="info">元数据信息</param>
        private static void GenerateEntity(NewBizFormContext context, MetadataInfo info)
        {
            // Creates the new entity for a plan entry and registers it with the engine and the
            // form. A new form gets an empty subclass of the template entity. A copied form gets a
            // deep clone of the source entity, whose relations are reworked later in
            // CopyLinkProperty.
            var engine = context.StudioContext.Engine;
            var metadatasToAdd = context.MetadatasToAdd;
            var metadataList = context.MetadataList;
            var bizForm = context.BizForm;
            if (context.CreateType == BizFormCreateType.NewForm)
            {
                // Anything that is not a PersistentEntityInfo, including a missing object, counts
                // as not found.
                var baseModel = engine.GetObject(info.RelativeMetadata) as PersistentEntityInfo;
                if (baseModel == null)
                {
                    throw new Exception("没有找到实体基类:" + info.RelativeMetadata);
                }
                // The new entity inherits all fields from the template entity through
                // ParentEntityName rather than copying them.
                var newModel = new PersistentEntityInfo();
                newModel.Namespace = info.Namespace;
                newModel.Name = info.Name;
                // The entity must be in the engine before later steps, such as GeneratePage and
                // OverrideLinkProperty, look it up by full name.
                engine.AddObject(newModel);
                newModel.Alias.Assign(info.Alias);
                newModel.SysVersion = baseModel.SysVersion;
                newModel.ParentEntityName = info.RelativeMetadata;
                if (info.IsMasterEntity)
                {
                    // Writes "true" in lower case, matching the check CreateMetadataList uses to
                    // read the master flag.
                    newModel.ExtData.SetValue("IsMasterEntity", bool.TrueString.ToLower());
                    bizForm.MasterEntityName = info.FullName;
                }
                AddMetadata(context, newModel);
            }
            else if (context.CreateType == BizFormCreateType.CopyExistForm)
            {
                // copy基类
                var baseModel = engine.GetObject(info.RelativeMetadata) as PersistentEntityInfo;
                if (baseModel == null)
                {
                    throw new Exception("没有找到实体基类:" + info.RelativeMetadata);
                }
                // The clone keeps the source entity's properties and relations. Its name and
                // namespace are replaced before it is registered under the planned full name.
                var newModel = baseModel.DeepClone();
                newModel.Namespace = info.Namespace;
                newModel.Name = info.Name;
                newModel.Alias.Assign(info.Alias);
                engine.AddObject(newModel);
                AddMetadata(context, newModel);
                if (info.IsMasterEntity)
                {
                    newModel.ExtData.SetValue("IsMasterEntity", bool.TrueString.ToLower());
                    bizForm.MasterEntityName = info.FullName;
                }
            }
        }
        private static void CreateEntityLinkProperty(NewBizFormContext context, MetadataInfo info)
        {
            // Acts only for copied forms, giving each copied entity relations of its own.
            var engine = context.StudioContext.Engine;
            if (context.CreateType == BizFormCreateType.CopyExistForm)
            {
                var newModel = engine.GetObject(info.FullName) as PersistentEntityInfo;
                var baseModel = engine.GetObject(info.RelativeMetadata);
                //计算关系
                var persistentEntity = newModel as IPersistentEntityInfo;
                // Only link properties whose Entity is the new model itself are copied; inherited
                // ones are left as they are.
                var props = persistentEntity.GetAllLinkProperties();
                foreach (var item in props)
                {
                    if (item.Entity == newModel)
                    {
                        CopyLinkProperty(context, item, info);
                    }
                }
            }
        }
        private static void CopyLinkProperty(NewBizFormContext context, ILinkPropertyInfo linkProperty, MetadataInfo metadataInfo)
        {
            var engine = context.StudioContext.Engine;
            var metadatasToAdd = context.MetadatasToAdd;
            var metadataList = context.MetadataList;
            var bizForm = context.BizForm;
            {
                // The cloned relation takes the new entity's namespace and keeps its own name.
                var newRelation = linkProperty.Relation.DeepClone();
                var newModel = engine.GetObject(metadataInfo.FullName) as PersistentEntityInfo;
                newRelation.Namespace = newModel.Namespace;
                engine.GetFullNames();
                // The property now refers to the clone, so the source form's relation object stays
                // unchanged.
                linkProperty.Relation = newRelation;
                linkProperty.RelationName = newRelation.FullName;
                // The relation is put straight into MetadatasToAdd instead of going through
                // AddMetadata, so no extended data is rewritten for it.
                metadatasToAdd.Add(newRelation);
                engine.AddObject(newRelation);
                // Registers the relation as new under the form in the studio's dirty-object
                // tracking.
                context.StudioContext.DirtyObjects.Add(bizForm, newRelation, DirtyState.New);
                //如果子关系属于父实体，修改子关系的源实体名称为父实体名称
                if (newRelation.SourceEntityName == metadataInfo.RelativeMetadata)
                {
                    // Example: copying Order to Purchase with OrderLine planned as PurchaseLine
                    // turns the relation Order to OrderLine into Purchase to PurchaseLine. An end
                    // with no plan entry keeps its old entity.
                    newRelation.SourceEntityName = metadataInfo.FullName;
                    var mdInfo = metadataList.FirstOrDefault(m => m.RelativeMetadata == newRelation.DestinationEntityName);
                    if (mdInfo != null)
                    {
                        newRelation.DestinationEntityName = mdInfo.FullName;
                    }
                }
                // Same rewrite when the copied entity is the destination of the relation; the
                // source end is then mapped through the plan.
                if (newRelation.DestinationEntityName == metadataInfo.RelativeMetadata)
                {
                    newRelation.DestinationEntityName = metadataInfo.FullName;
                    var mdInfo = metadataList.FirstOrDefault(m => m.RelativeMetadata == newRelation.SourceEntityName);
                    if (mdInfo != null)
                    {
                        newRelation.SourceEntityName = mdInfo.FullName;
                    }
                }
            }
        }
        private static void OverrideLinkProperty(NewBizFormContext context, MetadataInfo info)
        {
            var engine = context.StudioContext.Engine;
            var bizForm = context.BizForm;
            // Copied forms already own their relations through CopyLinkProperty, so only new forms
            // override inherited ones.
            if (context.CreateType != BizFormCreateType.NewForm)
            {
                return;
            }
            // 覆盖继承来的实体关系
            var entity = context.StudioContext.Engine.GetObject(info.FullName) as PersistentEntityInfo;
            // The new entity inherits link properties that point at template entities; overriding
            // them lets each one point at the matching entity of this form.
            if (LinkPropertyUtils.HasLinkPropertyToOverride(entity))
            {
                var overrideProps = LinkPropertyUtils.OverrideLinkProperties(entity, engine);
                foreach (var prop in overrideProps)
                {
                    var newProp = (LinkPropertyInfo)prop;
                    // The inherited property of the same name on the parent entity tells which
                    // opposite entity the override replaces.
                    var oldProp = entity.ParentEntity.Properties[newProp.Name] as LinkPropertyInfo;
                    var oldOppEntity = oldProp.OppositeEntity.FullName; // remember
                    // 更新对端实体
                    foreach (var refmeta in bizForm.RefMetadataObjects)
                    {
                        // The first entity reference whose ancestor chain contains the old
                        // opposite entity becomes the new opposite. If none matches, the override
                        // keeps its inherited opposite.
                        if (refmeta.ObjectType == RootObjectType.Entity)
                        {
                            if (IsChildEntityOf(refmeta.Target as IPersistentEntityInfo, oldOppEntity))
                            {
                                newProp.OppositeEntity = refmeta.Target as IPersistentEntityInfo;
                                newProp.DataType.FullTypeName = refmeta.Target.FullName;
                                break;
                            }
                        }
                    }
                    // The overridden property's relation is collected with the form's other
                    // metadata.
                    AddMetadata(context, newProp.Relation);
                }
            }

        }

        /// <summary>
        /// Walks upward from child's parent, so an entity is never counted as a child of itself;
        /// names are compared without regard to case. With Purchase deriving from Order,
        /// IsChildEntityOf(Purchase, "ns.Order") is true and IsChildEntityOf(Order, "ns.Order") is
        /// false.
        /// </summary>
        private static bool IsChildEntityOf(IPersistentEntityInfo child, string fullname)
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
        /// <summary>
        /// 生成页面相关内容
        /// </summary>
        private static void GeneratePage(NewBizFormContext context, MetadataInfo info)
        {
            // Creates the page for a plan entry and rebinds its data context types to this form's
            // objects. A new form gets a child page of the template page. A copied form gets a
            // deep clone of the source page.
            var engine = context.StudioContext.Engine;
            var metadatasToAdd = context.MetadatasToAdd;
            var metadataList = context.MetadataList;
            var bizForm = context.BizForm;

            if (context.CreateType == BizFormCreateType.NewForm)
            {
                var baseModel = engine.GetObject(info.RelativeMetadata) as PageInfo;
                if (baseModel == null)
                {
                    throw new Exception("没有找到页面基类:" + info.RelativeMetadata);
                }
                // The child page is created under the planned full name, so its FullName is
                // already final before the data context rewrite below.
                var newModel = baseModel.CreateChildPage(info.FullName);

                // Data types are rewritten only when the first data item has one.
                if (newModel.DataContext != null && newModel.DataContext.Count > 0 && newModel.DataContext[0].DataType != null)
                {
                    // A query-sourced page binds its first item to the query that
                    // CreateMetadataList planned with the same Page-to-Query name swap; nested
                    // items are left as they are.
                    if (baseModel.ExtData.HasExtendData("DataSourceType", "Query"))
                    {
                        newModel.DataContext[0].DataType.FullTypeName = newModel.FullName.Replace("Page", "Query");
                    }
                    else
                    {
                        // Every item in the data tree, nested ones included, is remapped to the
                        // planned object that replaces its type.
                        EnumDataContext(newModel.DataContext, item =>
                        {
                            var oldContextType = item.DataType.FullTypeName;
                            // Throws if more than one plan entry has this RelativeMetadata.
                            var info2 = metadataList.SingleOrDefault(m => m.RelativeMetadata == oldContextType);
                            if (info2 == null)
                            {
                                //查找绑定的是抽象实体
                                var entity = engine.TryGetObject<IPersistentEntityInfo>(oldContextType);
                                // A type that is not in the plan and names an abstract entity is
                                // resolved through the entities already generated and registered,
                                // so the match depends on entities coming earlier in the plan
                                // order.
                                if (entity != null && entity.IsAbstracted)
                                {
                                    // The first generated entity that inherits from the abstract
                                    // entity is used.
                                    info2 = metadataList.FirstOrDefault(m => m.ObjectType == RootObjectType.Entity
                                        && engine.TryGetObject<IPersistentEntityInfo>(m.FullName) is IPersistentEntityInfo generated
                                        && IsChildEntityOf(generated, oldContextType));
                                }
                            }
                            // Types with no match keep their original name.
                            if (info2 != null)
                            {
                                item.DataType.FullTypeName = info2.FullName;
                            }
                        });
                    }
                }

                // Alias is set before the page is registered and collected, as in the copy branch.
                newModel.Alias.Assign(info.Alias);
                engine.AddObject(newModel);
                AddMetadata(context, newModel);
            }
            else if (context.CreateType == BizFormCreateType.CopyExistForm)
            {
                // TryGetObject combined with the type check turns both a missing page and one of
                // another type into the same exception.
                var metadata = engine.TryGetObject(info.RelativeMetadata) as PageInfo;
                if (metadata == null)
                {
                    throw new Exception("没有找到页面基类:" + info.RelativeMetadata);
                }
                var newModel = metadata.DeepClone();
                newModel.Namespace = info.Namespace;
                newModel.Name = info.Name;
                // FullName is set explicitly in addition to Namespace and Name.
                newModel.FullName = info.FullName;
                var relativeName = info.RelativeMetadata;
                // Same data context rewrite as the new form branch, but without the fallback to
                // abstract entities.
                if (newModel.DataContext != null && newModel.DataContext.Count > 0 && newModel.DataContext[0].DataType != null)
                {
                    if (metadata.ExtData.HasExtendData("DataSourceType", "Query"))
                    {
                        newModel.DataContext[0].DataType.FullTypeName = newModel.FullName.Replace("Page", "Query");
                    }
                    else
                    {
                        EnumDataContext(newModel.DataContext, item =>
                        {
                            var oldContextType = item.DataType.FullTypeName;
                            var info2 = metadataList.SingleOrDefault(m => m.RelativeMetadata == oldContextType);
                            if (info2 != null)
                            {
                                // The copy branch writes FullName here, like the new form branch.
                                item.DataType.FullTypeName = info2.FullName;
                            }
                        });
                    }
                }

                newModel.Alias.Assign(info.Alias);

                engine.AddObject(newModel);

                AddMetadata(context, newModel);
            }
        }

        /// <summary>
        /// Depth-first and pre-order: each item's action runs before those of its nested Items.
        /// Null or empty Items lists end the descent.
        /// </summary>
        private static void EnumDataContext(MetadataList<IDataItem> dataContext, Action<IDataItem> action)
        {
            foreach (var item in dataContext)
            {
                action(item);
                if (item.Items != null && item.Items.Count > 0)
                {
                    EnumDataContext(item.Items, action);
                }
            }
        }

        /// <summary>
        /// Creates the query for a plan entry. A new form builds a query over the master entity. A
        /// copied form deep-clones the source query and rebinds its main entity and its joins to
        /// this form's entities.
        /// </summary>
        private static void GenerateQuery(NewBizFormContext context, MetadataInfo info)
        {
            var engine = context.StudioContext.Engine;
            var metadatasToAdd = context.MetadatasToAdd;
            var metadataList = context.MetadataList;
            var bizForm = context.BizForm;
            if (context.CreateType == BizFormCreateType.NewForm)
            {
                // Registered before its entity is chosen; the properties added below are filled on
                // the registered object.
                var newModel = new QueryEntityInfo();
                newModel.Namespace = info.Namespace;
                newModel.Name = info.Name;
                engine.AddObject(newModel);
                newModel.Alias.Assign(info.Alias);
                // The query is bound to the first master entity in the list. Without one,
                // EntityName stays unset, Entity below is null and the query gets no properties.
                foreach (var e in context.MetadataList)
                {
                    // The query binds to the first planned master entity, and the entity's short
                    // name serves as the query's entity alias.
                    if (e.IsMasterEntity)
                    {
                        newModel.EntityName = e.FullName;
                        newModel.EntityAlias = e.Name;
                        break;
                    }
                }
                var ent = newModel.Entity as PersistentEntityInfo;

                // Adds one visible query property per persistent property of the entity, including
                // inherited ones. Each maps by name through the alias chosen above.
                var pros = ent == null ? new IPersistentPropertyInfo[0] : ent.GetAllPersistentProperties();
                foreach (var property in pros)
                {
                    var p = new QueryPropertyInfo();
                    p.IsVisible = true;
                    var mapping = p.Mappings;
                    var qpm = new QueryPropertyMapping();
                    qpm.RelatedEntityAlias = newModel.EntityAlias;
                    qpm.PropertyName = property.Name;
                    qpm.Name = property.Name;
                    mapping.Add(qpm);
                    newModel.Properties.Add(p);
                    // If the entity has more than one key property, the last one seen becomes the
                    // query key.
                    if (property.IsKey)
                    {
                        newModel.EntityKey = new EntityKeyInfo
                        {
                            PropertyName = property.Name,
                        };
                    }
                }
                // Version is taken from the entity only when one was found.
                if (ent != null) newModel.SysVersion = ent.SysVersion;
                AddMetadata(context, newModel);
            }
            else if (context.CreateType == BizFormCreateType.CopyExistForm)
            {
                // Uses RelativeMetadata as the source query's name; the query entries planned by
                // CreateMetadataList have none.
                var originModel = engine.GetObject<QueryEntityInfo>(info.RelativeMetadata);
                var newModel = originModel.DeepClone();
                newModel.Namespace = info.Namespace;
                newModel.Name = info.Name;
                engine.AddObject(newModel);
                newModel.Alias.Assign(info.Alias);
                // Only EntityName is rebound; the cloned EntityAlias is kept.
                foreach (var e in context.MetadataList)
                {
                    if (e.IsMasterEntity)
                    {
                        newModel.EntityName = e.FullName;
                        break;
                    }
                }
                // Joins to entities in the plan are redirected to the planned counterparts; other
                // joins keep their original entity.
                foreach (var join in newModel.Joins)
                {
                    var info2 = metadataList.FirstOrDefault(m => m.RelativeMetadata == join.EntityName);
                    if (info2 != null)
                    {
                        join.EntityName = info2.FullName;
                    }
                }
                AddMetadata(context, newModel);
            }
        }
        /// <summary>
        /// Builds a new table from a plan entry. When RelativeMetadata names a table, that table is
        /// cloned, and entities in the plan whose TableName pointed at it are repointed. When it
        /// names an entity, as every table entry from CreateMetadataList does, the entity is
        /// converted into a table named with the planned full name.
        /// </summary>
        private static void GenerateTable(NewBizFormContext context, MetadataInfo info)
        {
            var engine = context.StudioContext.Engine;
            var metadataList = context.MetadataList;
            var model = engine.GetObject(info.RelativeMetadata);
            // A table source is cloned, while an entity source is converted below.
            if (model is DataTableInfo)
            {
                var originModel = (DataTableInfo)model;
                var newModel = originModel.DeepClone();
                newModel.Namespace = info.Namespace;
                newModel.Name = info.Name;
                AddMetadata(context, newModel);
                foreach (var item in metadataList)
                {
                    if (item.ObjectType == RootObjectType.Entity)
                    {
                        var objEnv = engine.TryGetObject<IPersistentEntityInfo>(item.FullName);
                        // TableName must equal the old table's full name exactly for the entity to
                        // be repointed.
                        if (objEnv != null && objEnv.TableName == info.RelativeMetadata)
                        {
                            objEnv.TableName = info.FullName;
                        }
                    }
                }
            }
            else
            {
                var entity = model as IEntityInfo;
                if (entity == null)
                {
                    throw new Exception("没有找到表对应的实体:" + info.RelativeMetadata);
                }
                // The converter gets the planned full name as the name for the generated table;
                // every object it returns is collected.
                var converter = ModelConverterFactory.GetConverter(RootObjectType.Entity, RootObjectType.DataTable);
                IRootMetadataObject[] objs;
                try
                {
                    objs = converter.Convert(engine, new IRootMetadataObject[] { entity }, new[] { info.FullName });
                }
                catch (Exception ex)
                {
                    // Only the converter's message is kept in the new exception, prefixed with the
                    // table name.
                    throw new Exception(string.Format("生成表 [{0}] 时出错，信息如下:\n{1}", info.FullName, ex.Message));
                }

                foreach (var item in objs)
                {
                    AddMetadata(context, item);
                }
            }
        }

        /// <summary>
        /// Records a plan entry as a composite reference of the form. A page also gets a
        /// BizPageInfo entry in the form's page list.
        /// </summary>
        private static void AddRefMetadataByInfo(NewBizFormContext context, MetadataInfo info)
        {
            context.BizForm.RefMetadataObjects.Add(new RefMetadataObject
            {
                IsComposite = true,
                MetadataObjectName = info.FullName,
                ObjectType = info.ObjectType,
            });
            if (info.ObjectType == RootObjectType.Page)
                context.BizForm.Pages.Add(new BizPageInfo(context.BizForm, info.FullName));
        }
        /// <summary>
        /// Collects an object once. On first collection it tags the object with the form's full
        /// name under "BizComponent". It then rewrites any extended data value that equals a plan
        /// entry's RelativeMetadata to that entry's full name, for example "tmpl.OrderEntity" to
        /// "ns.PurchaseEntity".
        /// </summary>
        private static void AddMetadata(NewBizFormContext context, IRootMetadataObject obj)
        {
            var engine = context.StudioContext.Engine;
            var bizForm = context.BizForm;
            var metadatasToAdd = context.MetadatasToAdd;
            var metadatas = context.MetadataList;
            // Objects that are already collected are skipped entirely, so tagging and rewriting
            // happen only once per object.
            if (metadatasToAdd.Contains(obj) == false)
            {
                obj.ExtData.SetValue("BizComponent", bizForm.FullName);
                foreach (ExtendDataItem item in obj.ExtData)
                {
                    var value = item.Value;
                    if (!string.IsNullOrEmpty(value))
                    {
                        // Throws if two plan entries share the same RelativeMetadata value; empty
                        // values are never looked up.
                        var info = metadatas.SingleOrDefault(m => m.RelativeMetadata == value);
                        if (info != null)
                        {
                            item.Value = info.FullName;
                        }
                    }
                }
                metadatasToAdd.Add(obj);
            }
        }

        #endregion

        #region 业务实体相关

        /// <summary>
        /// 获取业务实体中的业务维度
        /// </summary>
        public static IList<DisplayModel<string>> GetBizDims(StudioContext context)
        {
            // Lists the engine's business dimensions as display/value pairs for a picker. The
            // first entry added is "[无]" with an empty value, standing for no dimension.
            var result = new List<DisplayModel<string>>();
            var dims = context.Engine.GetFullNames(RootObjectType.BizDim);
            result.Add(new DisplayModel<string>("[无]", string.Empty));
            foreach (var dimName in dims)
            {
                // A dimension with an empty alias is shown by its Name.
                var bizDim = context.Engine.TryGetObject(dimName);
                var alias = bizDim.Alias.ToString();
                if (string.IsNullOrEmpty(alias))
                {
                    alias = bizDim.Name;
                }
                result.Add(new DisplayModel<string>(alias, dimName));
            }
            // Sorting uses DisplayModel's own comparison, which decides where the empty-value
            // entry ends up.
            result.Sort();
            return result;
        }

        #endregion

        #region 显示名称

        /// <summary>
        /// Checks types in a fixed order. A string is returned unchanged, and bool and the four
        /// known enums get their labels. Any other non-null value uses ToString, and null yields
        /// null.
        /// </summary>
        public static string GetDisplayName(object obj)
        {
            if (obj is string)
            {
                return (string)obj;
            }
            if (obj is bool)
            {
                return ((bool)obj).GetDisplayName();
            }
            if (obj is BizDataType)
            {
                return ((BizDataType)obj).GetDisplayName();
            }
            if (obj is BizPropertyType)
            {
                return ((BizPropertyType)obj).GetDisplayName();
            }
            if (obj is RootObjectType)
            {
                return ((RootObjectType)obj).GetDisplayName();
            }
            if (obj is BizFormType)
            {
                return ((BizFormType)obj).GetDisplayName();
            }
            if (obj != null)
            {
                return obj.ToString();
            }
            return null;
        }
        /// <summary>
        /// Returns "是" for true and "否" for false.
        /// </summary>
        public static string GetDisplayName(this bool trueFalse)
        {
            if (trueFalse)
            {
                return "是";
            }
            return "否";
        }
        /// <summary>
        /// Each known data type maps to a fixed label; any other value falls back to its enum name.
        /// </summary>
        public static string GetDisplayName(this BizDataType dataType)
        {
            switch (dataType)
            {
                case BizDataType.String:
                    return "文本";
                case BizDataType.DateTime:
                    return "日期";
                case BizDataType.Decimal:
                    return "小数";
                case BizDataType.Int:
                    return "整数";
                case BizDataType.Boolean:
                    return "是否";
                case BizDataType.Qty:
                    return "数量";
                case BizDataType.Price:
                    return "单价";
                case BizDataType.Amount:
                    return "金额";
                case BizDataType.Text:
                    return "备注";
                case BizDataType.Image:
                    return "图片";
                case BizDataType.Time:
                    return "时间";
                case BizDataType.Blob:
                    return "二进制";
                default:
                    return dataType.ToString();
            }
        }
        /// <summary>
        /// Each known property type maps to a fixed label; any other value falls back to its enum
        /// name.
        /// </summary>
        public static string GetDisplayName(this BizPropertyType propertyType)
        {
            switch (propertyType)
            {
                case BizPropertyType.ManualInput:
                    return "手工输入";
                case BizPropertyType.RefEntity:
                    return "参照对象";
                case BizPropertyType.Enum:
                    return "枚举";
                case BizPropertyType.Directory:
                    return "数据字典";
                case BizPropertyType.CalculateField:
                    return "计算字段";
                default:
                    return propertyType.ToString();
            }
        }
        /// <summary>
        /// Maps the three form types to fixed labels; any other value falls back to its enum name.
        /// </summary>
        public static string GetDisplayName(this BizFormType formType)
        {
            switch (formType)
            {
                case BizFormType.Master:
                    return "基础资料";
                case BizFormType.Business:
                    return "业务单据";
                case BizFormType.Custom:
                    return "自定义表单";
                default:
                    return formType.ToString();
            }
        }
        /// <summary>
        /// Each listed root object type maps to a fixed label; any other value falls back to its
        /// enum name.
        /// </summary>
        public static string GetDisplayName(this RootObjectType rootObjecType)
        {
            switch (rootObjecType)
            {
                case RootObjectType.BizComponent:
                    return "业务组件";
                case RootObjectType.BizDim:
                    return "业务维度";
                case RootObjectType.BizForm:
                    return "业务表单";
                case RootObjectType.BizFormTemplate:
                    return "业务表单模板";
                case RootObjectType.Directory:
                    return "数据字典";
                case RootObjectType.BizFormDetailTemplate:
                    return "业务表单明细模板";
                case RootObjectType.Diagram:
                    return "实体关系图";
                case RootObjectType.Entity:
                    return "实体";
                case RootObjectType.Enum:
                    return "枚举";
                case RootObjectType.NamedSql:
                    return "命名Sql";
                case RootObjectType.Package:
                    return "包";
                case RootObjectType.Page:
                    return "页面";
                case RootObjectType.RawObject:
                    return "普通对象";
                case RootObjectType.Query:
                    return "查询";
                case RootObjectType.Relation:
                    return "关系";
                case RootObjectType.Resource:
                    return "资源";
                case RootObjectType.Service:
                    return "服务";
                case RootObjectType.DataTable:
                    return "数据表";
                default:
                    return rootObjecType.ToString();
            }
        }

        /// <summary>
        /// Returns false only when the property's extended data "CanDisplay" holds "false"; a
        /// missing key or any other value gives true.
        /// </summary>
        public static bool CanModeify(this IPropertyInfo property)
        {
            if (property.ExtData.HasExtendData("CanDisplay", bool.FalseString.ToLower()))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns false only when the property's extended data "CanModify" holds "false"; a
        /// missing key or any other value gives true.
        /// </summary>
        public static bool CanSave(this IPropertyInfo property)
        {
            if (property.ExtData.HasExtendData("CanModify", bool.FalseString.ToLower()))
            {
                return false;
            }
            return true;
        }

        #endregion
    }
}
