/*
 * Shows one dimension's hierarchies in a tree and carries out the add, delete and copy commands on
 * them. The constructor builds one command container whose target is this control, so
 * ExecuteCommand and GetCommandState answer both the toolbar and the tree's context menu.
 * ModelToUI stores the IDimInfo, binds a BIHiesTreeProvider to the tree and wires the selection
 * handler; every command and command-state query reads that stored dimension afterwards. Adding
 * opens a dialog started from the first hierarchy's top entity, creates any missing levels, then
 * builds one hierarchy per selected chain. Selection changes reach listeners through
 * HieTreeNodeChanged, and _LastSelectedHieInfo keeps the same hierarchy from being reported twice
 * in a row.
 */
#region using

using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BI;
using VALRELIO.Runtime.Metadata.Model.Entity;

using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Controls.Common.Commands.CommonCommands;
using VALRELIO.Studio.Controls.Editor.BI.Dimension;
using VALRELIO.Studio.Controls.Common.Tree;
using VALRELIO.Studio.Controls.Utils;



#endregion

namespace VALRELIO.Studio.Controls.Editor.BI.Dimension.Controls
{
    /// <summary>
    /// 层次列表控件
    /// </summary>
    public partial class HieListCtrl : TreeContainerBaseCtrl, IStudioCommandTarget
    {
        /// <summary>
        /// The dimension being edited, set by ModelToUI; the three commands read and change its
        /// LevelInfos and HieInfos.
        /// </summary>
        private IDimInfo dimInfo;
        /// <summary>
        /// The hierarchy last reported through HieTreeNodeChanged, compared by reference in
        /// tvHies_AfterSelect; it is reset to null when a delete leaves the tree with no current
        /// node.
        /// </summary>
        private IHieInfo _LastSelectedHieInfo;
        public HieListCtrl()
        {
            // Must run before InitStudioCommandContainer, which reads toolStrip1 and assigns the
            // context menu of tvHies.
            InitializeComponent();

            // 初始化工具按钮和右键菜单。
            InitStudioCommandContainer();
        }

        #region 属性
        /// <summary>
        /// 树节点对象。
        /// </summary>
        protected override TreeViewCtrl TreeView
        {
            get
            {
                return tvHies;
            }
        }

        #endregion

        #region 命令

        /// <summary>
        /// 初始化工具按钮和右键菜单。
        /// </summary>
        private void InitStudioCommandContainer()
        {
            // A disabled or hidden toolbar at this point means neither the toolbar buttons nor the
            // context menu are built.
            if (!toolStrip1.Enabled || !toolStrip1.Visible)
                return;

            StudioCommandContainer commandContainer = new StudioCommandContainer();
            commandContainer.Target = this;

            commandContainer.AddCommand(new AddCmd());
            commandContainer.AddCommand(new DeleteCmd());
            commandContainer.AddCommand(new MakeCopyCmd());

            // The context menu and the toolbar come from the same container, so they offer the
            // same commands with the same states.
            tvHies.ContextMenuStrip = commandContainer.BuildContextMenu();
            commandContainer.BuildToolStrip(toolStrip1);
        }

        private void DeleteHierarchy()
        {
            INodeModel nodeModel = tvHies.CurrentNode;
            // Deletion needs a current node, but the call below removes every selected node, and
            // the tree allows multiple selection.
            if (nodeModel == null)
                return;

            tvHies.RemoveSelectedNodes(null, null);
            //删除所有末级节点  将当前节点置为null
            if (tvHies.CurrentNode == null)
            {
                // Listeners get null so they can stop showing a hierarchy that no longer exists.
                _LastSelectedHieInfo = null;
                OnHieTreeNodeChanged(this, null);
            }
        }

