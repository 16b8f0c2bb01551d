/*
 * Edits one entity view's categories and the fields inside them. A tree on the left lists
 * categories with their fields beneath, and a toolbar and context menu carry the commands. The
 * right panel shows an editor for the selected node. ModelToUI loads the model, and AfterSelect
 * then picks the category layout editor, the field property editor or the field events editor.
 * Commands arrive through ExecuteCommand, and GetCommandState enables them based on the current
 * node, the selection and the clipboard. The property and event command states also act as a
 * toggle that remembers which field editor is visible across selections.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Utils;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Controls.Common.Tree;
using VALRELIO.Studio.Controls.Editor.Page.States;
using VALRELIO.Studio.Controls.TreeProvider;
using VALRELIO.Studio.Controls.Utils;
using VALRELIO.Studio.Controls.Editor.Page.Entity.Commands;
using VALRELIO.Studio.Controls.Editor.Page.Commands;

namespace VALRELIO.Studio.Controls.Editor.Page.Entity
{
    public class EntityBindingCtrl : TreeContainerBaseCtrl, IStudioCommandTarget
    {
        #region 字段及属性
        private System.Windows.Forms.SplitContainer splitContainer;
        private ToolStrip tsEntityView;
        private ImageList imageList;

        /// <summary>
        /// The entity view being edited, assigned in ModelToUI. AddCategory, Delete and
        /// AddEntityCategories read it, so they assume a model has been loaded first.
        /// </summary>
        private EntityViewInfo entityViewInfo;
        private TreeViewCtrl tvwFields;
        private System.Windows.Forms.Panel plCtrl;

        /// <summary>
        /// Keeps the editors shown in plCtrl; each Show method registers its editor here with
        /// plCtrl before loading the model into it.
        /// </summary>
        private ViewsCtrlCache _ViewsCtrlCache;
        /// <summary>
        /// Stored command states. The getters below report Disabled whenever the tree has no root
        /// nodes, whatever is stored here. The property and event states together also record which
        /// field editor is on screen: the one that is Disabled names the editor currently visible.
        /// </summary>
        private CommandState _addControlState;
        private CommandState _updatePropertyState;
        private CommandState _updateEventState;

        /// <summary>
        /// Hands the field tree to the base container class.
        /// </summary>
        protected override TreeViewCtrl TreeView
        {
            get { return tvwFields; }
        }
        #endregion
        /// <summary>
        /// 初始化<see cref="EntityBindingCtrl"/>的实例
        /// </summary>
        public EntityBindingCtrl()
        {
            InitializeComponent();
            // The provider gets the designer's image list so tree nodes can use its keyed icons.
            EntityFieldsProvider provider = new EntityFieldsProvider();
            provider.Images = imageList;
            tvwFields.TreeProvider = provider;
            // Selecting a node in the tree is what switches the editor in the right panel; see
            // AfterSelect.
            tvwFields.AfterSelect += new TreeCtrlEventHandler(AfterSelect);
            InitStudioCommandContainer();
            _ViewsCtrlCache = new ViewsCtrlCache();
        }
        #region 加载、保存
        protected override void ModelToUI(object editorModel)
        {
            // The cast throws InvalidCastException for any model that is not an EntityViewInfo.
            entityViewInfo = (EntityViewInfo)editorModel;
            object oldModel = EditorObject;
            EditorObject = editorModel;
            // The tree is rebuilt only when a different model instance arrives; reloading the same
            // instance keeps the existing nodes.
            if (oldModel != editorModel)
            {
                tvwFields.InitInput(editorModel, false);
            }
            // The last root node becomes current. With no nodes, the editor left over from an
            // earlier model is cleared from the right panel.
            if(tvwFields.Nodes.Length > 0)
            {
                tvwFields.CurrentNode = tvwFields.Nodes[tvwFields.Nodes.Length-1];
            }
            else
            {
                plCtrl.Controls.Clear();
            }
            ResetValueChangedHandler(editorModel);
            tvwFields.ExpandAll();
        }
        #endregion
        #region ShowView
        /// <summary>
        /// 1.先通过添加时存入缓存该CategoryView
        /// 2.再显示该View
        /// </summary>
        /// <param name="entityCategoryInfo"></param>
        private void ShowCategoryLayoutCtrl(IEntityCategoryInfo entityCategoryInfo)
        {
            // The category editor is created once and reused for every category selection.
            StudioModelEditorBaseCtrl obCtrl = GetCategoryLayoutCtrl();
            this._ViewsCtrlCache.AddBaseCtrl<EntityCategoryPropertyCtrl>(obCtrl, plCtrl);
            obCtrl.ModelToEditor(entityCategoryInfo);
            obCtrl.Dock = DockStyle.Fill;
        }
        /// <summary>
        /// 1.先通过添加时存入缓存该EventsView
        /// 2.再显示该View
        /// </summary>
        /// <param name="formFieldInfo"></param>
        private void ShowEventsCtrl(IFormFieldInfo formFieldInfo)
        {
            StudioModelEditorBaseCtrl obCtrl = EventsCtrl;
            this._ViewsCtrlCache.AddBaseCtrl<EventsCtrl>(obCtrl, plCtrl);
            obCtrl.ModelToEditor(formFieldInfo);
            obCtrl.Dock = DockStyle.Fill;
        }
        /// <summary>
        /// 1.先通过添加时存入缓存该字段属性View
        /// 2.再显示该View
        /// </summary>
        /// <param name="formFieldInfo"></param>
        private void ShowBaseFieldPropertyCtrl(IFormFieldInfo formFieldInfo)
        {
            StudioModelEditorBaseCtrl obCtrl = BaseFieldPropertyCtrl;
            this._ViewsCtrlCache.AddBaseCtrl<BaseFieldPropertyCtrl>(obCtrl, plCtrl);
            obCtrl.ModelToEditor(formFieldInfo);
            // The category and events editors fill the panel, but the field property editor docks
            // to the top.
            obCtrl.Dock = DockStyle.Top;
        }
        private EntityCategoryPropertyCtrl _categoryLayoutCtrl;
        /// <summary>
        /// 显示Entity的类别布局Ctrl
        /// </summary>
        private EntityCategoryPropertyCtrl GetCategoryLayoutCtrl()
        {
            // Created on first use and then kept for the life of this control; the two properties
            // below work the same way.
            if (_categoryLayoutCtrl == null)
            {
                _categoryLayoutCtrl = new EntityCategoryPropertyCtrl();
            }
            return _categoryLayoutCtrl;
        }
        private EventsCtrl _eventsCtrl;
        /// <summary>
        /// 显示实体字段事件Ctrl
        /// </summary>
        private EventsCtrl EventsCtrl
        {
            get
            {
                if (_eventsCtrl == null)
                {
                    _eventsCtrl = new EventsCtrl();
                }
                return _eventsCtrl;
            }
        }
        /// <summary>
        /// 显示实体字段属性Ctrl
        /// </summary>
        private BaseFieldPropertyCtrl _BaseFieldPropertyCtrl;
        private BaseFieldPropertyCtrl BaseFieldPropertyCtrl
        {
            get
            {
                if (_BaseFieldPropertyCtrl == null)
                {
                    _BaseFieldPropertyCtrl = new BaseFieldPropertyCtrl();
                }
                return _BaseFieldPropertyCtrl;
            }
        }
        #endregion

        #region 处理命令
        #region IStudioCommandTarget Members
        public void ExecuteCommand(StudioCmdID commandId)
        {
            // Ends any pending edit before the switch runs, even for unknown command ids, which
            // fall through and do nothing.
            UIUtils.EndCurrentEdit(this);
            switch (commandId)
            {
                case StudioCmdID.cmdidAddCategory:
                    AddCategory();
                    break;
                case StudioCmdID.cmdidAddControl:
                    AddControl();
                    break;
                case StudioCmdID.cmdidUpdateProperty:
                    UpdateProperty();
                    break;
                case StudioCmdID.cmdidUpdateEvent:
                    UpdateEvent();
                    break;
                case StudioCmdID.cmdidDelete:
                    Delete();
                    break;
                case StudioCmdID.cmdidMoveUp:
                    MoveUp();
                    break;
                case StudioCmdID.cmdidMoveDown:
                    MoveDown();
                    break; 
                case StudioCmdID.cmdidCut:
                    // Cut deletes only after Copy reports success, so a failed copy leaves the
                    // selection in place. Delete then removes every selected node, not just the
                    // current one.
                    if (Copy())
                        Delete();
                    break;
                case StudioCmdID.cmdidCopy:
                    Copy();
                    break;
                case StudioCmdID.cmdidPaste:
                    Paste();
                    break;
            }
        }
        public CommandState GetCommandState(StudioCmdID commandId)
        {
            switch (commandId)
            {
                // Adding a category is always allowed, even with nothing loaded or selected; every
                // command not listed is disabled.
                case StudioCmdID.cmdidAddCategory:
                    return CommandState.Enabled;
                case StudioCmdID.cmdidUpdateProperty:
                    return UpdatePropertyState;
                case StudioCmdID.cmdidUpdateEvent:
                    return UpdateEventState;
                case StudioCmdID.cmdidAddControl:
                    return AddControlState;
                case StudioCmdID.cmdidDelete:
                    return DeleteCmdState;
                case StudioCmdID.cmdidCopy:
                case StudioCmdID.cmdidMoveUp:
                case StudioCmdID.cmdidMoveDown:
                    return CommonCmdState;
                case StudioCmdID.cmdidCut:
                    return CutCmdState;
                case StudioCmdID.cmdidPaste:
                    return PasteCmdState;
                default:
                    return CommandState.Disabled;
            }
        }
        private CommandState AddControlState
        {
            get
            {
                // With an empty tree there is nothing to add to, so the stored state is ignored.
                if (tvwFields.Nodes.Length > 0)
                {
                    return _addControlState;
                }
                return CommandState.Disabled;
            }
            set
            {
                _addControlState = value;
            }
        }
        private CommandState UpdatePropertyState
        {
            get
            {
                if (tvwFields.Nodes.Length > 0)
                {
                    return _updatePropertyState;
                }
                return CommandState.Disabled;
            }
            set { _updatePropertyState = value; }
        }
        private CommandState UpdateEventState
        {
            get
            {
                if (tvwFields.Nodes.Length > 0)
                {
                    return _updateEventState;
                }
                return CommandState.Disabled;
            }
            set { _updateEventState = value; }
        }
        private CommandState DeleteCmdState
        {
            get
            {
                if (tvwFields.CurrentNode == null)
                {
                    return CommandState.Disabled;
                }
                // Inherited items cannot be deleted; the check reads the current node's model
                // only.
                IInheritSupport inheritSupport = (IInheritSupport)(tvwFields.CurrentNode.TargetModel as IMetadataObject);
                if (inheritSupport.IsInherited)
                    return CommandState.Disabled;
                return CommandState.Enabled;
            }
        }
        private CommandState CommonCmdState
        {
            get
            {
                if (tvwFields.CurrentNode == null)
                {
                    return CommandState.Disabled;
                }
                // MultiSelect is turned on in InitializeComponent, so a selection spanning
                // different parents disables copy and both moves.
                if (tvwFields.MultiSelect && !TreeViewUtils.IsSameParent(tvwFields.SelectedNodes))
                    return CommandState.Disabled;
                return CommandState.Enabled;
            }
        }
        private CommandState CutCmdState
        {
            get
            {
                if (tvwFields.CurrentNode == null)
                {
                    return CommandState.Disabled;
                }
                // Cut combines the Delete and Copy rules: the current item must not be inherited,
                // and a multi-selection must share one parent.
                IInheritSupport inheritSupport=(IInheritSupport)(tvwFields.CurrentNode.TargetModel as IMetadataObject);
                if (inheritSupport.IsInherited)
                    return CommandState.Disabled;

                if (tvwFields.MultiSelect && !TreeViewUtils.IsSameParent(tvwFields.SelectedNodes))
                    return CommandState.Disabled;
                return CommandState.Enabled;
            }
        }
        private CommandState PasteCmdState
        {
            get
            {
                // Paste is enabled whenever the clipboard holds either a category array or a field
                // array. It does not look at the current node, so pasting fields with nothing
                // selected does nothing (see AddEntityViews).
                Type[] types = new Type[] { typeof(IEntityCategoryInfo[]), typeof(IFormFieldInfo[]) };
                if (!ClipboardUtils.ContainsData(types))
                {
                    return CommandState.Disabled;
                }
                return CommandState.Enabled;
            }
        }
        private void AddCategory()
        {
            // The new category is built from a snapshot of the existing categories and then added
            // to the model's collection; the tree is not touched here.
            EntityCategoryInfo category = PageUIUtils.CreateEntityCategoryInfo(entityViewInfo.Categories.ToArray());
            entityViewInfo.Categories.Add(category);
        }
        private void AddControl()
        {
            if (tvwFields.CurrentNode == null)
                return;
            INodeModel selectedNode = tvwFields.CurrentNode;
            // When a field is selected, the new field goes to its parent category, so adding works
            // from either level. The resulting node's model is then cast to IEntityCategoryInfo.
            if (tvwFields.CurrentNode.TargetModel is IFormFieldInfo)
                selectedNode = tvwFields.CurrentNode.Parent;
            using (EntityFieldAddDialog dlg = new EntityFieldAddDialog((IEntityCategoryInfo)selectedNode.TargetModel))
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // The field is added only if the dialog closes with OK; the using block
                    // disposes the dialog either way.
                    tvwFields.Add(selectedNode, dlg.FieldInfo);
                }
            }
        }
        private void UpdateProperty()
        {
            if (tvwFields.CurrentNode == null || tvwFields.CurrentNode.TargetModel == null)
                return;
            // Only fields have a property editor; for a category nothing changes. After it is
            // shown, Property is disabled and Event enabled, which AfterSelect reads as "property
            // editor on screen".
            if (tvwFields.CurrentNode.TargetModel is IFormFieldInfo)
            {
                IFormFieldInfo field = tvwFields.CurrentNode.TargetModel as IFormFieldInfo;
                ShowBaseFieldPropertyCtrl(field);
                UpdatePropertyState = CommandState.Disabled;
                UpdateEventState = CommandState.Enabled;
            }
        }
        private void UpdateEvent()
        {
            if (tvwFields.CurrentNode == null || tvwFields.CurrentNode.TargetModel == null)
                return;
            if (tvwFields.CurrentNode.TargetModel is IFormFieldInfo)
            {
                IFormFieldInfo field = tvwFields.CurrentNode.TargetModel as IFormFieldInfo;
                ShowEventsCtrl(field);
            }
            // These states flip even when the current node is a category, whereas UpdateProperty
            // flips them only for fields.
            UpdatePropertyState = CommandState.Enabled;
            UpdateEventState = CommandState.Disabled;
        }
        
        private void Delete()
        {
            // The helper works on the page that contains this entity view.
            PageStateHelper helper = new PageStateHelper(MetadataUtils.GetParent<IPageInfo>(entityViewInfo));
            // The selection is split by model type, and categories and fields go to separate
            // helper calls. Both calls are made before the nodes are removed from the tree.
            // Example: selecting one category and two fields passes a one-element category array
            // and a two-element field array.
            IEntityCategoryInfo[] categories = tvwFields.SelectedNodes.Where(x => x.TargetModel is IEntityCategoryInfo)
                .Select(x=> x.TargetModel).Cast<IEntityCategoryInfo>().ToArray();
            helper.ClearEntityViewFields(categories);
            IFormFieldInfo[] fields = tvwFields.SelectedNodes.Where(x=>x.TargetModel is IFormFieldInfo)
            .Select(x => x.TargetModel).Cast<IFormFieldInfo>().ToArray();
            helper.ClearBaseComponent(fields);
            tvwFields.RemoveSelectedNodes(null, null);
            // Once the last node is gone, the right panel is emptied so no editor stays bound to a
            // removed model.
            if (tvwFields.Nodes.Length == 0)
            {
                plCtrl.Controls.Clear();
            }
        }
        private void MoveUp()
        {
            // The tree performs the move and returns the nodes whose position changed;
            // ComponentOrderHelper.Move then receives those nodes.
            INodeModel[] changedNodes = tvwFields.MoveUpSelectedNodes();
            ComponentOrderHelper.Move(changedNodes);
        }
        private void MoveDown()
        {
            INodeModel[] changedNodes = tvwFields.MoveDownSelectedNodes();
            ComponentOrderHelper.Move(changedNodes);
        }
        private bool Copy()
        {
            if (tvwFields.CurrentNode == null) return false;
            bool copyOk = false;
            object modelCopied = tvwFields.CurrentNode.TargetModel;
            // The clipboard type follows the current node's model: a category copies as
            // IEntityCategoryInfo and a field as IFormFieldInfo. Any other model, or no current
            // node, returns false, which also stops Cut.
            if (modelCopied is IEntityCategoryInfo)
                copyOk = TreeViewUtils.CopyToClipboard<IEntityCategoryInfo>(tvwFields);
            else if (modelCopied is IFormFieldInfo)
                copyOk = TreeViewUtils.CopyToClipboard<IFormFieldInfo>(tvwFields);
            return copyOk;
        }
        private void Paste()
        {
            // Categories are checked first, so they win if both kinds are present; each branch
            // returns after pasting.
            if (ClipboardUtils<IEntityCategoryInfo[]>.ContainsData())
            {
                IEntityCategoryInfo[] categop = ClipboardUtils<IEntityCategoryInfo[]>.GetFromClipboard();
                Array.ForEach(categop, cate =>
                {
                    // Pasted categories and all their fields are marked not inherited, so Delete
                    // and Cut are enabled for them afterwards. Fields.ToArray gives a snapshot to
                    // iterate.
                    cate.IsInherited = false;
                    Array.ForEach(cate.Fields.ToArray(),f => f.IsInherited = false);
                });
                AddEntityCategories(categop);
                return;
            }
            if (ClipboardUtils<IFormFieldInfo[]>.ContainsData())
            {
                IFormFieldInfo[] vie = ClipboardUtils<IFormFieldInfo[]>.GetFromClipboard();
                Array.ForEach(vie, f => f.IsInherited = false);
                AddEntityViews(vie);
                return;
            }
        }
        /// <summary>
        /// Pasted categories are added at the root, with the existing categories passed in as an
        /// array.
        /// </summary>
        private void AddEntityCategories(IEntityCategoryInfo[] children)
        {
            TreeViewUtils.AddNodes(entityViewInfo.Categories.ToArray(), tvwFields,
                        children, "Category", Context.CurrentCulture);
        }
        private void AddEntityViews(IFormFieldInfo[] children)
        {
            if (tvwFields.CurrentNode == null)
                return;
            INodeModel refNode = tvwFields.CurrentNode;
            // As in AddControl, a selected field is replaced by its parent category, so pasted
            // fields always land in a category. Without a current node the paste is dropped.
            if (refNode.TargetModel is IFormFieldInfo)
                refNode = refNode.Parent;
            IEntityCategoryInfo category = refNode.TargetModel as IEntityCategoryInfo;
            TreeViewUtils.AddNodes<IFormFieldInfo>(category.Fields.ToArray(), tvwFields, refNode,
                    children, "Category", Context.CurrentCulture);
        }
        #endregion
        #endregion

        private void AfterSelect(Object sender, TreeCtrlEventArgs args)
        {
            if (tvwFields.CurrentNode.TargetModel == null)
                return;
            AbstractMetadataObject target = tvwFields.CurrentNode.TargetModel as AbstractMetadataObject;
            // Selecting a category shows the category editor and resets the field toggle to
            // property mode, so the next field selected opens its properties.
            if (target is IEntityCategoryInfo)
            {
                UpdateEventState = CommandState.Enabled;
                UpdatePropertyState = CommandState.Disabled;
                IEntityCategoryInfo entityCategoryInfo = target as IEntityCategoryInfo;
                ShowCategoryLayoutCtrl(entityCategoryInfo);
            }
            else
            {
                // Before either state has been set, both still hold the enum's default; this
                // starts the toggle in property mode.
                if (UpdateEventState == default(CommandState) && UpdatePropertyState == default(CommandState))
                {
                    UpdateEventState = CommandState.Enabled;
                    UpdatePropertyState = CommandState.Disabled;
                }
                IFormFieldInfo ctrlInfo = target as IFormFieldInfo;
                // The toggle chooses the editor: a Disabled property state means the property
                // editor. Example: select field A and the property editor appears. Run Update
                // Event, the events editor appears and Property becomes Enabled. Select field B,
                // and the events editor is shown for B as well.
                if (UpdatePropertyState == CommandState.Disabled)
                {
                    ShowBaseFieldPropertyCtrl(ctrlInfo);
                }
                else
                {
                    ShowEventsCtrl(ctrlInfo);
                }
            }
        }
        private void InitStudioCommandContainer()
        {
            StudioCommandContainer cmdContainer = new StudioCommandContainer();
            // Commands are registered on a container whose target is this control; the same
            // container builds the tree's context menu and the toolbar buttons.
            cmdContainer.Target = this;
            cmdContainer.AddCommand(new AddCategoryCmd());
            cmdContainer.AddCommand(new AddControlCmd());
            cmdContainer.AddCommand(new VALRELIO.Studio.Controls.Common.Commands.CommonCommands.DeleteCmd());
            cmdContainer.AddCommand(new VALRELIO.Studio.Controls.Common.Commands.CommonCommands.MoveUpCmd());
            cmdContainer.AddCommand(new VALRELIO.Studio.Controls.Common.Commands.CommonCommands.MoveDownCmd());
            cmdContainer.AddCommand(new VALRELIO.Studio.Controls.Common.Commands.CommonCommands.CutCmd());
            cmdContainer.AddCommand(new VALRELIO.Studio.Controls.Common.Commands.CommonCommands.CopyCmd());
            cmdContainer.AddCommand(new VALRELIO.Studio.Controls.Common.Commands.CommonCommands.PasteCmd());
            cmdContainer.AddCommand(new UpdatePropertyCmd());
            cmdContainer.AddCommand(new UpdateEventCmd());
            tvwFields.ContextMenuStrip = cmdContainer.BuildContextMenu();
            cmdContainer.BuildToolStrip(tsEntityView);
        }

        #region Component Designer generated code
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's components container, which owns the image list, when
            // managed resources are being released.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntityBindingCtrl));
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.tvwFields = new TreeViewCtrl();
            this.tsEntityView = new System.Windows.Forms.ToolStrip();
            this.plCtrl = new System.Windows.Forms.Panel();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.tvwFields);
            this.splitContainer.Panel1.Controls.Add(this.tsEntityView);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.AutoScroll = true;
            this.splitContainer.Panel2.Controls.Add(this.plCtrl);
            this.splitContainer.Size = new System.Drawing.Size(679, 473);
            this.splitContainer.SplitterDistance = 250;
            this.splitContainer.TabIndex = 0;
            // 
            // tvwFields
            // 
            this.tvwFields.CurrentNode = null;
            this.tvwFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvwFields.DragDropSupport = null;
            this.tvwFields.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.tvwFields.MultiSelect = true;
            this.tvwFields.Location = new System.Drawing.Point(0, 25);
            this.tvwFields.Name = "tvwFields";
            this.tvwFields.SelectedNodes = new INodeModel[0];
            this.tvwFields.Size = new System.Drawing.Size(250, 448);
            this.tvwFields.TabIndex = 1;
            this.tvwFields.TreeProvider = null;
            // 
            // tsEntityView
            // 
            this.tsEntityView.Location = new System.Drawing.Point(0, 0);
            this.tsEntityView.Name = "tsEntityView";
            this.tsEntityView.Size = new System.Drawing.Size(250, 25);
            this.tsEntityView.TabIndex = 0;
            this.tsEntityView.Text = "toolStrip1";
            // 
            // plCtrl
            // 
            this.plCtrl.AutoScroll = true;
            this.plCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plCtrl.Location = new System.Drawing.Point(0, 0);
            this.plCtrl.Name = "plCtrl";
            this.plCtrl.Size = new System.Drawing.Size(425, 473);
            this.plCtrl.TabIndex = 0;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "ToolbarSeparator");
            this.imageList.Images.SetKeyName(1, "Text");
            this.imageList.Images.SetKeyName(2, "NumberField");
            this.imageList.Images.SetKeyName(3, "EnumField");
            this.imageList.Images.SetKeyName(4, "LookupField");
            this.imageList.Images.SetKeyName(5, "DateField");
            this.imageList.Images.SetKeyName(6, "ToolbarTextItem");
            this.imageList.Images.SetKeyName(7, "Button");
            this.imageList.Images.SetKeyName(8, "TextArea");
            this.imageList.Images.SetKeyName(9, "HtmlEditor");
            this.imageList.Images.SetKeyName(10, "CheckBox");
            this.imageList.Images.SetKeyName(11, "DisplayField");
            this.imageList.Images.SetKeyName(12, "CheckboxGroup");
            this.imageList.Images.SetKeyName(13, "RadioGroup");
            this.imageList.Images.SetKeyName(14, "Category");
            this.imageList.Images.SetKeyName(15, "CustomTriggerField");
            this.imageList.Images.SetKeyName(16, "TimeField");
            this.imageList.Images.SetKeyName(17, "color");
            this.imageList.Images.SetKeyName(18, "image");
            this.imageList.Images.SetKeyName(19, "money");
            // 
            // EntityBindingCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Name = "EntityBindingCtrl";
            this.Size = new System.Drawing.Size(679, 473);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}
