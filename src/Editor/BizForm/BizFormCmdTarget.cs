/*
 * Builds the right-click menu of a business-form metadata tree and runs its commands against the
 * loaded form. The constructor registers the commands and subscribes to the tree's UpdateMenuState
 * event. On each refresh, GetCommandState judges every command against the tree's current node,
 * and items that end up disabled, along with all separators, are hidden. ExecuteCommand dispatches
 * on the command id to edit the form's pages, detail entities and reference list, recording
 * changes in the context's DirtyObjects. LoadModel must run first: until then the form is null, so
 * every command reports Disabled and ExecuteCommand returns at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Studio.Controls.Common.BizMetadataSelect;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Controls.Common.Commands.CommonCommands;
using VALRELIO.Studio.Controls.Common.Tree;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Editor.BizForm.Commands;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Runtime.Metadata.Model.BizForm;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Engine;
using VALRELIO.Runtime.Metadata.Model.BizComponent;
using VALRELIO.Studio.Controls.Editor.BizForm.BizEntity;
using VALRELIO.Studio.Metadata;
namespace VALRELIO.Studio.Controls.Editor.BizForm
{
    /// <summary>
    /// 业务组件树右键菜单及业务命令执行
    /// </summary>
    internal class BizFormCmdTarget : IStudioCommandTarget
    {
        /// <summary>
        /// 当前进程所属Context上下文环境
        /// </summary>
        private StudioContext _context;

        /// <summary>
        /// The tree that carries the context menu; its CurrentNode is read fresh by both
        /// GetCommandState and ExecuteCommand, so the node in effect is always the one selected at
        /// that moment.
        /// </summary>
        private TreeViewCtrl _metadatasTree;
        /// <summary>
        /// Null until LoadModel is called; while null every command is Disabled and ExecuteCommand
        /// does nothing.
        /// </summary>
        private BizFormInfo _bizForm;

        /// <summary>
        /// 加载业务相关信息
        /// </summary>
        /// <param name="context">当前进程所属Context上下文环境</param>
        /// <param name="bizForm">业务组件</param>
        public void LoadModel(StudioContext context, BizFormInfo bizForm)
        {
            // The menu is not rebuilt here; state is read from these fields on every refresh, so
            // calling LoadModel again simply retargets later commands.
            _context = context;
            _bizForm = bizForm;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="metadatasTree">当前业务树节点</param>
        public BizFormCmdTarget(TreeViewCtrl metadatasTree)
        {
            _metadatasTree = metadatasTree;
           
            // The commands are handed to BuildContextMenu together with this instance as their
            // command target, so menu clicks and state queries come back to ExecuteCommand and
            // GetCommandState.
            List<IStudioCommand> commands = new List<IStudioCommand>();

            commands.Add(new AddExistBizDetailEntityCmd());
            commands.Add(new NewBizDetailEntityCmd());
            commands.Add(new NewBizPageCmd());
            commands.Add(new NewBizCustomPageCmd());
            commands.Add(new DeleteCmd());

            // The locate command is only registered when the studio environment is known;
            // otherwise the locate branch of ExecuteCommand cannot be reached from this menu.
            if (StudioGlobalContext.CurrentEnv != StudioEnv.Unknown)
            {
                commands.Add(new LocateMetadataCmd());
            }

            _metadatasTree.ContextMenuStrip = CommandContainerHelper.BuildContextMenu(commands.ToArray(), this);
            // Removing the handler before adding it keeps this instance subscribed exactly once.
            _metadatasTree.UpdateMenuState -= _metadatasTree_UpdateMenuState;
            _metadatasTree.UpdateMenuState += _metadatasTree_UpdateMenuState;
            // The Disposed handler detaches UpdateMenuState so the tree stops calling back into
            // this target after disposal.
            _metadatasTree.Disposed -= _metadatasTree_Disposed;
            _metadatasTree.Disposed += _metadatasTree_Disposed;
        }

        /// <summary>
        /// Runs whenever the tree asks for a menu refresh: the helper first updates item states
        /// from this target, and visibility is then derived from the resulting Enabled flags.
        /// </summary>
        void _metadatasTree_UpdateMenuState(object sender, EventArgs e)
        {
            CommandContainerHelper.UpdateMenuStripState(_metadatasTree.ContextMenuStrip, this);
            DoMenuStripStateVisible();
        }

        /// <summary>
        /// Disabled items are hidden rather than greyed, and every separator is hidden because its
        /// neighbours may have vanished; for example, on a page node only Delete and Locate can
        /// stay visible.
        /// </summary>
        private void DoMenuStripStateVisible()
        {
            if (_metadatasTree.ContextMenuStrip == null)
            {
                return;
            }
            foreach (object item in _metadatasTree.ContextMenuStrip.Items)
            {
                if (item is ToolStripMenuItem)
                {
                    (item as ToolStripMenuItem).Visible =
                        (item as ToolStripMenuItem).Enabled;
                }
                else if(item is ToolStripSeparator)
                {
                    (item as ToolStripSeparator).Visible = false;
                }
            }
            // When no item is enabled, for example on a node that no command applies to, the strip
            // is hidden so an empty popup does not appear.
            if (IsAllDisable(_metadatasTree.ContextMenuStrip))
            {
                _metadatasTree.ContextMenuStrip.Hide();
            }
        }

        /// <summary>
        /// 判断菜单是否为空，无任何选择
        /// </summary>
        /// <param name="contextStripMenu">菜单栏</param>
        /// <returns>返回是否为空布尔值，如果菜单栏内无任何选项则返回为真，否则返回为假</returns>
        private static bool IsAllDisable(ContextMenuStrip contextStripMenu)
        {
            // Only ToolStripMenuItem entries count; separators and other item types are ignored,
            // and a strip with no items counts as all disabled.
            foreach (object item in contextStripMenu.Items)
            {
                if (item is ToolStripMenuItem && ((ToolStripMenuItem)item).Enabled)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Only the UpdateMenuState subscription is detached; the Disposed subscription itself
        /// stays in place.
        /// </summary>
        void _metadatasTree_Disposed(object sender, EventArgs e)
        {
            _metadatasTree.UpdateMenuState -= _metadatasTree_UpdateMenuState;
        }

        /// <summary>
        /// 执行相应的业务操作
        /// </summary>
        /// <param name="commandId">命令ID</param>
        public void ExecuteCommand(StudioCmdID commandId)
        {
            INodeModel node = _metadatasTree.CurrentNode;
            // Both the selected node and the loaded form are needed by every branch below, so
            // nothing runs without them.
            if (node == null || _bizForm == null)
            {
                return;
            }
            if (commandId == StudioCmdID.cmdidAddExistBizDetailEntity)//添加从体
            {
                BizEntityInfo bizEntiy = node.TargetModel as BizEntityInfo;
                if (bizEntiy == null)
                {
                    return;
                }
                // Candidates must pass all filters (And). The existing-metadata filter receives
                // the name of every entity the form already references.
                CompositeMetadataFilter filter = new CompositeMetadataFilter(CompositeMetadataFilterOperator.And);
                ExistMetadataFilter existsfilter = new ExistMetadataFilter();
                foreach (RefMetadataObject refObj in _bizForm.RefMetadataObjects)
                {
                    if (refObj.ObjectType == RootObjectType.EntityObject)
                    {
                        existsfilter.Metadatas.Add(refObj.MetadataObjectName);
                    }
                }
                filter.AddFilter(existsfilter);
                // The non-abstract filter is added only for a concrete master; an abstract master,
                // or one with no target entity, leaves abstract candidates selectable.
                if (bizEntiy.TargetEntity != null && !bizEntiy.TargetEntity.IsAbstracted)
                {
                    filter.AddFilter(NotAbstractEntityFilter.Instance);
                }
                //引用实体必须为必须为该DBSN下的表或视图
                filter.AddFilter(new RefEngineFilter(_context.Engine));

                //从umd中选择从表,，已过滤已添加的从表
                BizMetadataNode t = BizMetadataSelectDialog.Excute(_context.Engine, null, filter, RootObjectType.EntityObject);
                // A null result means the dialog was cancelled, so the form is left unchanged.
                if (t != null)
                {
                    // The relation is created first, then the new detail is attached under the
                    // master in the tree model, and finally both the entity and its table are
                    // added to the form's references.
                    IPersistentEntityInfo detailEntity = t.RequestMetadataObject() as IPersistentEntityInfo;
                    NewDetailEntityDialog.CreateDetailRelation(_context, _bizForm, bizEntiy.TargetEntity, detailEntity);
                    bizEntiy.DetailEntities.Add(new BizEntityInfo(_bizForm, detailEntity.FullName));
                    NewDetailEntityDialog.AddToBizformRefMetadata(_bizForm, detailEntity.FullName, RootObjectType.EntityObject);
                    NewDetailEntityDialog.AddToBizformRefMetadata(_bizForm, detailEntity.TableName, RootObjectType.TableObject);
                }
            }
            else if (commandId == StudioCmdID.cmdidNewBizDetailEntity)//新建从表
            {
                BizEntityInfo bizEntity = node.TargetModel as BizEntityInfo;
                if (bizEntity == null)
                {
                    return;
                }
                NewDetailEntityDialog.Excute(_context, _bizForm, bizEntity);
            }
            else if (commandId == StudioCmdID.cmdidNewBizPage) //添加页面
            {
                // The form must already reference at least one page object; with zero page
                // references a message is shown and no dialog opens.
                if (_bizForm.RefMetadataObjects.Count(refObj => refObj.ObjectType == RootObjectType.PageObject) == 0)
                {
                    MessageBox.Show("未引用页面，不允许添加!");
                    return;
                }

                NewPageDialog dlg = new NewPageDialog(_bizForm, _context);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // A confirmed page is added to the engine, queued as Add in DirtyObjects,
                    // wrapped as a BizPageInfo in Pages and recorded as a page reference, so the
                    // later delete path can find it through GetRefMetadataObject.
                    IRootMetadataObject page = dlg.PageInfo;
                    _context.Engine.AddObject(page);
                    _context.DirtyObjects.Add(_bizForm, page, DirtyState.Add);
                    BizPageInfo pageNode = new BizPageInfo(_bizForm, page.FullName);
                    _bizForm.Pages.Add(pageNode);
                    _bizForm.RefMetadataObjects.Add(new RefMetadataObject() { MetadataObjectName = page.FullName, ObjectType = RootObjectType.PageObject });
                }
            }
            else if (commandId == StudioCmdID.cmdidNewBizCustomPage) //添加自定义界面
            {
                // A custom page is only appended to Pages; no engine object, reference entry or
                // dirty record is created here.
                NewCustomPageDialog dlg = new NewCustomPageDialog(_bizForm, _context);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    _bizForm.Pages.Add(dlg.PageInfo);
                }
            }
            else if (commandId == StudioCmdID.cmdidDelete)//删除
            {
                // Deletion is chosen by the node's model type: pages are confirmed here, while
                // entity confirmation happens inside RemoveDetailBizEntity.
                object obj = node.TargetModel;
                if (obj is IBizPageBaseInfo)
                {
                    IBizPageBaseInfo bizPage = (IBizPageBaseInfo)obj;
                    if (UIUtils.ConfirmYesNo("是否删除选择的业务界面"))
                    {
                        BizFormCmdTarget.RemoveBizPage(_context, _bizForm, bizPage);
                    }
                }
                else if (obj is BizEntityInfo)
                {
                    BizEntityInfo currentBizEntity = (BizEntityInfo)obj;
                    BizEntityInfo parentBizEntity = null;
                    // Without a parent node, parentBizEntity stays null and RemoveDetailBizEntity
                    // skips relation cleanup.
                    if (node.Parent != null)
                    {
                        parentBizEntity = node.Parent.TargetModel as BizEntityInfo;
                    }
                    BizFormCmdTarget.RemoveDetailBizEntity(_context, _bizForm, parentBizEntity, currentBizEntity);

                }

            }
            // This is a separate if rather than an else-if, but the id can only match one branch,
            // so at most one action runs.
            if (commandId == StudioCmdID.cmdidLocateMetadata) //打开元数据
            {
                object obj = node.TargetModel;
                if (obj is IBizMetadataWrapper)
                {
                    // Only the first target name is used for locating, and nothing happens when
                    // the wrapper has no names.
                    string[] targetFullNames = (obj as IBizMetadataWrapper).TargetMetadataNames;
                    if (targetFullNames != null && targetFullNames.Length > 0)
                    {
                        MetadataLocatedInfo locatedInfo = new MetadataLocatedInfo();
                        locatedInfo.MetadataContext = _context;
                        locatedInfo.MetadataFullName = targetFullNames[0];
                        VSExtensionCmdCall.ExecuteMetadataLocateExtensionCommand(VSExtensionCommand.MetadataLocateByNameCmd, locatedInfo);
                    }
                }
            }
        }

        /// <summary>
        /// 获取命令的状态
        /// </summary>
        /// <param name="commandId">命令ID</param>
        public CommandState GetCommandState(StudioCmdID commandId)
        {
            INodeModel node = _metadatasTree.CurrentNode;
            if (node == null || _bizForm == null)
            {
                return CommandState.Disabled;
            }
            // Both detail-entity commands are enabled only on a master entity node; any other node
            // falls through to the final Disabled.
            if (commandId == StudioCmdID.cmdidAddExistBizDetailEntity || commandId == StudioCmdID.cmdidNewBizDetailEntity)//添加从体
            {
                if (node.TargetModel is IBizEntityInfo)
                {
                    bool isMaster = ((IBizEntityInfo)node.TargetModel).IsMasterEntity;
                    if (!isMaster) //子节点不能展开
                    {
                        return CommandState.Disabled;
                    }
                    return CommandState.Enabled;
                }
            }
            else if (commandId == StudioCmdID.cmdidNewBizPage ||
                commandId == StudioCmdID.cmdidNewBizCustomPage) //添加页面
            {
                if (node.TargetModel is BizFormEditorNode)
                {
                    // Page commands are enabled only on the editor group node whose Name equals
                    // this literal; any other editor node is disabled.
                    bool isBizPage = ((BizFormEditorNode)node.TargetModel).Name == "业务界面";
                    if (!isBizPage)
                    {
                        return CommandState.Disabled;
                    }
                    return CommandState.Enabled;
                }
            }
            if (commandId == StudioCmdID.cmdidLocateMetadata) //打开元数据
            {
                // Locate applies to entity and page nodes only; custom pages and group nodes are
                // disabled.
                bool isMetadataNode = node.TargetModel is IBizEntityInfo || node.TargetModel is IBizPageInfo;
                if (!isMetadataNode)
                {
                    return CommandState.Disabled;
                }
                return CommandState.Enabled;
            }
            if (commandId == StudioCmdID.cmdidDelete)//删除
            {
                if (node.TargetModel is BizEntityInfo)
                {
                    BizEntityInfo bizEntity = (BizEntityInfo)node.TargetModel;
                    bool isMasterEntity = bizEntity.IsMasterEntity;
                    // Only leaf detail entities can be deleted: a master entity, or any entity
                    // that still has details of its own, is disabled.
                    if (isMasterEntity || bizEntity.DetailEntities.Count > 0)//主实体 或 存在子实体
                    {
                        return CommandState.Disabled;
                    }

                    string detailEntityFullName = bizEntity.TargetEntityName;
                    // Entities that come from a referenced engine or assembly cannot be deleted
                    // from this form.
                    if (_context.Engine.IsFromRefEngineOrRefAssembly(detailEntityFullName))
                    {
                        return CommandState.Disabled;
                    }

                    INodeModel parentNode = node.Parent;
                    if (parentNode != null)
                    {
                        BizEntityInfo parentBizEntity = parentNode.TargetModel as BizEntityInfo;
                        // The override check runs only when the parent is an entity and the form
                        // has a Template.
                        if (parentBizEntity != null && _bizForm.Template != null)
                        {
                            IPersistentEntityInfo masterEntity = parentBizEntity.TargetEntity;
                            // Scans the parent's link properties for the bidirectional one-to-many
                            // relation pointing at this detail. An overriding link disables
                            // Delete; the first match ends the scan, and an exception while
                            // reading one property is swallowed so the scan continues.
                            foreach (IPropertyInfo item in masterEntity.Properties)
                            {
                                if (item is ILinkPropertyInfo)
                                {
                                    try
                                    {
                                        ILinkPropertyInfo linkProperty = (ILinkPropertyInfo)item;
                                        if (linkProperty.Relation.IsBidirectional &&
                                            linkProperty.Relation.RelationType == RelationType.OneToMany &&
                                            linkProperty.Relation.DestinationEntityName == detailEntityFullName)
                                        {
                                            if (linkProperty.IsOverride)
                                            {
                                                return CommandState.Disabled;
                                            }
                                            break;
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }
                        }
                    }
                    // Reached when no disqualifying rule applied, including the case where no
                    // matching link was found.
                    return CommandState.Enabled;
                }
                else if (node.TargetModel is IBizPageBaseInfo)
                {
                    // Any page-like node, whether a regular or a custom page, can be deleted
                    // without further checks.
                    return CommandState.Enabled;
                }
            }
            return CommandState.Disabled;
        }
        /// <summary>
        /// 删除业务界面及导航界面
        /// </summary>
        /// <param name="context">当前进程所属Context上下文环境</param>
        /// <param name="bizForm">业务组件</param>
        /// <param name="bizPage">业务界面信息</param>
        /// <returns>引用对象元组</returns>
        public static RefMetadataObject RemoveBizPage(StudioContext context, IBizFormInfo bizForm, IBizPageBaseInfo bizPage)
        {
            // Regular pages are backed by a reference entry. Without a matching entry the method
            // returns null and leaves the form unchanged.
            if (bizPage is IBizPageInfo)
            {
                RefMetadataObject refMetadataObject = GetRefMetadataObject(bizForm, bizPage as BizPageInfo);
                if (refMetadataObject == null)
                {
                    return null;
                }
                string bizPageName = bizPage.Alias.ToString();
                if (string.IsNullOrEmpty(bizPageName))
                {
                    bizPageName = bizPage.Name;
                }

                // The composite flag and target name are read before the entry is removed, because
                // the steps below still need them.
                bool isComposite = refMetadataObject.IsComposite;
                string targetPageFullName = refMetadataObject.MetadataObjectName;

                bizForm.RefMetadataObjects.Remove(refMetadataObject);
                IRootMetadataObject page = context.Engine.TryGetObject(targetPageFullName);
                // Only a composite page is queued for deletion in DirtyObjects; a non-composite
                // page stays in the engine and only loses its reference from this form.
                if (isComposite && page != null)
                {
                    context.DirtyObjects.Add(bizForm, page, DirtyState.Delete);
                }

                if (refMetadataObject != null)
                {
                    bizForm.Pages.Remove(bizPage);
                }

                (bizPage as BizPageInfo).TargetPage.ExtData.RemoveByKey("BizComponent");
                // The removed reference is returned to the caller; in ExecuteCommand the value is
                // discarded.
                return refMetadataObject;
                
            }
            else if (bizPage is IBizCustomPageInfo)
            {
                // Custom pages have no reference entry, so removal just drops the page and marks
                // the whole form Modified, passing a null object.
                bizForm.Pages.Remove(bizPage);
                context.DirtyObjects.Add(bizForm, null, DirtyState.Modified);
            }
            return null;
        }
        /// <summary>
        /// 删除业务实体模块及从表
        /// </summary>
        /// <param name="context">当前进程所属Context上下文环境</param>
        /// <param name="bizForm">业务组件</param>
        /// <param name="parentBizEntity">父表</param>
        /// <param name="currentBizEntity">当前表</param>
        public static RefMetadataObject RemoveDetailBizEntity(StudioContext context, IBizFormInfo bizForm, BizEntityInfo parentBizEntity, BizEntityInfo currentBizEntity)
        {

            // An entity with no matching reference returns null before any prompt is shown.
            RefMetadataObject refMetadataObject = GetRefMetadataObject(bizForm, currentBizEntity);
            if (refMetadataObject == null)
            {
                return null;
            }
            // Prefers the alias text for the prompt and falls back to Name when the alias is
            // empty.
            string bizEntityName = currentBizEntity.Alias.ToString();
            if (string.IsNullOrEmpty(bizEntityName))
            {
                bizEntityName = currentBizEntity.Name;
            }

            // Declining the prompt returns null with nothing changed.
            if (!UIUtils.ConfirmYesNo(string.Format("是否确定删除选择的业务实体[{0}]?", bizEntityName)))
            {
                return null;
            }
            bool isComposite = refMetadataObject.IsComposite;
            string targetEntityFullName = refMetadataObject.MetadataObjectName;
            bizForm.RefMetadataObjects.Remove(refMetadataObject);
            //清理
            IPersistentEntityInfo entity = context.Engine.TryGetObject<IPersistentEntityInfo>(targetEntityFullName);
            if (entity != null)
            {
                string tableName = entity.TableName;
                // ToArray takes a snapshot before searching. The reference to the entity's table,
                // matched by name and TableObject type, is dropped along with the entity
                // reference.
                RefMetadataObject tableRefObj = bizForm.RefMetadataObjects.ToArray().FirstOrDefault(item => item.MetadataObjectName == tableName && item.ObjectType == RootObjectType.TableObject);
                if (tableRefObj != null)
                {
                    bizForm.RefMetadataObjects.Remove(tableRefObj);
                }
                // A composite reference means the form owns the objects, so the entity and its
                // table, when found, are queued for deletion; otherwise only the references are
                // removed.
                if (isComposite)
                {
                    context.DirtyObjects.Add(bizForm, entity, DirtyState.Delete);
                    if (!string.IsNullOrEmpty(tableName))
                    {
                        IRootMetadataObject table = context.Engine.TryGetObject(tableName);
                        if (table != null)
                        {
                            context.DirtyObjects.Add(bizForm, table, DirtyState.Delete);
                        }
                    }
                }
            }


            // With no parent entity, relation cleanup and removal from the parent's DetailEntities
            // are both skipped.
            IPersistentEntityInfo parentEntity = parentBizEntity == null ? null : context.Engine.TryGetObject<IPersistentEntityInfo>(parentBizEntity.TargetEntityName);
            if (parentEntity != null)
            {
                // Matching link properties are collected first and removed after the loop, so
                // parentEntity.Properties is not modified while it is being enumerated.
                List<ILinkPropertyInfo> prlationShipsNeedRemove = new List<ILinkPropertyInfo>();
                foreach (IPropertyInfo item in parentEntity.Properties)
                {
                    if (item is ILinkPropertyInfo)
                    {
                        string relationName = ((ILinkPropertyInfo)item).RelationName;

                        // Each relation is resolved by name in the engine and matches when its
                        // destination is the detail entity being removed; every match is queued
                        // for deletion.
                        IRelationInfo relation = context.Engine.TryGetObject(relationName) as IRelationInfo;
                        if (relation != null && relation.DestinationEntityName == currentBizEntity.TargetEntityName)
                        {
                            prlationShipsNeedRemove.Add((ILinkPropertyInfo)item);
                            context.DirtyObjects.Add(bizForm, relation, DirtyState.Delete);
                            string destPropertyName = relation.DestinationPropertyName;
                            // This looks up the entity named by the removed reference, which is
                            // the detail itself. For a non-composite reference, its back-pointing
                            // property named by DestinationPropertyName is removed and the entity
                            // is marked Modified.
                            IPersistentEntityInfo masterEntity = context.Engine.TryGetObject<IPersistentEntityInfo>(refMetadataObject.MetadataObjectName);
                            if (!refMetadataObject.IsComposite && masterEntity != null &&
                                !string.IsNullOrEmpty(destPropertyName) && masterEntity.Properties.ContainsKey(destPropertyName))
                            {
                                masterEntity.Properties.Remove(destPropertyName);
                                context.DirtyObjects.Add(bizForm, masterEntity, DirtyState.Modified);
                            }

                        }
                    }
                }
                ILinkPropertyInfo[] relationShipsRemove = prlationShipsNeedRemove.ToArray();
                Array.ForEach(relationShipsRemove, item => parentEntity.Properties.Remove(item));
                // Finally the detail is detached from the parent's tree model, which drops it from
                // the parent's detail list.
                parentBizEntity.DetailEntities.Remove(currentBizEntity);
            }
            return refMetadataObject;
        }
        /// <summary>
        /// 获取引用对象元组
        /// </summary>
        /// <param name="bizForm">业务组件</param>
        /// <param name="bizMetadata">业务封装元数据</param>
        /// <returns>引用对象元组</returns>
        private static RefMetadataObject GetRefMetadataObject(IBizFormInfo bizForm, IBizMetadataWrapper bizMetadata)
        {
            // Compares only the first target name and returns the first reference with the same
            // name, whatever its object type; a wrapper with no names yields null.
            if (bizMetadata.TargetMetadataNames.Length > 0)
            {
                foreach (RefMetadataObject item in bizForm.RefMetadataObjects)
                {
                    if (item.MetadataObjectName == bizMetadata.TargetMetadataNames[0])
                    {
                        return item;
                    }
                }
            }
            return null;
        }
    }
}