        private void CreateHierarchy()
        {

            List<ILevelInfo> lstLevelInfos = dimInfo.LevelInfos.ToList();
            // Adding needs at least one level and one hierarchy, because the dialog starts from
            // the entity of the Index 0 level of the first hierarchy.
            if (lstLevelInfos == null || lstLevelInfos.Count == 0)
                return;
            if (dimInfo.HieInfos.Count == 0)
                return;
            //获取第一个维表的实体类
            ILevelRefInfo levelRefInfo = dimInfo.HieInfos[0].LevelRefs.FirstOrDefault(n => n.Index == 0);
            if (levelRefInfo == null || levelRefInfo.LevelInfo == null)
                return;
            IPersistentEntityInfo persistentEntityInfo = (levelRefInfo.LevelInfo as IEntityLevelInfo).Entity;
            if (persistentEntityInfo == null)
                return;

            Dictionary<string, IPersistentEntityInfo> selectEntities = null;
            List<Dictionary<ChainNode, bool>> selectedChainNode = null;
            using (AddEntityLevelsDialog dlg = new AddEntityLevelsDialog(persistentEntityInfo, this.Context))
            {
                dlg.StartPosition = FormStartPosition.CenterScreen;
                // A cancelled dialog leaves the dimension unchanged.
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;
                // The results are copied out before the using block disposes the dialog.
                selectEntities = dlg.SelectedEntities;
                selectedChainNode = dlg.Many2OneChain;
            }
            AddHierarchy(persistentEntityInfo, selectEntities, selectedChainNode);
        }

