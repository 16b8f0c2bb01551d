/*
 * Builds the list of metadata objects that a new business form will create or reference, and lets
 * the user edit it in a grid bound to the wizard context's MetadataList. PageLoad regenerates the
 * list only when the creation type, source form or template differs from a snapshot kept in a
 * second context. For a template, each referenced object is renamed by swapping the template
 * master entity's name and alias for the new form's, a table row is added per entity, and query
 * rows are added per page. For a copied form, the source form's objects are renamed the same way.
 * Toolbar handlers add existing engine objects, remove rows, mark a master entity or rebuild the
 * list, and Validate checks the result before the wizard moves on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Studio.Controls.Common;
using DevExpress.XtraEditors.Repository;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Engine;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Metadata.Model.Converter;
using DevExpress.XtraGrid.Views.Base;
using VALRELIO.Runtime.Metadata.Model.BizComponent;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model.Query;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.BizForm;

namespace VALRELIO.Studio.Controls.Editor.BizForm.NewWizard
{
    public partial class MetadatasWizardPage : StudioUserControl, IBizFormWizardPage
    {
        /// <summary>
        /// Entity name derived from the new form's name; it replaces the template or source master
        /// entity name inside every generated object name. Set by InitMetadatas.
        /// </summary>
        private string _baseName;
        /// <summary>
        /// The new form's alias as text; it replaces the template or source master entity alias
        /// inside generated aliases.
        /// </summary>
        private string _baseAlias;
        private NewBizFormContext _context;
        /// <summary>
        /// Snapshot of the CreateType, SourceBizForm and Template that the list was last generated
        /// from; PageLoad compares it against the live context to decide whether to rebuild.
        /// </summary>
        private NewBizFormContext _OldContext;
        public MetadatasWizardPage()
        {
            InitializeComponent();
            // Every grid cell's display text is routed through BizFormHelper.GetDisplayName rather
            // than the raw value's default text.
            gvRefMetadatas.CustomColumnDisplayText += gvRefMetadatas_CustomColumnDisplayText;
            _OldContext = new NewBizFormContext(null);
        }

        void gvRefMetadatas_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            e.DisplayText = BizFormHelper.GetDisplayName(e.Value);
        }

        public NewBizFormContext Context
        {
            get { return _context; }
            set
            {
                // Setting null only clears the field and leaves the grid bound to the previous
                // list.
                _context = value;
                if (_context != null)
                {
                    // The grid is bound directly to the context's list, so grid edits, row
                    // deletions and rows added by this class all act on the same list the wizard
                    // reads.
                    grdRefMetadatas.DataSource = value.MetadataList;
                    // The alias column gets a multilingual editor built from the studio's current
                    // and supported cultures; it is recreated on every non-null assignment.
                    colAlias.ColumnEdit = new MultiLanguageGridEditor(gvRefMetadatas, false,
                        _context.StudioContext.CurrentCulture, _context.StudioContext.SupportCultures);
                }
            }
        }

        public void PageLoad()
        {
            if (this.Context != null)
            {
                try
                {
                    // These are reference comparisons, so returning to the page with the same
                    // choices keeps the user's edits instead of regenerating them.
                    if (_OldContext.CreateType != this._context.CreateType
                        || _OldContext.SourceBizForm != this._context.SourceBizForm
                        || _OldContext.Template != this._context.Template)
                    {
                        // The snapshot is updated before InitMetadatas runs, so if generation
                        // throws, the next PageLoad with the same choices does not try again.
                        _OldContext.CreateType = this._context.CreateType;
                        _OldContext.SourceBizForm = _context.SourceBizForm;
                        _OldContext.Template = _context.Template;
                        InitMetadatas();
                    }
                }
                catch (Exception ex)
                {
                    // Any generation error is only shown as a message; the page stays open with
                    // whatever the list holds.
                    UIUtils.ShowError(ex.Message);
                }
            }
        }

        private void InitMetadatas()
        {
            // Generation always starts from an empty list; a CreateType that is neither template
            // nor copy leaves the list empty.
            this.Context.MetadataList.Clear();
            this._baseName = BizFormNameUtils.GetEntityName(Context.BizForm.Name);
            this._baseAlias = Context.BizForm.Alias.ToString();

            if (this.Context.CreateType == BizFormCreateType.CreateByTemplate)
            {
                this.InitByTemplate();
            }
            else if (Context.CreateType == BizFormCreateType.CopyExistForm)
            {
                this.InitBySourceForm();
            }
        }

        /// <summary>
        /// Template path: builds the rows in a separate list, then appends them to the bound list
        /// in their sorted order.
        /// </summary>
        private void InitByTemplate()
        {
            IBizFormTemplateInfo template = Context.Template;

            var newList = CreateMetadataListByTemplate(template);

            foreach (var info in newList)
            {
                Context.MetadataList.Add(info);
            }
        }

        private List<MetadataInfo> CreateMetadataListByTemplate(IBizFormTemplateInfo template)
        {
            // The template master entity's name and alias are the substrings replaced in every
            // template object's name and alias.
            var templateBaseName = template.MasterEntity.Name;
            var templateBaseAlias = template.MasterEntity.Alias.ToString();
            List<MetadataInfo> list = new List<MetadataInfo>();
            foreach (RefMetadataObject ro in template.RefMetadataObjects)
            {
                // Tables are skipped because each entity produces its own table row below, and
                // pages are deferred to a second pass so their query rows can be matched against
                // the entity rows already in the list.
                if (ro.ObjectType == RootObjectType.Table
                    || ro.ObjectType == RootObjectType.BizForm
                    || ro.ObjectType == RootObjectType.Page)
                {
                    continue;
                }
                string metadataName, metadataAlias;
                CreateMetadataNameBytemplate(templateBaseName, templateBaseAlias, ro, out metadataName, out metadataAlias);
                var mInfo = CreateMetadataInfo(list, ro, metadataName, metadataAlias);
                list.Add(mInfo);
                #region 附属元数据创建
                //重新实体相关的元数据附件
                MetadataInfo attachInfo = null;
                switch (ro.ObjectType)
                {
                    case RootObjectType.Entity:
                        // The master flag comes from the template entity's extension data
                        // "IsMasterEntity" equal to "true".
                        bool isMasterEntity = ro.Target.ExtData.HasExtendData("IsMasterEntity", "true");
                        mInfo.IsMasterEntity = isMasterEntity;
                        // Only entities get an attached row, a table named from the renamed
                        // entity.
                        attachInfo = CreateTableMetadataInfo(metadataName, metadataAlias);
                        break;
                    case RootObjectType.RefCode:
                        break;
                    case RootObjectType.Query:
                        break;
                    case RootObjectType.View:
                        break;
                    case RootObjectType.Table:
                        break;
                }
                #endregion
                if (attachInfo != null)
                {
                    list.Add(attachInfo);
                }
            }
            #region 单独创建Query的元数据
            // Second pass over the same references: each page gets a row and then query rows for
            // its data items, with all entity rows already present for name matching.
            foreach (RefMetadataObject refPageMo in template.RefMetadataObjects)
            {
                if (refPageMo.ObjectType == RootObjectType.Page)
                {
                    string pageName, pageAlias;
                    CreateMetadataNameBytemplate(templateBaseName, templateBaseAlias, refPageMo, out pageName, out pageAlias);
                    var pageInfo = CreateMetadataInfo(list, refPageMo, pageName, pageAlias);
                    list.Add(pageInfo);
                    var queyaInfos = CreateQueyMetadataInfo(list, refPageMo.Target as IPageInfo, pageName, pageAlias);
                    list.AddRange(queyaInfos);
                }
            }
            #endregion
            // Orders by the ObjectType enum value, then by name ignoring case; for example two
            // entity rows "OrderLine" and "order" sort as "order", "OrderLine".
            list.Sort(delegate(MetadataInfo info1, MetadataInfo info2)
            {
                if (info1.ObjectType != info2.ObjectType)
                {
                    return info1.ObjectType > info2.ObjectType ? 1 : -1;
                }
                else
                {
                    return string.Compare(info1.Name, info2.Name, true);
                }
            }
            );
            return list;
        }

        /// <summary>
        /// Creates a not-yet-existing row in the new form's namespace whose RelativeMetadata names
        /// the template object it is derived from; the alias is set for the current culture only.
        /// </summary>
        private MetadataInfo CreateMetadataInfo(List<MetadataInfo>metadataList, RefMetadataObject refObject, string metadataName, string metadataAlias)
        {
            int index = 1;
            string newMetaName = metadataName;
            while (metadataList.Count(m => m.Name == newMetaName) > 0)
            {
                newMetaName = string.Format("{0}{1}", metadataName, index);
                index++;
            }
            MetadataInfo metaInfo = new MetadataInfo(this.Context.MetadataList)
            {
                Name = metadataName,
                Namespace = Context.BizForm.Namespace,
                ObjectType = refObject.ObjectType,
                RelativeMetadata = refObject.MetadataObjectName,
                Exist = false,
            };
            metaInfo.Alias.SetValue(MultilingualField.CurrentCulture, metadataAlias);
            return metaInfo;
        }

        private void CreateMetadataNameBytemplate(string templateBaseName, string templateBaseAlias, RefMetadataObject refObject, out string objectName, out string objectAlias)
        {

            // Example: template master "Customer", new base "Order", template object
            // "CustomerListPage" becomes "OrderListPage". If no substitution happened and the form
            // shares the object's namespace, the full names match and the original name gets "New"
            // appended.
            objectName = refObject.Target.Name.Replace(templateBaseName, this._baseName);
            if (string.Format("{0}.{1}", Context.BizForm.Namespace, objectName) == refObject.Target.FullName)
            {
                objectName = string.Format("{0}New", refObject.Target.Name);
            }
            var alias = refObject.Target.Alias.ToString();
            objectAlias = alias;
            // An empty alias is kept as is; otherwise the template master alias inside it is
            // replaced with the new form's alias.
            if (!string.IsNullOrEmpty(alias))
            {
                objectAlias = alias.Replace(templateBaseAlias, this._baseAlias);
            }
            // Grid and tree list page names collapse to one form, e.g. "OrderGridListPage" becomes
            // "OrderListPage".
            objectName = objectName.Replace("GridListPage", "ListPage").Replace("TreeListPage", "ListPage");
        }

        private List<MetadataInfo> CreateQueyMetadataInfo(List<MetadataInfo> metadataList, IPageInfo page, string pageName, string entityAlias)
        {
            // Only pages whose DataSourceType extension is "Query" get queries for plain entity
            // data items.
            bool isGridPage = page.ExtData.HasExtendData("DataSourceType", "Query");
            List<MetadataInfo> list = new List<MetadataInfo>();
            foreach (IDataItem dataItem in page.DataContext)
            {
                // Data items are skipped when they have no type name, the engine does not know the
                // type, the type is an entity on a page that is not query-backed, or the type is a
                // query over a non-abstract entity.
                if (string.IsNullOrWhiteSpace(dataItem.DataType.FullTypeName))
                {
                    continue;
                }
                IRootMetadataObject rootInfo = _context.StudioContext.Engine.TryGetObject(dataItem.DataType.FullTypeName);
                if (rootInfo == null)
                {
                    continue;
                }
                if (rootInfo.ObjectType == RootObjectType.Entity
                    && !isGridPage)
                {
                    continue;
                }
                if (rootInfo.ObjectType == RootObjectType.Query)
                {
                    IPersistentEntityInfo entityInfo = (rootInfo as IQueryEntityInfo).Entity as IPersistentEntityInfo;
                    if (!entityInfo.IsAbstracted)
                    {
                        continue;
                    }
                }
                //如果已经存在相关查询则直接使用
                MetadataInfo existsQueryMetadata = null;
                // Reuse check: a Query row already in the list counts as a match when its
                // RelativeMetadata is the data item's type, or when the engine says that query's
                // EntityName is the data item's type; a match means no new query row.
                foreach (MetadataInfo info in metadataList)
                {
                    if (info.ObjectType == RootObjectType.Query)
                    {
                        if (info.RelativeMetadata == dataItem.DataType.FullTypeName)
                        {
                            existsQueryMetadata = info;
                            break;
                        }
                        else
                        {
                            IRootMetadataObject rootObject = _context.StudioContext.Engine.GetObject(info.RelativeMetadata);
                            if (rootObject.ObjectType == RootObjectType.Query &&
                                (rootObject as IQueryEntityInfo).EntityName == dataItem.DataType.FullTypeName)
                            {
                                existsQueryMetadata = info;
                                break;
                            }
                        }
                    }
                }
                if (existsQueryMetadata != null)
                {
                    continue;
                }
                // Default name comes from the page name, e.g. "OrderListPage" gives
                // "OrderListQuery"; the format string has one placeholder, so the data item's name
                // does not appear.
                string queryName = string.Format("{0}",
                     (pageName.Replace("Page", "Query")), dataItem.Name);

                string queryEntityName = dataItem.DataType.FullTypeName;
                // For a query-entity type the matching below uses the underlying entity's full
                // name.
                if (dataItem.DataType.BasicType == BasicDataType.QueryEntity)
                {
                    IQueryEntityInfo queryEntityInfo = _context.StudioContext.Engine.GetObject<IQueryEntityInfo>(queryEntityName);
                    queryEntityName = queryEntityInfo.Entity.FullName;
                }
                //如果有对应实体相应的查询已经存在的话，查询名按Entity的名字命名
                MetadataInfo existsEntityMetadata = null;
                // An entity row matches when its RelativeMetadata equals that entity name, or when
                // some ancestor in its ParentEntity chain has that full name or that parent name.
                foreach (MetadataInfo info in metadataList)
                {
                    if (info.ObjectType == RootObjectType.Entity)
                    {
                        if (info.RelativeMetadata == queryEntityName)
                        {
                            existsEntityMetadata = info;
                            break;
                        }
                        else
                        {
                            IPersistentEntityInfo entityInfo = _context.StudioContext.Engine.GetObject<IPersistentEntityInfo>(info.RelativeMetadata);
                            IPersistentEntityInfo parentEntity = entityInfo.ParentEntity;
                            while (parentEntity != null && existsEntityMetadata == null)
                            {
                                if (parentEntity.FullName == queryEntityName || parentEntity.ParentEntityName == queryEntityName)
                                {
                                    existsEntityMetadata = info;
                                    break;
                                }
                                parentEntity = parentEntity.ParentEntity;
                            }
                        }
                    }
                }
                if (existsEntityMetadata != null)
                {
                    // A matched entity row names the query after it, e.g. entity row "Order" gives
                    // "OrderQuery".
                    queryName = string.Format("{0}Query", existsEntityMetadata.Name);
                }
                int index = 1;
                string newName = queryName;
                // Uniqueness is checked against both the passed list and the rows built in this
                // call: if "OrderQuery" is taken it becomes "OrderQuery1", then "OrderQuery2".
                while (metadataList.Count(m => m.Name == queryName) > 0 || list.Count(m => m.Name == queryName) > 0)
                {
                    queryName = string.Format("{0}{1}", newName, index);
                    index++;
                }
                MetadataInfo queryInfo = new MetadataInfo(this.Context.MetadataList)
                {
                    Name = queryName,
                    Namespace = Context.BizForm.Namespace,
                    ObjectType = RootObjectType.Query,
                    RelativeMetadata = dataItem.DataType.FullTypeName,
                    Exist = false,
                };
                // The alias reuses the page alias with the word for page swapped for the word for
                // query.
                queryInfo.Alias.SetValue(MultilingualField.CurrentCulture, entityAlias.Replace("页面", "查询"));
                // A data item typed as the template's master entity gets the page-derived name
                // back, replacing any entity-based or suffixed name chosen above.
                if (dataItem.DataType.FullTypeName == Context.Template.MasterEntityName)
                {
                    queryInfo.Name = string.Format("{0}", (pageName.Replace("Page", "Query")));
                }
                list.Add(queryInfo);
            }
            return list;
        }

        /// <summary>
        /// The table name is computed from the entity name by EntityToTableBuilder, its
        /// RelativeMetadata is the new entity's full name in the form namespace, and its alias is
        /// the entity alias plus the word for table.
        /// </summary>
        private MetadataInfo CreateTableMetadataInfo(string metadataName, string metadataAlias)
        {
            MetadataInfo metaInfo = new MetadataInfo(this.Context.MetadataList)
            {
                Name = EntityToTableBuilder.EntityNameToTableName(metadataName),
                Namespace = Context.BizForm.Namespace,
                ObjectType = RootObjectType.Table,
                RelativeMetadata = Context.BizForm.Namespace + "." + metadataName,
                Exist = false,
            };
            metaInfo.Alias.SetValue(MultilingualField.CurrentCulture, metadataAlias + "表");
            return metaInfo;
        }

        private void InitBySourceForm()
        {
            IBizFormInfo sourceInfo = Context.SourceBizForm;
            string sourceBaseName = sourceInfo.MasterEntity.Name;
            string sourceBaseAlias = sourceInfo.MasterEntity.Alias.ToString();
            List<MetadataInfo> list = new List<MetadataInfo>();
            // Copy path: BizForm and Table references are skipped, rows whose Target is null are
            // dropped, and pages are copied as single rows with no query generation.
            foreach (RefMetadataObject ro in sourceInfo.RefMetadataObjects)
            {
                if (ro.ObjectType == RootObjectType.BizForm
                    || ro.ObjectType == RootObjectType.Table)
                {
                    continue;
                }
                MetadataInfo mInfo = null;
                if (ro.Target != null)
                {
                    string metadataName = ro.Target.Name.Replace(sourceBaseName, this._baseName);
                    if (string.Format("{0}.{1}", Context.BizForm.Namespace, metadataName) == ro.Target.FullName)
                    {
                        // Same renaming rule as the template path, but an unchanged full name gets
                        // "Copy" appended instead of "New".
                        metadataName = string.Format("{0}Copy", ro.Target.Name);
                    }
                    string metadataAlias = ro.Target.Alias.ToString().Replace(sourceBaseAlias, this._baseAlias);
                    mInfo = new MetadataInfo(this.Context.MetadataList)
                    {
                        Name = metadataName,
                        Namespace = Context.BizForm.Namespace,
                        ObjectType = ro.ObjectType,
                        RelativeMetadata = ro.MetadataObjectName,
                        Exist = false,
                    };
                    if (mInfo.ObjectType == RootObjectType.Entity)
                    {
                        bool isMasterEntity = ro.Target.ExtData.HasExtendData("IsMasterEntity", "true");
                        mInfo.IsMasterEntity = isMasterEntity;
                        //添加附属实体  
                        MetadataInfo attachInfo = CreateTableMetadataInfo(metadataName, metadataAlias);
                        // Here the table row points at the source entity's TableName, unlike the
                        // template path, where it points at the new entity's full name.
                        attachInfo.RelativeMetadata = (ro.Target as IPersistentEntityInfo).TableName;
                        list.Add(attachInfo);
                    }
                    mInfo.Alias.SetValue(MultilingualField.CurrentCulture, metadataAlias);
                    list.Add(mInfo);
                }
            }
            // Same ordering as the template path: ObjectType value first, then case-insensitive
            // name.
            list.Sort(delegate(MetadataInfo info1, MetadataInfo info2)
            {
                if (info1.ObjectType != info2.ObjectType)
                {
                    return info1.ObjectType > info2.ObjectType ? 1 : -1;
                }
                else
                {
                    return string.Compare(info1.Name, info2.Name, true);
                }
            }
            );
            // Rows are appended after sorting so the bound grid shows them in that order.
            foreach (MetadataInfo info in list)
            {
                Context.MetadataList.Add(info);
            }
        }

        private void tsbSelectMetadata_Click(object sender, EventArgs e)
        {
            try
            {
                using (MetadataSelectDialog dialog = new MetadataSelectDialog(Context.StudioContext.Engine, true, true))
                {
                    // The picker offers entities, pages, queries, views and tables.
                    dialog.MetadataType = new RootObjectType[]
                    {
                         RootObjectType.Entity,
                         RootObjectType.Page,
                         RootObjectType.Query,
                         RootObjectType.View,
                         RootObjectType.Table,
                    };
                    if (dialog.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    var names = dialog.Results;
                    if (names == null || names.Length == 0)
                    {
                        return;
                    }
                    // Names already listed are dropped; if all of them are, the user is told and
                    // nothing is added.
                    var addNames = GetNoExistsMetadataNames(names);
                    if (addNames.Count == 0)
                    {
                        UIUtils.ShowPrompt("选择的元数据已经存在.");
                        return;
                    }
                    AddExistsMetadata(addNames);
                }
            }
            catch (Exception ex)
            {
                UIUtils.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Rows for existing engine objects keep their own name and namespace and are flagged
        /// Exist, which tints them, blocks editing and skips the alias and engine-collision checks
        /// in Validate.
        /// </summary>
        private void AddExistsMetadata(List<string> addNames)
        {
            foreach (var name in addNames)
            {
                var originalObj = Context.StudioContext.Engine.GetObject(name);
                MetadataInfo mInfo = new MetadataInfo(this.Context.MetadataList)
                {
                    Name = originalObj.Name,
                    Namespace = originalObj.Namespace,
                    ObjectType = originalObj.ObjectType,
                    RelativeMetadata = name,
                    Exist = true,
                };
                if (originalObj.ObjectType == RootObjectType.Entity)
                {
                    // Master flag is read from the entity's "IsMasterEntity" extension data, the
                    // same rule used for generated rows.
                    mInfo.IsMasterEntity = originalObj.ExtData.HasExtendData("IsMasterEntity", "true");
                }
                mInfo.Alias.Assign(originalObj.Alias);
                Context.MetadataList.Add(mInfo);
            }
        }

        /// <summary>
        /// Each selected full name is checked case-insensitively against the listed rows only; for
        /// example "A.Order" is dropped when "a.order" is listed, but a name appearing twice in the
        /// selection is kept twice.
        /// </summary>
        private List<string> GetNoExistsMetadataNames(string[] fullNames)
        {
            List<string> names = new List<string>();

            foreach (string name in fullNames)
            {
                bool isExists = false;
                foreach (MetadataInfo info in Context.MetadataList)
                {
                    if (string.Compare(info.FullName, name, true) == 0)
                    {
                        isExists = true;
                        break;
                    }
                }
                if (!isExists)
                {
                    names.Add(name);
                }
            }
            return names;
        }

        private void tsbRemove_Click(object sender, EventArgs e)
        {
            // With cell multiselect, rows holding any selected cell are deleted from the bound
            // list.
            gvRefMetadatas.DeleteSelectedRows();
        }
    

        /// <summary>
        /// Only the focused row is marked; other rows keep their flags, and Validate then reports
        /// more than one master.
        /// </summary>
        private void tsbSetMaster_Click(object sender, EventArgs e)
        {
            var metadataInfo = CurrentMetadataInfo();
            if (metadataInfo !=null && metadataInfo.ObjectType == RootObjectType.Entity)
            {
                try
                {
                    metadataInfo.IsMasterEntity = true;
                }
                catch (Exception ex)
                {
                    UIUtils.ShowError(ex.Message);
                }
            }
            else
            {
                UIUtils.ShowError("只有实体类型的元数据可以设置为主实体!");
            }
        }

        private MetadataInfo CurrentMetadataInfo()
        {
            // Negative handles are not data rows, so the result is null; otherwise the handle is
            // mapped to the list index, because the grid's visible order can differ from the list
            // order.
            int rowhandle = gvRefMetadatas.FocusedRowHandle;
            if (rowhandle >= 0)
            {
                int sourceIndex = gvRefMetadatas.GetDataSourceRowIndex(rowhandle);
                MetadataInfo info = Context.MetadataList[sourceIndex];
                return info;
            }
            return null;
        }

        private void tsbReset_Click(object sender, EventArgs e)
        {
            // After confirmation, the list is rebuilt from the current context, discarding renames
            // and rows added from the engine.
            if (UIUtils.ConfirmYesNo("将充值表格中的数据，现有修改将会丢失，确定继续吗？"))
            {
                this.InitMetadatas();
            }
        }

        /// <summary>
        /// Title shown for this wizard step.
        /// </summary>
        public string GetPageName()
        {
            return "元数据";
        }

        public string GetPageDescription()
        {
            return "表单所包含的元数据信息，如果需要可以修改其名称";
        }

        /// <summary>
        /// The page itself is the control the wizard hosts.
        /// </summary>
        public Control GetPageControl()
        {
            return this;
        }

        /// <summary>
        /// Returns the first error message found, or an empty string when the list passes. The row
        /// checks run in list order, so the multiple-master error appears when the second master
        /// row is reached.
        /// </summary>
        public string Validate()
        {
            int masterCount = 0;
            int tableNameLength = 0;
            string error = string.Empty;
            string validateError ;
            foreach (var info in Context.MetadataList)
            {
                if (info.IsMasterEntity)
                {
                    masterCount++;
                }
                if (info.ObjectType == RootObjectType.Table)
                {
                    if (info.RelativeMetadata.Length > tableNameLength)
                    {
                         tableNameLength = info.Name.Length;
                    }
                }
                #region 验证名称
                if (masterCount > 1)
                {
                    validateError = "一个业务表单只能有一个主实体";
                    return validateError;
                }
                // Table name length limit is 30 characters.
                if (tableNameLength > 30)
                {
                    validateError = string.Format("{0}数据表名长度不能超过30个字符", info.Name);
                    return validateError;
                }
                if (string.IsNullOrEmpty(info.Name))
                {
                    validateError = "名称必须填写";
                    return validateError;
                }
                if (string.IsNullOrEmpty(info.Namespace))
                {
                    validateError = string.Format("{0}命名空间必须填写", info.Name);
                    return validateError;
                }
                if (!info.Exist && (info.Alias == null || info.Alias.ToString() == ""))
                {
                    validateError = string.Format("{0}标题必须填写", info.Name);
                    return validateError;
                }
                // Name rules are checked by MetaNameValidatorUtils with a maximum length of 30;
                // its error text is appended to the name.
                if (!MetaNameValidatorUtils.ValidateMetadataName(info.Name, out error, 30))
                {
                    validateError = string.Format("{0}{1}", info.Name, error);
                    return validateError;
                }
                // New rows must not collide with an object the engine already holds under the same
                // full name.
                if (!info.Exist && _context.StudioContext.Engine.HasObject(info.FullName))
                {
                    validateError = string.Format("引擎中已经存在全名称为 [{0}] 的对象", info.FullName);
                    return validateError;
                }
                #endregion
            }
            #region 其余验证
            // Zero masters is only known after the loop, so this check runs after all row checks.
            if (masterCount == 0)
            {
                return "必须有一个主实体";
            }
            // Pairwise, case-insensitive: "Order" and "order" are reported using the later row's
            // name.
            for (int i = 0; i < Context.MetadataList.Count - 1; i++)
            {
                for (int j = i + 1; j < Context.MetadataList.Count; j++)
                {
                    if (string.Compare(Context.MetadataList[i].Name, Context.MetadataList[j].Name, true) ==0)
                    {
                        return string.Format("{0}名称不允许重复", Context.MetadataList[j].Name);
                    }
                }
            }
            #endregion
            return "";
        }

        private void gvRefMetadatas_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Only data rows are painted; a selected cell keeps the highlight color before the
            // existing-object tint is applied.
            if (e.RowHandle >= 0)
            {
                if (gvRefMetadatas.IsCellSelected(e.RowHandle, e.Column))
                {
                    e.Appearance.BackColor = SystemColors.Highlight;
                    return;
                }
                int sourceIndex = gvRefMetadatas.GetDataSourceRowIndex(e.RowHandle);
                MetadataInfo info = Context.MetadataList[sourceIndex];
                if (info.Exist)
                {
                    e.Appearance.BackColor = SystemColors.Info;
                }
            }
        }

        /// <summary>
        /// Cancelling the editor makes every column read-only on rows that refer to existing engine
        /// objects.
        /// </summary>
        private void gvRefMetadatas_ShowingEditor(object sender, CancelEventArgs e)
        {
            if (gvRefMetadatas.FocusedRowHandle >= 0)
            {
                int sourceIndex = gvRefMetadatas.GetDataSourceRowIndex(gvRefMetadatas.FocusedRowHandle);
                MetadataInfo info = Context.MetadataList[sourceIndex];
                if (info.Exist)
                {
                    e.Cancel = true;
                }
            }
        }
    }
}
