/*
 * Keeps a page's metadata in step with changes to an entity the page uses. Each handler first
 * calls GetDataModel to find the data item whose type is the changed entity, along with the dotted
 * path of item names leading to it. Views and query plans are then matched to that path through
 * their DataSource, and query views through their plan name. Deleting the entity removes the data
 * item, its bound views, the tabs pointing at them and its query plans, and also trims a query
 * entity that joins the deleted entity. Deleting or renaming a property removes or renames the
 * fields, columns, filters and orders whose path is that property's name, and alias changes
 * refresh multilingual labels.
 */
using VALRELIO.Runtime;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Query;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model.UI.TabView;
using VALRELIO.Studio.Controls.Editor.Query;
using System;
using System.Collections.Generic;
using System.CodeDom;
using System.Linq;
using System.Globalization;
using VALRELIO.Runtime.Metadata;
using VALRELIO.Runtime.Metadata.Engine;
using VALRELIO.Runtime.Metadata.Listener;

namespace VALRELIO.Studio.Controls.Editor
{
    /// <summary>
    /// 实体通知页面信息的改变
    /// </summary>
    public class EntityChangeToPageInfo : EntityChangedExt<IPageInfo>
    {
        /// <summary>
        /// Hiding an entity property leaves the page metadata unchanged; the override is empty.
        /// </summary>
        public override void SetPropertyHidden(IPropertyInfo entityProperty)
        {

        }

        /// <summary>
        /// Making an entity property read-only leaves the page metadata unchanged; the override is
        /// empty.
        /// </summary>
        public override void SetPropertyReadOnly(IPropertyInfo entityProperty)
        {

        }
        /// <summary>
        /// 实体删除后，删除页面中的相关信息
        /// </summary>
        public override void AfterDelEntity()
        {
            IPageInfo pageInfo = this.InfluceMetadata;
            string entityName = this.Entity.Name;

            // Looks for the data item typed as the deleted entity itself; when the page has none,
            // the DataModel is empty and RemoveByDataItem does nothing.
            DataModel dataModel = GetDataModel(pageInfo, this.Entity.FullName);

            // This runs before the join handling below, so a data item typed as the deleted entity
            // is removed whichever branch follows.
            RemoveByDataItem(pageInfo, dataModel);
            #region add ： 关联实体页面上的删除
            // The rest applies only when the page's first data item is bound to an entity type,
            // whose full type name is then read as the name of a query entity.
            if (pageInfo.DataContext != null
                && pageInfo.DataContext.Count > 0
                && pageInfo.DataContext[0].DataType != null
                && pageInfo.DataContext[0].DataType.BasicType == BasicDataType.EntityType)
            {
                string entityFullName = pageInfo.DataContext[0].DataType.FullTypeName;
                // The first data item's type is loaded from the metadata engine as a query entity
                // so its main entity and joins can be compared with the deleted entity.
                IQueryEntityInfo queryEntity = Context.Engine.GetObject<IQueryEntityInfo>(entityFullName);
                // When the query entity's main entity is the deleted one, the data item typed as
                // the query entity is removed with everything bound to it, and no join trimming is
                // left to do, hence the early return.
                if (queryEntity.EntityName == this.Entity.FullName)
                {
                    dataModel = GetDataModel(pageInfo, queryEntity.FullName);

                    RemoveByDataItem(pageInfo, dataModel);
                    return;
                }
                // Otherwise the deleted entity may still be joined in under an alias; a null
                // result means it is not part of this query entity, and nothing more changes.
                IJoinInfo alisJoinInfo = queryEntity.GetJoinAliasByEntityName(this.Entity.FullName);
                if (alisJoinInfo != null)
                {
                    //先删除字段
                    List<string> changePropNames = new List<string>();
                    foreach (IQueryPropertyInfo queryProp in queryEntity.GetAllProperties())
                    {
                        // A query property comes from the deleted entity when its first mapping
                        // names the join alias. Its name is kept so that page fields and grid
                        // columns with the same name can be removed next.
                        if (queryProp.Mappings.Count > 0
                            && queryProp.Mappings[0].RelatedEntityAlias == alisJoinInfo.JoinAlias)
                        {
                            changePropNames.Add(queryProp.Name);
                            queryEntity.Properties.Remove(queryProp);
                        }
                    }
                    // ToArray takes a snapshot so fields can be removed from the live collection
                    // during the loop. Matching is by field name against the removed query
                    // property names.
                    foreach (var field in pageInfo.DataContext[0].Fields.ToArray())
                    {
                        DataFieldInfo dataField = (DataFieldInfo)field;
                        if (changePropNames.Contains(dataField.Name))
                        {
                            pageInfo.DataContext[0].Fields.Remove(dataField);
                        }
                    }
                    //再删除列
                    foreach (var view in pageInfo.Views)
                    {
                        // Only grid views are trimmed here. For example, a column with Path
                        // 'CustomerName' is removed if a query property named 'CustomerName' was
                        // mapped through the join alias.
                        if (view is IGridViewInfo)
                        {
                            IGridViewInfo gridView = view as IGridViewInfo;
                            foreach (var column in gridView.Columns.ToArray())
                            {
                                if (changePropNames.Contains(column.Path))
                                {
                                    gridView.Columns.Remove(column);
                                }
                            }
                        }
                    }
                }

            }
            #endregion
        }