        /// <summary>
        /// 根据选择的关联关系，在选择的实体上增加一个层次
        /// </summary>
        /// <param name="selectedChainNode">选择的关联关系，第一个键值对中的字符串存储第一个外键属性名</param>
        /// <param name="selectedEntities">键值对中，key是层用户编辑名称，value是引用的实体类</param>
        /// <param name="mainEntity">实体类</param>
        private void AddHierarchy(IPersistentEntityInfo mainEntity, Dictionary<string, IPersistentEntityInfo> selectedEntities, List<Dictionary<ChainNode, bool>> selectedChainNode)
        {
            if (mainEntity == null || selectedEntities == null || selectedEntities.Count == 0 || selectedChainNode == null || selectedChainNode.Count == 0)
                return;

            bool levelExists = false;
            //先添加维级对象
            foreach (KeyValuePair<string, IPersistentEntityInfo> kv in selectedEntities)
            {
                // Levels are matched by entity reference, and every level is cast to
                // IEntityLevelInfo, so the dimension is expected to hold only entity levels.
                levelExists = dimInfo.LevelInfos.Any(
                  n => ((IEntityLevelInfo)n).Entity == kv.Value);
                //当前维中不存在改实体对应的层级信息时，创建层级信息  
                if (!levelExists)
                {
                    AddEntityLevel(kv.Value);

                }
            }


            // Starts true and is cleared when any chain adds a new hierarchy, so the warning
            // appears only when nothing was added.
            bool hierExists = true;
            //创建层次、层次-对象映射关系（维级对象）、外键
            foreach (Dictionary<ChainNode, bool> chainNode in selectedChainNode)
            {
                // Indexes count down in the dictionary's enumeration order: a chain of 3 entries
                // gets 2, 1, 0. The decrement comes before the entity check, so a skipped entry
                // still uses up an index.
                int levelIndex = chainNode.Count;
                HieInfo hieInfo = new HieInfo();
                // With no hierarchies the name is "hieInfo"; with 2 existing it is "hieInfo2".
                hieInfo.Name = dimInfo.HieInfos.Count == 0 ? "hieInfo" : ("hieInfo" + dimInfo.HieInfos.Count.ToString());
                foreach (KeyValuePair<ChainNode, bool> kv in chainNode)
                {
                    levelIndex--;
                    if (!string.IsNullOrWhiteSpace(kv.Key.EntityFullName))
                    {
                        // The chain's entity is resolved by full name through the engine; an
                        // unknown name skips the entry.
                        IPersistentEntityInfo tempEntity = Context.Engine.TryGetObject<IPersistentEntityInfo>(kv.Key.EntityFullName);
                        if (tempEntity == null)
                            continue;
                        // The level is found by its source name matching the entity's full name.
                        IEntityLevelInfo entityLevelInfo = dimInfo.LevelInfos.FirstOrDefault(n => ((IDimTableDataSource)n).SourceName == tempEntity.FullName) as IEntityLevelInfo;
                        if (entityLevelInfo == null)
                        {
                            // 链上未勾选的上级实体也建维级（同 CreateDimDialog），否则层次缺一级
                            entityLevelInfo = AddEntityLevel(tempEntity);
                        }
                        ILevelRefInfo levelRefInfo = BIHelper.InitLevelRefInfo(hieInfo, kv.Value, levelIndex, entityLevelInfo.Name, kv.Key.LinkPropertyName);
                        // 创建当前层次外键（用于关联父级）
                        levelRefInfo.ForeignKey = BIHelper.BuildForeignKey(dimInfo, hieInfo);
                        if (!hieInfo.LevelRefs.Contains(levelRefInfo))
                        {
                            hieInfo.LevelRefs.Add(levelRefInfo);
                        }
                    }
                }

                // The new hierarchy is added only if the collection does not already contain it by
                // the collection's own equality check.
                if (!dimInfo.HieInfos.Contains(hieInfo))
                {
                    hierExists = false;
                    dimInfo.HieInfos.Add(hieInfo);

                    //将选择的主实体放在关联关系字典中，以便从最上层获取下层外键
                    IPropertyInfo propertyInfo = null;
                    // The main entity joins the caller's dictionary so that a level sourced from
                    // it can be found by full name in the loop below.
                    if (selectedEntities != null && !selectedEntities.ContainsKey(mainEntity.FullName))
                        selectedEntities.Add(mainEntity.FullName, mainEntity);
                    // Walking from the last ref down to index 1, each ref takes the link name of
                    // the ref before it, which is read before it is overwritten. Link names [A, B,
                    // C] become ["", A, B] once ref 0 is cleared below.
                    for (int i = hieInfo.LevelRefs.Count - 1; i > 0; i--)
                    {
                        hieInfo.LevelRefs[i].LinkPropertyName2ParentEntity = hieInfo.LevelRefs[i - 1].LinkPropertyName2ParentEntity;

                        var parentFullName = (hieInfo.LevelRefs[i].LevelInfo as IEntityLevelInfo).SourceName;
                        if (selectedEntities.ContainsKey(parentFullName))
                        {
                            // The moved link name is looked up as a property on the level's
                            // entity, and that property's alias is copied onto the ref one
                            // position up.
                            propertyInfo = ((IEntityInfo)selectedEntities[parentFullName])[hieInfo.LevelRefs[i].LinkPropertyName2ParentEntity];
                            if (propertyInfo != null && propertyInfo.Alias != null)
                            {
                                hieInfo.LevelRefs[i - 1].Alias.Assign(propertyInfo.Alias);
                            }
                        }
                    }
                    // The top ref has no parent, so it keeps no link name.
                    hieInfo.LevelRefs[0].LinkPropertyName2ParentEntity = string.Empty;
                }
            }
            if (hierExists)
            {
                UIUtils.ShowWarn("所选的层次关系已经存在，不需要重复添加！");
            }
        }


        /// <summary>
        /// Creates the entity's level and adds it to the dimension unless a level of that name is
        /// there already.
        /// </summary>
        private IEntityLevelInfo AddEntityLevel(IPersistentEntityInfo entity)
        {
            IEntityLevelInfo entityLevelinfo = BIHelper.InitEntityLevelInfo(dimInfo, entity);
            if (entityLevelinfo != null)
            {
                // The count returned for the table name is appended as text, so a table "X" with
                // count 2 becomes "X2".
                entityLevelinfo.DwTable += BIHelper.GetSameNameDWTableCount(this.Context.Engine, entityLevelinfo.DwTable);//既然要加入层次中，则暂时不得为空
                //在层级信息中不存在，添加层级信息
                if (!dimInfo.LevelInfos.ContainsKey(entityLevelinfo.Name))
                    dimInfo.LevelInfos.Add(entityLevelinfo);
            }
            // The level is returned even when a level of that name already existed and this one
            // was not added.
            return entityLevelinfo;
        }

