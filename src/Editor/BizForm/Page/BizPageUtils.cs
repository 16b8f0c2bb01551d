/*
 * Builds and edits the metadata of a business form page in the designer. It turns entity
 * properties, query properties and action templates into grids, columns, form fields, toolbar
 * buttons and page-state entries, and merges resources from a detail template page into the
 * current one. The three setters must run before the instance methods: Context supplies the
 * metadata engine, BizPage sets both bizPage and the target page that the instance methods change,
 * and BizForm resolves the master persistent entity used to locate data items. A typical detail
 * import runs GetDetailField to find or create the master and detail data items, then
 * CreateGridView to build the grid and its columns, then ImportActions to fill the toolbar and
 * register action libraries. New components pass through MetadataRename, which appends a counter
 * until the name is free on the page, and through state helpers that append StateItemInfo entries,
 * keyed by component name, to the page's named states.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

using VALRELIO.Runtime.Metadata.Engine;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BizForm;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Query;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.BizMetadataSelect;
using VALRELIO.Studio.Controls.Common.Tree;
using VALRELIO.Studio.Controls.Editor.BizForm.DetailWizard;
using VALRELIO.Studio.Controls.Editor.Page;
using VALRELIO.Studio.Controls.Editor.Query;
using VALRELIO.Runtime.Metadata.Model.BizForm;
using System.IO;
using System.Drawing;
using VALRELIO.Studio.Controls.Editor.BizForm.BizEntity;

namespace VALRELIO.Studio.Controls.Editor.BizForm.Page
{
    /// <summary>
    /// Instance members read the fields assigned by the three setters, so calling them before
    /// Context and BizPage are set dereferences null; the static helpers depend only on the page
    /// and objects passed in.
    /// </summary>
    public class BizPageUtils
    {
        StudioContext context;
        /// <summary>
        /// Read through the context on every access, so replacing Context switches the engine used
        /// by later calls.
        /// </summary>
        IMetadataEngine engine { get { return context.Engine; } }

        /// <summary>
        /// 上下文
        /// </summary>
        public StudioContext Context { set { context = value; } }

        /// <summary>
        /// Always the TargetPage of bizPage; the BizPage setter assigns both together, and almost
        /// every instance method adds views, states, actions or data items to this page.
        /// </summary>
        IPageInfo page;
        BizPageInfo bizPage;

        /// <summary>
        /// 目标页面
        /// </summary>
        public BizPageInfo BizPage
        {
            // The value must not be null, because its TargetPage is read straight away.
            set
            {
                bizPage = value;
                page = bizPage.TargetPage;
            }
        }

        /// <summary>
        /// Persistent entity behind the form's master BizEntityInfo; GetDetailField matches data
        /// items against its FullName and ImportDetailByTemplate builds the new entity name from
        /// its Name.
        /// </summary>
        IPersistentEntityInfo masterEntity;
        BizFormInfo bizForm;

        /// <summary>
        /// 目标表单
        /// </summary>
        public BizFormInfo BizForm
        {
            set
            {
                // The master entity is resolved again only when a different form is assigned;
                // assigning null clears bizForm but leaves the previous masterEntity in place.
                if (bizForm != value)
                {
                    bizForm = value;
                    if (value != null)
                        masterEntity = (bizForm.MasterEntity as BizEntityInfo).TargetEntity;
                }

            }
        }
        /// <summary>
        /// 导入明细表
        /// </summary>
        /// <param name="detailBizEntity"></param>
        /// <param name="selectedProperties"></param>
        /// <param name="selectedActions"></param>
        /// <returns></returns>
        public GridViewInfo ImportDetailTable(IPersistentEntityInfo detailBizEntity, List<ImportProperyWrap> cols, List<ActionInfo> actions, List<string> actionLibs)
        {
            #region 绑定属性

            // Fails with null when the page has no master data item or the master entity has no
            // link property typed as the detail entity; on success detailItem may be a data item
            // newly added to the page's data context.
            IDataItem masterItem; IDataItem detailItem;
            if (!GetDetailField(detailBizEntity, out masterItem, out detailItem))
                return null;
            // Each entry in cols becomes one column, in list order, bound to the matching field of
            // detailItem.
            GridViewInfo grid = CreateGridView(masterItem, detailItem, cols);
            if (grid == null)
                return null;
            grid.Alias.Assign(detailBizEntity.Alias);
            #endregion

            #region 绑定操作

            // Toolbar[0] is the default category that CreateGridView always adds, so the index
            // exists whenever grid is non-null.
            ImportActions(actions, actionLibs, grid.Toolbar[0].Items);
            #endregion

            grid.Properties["Header"].Value = false;// 从业务表单中导入明细表,不在表单上显示，而是以表格绑定
            // The grid joins the page only after it is fully built; CreateGridView checks
            // page.Views for a free name but does not reserve it.
            page.Views.Add(grid);
            return grid;
        }

        /// <summary>
        /// Appends one toolbar button per action to owner and, when at least one action was given,
        /// registers each library key in the page's ResourceAction list without duplicates; with an
        /// empty action list the libraries are not registered.
        /// </summary>
        public void ImportActions(List<ActionInfo> actions, List<string> actionLibs, System.Collections.Generic.IList<IToolbarItemInfo> owner)
        {
            #region 绑定操作

            foreach (ActionInfo item in actions)
            {
                // Besides building the button, this also adds the action to page.Actions if its
                // name is new and writes the state entries configured on the action.
                ToolbarItemInfo toolbarItem = CreateToolbarItemByActionLib(item, page);
                // Order is the button's index at the moment it is appended: with two items already
                // in owner the new button gets Order 2.
                toolbarItem.Order = owner.Count;
                owner.Add(toolbarItem);
            }
            // 操作库,导入
            if (actions.Count > 0)
            {
                // A missing value, or a value of another type, yields null here and is replaced by
                // a new ResourceAction stored on the page.
                ResourceAction resAction = page.Properties["ResourceAction"].Value as ResourceAction;
                if (resAction == null)
                {
                    resAction = new ResourceAction();
                    page.Properties["ResourceAction"].Value = resAction;
                }
                foreach (string libKey in actionLibs)
                {
                    // Libraries are compared by LibraryName, so a key already listed is not added
                    // a second time.
                    if (resAction.Items.Count(r => r.LibraryName == libKey) == 0)
                    {
                        resAction.Items.Add(new ResourceActionItem() { LibraryName = libKey });
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// 根据明细结构创建对应的表格
        /// </summary>
        /// <param name="gridDataItem"></param>
        /// <param name="dataItem"></param>
        /// <param name="cols"></param>
        /// <returns></returns>
        public GridViewInfo CreateGridView(IDataItem mastEntityDataItem, IDataItem dataItem, List<ImportProperyWrap> cols)
        {
            // Any exception while building the grid is shown to the user and turned into a null
            // result, which ImportDetailTable checks.
            try
            {
                GridViewInfo grid = new GridViewInfo();
                string gridId = "gridView";
                int gridni = 1;
                // Probes only the keys of page.Views: with "gridView" and "gridView1" taken the
                // loop tries gridView1, then gridView2, and stops there; the grid name does not go
                // through MetadataRename.
                while (page.Views.ContainsKey(gridId))
                {
                    gridId = string.Format("gridView{0}", gridni);
                    gridni++;
                }
                grid.Name = gridId;
                // The data source is the dotted path from the master item to the detail item, for
                // example a master item "Order" with detail item "Lines" gives "Order.Lines".
                grid.DataSource = mastEntityDataItem.Name + "." + dataItem.Name;
                string dataFullName = dataItem.DataType.FullTypeName;
                IPersistentEntityInfo dataEntity = engine.GetObject<IPersistentEntityInfo>(dataFullName);

                // 获取列
                foreach (ImportProperyWrap importProperyWrap in cols)
                {
                    // The field is looked up by name in the detail data item and handed to
                    // CreateGridCol together with the wrapped property, which decides editability.
                    IDataFieldInfo field = DataItemHelper.GetFieldByName(dataItem, importProperyWrap.FieldName);
                    GridColumnInfo col = CreateGridCol(this.page, field, importProperyWrap.Property);
                    grid.Columns.Add(col);
                }

                // The default toolbar category is created under the grid's name and then renamed
                // until no other component on the page uses that name.
                ToolbarCategoryInfo category = Studio.Controls.Editor.Page.PageUIUtils.CreateToolbarCategoryInfo(grid.Name, null);
                MetadataRename(this.page, category);
                category.Alias.SetValue(System.Globalization.CultureInfo.CurrentCulture, "默认");
                grid.Toolbar.Add(category);

                // Disables the whole grid in the approval state, if the page defines one.
                SetViewApprovalState(this.page, grid);
                return grid;
            }
            catch (Exception ex)
            {
                UIUtils.ShowError(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 生成表格列
        /// </summary>
        /// <param name="page"></param>
        /// <param name="dataField"></param>
        /// <param name="property"></param>
        /// <returns></returns>
        static GridColumnInfo CreateGridCol(IPageInfo page, IDataFieldInfo dataField, IPropertyInfo property)
        {
            // The column receives an inline editor only when the property can be both modified and
            // saved; in every other case it is instead listed as read-only or disabled in the page
            // states.
            GridColumnInfo col = PageUIUtils.CreateGridColumn(dataField);
            MetadataRename(page, col);
            bool canModify = BizFormHelper.CanModeify(property);
            bool canSave = BizFormHelper.CanSave(property);
            // 可编辑
            if (canModify)
            {
                // 只读状态
                if (canSave)
                {
                    col.Editor = CreateBaseField(col);
                }
            }
            // This condition is the exact complement of the editor branch above, so each column
            // gets either an editor or state entries, never both and never neither.
            if (!canSave || !canModify)
            {
                SetComponetState(page, col);
            }

            return col;
        }

        /// <summary>
        /// 设置页面为审批态
        /// </summary>
        /// <param name="page"></param>
        /// <param name="component"></param>
        static void SetViewApprovalState(IPageInfo page, IBaseComponent component)
        {
            // Pages without this state are left unchanged.
            string approvalKey = "STATE_APPROVAL";
            if (page.States.Contains(approvalKey))
            {
                page.States[approvalKey].Items.Add(new StateItemInfo()
                {
                    ReferenceName = component.Name,
                    Disabled = StateItemType.Yes
                });
            }
        }

        /// <summary>
        /// 设置装填时的只读
        /// </summary>
        /// <param name="page"></param>
        /// <param name="component"></param>
        static void SetComponetState(IPageInfo page, IBaseComponent component)
        {
            // The column stays visible but becomes read-only in the add, add-child and edit states
            // and is disabled in the view state; states the page lacks are skipped.
            string[] readOnlyStateKeys = new string[] { "STATE_ADD", "STATE_ADD_CHILD", "STATE_EDIT" };
            foreach (var stateKey in readOnlyStateKeys)
            {
                if (page.States.Contains(stateKey))
                {
                    page.States[stateKey].Items.Add(new StateItemInfo()
                    {
                        ReferenceName = component.Name,
                        ReadOnly = StateItemType.Yes
                    });
                }
            }
            string displayKey = "STATE_VIEW";
            if (page.States.Contains(displayKey))
            {
                page.States[displayKey].Items.Add(new StateItemInfo()
                {
                    ReferenceName = component.Name,
                    Disabled = StateItemType.Yes
                });
            }
        }

        /// <summary>
        /// 获取能与当前实体关联的明细数据集字段
        /// </summary>
        /// <param name="info"></param>
        /// <param name="mastItem">主表数据集</param>
        /// <param name="detailItem">明细数据集</param>
        /// <returns></returns>
        public bool GetDetailField(IPersistentEntityInfo detailEntity, out IDataItem mastItem, out IDataItem detailItem)
        {
            // Both outputs are cleared first so that the false paths leave no stale values,
            // although mastItem can stay set when false is returned after the master item was
            // found.
            mastItem = null;
            detailItem = null;
            if (page.DataContext == null)
                return false;
            // 设置明细实体，并载入字段
            foreach (IDataItem item in page.DataContext)
            {
                // The master data item is recognised by its type name equalling the master
                // entity's full name; if it exists but yields no detail item, the scan carries on
                // with the remaining items.
                if (item.DataType.FullTypeName == masterEntity.FullName)
                {
                    mastItem = item;
                    foreach (IDataItem child in item.Items)
                    {
                        // An existing child typed as the detail entity is reused, which keeps
                        // repeated imports from adding the same data item twice.
                        if (child.DataType != null && child.DataType.FullTypeName == detailEntity.FullName)
                        {
                            detailItem = child;
                            return true;
                        }
                    }
                    // When several link properties point to the detail entity, the first one
                    // returned decides the data item's name.
                    ILinkPropertyInfo property = masterEntity.GetAllLinkProperties().FirstOrDefault(p => p.DataType.FullTypeName == detailEntity.FullName);
                    if (property != null)
                    {
                        string fieldName = property.Name;
                        IDataItem dataItem = CreateDataItemByEntity(detailEntity, fieldName);
                        //重要 解决创建表单实体字段无法绑定的问题
                        dataItem.DataType.IsCollection = property.IsCollection;
                        // Every property of the detail entity, link properties included, becomes a
                        // field; properties with a reference configuration also add the referenced
                        // field through AddRefContextField.
                        foreach (IPropertyInfo ppt in detailEntity.GetAllProperties())
                        {
                            IDataFieldInfo field = CreateDataField(ppt);
                            dataItem.Fields.Add(field);
                            AddRefContextField(ppt, dataItem);
                        }
                        // Adding the new item under the master item means the next call finds it
                        // in the child loop above instead of creating it again.
                        item.Items.Add(dataItem);
                        detailItem = dataItem;
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// 创建数据字段
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static DataFieldInfo CreateDataField(IPropertyInfo property)
        {
            // Maps key, nullability, multilingual flag, data type and alias from the property;
            // IsCustomField is false because the field mirrors an entity property, and
            // IsLinkProperty records whether the property is a link.
            DataFieldInfo dataField = null;
            dataField = new DataFieldInfo();
            dataField.Name = property.Name;
            dataField.PrimaryKey = property.IsKey;
            dataField.AllowBlank = property.IsNullable;
            dataField.IsI18n = property.IsMultilingual;
            dataField.DataType = property.DataType.DeepClone();
            dataField.IsCustomField = false;
            dataField.Alias.Assign(property.Alias);
            dataField.IsLinkProperty = property is ILinkPropertyInfo;
            return dataField;
        }
        /// <summary>
        /// 将属性转为数据项
        /// </summary>
        /// <param name="linkProp"></param>
        /// <returns></returns>
        public static DataItem CreateDataItemByLinkPropertyInfo(ILinkPropertyInfo linkProp)
        {
            // The item's name is the link property's own name and its data type comes from a
            // DeepClone of the link's type.
            DataItem dataItem = new DataItem();
            dataItem.Alias.Assign(linkProp.Alias);
            dataItem.DataType = linkProp.DataType.DeepClone();
            dataItem.Name = linkProp.Name;
            return dataItem;
        }
        /// <summary>
        /// 通过实体与数据项名创建新的数据项
        /// </summary>
        /// <param name="property"></param>
        /// <param name="dataItemName"></param>
        /// <returns></returns>
        public static IDataItem CreateDataItemByEntity(IEntityInfo entityInfo, string dataItemName)
        {
            // Unlike CreateDataItemByLinkPropertyInfo, the name is supplied by the caller and the
            // data type is filled in on the new item's existing DataType as a business entity
            // reference to entityInfo.
            DataItem dataItem = new DataItem();
            dataItem.Name = dataItemName;
            dataItem.Alias.Assign(entityInfo.Alias);
            dataItem.DataType.BasicType = BasicDataType.BizEntity;
            dataItem.DataType.FullTypeName = entityInfo.FullName;
            return dataItem;
        }

        /// <summary>
        /// 生成BaseField
        /// </summary>
        /// <param name="col"></param>
        /// <returns></returns>
        public static IBaseField CreateBaseField(GridColumnInfo col)
        {
            // TextBox is assigned before the switch and again in the default case, so any column
            // type without its own case still gets a text box.
            IBaseField field = new BaseField();
            field.Alias.Assign(col.Alias);
            field.Path = col.Path;
            field.Type = ComponentType.TextBox;
            // Several column types share one editor: Lookup and DropDown both give DropDown, and
            // Textarea and Memo both give TextArea; a Number column, for example, gets a
            // NumberField.
            switch (col.ColumnType)
            {
                case GridColumnType.Text:
                    field.Type = ComponentType.TextBox;
                    break;
                case GridColumnType.Date:
                    field.Type = ComponentType.DateField;
                    break;
                case GridColumnType.Checked:
                    field.Type = ComponentType.CheckBox;
                    break;
                case GridColumnType.Html:
                    field.Type = ComponentType.HtmlEditor;
                    break;
                case GridColumnType.DropDown:
                    field.Type = ComponentType.DropDown;
                    break;
                case GridColumnType.Lookup:
                    field.Type = ComponentType.DropDown;
                    break;
                case GridColumnType.DateTime:
                    field.Type = ComponentType.DateTime;
                    break;
                case GridColumnType.Number:
                    field.Type = ComponentType.NumberField;
                    break;
                case GridColumnType.Rating:
                    field.Type = ComponentType.Rating;
                    break;
                case GridColumnType.Textarea:
                    field.Type = ComponentType.TextArea;
                    break;
                case GridColumnType.File:
                    field.Type = ComponentType.File;
                    break;
                case GridColumnType.Button:
                    field.Type = ComponentType.FormButton;
                    break;
                case GridColumnType.Memo:
                    field.Type = ComponentType.TextArea;
                    break;
                default:
                    field.Type = ComponentType.TextBox;
                    break;
            }

            return field;
        }

        /// <summary>
        /// 获取数据项对应的可导入的属性列表
        /// </summary>
        /// <param name="dataItem"></param>
        public List<ImportProperyWrap> GetDataItemProperties(IDataItem dataItem)
        {
            // Returns an empty list for source types other than persistent and query entities.
            IRootMetadataObject rootObj = engine.TryGetObject(dataItem.DataType.FullTypeName);
            IPersistentEntityInfo entity = null;
            List<ImportProperyWrap> proepertyInfos = new List<ImportProperyWrap>();

            // For a persistent entity each property is wrapped with a null field name, so these
            // wraps carry no dotted field path.
            if (rootObj.ObjectType == RootObjectType.PersistentEntity)
            {
                entity = rootObj as IPersistentEntityInfo;
                foreach (var item in entity.GetAllProperties())
                {
                    proepertyInfos.Add(new ImportProperyWrap(entity, item, null));
                }
            }
            else if (rootObj.ObjectType == RootObjectType.QueryEntity)
            {
                // For a query entity the list starts with its own properties, keyed by their
                // names, and then has the unmapped entity properties inserted in front of them.
                QueryEntityInfo queryEntity = rootObj as QueryEntityInfo;
                string detailEntityName = bizPage.DetailEntityName;
                string detailEntityAlias = queryEntity.EntityAlias;
                foreach (var item in queryEntity.GetAllProperties())
                {
                    proepertyInfos.Add(new ImportProperyWrap(queryEntity, item, item.Name));
                }
                //先实体的属性，然后额外的属性

                UnionQueryAndEntityFields(proepertyInfos, queryEntity, null);

                // When the page names a detail entity and the query joins it, the unmapped
                // properties of that joined entity are inserted at the front as well, so the final
                // order is joined-entity extras, then main-entity extras, then query properties.
                if (!string.IsNullOrWhiteSpace(detailEntityName))
                {
                    string detailKeyName = string.Empty;
                    IJoinInfo join = null;

                    // The first join whose entity name equals the page's detail entity name is
                    // used.
                    foreach (var item in queryEntity.Joins)
                    {
                        if (item.EntityName == detailEntityName)
                        {
                            join = item;
                            break;
                        }
                    }
                    if (join != null)
                    {
                        UnionQueryAndEntityFields(proepertyInfos, queryEntity, join);
                    }
                }

                entity = queryEntity.Entity as IPersistentEntityInfo;
            }
            return proepertyInfos;

        }
        /// <summary>
        /// 合并查询实体的实体属性与查询实体外的实体属性
        /// </summary>
        /// <param name="proepertyInfos"></param>
        /// <param name="queryEntity"></param>
        /// <param name="join"></param>
        public void UnionQueryAndEntityFields(List<ImportProperyWrap> proepertyInfos, IQueryEntityInfo queryEntity, IJoinInfo join)
        {
            // Collects the non-link properties of the main entity (join null) or of the joined
            // entity that no query property already maps, and inserts them at the start of
            // proepertyInfos.
            List<ImportProperyWrap> extPropertyInfos = new List<ImportProperyWrap>();
            IPropertyInfo[] querytProperties = queryEntity.GetAllProperties();//需要移除的属性
            IEntityInfo entity = null;
            string entityAlias = null;
            // The alias chosen here is what mappings are compared against, so main-entity and
            // joined-entity properties are only treated as covered by mappings under their own
            // alias.
            if (join == null)
            {
                entity = queryEntity.Entity;
                entityAlias = queryEntity.EntityAlias;
            }
            else
            {
                entity = join.Entity;
                entityAlias = join.JoinAlias;
            }
            string entityFullName = queryEntity.FullName;
            foreach (var item in entity.GetAllProperties())
            {
                bool isFind = false;
                // Link properties are never offered as extra fields.
                if (item is ILinkPropertyInfo)
                    continue;
                string fieldName = item.Name;
                // For a joined entity the comparison and the resulting wrap both use the display
                // name from QueryEntityUtil rather than the raw property name.
                if (join != null)
                {
                    fieldName = QueryEntityUtil.GetProperyDisplayName(item, join);
                }
                foreach (var prop in querytProperties)
                {
                    if (prop is QueryPropertyInfo)
                    {
                        // Key query properties are skipped while searching, so an entity property
                        // mapped only by a key query property is still reported as extra.
                        if (prop.IsKey)
                            continue;
                        QueryPropertyInfo queryProperty = prop as QueryPropertyInfo;
                        IQueryPropertyMapping[] mappings = queryProperty.Mappings.ToArray();
                        for (int mpi = 0; mpi < mappings.Length; mpi++)
                        {
                            IQueryPropertyMapping mapping = mappings[mpi];
                            // Example: entity properties Code, Name and Remark with query mappings
                            // for Code and Name under the same alias leave only Remark to be
                            // added.
                            if (mapping.RelatedEntityAlias == entityAlias && mapping.PropertyName == fieldName)
                            {
                                isFind = true;
                                break;
                            }
                        }
                        if (isFind)
                            break;
                    }
                }
                if (!isFind)
                {
                    extPropertyInfos.Add(new ImportProperyWrap(entity, item, fieldName));
                }
            }
            // InsertRange at index 0 keeps the extras in entity order but places them ahead of
            // everything already in the list.
            proepertyInfos.InsertRange(0, extPropertyInfos);
        }
        /// <summary>
        /// 导入属性字段
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="selectedFields"></param>
        /// <param name="mastItem"></param>
        /// <param name="detailItem"></param>
        public void ImportFieldes(object targetModel, List<ImportProperyWrap> properties, DataSouceBindingView grid)
        {
            // The data source's root object is resolved once and shared by every ImportField call;
            // fields are imported in the order of the list.
            IRootMetadataObject dataSourceObj = context.Engine.TryGetObject(grid.DataSourceObject.DataType.FullTypeName);
            foreach (ImportProperyWrap wrap in properties)
            {
                ImportField(targetModel, grid, dataSourceObj, wrap);
            }
        }

        /// <summary>
        /// Each wrap becomes a data field on the grid's data source and then a grid column or form
        /// field in targetModel; for any other kind of targetModel only the data field is added.
        /// </summary>
        void ImportField(object targetModel, DataSouceBindingView grid, IRootMetadataObject sourceObject, ImportProperyWrap propertyWrap)
        {
            if (sourceObject.ObjectType == RootObjectType.QueryEntity)
            {
                // 如果添加的字段不是主查询实体字段  则添加引用查询添加字段
                IQueryEntityInfo query = sourceObject as IQueryEntityInfo;
                string detailKeyName = null;
                // Marks the query as modified for this form only when a new query property was
                // actually created.
                if (AddQueryEntityField(propertyWrap, query, out detailKeyName))
                    context.DirtyObjects.Add(bizForm, query, DirtyState.Modify);

                // 如果存在关联查询关系则需要添加查询实体与实体之间的引用属性
                if (!string.IsNullOrWhiteSpace(detailKeyName))
                {
                    //如果已经存在则不需要创建
                    IDataFieldInfo df = DataItemHelper.GetFieldByName(grid.DataSourceObject, detailKeyName);
                    if (df == null)
                    {
                        // The key field is named with the key's display name from
                        // AddQueryEntityField, so rows of the joined entity can be referenced
                        // through the grid's data source.
                        AddPageContextField(new ImportProperyWrap(propertyWrap.Entity, propertyWrap.Entity.EntityKey.KeyProperty, detailKeyName), grid);
                    }
                }
            }
            // An existing field of the same name is removed first, so re-importing a property
            // replaces its field instead of adding a duplicate name.
            IDataFieldInfo defaultField = DataItemHelper.GetFieldByName(grid.DataSourceObject, propertyWrap.FieldName);
            if (defaultField != null)
            {
                grid.DataSourceObject.Fields.Remove(defaultField);
            }
            defaultField = AddPageContextField(propertyWrap, grid);
            if (targetModel is MetadataList<IGridColumnInfo>)
            {
                // 表格
                MetadataList<IGridColumnInfo> targetColumns = targetModel as MetadataList<IGridColumnInfo>;
                GridColumnInfo col = CreateGridCol(page, defaultField, propertyWrap.Property);
                targetColumns.Add(col);
                // Order is set after the add, so it equals the new column's index: the third
                // column gets 2.
                col.Order = targetColumns.Count - 1;
            }
            else if (targetModel is IEntityCategoryInfo)
            {
                // 属性表格
                IEntityCategoryInfo targetColumns = targetModel as IEntityCategoryInfo;
                // The field's Order is set inside CreateEntityGridField before the add and
                // overwritten below after it, so the later value is the one kept.
                FormFieldInfo formField = CreateEntityGridField(propertyWrap, defaultField, targetColumns);

                targetColumns.Fields.Add(formField);
                formField.Order = targetColumns.Fields.Count - 1;
            }
        }

        FormFieldInfo CreateEntityGridField(ImportProperyWrap propertyWrap, IDataFieldInfo dataField, IEntityCategoryInfo items)
        {
            // The component type is chosen in two passes; the second pass, driven by the business
            // data type, overrides the first when both apply, so an enum whose data type maps to
            // Number ends up as a DecimalField.
            BizPropertyType type = BizFormUtils.GetBizPropertyType(propertyWrap.Property);
            // Enum properties ask CreateFormField for the multi-value variant.
            bool isMul = type == BizPropertyType.Enum;
            FormFieldInfo newItem = PageUIUtils.CreateFormField(dataField, isMul);
            newItem.Order = items.Fields.Count - 1;

            switch (type)
            {
                case BizPropertyType.Enum:
                    newItem.Type = ComponentType.DropDown;
                    break;
                case BizPropertyType.File:
                    newItem.Type = ComponentType.File;
                    break;
                // Reference properties keep whatever component CreateFormField chose.
                case BizPropertyType.ReferToEntity:
                case BizPropertyType.ReferToView:
                    break;
            }

            BizDataType bDataType = BizFormUtils.DataTypeToBizDataType(propertyWrap.Property.DataType, propertyWrap.Property);
            switch (bDataType)
            {
                case BizDataType.Number:
                case BizDataType.Currency:
                    newItem.Type = ComponentType.DecimalField;
                    // Number and currency fields always show their decimals.
                    newItem.Properties["AlwaysDisplayDecimals"].Value = true;
                    break;
                case BizDataType.DateTime:
                    newItem.Type = ComponentType.DateTime;
                    break;
                case BizDataType.MultilingualText:
                    newItem.Type = ComponentType.MultilingualText;
                    break;
                case BizDataType.Html:
                    newItem.Type = ComponentType.Html;
                    break;
            }

            // The form field is renamed after its type is set, so a clashing name gets a numeric
            // suffix before the field is added to the category.
            MetadataRename(page, newItem);
            return newItem;
        }

        /// <summary>
        /// 添加一个上下文到当前表单实体
        /// </summary>
        /// <param name="propertyInfo"></param>
        /// <param name="grid"></param>
        /// <returns></returns>
        static DataFieldInfo AddPageContextField(ImportProperyWrap propertyWrap, DataSouceBindingView grid)
        {
            // The data field is built from the property and then renamed to the wrap's field name,
            // which may be a query display name rather than the property name.
            DataFieldInfo dataField = PageUIUtils.GetDataField(propertyWrap.Property, null);
            dataField.Name = propertyWrap.FieldName;
            IDataItem dataItem = grid.DataSourceObject;
            //如果已经添加则不会添加，以便生成代码
            if (grid.DataSourceObject.DataType.BasicType == BasicDataType.BizEntity)
            {
                //如果是引用属性，就要追加一个字段
                if (propertyWrap.Property.ExtData.HasExtendData("RefPropertyConfig"))
                {
                    AddRefContextField(propertyWrap.Property, dataItem);
                }
            }
            // This method does not check for an existing field of the same name; ImportField
            // removes one before calling, and the key-field path checks for null first.
            dataItem.Fields.Add(dataField);
            return dataField;
        }

        /// <summary>
        /// 如果已经添加则不会添加
        /// 如果只添加两级别则记录真正的字段
        /// </summary>
        /// <param name="property"></param>
        private static void AddRefContextField(IPropertyInfo property, IDataItem dataItem)
        {
            // Reads a reference configuration stored as XML in the property's extension data;
            // XElement.Parse throws on malformed XML and nothing here catches it.
            string cnfValue = property.ExtData.GetValue("RefPropertyConfig");
            if (!string.IsNullOrEmpty(cnfValue))
            {
                // The XML is parsed once per element read; a missing DisplayProperty or
                // LinkPropertyName element counts as an empty string.
                XElement ele = XElement.Parse(cnfValue).Element("DisplayProperty");
                string displayName = ele == null ? "" : ele.Value;
                ele = XElement.Parse(cnfValue).Element("LinkPropertyName");
                string refProperyName = ele == null ? "" : ele.Value;
                // Both values must be non-blank, and the link property must exist on the
                // property's own entity, before anything is added.
                if (!string.IsNullOrWhiteSpace(refProperyName) && !string.IsNullOrWhiteSpace(displayName))
                {
                    IPropertyInfo refPpt = property.Entity.GetAllProperties().FirstOrDefault(p => p.Name == refProperyName);
                    if (refPpt != null)
                    {
                        //如果已经存在则不需要创建
                        if (!dataItem.Fields.ContainsKey(refProperyName))
                        {
                            DataFieldInfo df = new DataFieldInfo() { Name = refProperyName, DataType = refPpt.DataType.Clone(), IsLinkProperty = refPpt is ILinkPropertyInfo };
                            df.Alias.Assign(refPpt.Alias);
                            dataItem.Fields.Add(df);
                            // For a link property a nested data item is built holding only the
                            // target entity's key field and, if found, the display field; for
                            // example LinkPropertyName Customer with DisplayProperty Name gives a
                            // Customer field whose nested item holds the customer key and Name.
                            if (refPpt is LinkPropertyInfo)
                            {
                                // The target entity is resolved through the link's relation engine
                                // by the link's type name; if it is not found the field stays
                                // without a nested item.
                                IPersistentEntityInfo ret = (refPpt as ILinkPropertyInfo).Relation.Engine.TryGetObject<IPersistentEntityInfo>(refPpt.DataType.FullTypeName);
                                if (ret != null)
                                {
                                    //构造二级引用的数据项，只有主键与显示属性

                                    df.DataItem = new DataItem();
                                    DataFieldInfo keyDf = new DataFieldInfo()
                                    {
                                        Name = ret.EntityKey.KeyProperty.Name,
                                        DataType = ret.EntityKey.KeyProperty.DataType.Clone(),
                                        IsLinkProperty = ret.EntityKey.KeyProperty is ILinkPropertyInfo
                                    };
                                    keyDf.Alias.Assign(ret.EntityKey.KeyProperty.Alias);
                                    df.DataItem.Fields.Add(keyDf);
                                    // If the display property does not exist on the target entity,
                                    // the nested item carries only the key field.
                                    IPropertyInfo property2 = ret.GetAllProperties().FirstOrDefault(p => p.Name == displayName);
                                    if (property2 != null)
                                    {
                                        DataFieldInfo displayDf = new DataFieldInfo()
                                        {
                                            Name = property2.Name,
                                            DataType = property2.DataType.Clone(),
                                            IsLinkProperty = property2 is ILinkPropertyInfo
                                        };
                                        displayDf.Alias.Assign(property2.Alias);
                                        df.DataItem.Fields.Add(displayDf);
                                    }
                                }
                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        /// 添加查询属性
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="query"></param>
        static bool AddQueryEntityField(ImportProperyWrap propertyWrap, IQueryEntityInfo query, out string detailKeyName)
        {
            // Returns true only when a new query property was created; detailKeyName reports the
            // display name of a joined entity's key when the key had to be added as well.
            detailKeyName = string.Empty;
            IQueryPropertyInfo[] queryProperties = query.GetAllQueryProperties();
            // A query property already named like the wrap's field name ends the call with no
            // change.
            foreach (IPropertyInfo item in queryProperties)
            {
                if (item.Name == propertyWrap.FieldName)
                    return false;
            }
            IPropertyInfo property = propertyWrap.Property;
            string entityFullName = propertyWrap.Entity.FullName;
            //查询实体中是否存在当前属性的所属实体
            string joinAlias = string.Empty;
            // The property must belong either to a joined entity or to the query's main entity;
            // properties of any other entity are ignored.
            IJoinInfo join = QueryEntityUtil.GetJoinAliasByEntityName(query, entityFullName);
            if (join != null)
            {
                joinAlias = join.JoinAlias;
                // For a non-key property of a joined entity, the entity's key is added first
                // through a recursive call so the joined rows can be identified; the recursive
                // call's own result is not used.
                if (property != property.Entity.EntityKey.KeyProperty)
                {
                    string keyDisplayName = QueryEntityUtil.GetProperyDisplayName(property.Entity.EntityKey.KeyProperty, join);
                    AddQueryEntityField(new ImportProperyWrap(propertyWrap.Entity, property.Entity.EntityKey.KeyProperty, keyDisplayName), query, out detailKeyName);
                    // Assigned after the recursive call, because that call overwrites the out
                    // parameter with an empty string.
                    detailKeyName = keyDisplayName;
                }
            }
            else if (query.EntityName == entityFullName)
            {
                joinAlias = query.EntityAlias;
            }
            else
            {
                return false;//不处理
            }
            //检查是否存在查询表达式
            string dataPath = propertyWrap.FieldName;
            bool isExist = false;
            // A mapping with the same alias and property path counts as already present, even when
            // the query property carrying it has a different name.
            foreach (var q in queryProperties)
            {
                foreach (var item in q.Mappings)
                {
                    if (item.RelatedEntityAlias == joinAlias && item.PropertyName == dataPath)
                    {
                        isExist = true;
                        break;
                    }
                }
                if (isExist)
                    break;
            }
            //如果不存在
            if (!isExist)
            {
                // The new query property is built for the resolved join, or with a null join for a
                // main-entity property.
                IQueryPropertyInfo queryProp = QueryEntityUtil.CreateQueryProperty(query, property, dataPath, join);
                query.Properties.Add(queryProp);
                return true;//添加了查询属性到查询实体
            }
            return false;
        }
        /// <summary>
        /// 将操作模板转为工具栏项
        /// 属性来源操作模板
        /// </summary>
        /// <param name="wrap"></param>
        /// <returns></returns>
        static ToolbarItemInfo CreateToolbarItemByActionLib(IActionInfo action, IPageInfo page)
        {
            // The button name is "btn" plus the action name, for example btnSave, becoming
            // btnSave1, btnSave2 and so on while that name is taken on the page.
            ToolbarItemInfo item = new ToolbarItemInfo();
            item.Name = string.Format("btn{0}", action.Name);
            MetadataRename(page, item);
            item.Type = ComponentType.FormButton;
            item.Alias.Assign(action.Alias as MultilingualField);
            item.Properties["Icon"].Value = action.Icon;
            item.Properties["Text"].Value = action.Text.DeepClone();
            item.Properties["Tooltip"].Value = action.Tooltip.DeepClone();
            // 页面上使用过的操作
            action.IsImported = true;
            if (!page.Actions.ContainsKey(action.Name))
            {
                page.Actions.Add(action);
            }
            // The button refers to the action by name.
            item.Properties["Action"].Value = action.Name;
            SetActionPageState(action, item, page);
            return item;
        }

        /// <summary>
        /// 导入操作库
        /// </summary>
        /// <param name="isUsedLib"></param>
        static void ImportActionLib(IPageInfo page, string actionLibKey)
        {
            // Blank keys are ignored; otherwise this performs the same lazy creation and duplicate
            // check on ResourceAction as the loop in ImportActions, for a single library.
            if (!string.IsNullOrWhiteSpace(actionLibKey))
            {
                ResourceAction resAction = page.Properties["ResourceAction"].Value as ResourceAction;
                if (resAction == null)
                {
                    resAction = new ResourceAction();
                    page.Properties["ResourceAction"].Value = resAction;
                }
                if (resAction.Items.Count(r => r.LibraryName == actionLibKey) == 0)
                {
                    resAction.Items.Add(new ResourceActionItem() { LibraryName = actionLibKey });
                }
            }
        }
        /// <summary>
        /// 设置页面动作的状态，启用也停用
        /// </summary>
        /// <param name="action"></param>
        /// <param name="toolbarItem"></param>
        static void SetActionPageState(IActionInfo action, IBaseComponent component, IPageInfo page)
        {
            // The state configuration is XML in the action's extension data; an empty value adds
            // no state entries, and XElement.Parse throws on malformed XML.
            string stateCfg = action.ExtData.GetValue("S_ActionStateCfg");
            if (!string.IsNullOrEmpty(stateCfg))
            {
                XElement cfgEle = XElement.Parse(stateCfg);
                if (cfgEle != null)
                {
                    IEnumerable<XElement> states = cfgEle.Elements("States");
                    if (states == null)
                        return;
                    // Each child of the root is read as one state, its local name matched against
                    // the page's state keys; unknown state names are skipped.
                    foreach (XElement state in cfgEle.Nodes())
                    {
                        string stateKey = state.Name.LocalName;
                        if (page.States.ContainsKey(stateKey))
                        {
                            //加载变成只读的状态XML
                            StateItemType readOnly = StateItemType.Inherited, disable = StateItemType.Inherited, hidden = StateItemType.Inherited;
                            XAttribute attr = state.Attribute("ReadOnly");
                            if (attr != null)
                                Enum.TryParse<StateItemType>(attr.Value, out readOnly);
                            //加载禁用的状态XML
                            attr = state.Attribute("Disabled");
                            if (attr != null)
                                Enum.TryParse<StateItemType>(attr.Value, out disable);
                            //加载隐藏的状态XML
                            attr = state.Attribute("Hidden");
                            if (attr != null)
                                Enum.TryParse<StateItemType>(attr.Value, out hidden);
                            // One entry per matching state, referring to the component by name.
                            page.States[stateKey].Items.Add(new StateItemInfo()
                            {
                                Disabled = disable,
                                Hidden = hidden,
                                ReadOnly = readOnly,
                                ReferenceName = component.Name
                            });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获取目标操作使用的图标
        /// </summary>
        /// <param name="context"></param>
        /// <param name="imagePath"></param>
        /// <returns></returns>
        public static Image GetActionImage(StudioContext context, string imagePath)
        {
            // Returns null for an empty path, an unknown icon name, no configured resource paths
            // or a file that does not exist.
            Image image = null;
            if (!string.IsNullOrEmpty(imagePath))
            {
                // A path without a dot is read as an Ext.Net Icon enum name and loaded from the
                // embedded image stream.
                if (imagePath.IndexOf('.') < 0)
                {
                    Ext.Net.Icon icon;
                    if (Enum.TryParse<Ext.Net.Icon>(imagePath, out icon))
                    {
                        using (Stream imageStream = ValrelioUIImages.CreateStream(icon))
                        {
                            if (imageStream != null)
                            {
                                // The image is copied into a new Bitmap so it stays usable after
                                // the stream is disposed, since an Image read from a stream needs
                                // that stream kept open.
                                using (Image streamImage = Image.FromStream(imageStream))
                                {
                                    image = new Bitmap(streamImage);
                                }
                            }
                        }
                    }
                }
                else if (context.ResourcePaths.Count > 0)
                {
                    string path = "";
                    string platform = context.SysResourcePath;
                    // A USER: prefix selects the user resource root and SYS:, or no prefix, the
                    // system root; for example "USER:icons/a.png" resolves to the user root plus
                    // Images/icons/a.png.
                    if (imagePath.IndexOf("USER:") > -1)
                    {
                        platform = context.UserResourcePath;
                        imagePath = imagePath.Replace("USER:", "");
                    }
                    else if (imagePath.IndexOf("SYS:") > -1)
                    {
                        platform = context.SysResourcePath;
                        imagePath = imagePath.Replace("SYS:", "");
                    }
                    string fileName = Path.Combine(platform, "Images", imagePath);
                    try
                    {
                        path = fileName;
                    }
                    catch (Exception)
                    {
                    }
                    if (File.Exists(path))
                    {
                        // The file bitmap is copied and both stream and bitmap are disposed, so
                        // the file is not left open after the method returns.
                        using (FileStream vMemoryStream = new FileStream(path, FileMode.Open, FileAccess.Read))
                        using (Bitmap streamBitmap = new Bitmap(vMemoryStream))
                        {
                            image = new Bitmap(streamBitmap);
                        }
                    }
                }
            }
            return image;
        }

        /// <summary>
        /// 列移动
        /// </summary>
        /// <param name="movedNodes"></param>
        public static void Move(INodeModel[] movedNodes)
        {
            // After tree nodes are dragged, renumbers Order across the owner list of the moved
            // object so that each item's Order equals its index.
            if (movedNodes.Length == 0)
                return;
            // Only the first moved node is inspected; business grid columns are unwrapped to their
            // target grid column, whose owner list holds the ordered items.
            IOwnerAware movedObject = movedNodes[0].TargetModel as IOwnerAware;
            if (movedObject is IBizGridColumnInfo)
                movedObject = (movedObject as IBizGridColumnInfo).TargetGridColumn;
            if (movedObject == null)
                return;
            System.Collections.IList list = movedObject.Owner as System.Collections.IList;
            bool hasOrder = false;
            foreach (var item in list)
            {
                if (item is IOrderComponent)
                {
                    hasOrder = true;
                    break;
                }
            }
            // Once any item is an IOrderComponent, Cast requires every item in the list to be one;
            // a list [A, B, C] with orders 0, 2, 1 becomes 0, 1, 2 by position.
            if (hasOrder)
            {
                List<IOrderComponent> columns = (movedObject.Owner as System.Collections.IList).Cast<IOrderComponent>().ToList();
                for (int i = 0; i < columns.Count; i++)
                {
                    columns[i].Order = i;
                }
            }
        }

        /// <summary>
        /// 从表单明细模板中导入
        /// </summary>
        public IBaseView ImportDetailByTemplate()
        {

            // Lets the user pick a detail template, creates a new detail entity through a dialog
            // and copies the template's first view, data item, states, resources and missing
            // actions onto this page.
            CompositeMetadataFilter filter = new CompositeMetadataFilter(CompositeMetadataFilterOperator.And);
            BizMetadataNode mdNode = BizMetadataSelectDialog.Excute(context.Engine, null, filter, RootObjectType.BizFormDetailTemplate);
            if (mdNode == null)
                return null;

            IBizFormDetailTemplateInfo template = mdNode.RequestMetadataObject() as IBizFormDetailTemplateInfo;
            IBizEntityInfo tempMastEntity = template.MasterEntity;
            // The template is valid only when its first page is a business page whose target page
            // has at least one view.
            if (template.Pages.Count == 0 || (!(template.Pages[0] is IBizPageInfo)))
            {
                UIUtils.ShowError("模板无效");
                return null;
            }
            BizPageInfo tempPage = template.Pages[0] as BizPageInfo;
            if (tempPage.TargetPage.Views.Count == 0)
            {
                UIUtils.ShowError("模板无效");
                return null;
            }

            IBaseView tempView = tempPage.TargetPage.Views[0];
            // The detail entity name joins the master entity name and the template's master name;
            // for masters Order and Line it tries OrderLine, then OrderLine1, OrderLine2 while the
            // name exists in the form's namespace.
            string detailEntityName = string.Format("{0}{1}", masterEntity.Name, template.MasterEntity.Name);
            string detailEntityAlias = string.Format("{0}{1}", this.bizForm.Alias.ToString(), template.MasterEntity.Alias.ToString());
            int detailIndex = 0;

            while (context.Engine.HasObject(string.Format("{0}.{1}", bizForm.Namespace, detailEntityName)))
            {
                detailIndex++;
                detailEntityName = string.Format("{0}{1}{2}", masterEntity.Name, template.MasterEntity.Name, detailIndex);
                detailEntityAlias = string.Format("{0}{1}{2}", this.bizForm.Alias.ToString(), template.MasterEntity.Alias.ToString(), detailIndex);
            }

            // 生成的实体的别名为 表单实体 + 模板实体别名
            MultilingualField multilingualField = new MultilingualField();
            // The default alias is stored only for the context's current culture.
            multilingualField.Values[context.CurrentCulture] = detailEntityAlias;
            //询问，并选择创建的明细实体
            IPersistentEntityInfo detailEntity = NewDetailEntityDialog.Excute(context, bizForm, template.MasterEntityName, detailEntityName, multilingualField);
            if (detailEntity == null)
                return null;
            //导入表格并绑定数据项
            if (tempView is DataSouceBindingView)
            {
                DataSouceBindingView clone = (tempView as DataSouceBindingView).DeepClone() as DataSouceBindingView;
                // The template page's first data item is cloned and retyped to the new entity; it
                // is renamed after the master entity's link property to that entity when one
                // exists.
                IDataItem dataItem = tempPage.TargetPage.DataContext[0].DeepClone();
                dataItem.DataType.FullTypeName = detailEntity.FullName;
                //查找导航属性 名称
                var mpps = (bizForm.MasterEntity as BizEntityInfo).TargetEntity.GetAllLinkProperties();
                ILinkPropertyInfo linkPpt = mpps.FirstOrDefault(p => p.DataType.FullTypeName == detailEntity.FullName);
                if (linkPpt != null)
                {
                    dataItem.Name = linkPpt.Name;
                }
                // Assumes the page's first data item is the master item, and the new data source
                // path is built from its name.
                page.DataContext[0].Items.Add(dataItem);
                clone.DataSource = string.Format("{0}.{1}", page.DataContext[0].Name, dataItem.Name);
                clone.Title.Assign(multilingualField);
                // 动作的Key起过修改
                PageViewRename(page, tempPage.TargetPage, clone);
                page.Views.Add(clone);

                // 添加表单页面的资源引用
                CombinePageResource(page, tempPage.TargetPage);
                // 添加所需操作
                foreach (var item in tempPage.TargetPage.Actions)
                {
                    // Template actions are deep-cloned and added only when the page has no action
                    // with that name.
                    if (!page.Actions.ContainsKey(item.Name))
                    {
                        IActionInfo action = item.DeepClone() as IActionInfo;
                        page.Actions.Add(action);
                    }
                }
                return clone;
            }
            return null;
        }

        /// <summary>
        /// 对页面的表格，菜单分类和工具栏按钮的标识重命名
        /// 使重名问题规避
        /// </summary>
        /// <param name="view"></param>
        public static void PageViewRename(IPageInfo page, IPageInfo templPage, IBaseView view)
        {

            // Renames the view, every toolbar category and button, and then either grid columns or
            // entity categories and fields; passing templPage also copies the matching template
            // state entries under the new names.
            MetadataRename(page, view, templPage);
            foreach (var item in view.Toolbar)
            {
                MetadataRename(page, item, templPage);
                foreach (var item1 in item.Items)
                {
                    MetadataRename(page, item1, templPage);
                }
            }
            if (view is IGridViewInfo)
            {
                IGridViewInfo grid = view as IGridViewInfo;
                foreach (var item in grid.Columns)
                {
                    MetadataRename(page, item, templPage);
                    if (item.Editor != null)
                        item.Editor.Name = string.Format("{0}_{1}_Editor", grid.Name, item.Name);
                }
            }
            else if (view is IEntityViewInfo)
            {
                IEntityViewInfo entity = view as IEntityViewInfo;
                foreach (var item in entity.Categories)
                {
                    MetadataRename(page, item, templPage);
                    foreach (var fitem in item.Fields)
                    {
                        MetadataRename(page, fitem, templPage);
                    }
                }
            }
        }

        /// <summary>
        /// Appends a counter to the original name, not to the previous attempt: if btnSave and
        /// btnSave1 exist, btnSave becomes btnSave2.
        /// </summary>
        static void MetadataRename(IPageInfo page, IMetadataObject metadata, IPageInfo templPage = null)
        {
            int i = 1;
            string oldName = metadata.Name;
            while (HasExtistName(page, metadata.Name))
            {
                metadata.Name = string.Format("{0}{1}", oldName, i);
                i++;
            }
            if (templPage != null)
            {
                // For each template state, the first entry referring to the old name is copied
                // into the page state of the same name under the new name, keeping its Disabled,
                // Hidden and ReadOnly values; states missing from the page are skipped.
                foreach (var templState in templPage.States)
                {
                    NoKeyNotifierList<IStateItemInfo> stateSet = templState.Items;
                    IStateItemInfo stateItem = stateSet.FirstOrDefault(item => item.ReferenceName == oldName);
                    if (stateItem != null)
                    {
                        IStateInfo targetState = page.States.FirstOrDefault(s => s.Name == templState.Name);
                        if (targetState != null)
                        {
                            targetState.Items.Add(new StateItemInfo() { ReferenceName = metadata.Name, Disabled = stateItem.Disabled, Hidden = stateItem.Hidden, ReadOnly = stateItem.ReadOnly });
                        }
                    }
                }
            }
        }



        /// <summary>
        /// 检查页面上是否存在此命名
        /// </summary>
        /// <param name="page"></param>
        /// <param name="cmpName"></param>
        /// <returns></returns>
        public static bool HasExtistName(IPageInfo page, string cmpName)
        {
            // Searches views, their toolbar categories and buttons, and grid columns or entity
            // categories and fields, using a case-sensitive comparison; data items, actions and
            // column editors are not searched.
            foreach (var item in page.Views)
            {
                if (item.Name.Equals(cmpName))
                    return true;
                foreach (var item1 in item.Toolbar)
                {
                    if (item1.Name.Equals(cmpName))
                        return true;
                    foreach (var item2 in item1.Items)
                    {
                        if (item2.Name.Equals(cmpName))
                            return true;
                    }

                }
                if (item is IGridViewInfo)
                {
                    IGridViewInfo grid = item as IGridViewInfo;
                    foreach (var item1 in grid.Columns)
                    {
                        if (item1.Name.Equals(cmpName))
                            return true;
                    }
                }
                else if (item is IEntityViewInfo)
                {
                    IEntityViewInfo entity = item as IEntityViewInfo;
                    foreach (var item1 in entity.Categories)
                    {
                        if (item1.Name.Equals(cmpName))
                            return true;
                        foreach (var item2 in item1.Fields)
                        {
                            if (item2.Name.Equals(cmpName))
                                return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 复制页面资源 包括静态资源
        /// </summary>
        /// <param name="page"></param>
        /// <param name="sourcePage"></param>
        public static void CombinePageResource(IPageInfo page, IPageInfo sourcePage)
        {
            // Merges the file, library and resx resources of sourcePage into page; for each kind,
            // items already present in the target are kept and only missing ones are added as deep
            // clones.
            CombinPageResourceFile(page, sourcePage);
            CombinPageResourceLib(page, sourcePage);
            CombinPageResourceResx(page, sourcePage);
        }

        static void CombinPageResourceFile(IPageInfo page, IPageInfo sourcePage)
        {
            string[] propertyKeys = new string[] { "ResourceCss", "ResourceJs" };
            foreach (var key in propertyKeys)
            {
                // A resource kind is touched only when the source page has a value for it.
                if (sourcePage.Properties[key].Value != null)
                {
                    AbstractResourceFile target = page.Properties[key].Value as AbstractResourceFile;
                    AbstractResourceFile source = sourcePage.Properties[key].Value as AbstractResourceFile;
                    // A missing target, or one of another type, is replaced by a new object of the
                    // matching kind.
                    if (target == null)
                    {
                        switch (key)
                        {
                            case "ResourceCss":
                                target = new ResourceCss() as AbstractResourceFile;
                                break;
                            case "ResourceJs":
                                target = new ResourceJs() as AbstractResourceFile;
                                break;
                        }
                    }
                    foreach (AbstractFileItem item in source.Items)
                    {
                        // File items match by Name.
                        if (!target.Items.ContainsKey(item.Name))
                        {
                            target.Items.Add(item.DeepClone() as AbstractFileItem);
                        }
                    }
                    // Written back so that a newly created target becomes the page's value.
                    page.Properties[key].Value = target;
                }
            }
        }

        static void CombinPageResourceLib(IPageInfo page, IPageInfo sourcePage)
        {
            string[] propertyKeys = new string[] { "ResourceAction", "ResourceRule", "ResourceFunction" };
            foreach (var key in propertyKeys)
            {
                if (sourcePage.Properties[key].Value != null)
                {
                    AbstractResourceLib target = page.Properties[key].Value as AbstractResourceLib;
                    AbstractResourceLib source = sourcePage.Properties[key].Value as AbstractResourceLib;
                    if (target == null)
                    {
                        switch (key)
                        {
                            case "ResourceAction":
                                target = new ResourceAction() as AbstractResourceLib;
                                break;
                            case "ResourceRule":
                                target = new ResourceRule() as AbstractResourceLib;
                                break;
                            case "ResourceFunction":
                                target = new ResourceFunction() as AbstractResourceLib;
                                break;
                        }
                    }
                    foreach (AbstractResLibItem item in source.Items)
                    {
                        // Library items match by LibraryName rather than by Name.
                        if (target.Items.Count(r => r.LibraryName == item.LibraryName) == 0)
                        {
                            target.Items.Add(item.DeepClone() as AbstractResLibItem);
                        }
                    }
                    page.Properties[key].Value = target;
                }
            }
        }

        static void CombinPageResourceResx(IPageInfo page, IPageInfo sourcePage)
        {
            if (sourcePage.Properties["ResourceResx"].Value != null)
            {
                var target = page.Properties["ResourceResx"].Value as ResourceResx;
                var source = sourcePage.Properties["ResourceResx"].Value as ResourceResx;
                if (target == null)
                {
                    // A missing resx target is created here and attached below.
                    target = new ResourceResx();
                }
                foreach (var item in source.Items)
                {
                    // Resx items match by Name.
                    if (!target.Items.ContainsKey(item.Name))
                    {
                        target.Items.Add(item.DeepClone());
                    }
                }
                page.Properties["ResourceResx"].Value = target;
            }
        }

    }
}