        /// <summary>
        /// Removes a data item and what hangs off it: views whose DataSource is the item's path,
        /// tabs in the remaining tab views whose ViewRef names a removed view, query plans whose
        /// DataSource is that path, and finally the item from its owner list. With no matched item,
        /// nothing changes.
        /// </summary>
        private void RemoveByDataItem(IPageInfo pageInfo, DataModel dataModel)
        {
            if (dataModel.DataItem != null)
            {
                // The removed views stay in this list after leaving the page, because the tab
                // clean-up below matches tab ViewRef values against their names.
                List<IBaseView> changeViews = GetChangedViews(pageInfo, dataModel.PathFullName);
                foreach (IBaseView view in changeViews)
                {
                    pageInfo.Views.Remove(view);
                }
                //处理内部有子页签的视图
                foreach (IBaseView view in pageInfo.Views)
                {
                    // Tab views are recognised by their Type value. ToArray below lets tabs be
                    // removed while looping over them.
                    if (view.Type == ViewType.TabView)
                    {
                        ITabViewInfo tabView = view as ITabViewInfo;
                        foreach (ITabInfo tab in tabView.Tabs.ToArray())
                        {
                            // A tab is removed when any removed view has the name it refers to.
                            int count = changeViews.Count(v => v.Name == tab.ViewRef);
                            if (count > 0)
                            {
                                tabView.Tabs.Remove(tab);
                            }
                        }
                    }
                }

                //查询计划
                List<IQueryPlan> queryPlans = GetChangedQueryPlans(pageInfo, dataModel);
                // Plans are matched by their DataSource against the same dotted path as the views.
                // The data item itself is removed last, through its Owner list.
                foreach (IQueryPlan queryPlan in queryPlans)
                {
                    pageInfo.QueryPlans.Remove(queryPlan);
                }
                //数据项本身
                (dataModel.DataItem.Owner as System.Collections.Generic.IList<IDataItem>).Remove(dataModel.DataItem);
            }
        }