        private void MakeCopyHierarchy()
        {
            //拷贝选择的层次是原来的对象
            var selectedNodeModels = this.tvHies.SelectedNodes;
            // Copies are deep clones of the selected hierarchies, so the originals stay unchanged;
            // nodes that are not hierarchies are skipped.
            if (selectedNodeModels == null || selectedNodeModels.Length == 0)
                return;
            List<IHieInfo> sources = new List<IHieInfo>();
            IHieInfo selItem = null;
            IHieInfo cloneItem = null;
            foreach (var nodeModel in selectedNodeModels)
            {
                if (nodeModel == null || nodeModel.TargetModel == null)
                    continue;

                selItem = nodeModel.TargetModel as IHieInfo;
                if (selItem == null)
                    continue;
                cloneItem = selItem.DeepClone<IHieInfo>();
                sources.Add(cloneItem);
            }
            // A snapshot of the dimension's hierarchies is passed to AddNodes together with the
            // clones; nothing is copied when the dimension has no hierarchies.
            var targets = this.dimInfo.HieInfos.ToArray();
            if (!(sources.Count > 0 && targets != null && targets.Length > 0))
                return;
            TreeViewUtils.AddNodes<IHieInfo>(targets, this.tvHies, sources.ToArray());
        }

        /// <summary>
        /// 执行命令。
        /// </summary>
        /// <param hierarchyName="commandId">命令Id。</param>
        public void ExecuteCommand(StudioCmdID commandId)
        {
            // Pending in-place edits are committed before the command changes the model.
            UIUtils.EndCurrentEdit(this);
            // Ids other than the three commands are ignored.
            switch (commandId)
            {
                case StudioCmdID.cmdidAdd:
                    this.CreateHierarchy();
                    break;
                case StudioCmdID.cmdidDelete:
                    this.DeleteHierarchy();
                    break;
                case StudioCmdID.cmdidMakeCopy:
                    this.MakeCopyHierarchy();
                    break;
            }
        }

        /// <summary>
        /// 获取命令的状态。
        /// </summary>
        /// <param hierarchyName="commandId">命令Id。</param>
        /// <returns>命令状态。</returns>
        public CommandState GetCommandState(StudioCmdID commandId)
        {
            // Any unlisted command id is reported as disabled.
            CommandState state = CommandState.Disabled;
            switch (commandId)
            {
                case StudioCmdID.cmdidAdd:
                    state = this.GetAddCmdState(this.dimInfo.DimType);
                    break;
                case StudioCmdID.cmdidDelete:
                    state = this.GetDelCmdState(this.dimInfo.DimType);
                    break;
                case StudioCmdID.cmdidMakeCopy:
                    state = this.GetCopyCmdState(this.dimInfo.DimType);
                    break;
            }
            return state;
        }

        private CommandState GetAddCmdState(DimType dimType)
        {
            CommandState state = CommandState.Disabled;
            // Only a normal dimension can enable adding, and only when it has at least one level;
            // every other type stays disabled.
            switch (dimType)
            {
                case DimType.DateDim:
                    state = CommandState.Disabled;
                    break;
                case DimType.NormalDim:
                    state = this.dimInfo.LevelInfos.Count > 0 ? CommandState.Enabled : CommandState.Disabled;
                    break;
                case DimType.ProfileDim:
                case DimType.ScenarioDim:
                case DimType.VersionDim:
                case DimType.YearDim:
                    state = CommandState.Disabled;
                    break;
            }
            return state;
        }