        /// <summary>
        /// Pushes a changed multilingual alias of an entity property into the labels of the page's
        /// bound views. Entity-view fields get their FieldLabel property updated, and grid columns
        /// their Alias. Only label texts that still equal the old alias are overwritten; see
        /// UpdateMultiField.
        /// </summary>
        public override void AliasPropertyChanged(IPropertyInfo entityProperty, IMultilingualField mulField, ActionType actionType, System.Collections.Generic.Dictionary<CultureInfo, string> oldValue, System.Collections.Generic.Dictionary<CultureInfo, string> newValue)
        {
            //给视图字段上的多语言设置，还有查询分页的显示名赋值
            //元数据中多语言属性修改后调用

            IPageInfo pageInfo = this.InfluceMetadata;
            DataModel dataModel = GetDataModel(pageInfo, this.Entity.FullName);
            // No data item typed as this entity means the page does not use it.
            if (dataModel.DataItem == null)
            {
                return;
            }
            // The property must appear as a field in the data item or in any nested item;
            // otherwise the handler stops here.
            if (!IsFieldInDataItem(entityProperty.Name, dataModel.DataItem))
            {
                return;
            }
            List<IBaseView> changeViews = GetChangedViews(pageInfo, dataModel.PathFullName);
            foreach (IBaseView view in changeViews)
            {
                //数据视图
                if (view is IEntityViewInfo)
                {
                    IEntityViewInfo entityView = view as IEntityViewInfo;
                    foreach (IEntityCategoryInfo catetory in entityView.Categories)
                    {
                        foreach (var field in catetory.Fields.ToArray())
                        {
                            if (field.Path == entityProperty.Name)
                            {
                                // The label is read from the field's property bag under the key
                                // FieldLabel and treated as a MultilingualField; UpdateMultiField
                                // then edits its Values.
                                UpdateMultiField((MultilingualField)field.Properties["FieldLabel"].Value, oldValue, newValue);
                            }
                        }
                    }

                }
                //表格视图
                else if (view is IGridViewInfo)
                {
                    IGridViewInfo gridView = view as IGridViewInfo;
                    foreach (var column in gridView.Columns.ToArray())
                    {
                        if (column.Path == entityProperty.Name)
                        {
                            // Alias is cast through object to MultilingualField, so its runtime
                            // value must be of that type for the cast to succeed.
                            UpdateMultiField((MultilingualField)(object)column.Alias, oldValue, newValue);
                        }
                    }
                }

            }
        }
        /// <summary>
        /// 更新多语言内容
        /// </summary>
        /// <param name="field"></param>
        /// <param name="oldValue"></param>
        /// <param name="newValue"></param>
        private void UpdateMultiField(MultilingualField field, System.Collections.Generic.Dictionary<CultureInfo, string> oldValue, System.Collections.Generic.Dictionary<CultureInfo, string> newValue)
        {
            // With either dictionary missing there is nothing to compare against, so the label is
            // left as it is.
            if (newValue == null || oldValue == null)
            {
                return;
            }

            //刷新原则：
            //1.新值有，字段没有，添加
            //2.字段有旧值，同旧值相同，字段值刷新
            foreach (CultureInfo cultureInfo in newValue.Keys)
            {
                // Example: label en-US 'Client', old en-US 'Client', new en-US 'Customer' gives
                // 'Customer'. Had the label been 'Client name', it would stay as it is because it
                // no longer follows the alias. A culture found only in newValue is added when the
                // label lacks it, and cultures absent from newValue are not touched.
                if (!field.Values.Keys.Contains(cultureInfo))
                {
                    field.Values.Add(cultureInfo, newValue[cultureInfo]);
                }
                else if (oldValue.ContainsKey(cultureInfo))
                {
                    // A culture the label has but oldValue lacks is left alone, since there is no
                    // old text to compare it with.
                    if (field.Values[cultureInfo].Equals(oldValue[cultureInfo]))
                    {
                        field.Values[cultureInfo] = newValue[cultureInfo];
                    }
                }
            }
        }

        /// <summary>
        /// Removes a deleted entity property from the page: fields and columns with that path in
        /// bound views, query-view fields tied to filters on it, the filters and orders on it in
        /// bound query plans, and lastly the field in the data item.
        /// </summary>
        public override void DelProperty(IPropertyInfo property)
        {
            IPageInfo pageInfo = this.InfluceMetadata;
            DataModel dataModel = GetDataModel(pageInfo, this.Entity.FullName);
            if (dataModel.DataItem == null)
            {
                return;
            }
            // The field may sit in a nested data item; any match in the tree lets the clean-up go
            // ahead.
            if (!IsFieldInDataItem(property.Name, dataModel.DataItem))
            {
                return;
            }
            List<IBaseView> changeViews = GetChangedViews(pageInfo, dataModel.PathFullName);

            foreach (IBaseView view in changeViews)
            {
                //数据视图
                if (view is IEntityViewInfo)
                {
                    IEntityViewInfo entityView = view as IEntityViewInfo;
                    foreach (IEntityCategoryInfo catetory in entityView.Categories)
                    {
                        // The ToArray snapshot allows fields to be removed during the loop. A
                        // category left without fields stays in the view.
                        foreach (var field in catetory.Fields.ToArray())
                        {
                            if (field.Path == property.Name)
                            {
                                catetory.Fields.Remove(field);
                            }
                        }
                    }

                }
                //表格视图
                else if (view is IGridViewInfo)
                {
                    IGridViewInfo gridView = view as IGridViewInfo;
                    foreach (var column in gridView.Columns.ToArray())
                    {
                        if (column.Path == property.Name)
                        {
                            gridView.Columns.Remove(column);
                        }
                    }
                }

            }
            //查询计划处理

            List<IQueryPlan> changeQueryPlans = GetChangedQueryPlans(pageInfo, dataModel);
            foreach (var queryPlan in changeQueryPlans)
            {
                // Query views are tied to a plan by QueryPlanName, not by DataSource, so they are
                // looked up for each bound plan.
                var queryViews = pageInfo.Views.Where(v => v is IQueryViewInfo).Cast<IQueryViewInfo>().ToList();
                var changeQueryViews = queryViews.Where(q => q.QueryPlanName == queryPlan.Name).ToList<IQueryViewInfo>();
                //筛选条件处理
                var filters = queryPlan.Filters;
                // Query-view fields refer to a filter by the filter's Name, not by the property
                // path, so each filter on the deleted property is turned into its name first. This
                // must run before the filters themselves are removed below.
                foreach (IComponentFilterInfo filter in filters.Where(f => f.Path == property.Name))
                {
                    foreach (IQueryViewInfo queryView in changeQueryViews)
                    {
                        foreach (var category in queryView.Categories)
                        {
                            foreach (var field in category.Fields.ToArray())
                            {
                                if (field.Path == filter.Name)
                                {
                                    category.Fields.Remove(field);
                                }
                            }
                        }
                    }
                }
                //排序条件处理

                foreach (var order in queryPlan.Orders.ToArray())
                {
                    // Orders on the deleted property are removed from the plan; the snapshot lets
                    // the live collection shrink during the loop.
                    if (order.Path == property.Name)
                    {
                        queryPlan.Orders.Remove(order);
                    }
                }
                // Filters are removed only after their query-view fields have been found by name.
                // Afterwards the field is removed by name from the matched data item's own Fields,
                // although the check above also accepts a match in a nested item.
                foreach (var filter in queryPlan.Filters.ToArray())
                {
                    if (filter.Path == property.Name)
                    {
                        queryPlan.Filters.Remove(filter);
                    }
                }
            }
            //字段

            dataModel.DataItem.Fields.Remove(property.Name);
        }