        private CommandState GetDelCmdState(DimType dimType)
        {
            CommandState state = CommandState.Disabled;
            switch (dimType)
            {
                case DimType.DateDim:
                    state = CommandState.Disabled;
                    break;
                case DimType.NormalDim:
                    // Delete needs at least one selected node in a normal dimension.
                    state = this.tvHies.SelectedNodes.Length > 0 ? CommandState.Enabled : CommandState.Disabled;
                    break;
                case DimType.ProfileDim:
                case DimType.ScenarioDim:
                case DimType.VersionDim:
                case DimType.YearDim:
                    state = CommandState.Disabled;
                    break;
            }
            return state;
        }
        private CommandState GetCopyCmdState(DimType dimType)
        {
            CommandState state = CommandState.Disabled;
            switch (dimType)
            {
                case DimType.DateDim:
                    state = CommandState.Disabled;
                    break;
                case DimType.NormalDim:
                    // Copy follows the same rule as delete: a normal dimension with at least one
                    // selected node.
                    state = this.tvHies.SelectedNodes.Length > 0 ? CommandState.Enabled : CommandState.Disabled;
                    break;

                case DimType.ProfileDim:
                case DimType.ScenarioDim:
                case DimType.VersionDim:
                case DimType.YearDim:
                    state = CommandState.Disabled;
                    break;
            }
            return state;
        }
        #endregion

        #region 用户界面事件处理

        /// <summary>
        /// 选择层次节点之后，引发相应的事件。
        /// </summary>
        /// <param hierarchyName="sender">事件来源。</param>
        /// <param hierarchyName="args">事件参数。</param>
        private void tvHies_AfterSelect(object sender, TreeCtrlEventArgs args)
        {
            // Events without arguments and nodes that are not hierarchies are ignored.
            if (args == null)
                return;

            IHieInfo hieInfo = args.NodeModel.TargetModel as IHieInfo;
            if (hieInfo == null)
                return;

            // Reselecting the same hierarchy object raises no event.
            if (hieInfo != _LastSelectedHieInfo)
            {
                _LastSelectedHieInfo = hieInfo;
                this.OnHieTreeNodeChanged(sender, hieInfo);
            }
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 模型到界面的数据交换。
        /// </summary>
        /// <param hierarchyName="editorModel">当前处理的编辑模型。</param>
        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);

            // A model that is not an IDimInfo sets dimInfo to null and leaves the tree as it was.
            this.dimInfo = editorModel as IDimInfo;
            if (this.dimInfo == null)
                return;

            // Removing the handler before adding it keeps exactly one subscription when ModelToUI
            // runs more than once.
            this.tvHies.AfterSelect -= new TreeCtrlEventHandler(tvHies_AfterSelect);
            this.tvHies.AfterSelect += new TreeCtrlEventHandler(tvHies_AfterSelect);

            // Filters are cleared and a new provider is bound to this dimension before loading, so
            // the tree shows only the current dimension's hierarchies.
            tvHies.ClearFilters();
            tvHies.TreeProvider = new BIHiesTreeProvider(dimInfo);
            // Node images come from imageList1, whose keys are set in InitializeComponent.
            tvHies.TreeProvider.Images = this.imageList1;
            tvHies.InitInput(dimInfo, true);
            tvHies.ExpandAll();
        }
        #endregion

        #region 层次节点编辑相关
        /// <summary>
        /// 层次节点改变之后。
        /// </summary>
        public event HieTreeNodeChangedEventHandler HieTreeNodeChanged;

        private void OnHieTreeNodeChanged(object sender, IHieInfo hieInfo)
        {
            if (this.HieTreeNodeChanged != null)
            {
                // The sender passed in is forwarded as given, so it may be the tree or this
                // control.
                this.HieTreeNodeChanged(sender, hieInfo);
            }
        }
        #endregion
    }
}