        /// <summary>
        /// Renames a property wherever the page refers to it by path: fields and columns in bound
        /// views, orders and filters in bound plans, and the field entry in the data item, then
        /// sets IsUpdate. Only Path values change, so filter names, and the query-view fields that
        /// point at them, keep matching.
        /// </summary>
        public override void PropertyNameChanged(IPropertyInfo property, string oldName, string newName)
        {
            // 将使用到该字段的地方进行同步操作处理
            IPageInfo pageInfo = this.InfluceMetadata;
            DataModel dataModel = GetDataModel(pageInfo, this.Entity.FullName);
            if (dataModel.DataItem == null)
            {
                return;
            }

            // The check uses the old name because the data item still holds the field under it.
            if (!IsFieldInDataItem(oldName, dataModel.DataItem))
            {
                return;
            }
            List<IBaseView> changeViews = GetChangedViews(pageInfo, dataModel.PathFullName);

            foreach (IBaseView view in changeViews)
            {
                //数据视图
                if (view is IEntityViewInfo)
                {
                    IEntityViewInfo entityView = view as IEntityViewInfo;
                    foreach (IEntityCategoryInfo catetory in entityView.Categories)
                    {
                        // No snapshot is needed here, since fields are only edited, not removed.
                        foreach (var field in catetory.Fields)
                        {
                            if (field.Path == oldName)
                            {
                                field.Path = newName;
                            }
                        }
                    }

                }
                //表格视图
                else if (view is IGridViewInfo)
                {
                    IGridViewInfo gridView = view as IGridViewInfo;
                    foreach (var column in gridView.Columns)
                    {
                        if (column.Path == oldName)
                        {
                            column.Path = newName;
                        }
                    }
                }

            }
            //查询计划处理
            List<IQueryPlan> changeQueryPlans = GetChangedQueryPlans(pageInfo, dataModel);
            foreach (var queryPlan in changeQueryPlans)
            {
                //排序条件处理
                foreach (var order in queryPlan.Orders)
                {
                    if (order.Path == oldName)
                    {
                        order.Path = newName;
                    }
                }
                foreach (var filter in queryPlan.Filters)
                {
                    if (filter.Path == oldName)
                    {
                        filter.Path = newName;
                    }
                }
            }
            //字段
            foreach (var field in dataModel.DataItem.Fields)
            {
                // Only the fields directly in the matched data item are renamed; nested items are
                // not walked here.
                if (field.Name == oldName)
                {
                    field.Name = newName;
                }
            }
            // Flags the page metadata as changed after a rename; the other handlers in this class
            // do not set it.
            this.IsUpdate = true;
        }

        /// <summary> 
        /// 实体属性类型发生改变引起的数据项类型改变[预留]
        /// </summary>
        /// <param name="property"></param>
        /// <param name="oldDataType"></param>
        /// <param name="newDataType"></param>
        public override void PropertyDataTypeChanged(IPropertyInfo property, VALRELIO.Runtime.Metadata.Model.DataType oldDataType, VALRELIO.Runtime.Metadata.Model.DataType newDataType)
        {


        }

        /// <summary>
        /// 字段是否已经存在
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="dataItem"></param>
        /// <returns></returns>
        private bool IsFieldInDataItem(string fieldName, IDataItem dataItem)
        {
            // Depth-first search that checks the item's own fields first and then each nested
            // item. Example: Order lacks 'Qty' but its child Lines has it, so the result is true;
            // a leaf without the field returns false.
            if (dataItem.Fields.ContainsKey(fieldName))
            {
                return true;
            }
            if (dataItem.Items.Count == 0)
            {
                if (dataItem.Fields.ContainsKey(fieldName))
                {
                    return true;
                }
                return false;
            }

            foreach (IDataItem item in dataItem.Items)
            {
                if (IsFieldInDataItem(fieldName, item))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Searches each root item of DataContext in order and returns as soon as one yields a
        /// match. With no match, both properties of the returned DataModel are null, which callers
        /// test through DataItem.
        /// </summary>
        private DataModel GetDataModel(IPageInfo pageInfo, string fulldataItemName)
        {
            DataModel dataProp = new DataModel();

            foreach (IDataItem item in pageInfo.DataContext)
            {
                // The root item's own name starts the dotted path.
                GetDataItem(dataProp, item, fulldataItemName, item.Name);
                if (dataProp.DataItem != null)
                {
                    return dataProp;
                }
            }
            return dataProp;
        }
        /// <summary>
        /// 获取与数据实体关联的数据项
        /// </summary>
        /// <param name="dataProp"></param>
        /// <param name="dataItem"></param>
        /// <param name="fulldataItemName"></param>
        /// <param name="parentItemName"></param>
        private void GetDataItem(DataModel dataProp, IDataItem dataItem, string fulldataItemName, string parentItemName)
        {
            // A match records the item and its path, e.g. root 'Order' with child 'Lines' gives
            // 'Order.Lines', and stops the descent below it. Sibling subtrees are still walked, so
            // within one root item a later match overwrites an earlier one.
            if (dataItem.DataType.FullTypeName == fulldataItemName)
            {
                dataProp.DataItem = dataItem;
                dataProp.PathFullName = parentItemName;
                return;
            }
            foreach (IDataItem item in dataItem.Items)
            {
                // Each level adds '.' and the child's name to the path.
                GetDataItem(dataProp, item, fulldataItemName, parentItemName + "." + item.Name);
            }
        }

        /// <summary>
        /// 根据数据项获取查询方案
        /// </summary>
        /// <param name="pageInfo"></param>
        /// <param name="dataModel"></param>
        /// <returns></returns>
        private List<IQueryPlan> GetChangedQueryPlans(IPageInfo pageInfo, DataModel dataModel)
        {
            List<IQueryPlan> queryPlans = new List<IQueryPlan>();
            foreach (IQueryPlan plan in pageInfo.QueryPlans)
            {
                // Plans are matched by exact string equality of DataSource with the dotted path,
                // so a plan bound to a parent or child item is not included.
                if (plan.DataSource == dataModel.PathFullName)
                {
                    queryPlans.Add(plan);
                }
            }
            return queryPlans;
        }
        /// <summary>
        /// Collects the query views whose QueryPlanName equals the name of any plan bound to the
        /// data item's path; the page's query views are read again for each plan.
        /// </summary>
        private List<IQueryViewInfo> GetChangedQueryView(IPageInfo pageInfo, DataModel dataModel)
        {
            List<IQueryViewInfo> queryViews = new List<IQueryViewInfo>();

            List<IQueryPlan> changedPlans = GetChangedQueryPlans(pageInfo, dataModel);
            foreach (IQueryPlan plan in changedPlans)
            {
                var allViews = pageInfo.Views.Where(v => v is IQueryViewInfo).Cast<IQueryViewInfo>().ToList();
                foreach (var view in allViews)
                {
                    if (view.QueryPlanName == plan.Name)
                    {
                        queryViews.Add(view);
                    }
                }
            }
            return queryViews;
        }
        /// <summary>
        /// Only views whose runtime type is DataSouceBindingView or derives from it are candidates,
        /// and they match by exact equality of DataSource with the given path; views of other types
        /// are never returned.
        /// </summary>
        private List<IBaseView> GetChangedViews(IPageInfo pageInfo, string dataSourceName)
        {
            List<IBaseView> views = new List<IBaseView>();

            List<DataSouceBindingView> dataViews = pageInfo.Views.Where(v => v is DataSouceBindingView).Cast<DataSouceBindingView>().ToList();
            for (int i = 0, size = dataViews.Count; i < size; i++)
            {
                var dataview = dataViews[i];
                if (dataview.DataSource == dataSourceName)
                {
                    views.Add(dataview);
                }
            }
            return views;
        }

        /// <summary>
        /// Returns, in plan order, the filters whose Path equals the given path; the filter count
        /// is read once before the loop.
        /// </summary>
        private List<IComponentFilterInfo> GetQueryPlanFilters(IQueryPlan plan, string path)
        {
            List<IComponentFilterInfo> filters = new List<IComponentFilterInfo>();
            for (int i = 0, size = plan.Filters.Count; i < size; i++)
            {
                var filter = plan.Filters[i];
                if (filter.Path == path)
                {
                    filters.Add(filter);
                }
            }
            return filters;
        }
        /// <summary>
        /// Returns, in plan order, the orders whose Path equals the given path; the order count is
        /// read once before the loop.
        /// </summary>
        private List<IComponentOrderInfo> GetQueryPlanOrders(IQueryPlan queryPlan, string path)
        {
            List<IComponentOrderInfo> orders = new List<IComponentOrderInfo>();
            for (int i = 0, size = queryPlan.Orders.Count; i < size; i++)
            {
                var order = queryPlan.Orders[i];
                if (order.Path == path)
                {
                    orders.Add(order);
                }
            }
            return orders;
        }

        /// <summary>
        /// Maps each category that has at least one field with the given path to the list of those
        /// fields. Categories without a match get no entry, so an empty dictionary means no field
        /// uses the path.
        /// </summary>
        private Dictionary<IEntityCategoryInfo, List<IFormFieldInfo>> GetEntityViewFields(IEntityViewInfo entityView, string path)
        {
            Dictionary<IEntityCategoryInfo, List<IFormFieldInfo>> dic = new Dictionary<IEntityCategoryInfo, List<IFormFieldInfo>>();
            foreach (IEntityCategoryInfo catetory in entityView.Categories)
            {
                List<IFormFieldInfo> fields = new List<IFormFieldInfo>();
                if (catetory.Fields.Any(f => f.Path == path))
                {
                    // The list is added before it is filled; the dictionary holds the same list
                    // object, so the fields added below appear in it.
                    dic.Add(catetory, fields);
                    foreach (var field in catetory.Fields)
                    {
                        if (field.Path == path)
                        {
                            fields.Add(field);
                        }
                    }
                }
            }
            return dic;
        }
        /// <summary>
        /// Returns, in column order, the grid columns whose Path equals the given path.
        /// </summary>
        private List<IGridColumnInfo> GetGridColumns(IGridViewInfo gridView, string path)
        {
            List<IGridColumnInfo> columns = new List<IGridColumnInfo>();
            foreach (var column in gridView.Columns)
            {
                if (column.Path == path)
                {
                    columns.Add(column);
                }
            }
            return columns;
        }

        /// <summary>
        /// 清除引用视图为指定视图的地方
        /// </summary>
        /// <param name="pageInfo"></param>
        /// <param name="viewName"></param>
        private void ClearViewsRef(IPageInfo pageInfo, string viewName)
        {
            //将引用为删除的页面的子页签清除
            if (pageInfo.Views.Any(v => v is TabViewInfo))
            {
                // Unlike RemoveByDataItem, which removes whole tabs, this only blanks the ViewRef
                // of tabs pointing at the view and keeps the tab; only views of the TabViewInfo
                // type are searched.
                IEnumerable<TabViewInfo> tabViews = pageInfo.Views.Where(v => v is TabViewInfo).Cast<TabViewInfo>();
                foreach (var tabView in tabViews)
                {
                    foreach (var tab in tabView.Tabs)
                    {
                        if (tab.ViewRef == viewName)
                        {
                            tab.ViewRef = string.Empty;
                        }
                    }
                }
            }
            //将引用为删除的页面的分区去除
            foreach (var part in pageInfo.Layout.Parts)
            {
                // The view name is also dropped from each part of the page layout.
                part.ViewNames.Remove(viewName);
            }
        }

        /// <summary>
        /// Result of GetDataModel: the matched data item and the dotted path of names from its root
        /// DataContext item, which views and query plans carry as their DataSource. Both stay null
        /// when nothing matched.
        /// </summary>
        class DataModel
        {
            public string PathFullName
            {
                get; set;
            }
            public IDataItem DataItem
            {
                get; set;
            }

        }
        /// <summary>
        /// Extends DataModel with a single data field alongside the item and its path.
        /// </summary>
        class FieldModel : DataModel
        {
            public IDataFieldInfo Field
            {
                get; set;
            }
        }
    }
}
