using System;
using System.Linq;
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Editor.Page.Toolbar
{
    public class ToolbarCtrl : Common.TreeContainerBaseCtrl, Common.Commands.IStudioCommandTarget
    {
        #region Variables
        private VALRELIO.Runtime.Metadata.Model.UI.BaseView _toolBarView = null;
        private ViewsCtrlCache _ViewsCtrlCache = null;

        private VALRELIO.Studio.Controls.Common.Commands.CommandState _updatePropertyState = Common.Commands.CommandState.Disabled
                                    , _updateEventState = Common.Commands.CommandState.Disabled;
        private EventsCtrl _eventsCtrl = null;
        private TBItemPropertyCtrl tbItem;       
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructor
        public ToolbarCtrl()
        {
            InitializeComponent();

            _ViewsCtrlCache = new ViewsCtrlCache();

            VALRELIO.Studio.Controls.TreeProvider.ToolBarItemProvider provider = new Controls.TreeProvider.ToolBarItemProvider();
            provider.Images = imageList;
            tvwToolBar.TreeProvider = provider;

            tvwToolBar.AfterSelect -= new Studio.Controls.Common.Tree.TreeCtrlEventHandler(tvwToolBar_AfterSelect);
            tvwToolBar.AfterSelect += new Studio.Controls.Common.Tree.TreeCtrlEventHandler(tvwToolBar_AfterSelect);

            InitStudioCommandContainer();
        }

        private void InitStudioCommandContainer()
        {
            Common.Commands.StudioCommandContainer commandsMgr = new Common.Commands.StudioCommandContainer();
            commandsMgr.Target = this;

            //菜单
            VALRELIO.Studio.Controls.Editor.Page.Toolbar.Commands.AddToolBarItemCmd addItemCmd = new Commands.AddToolBarItemCmd();
            addItemCmd.AddSubCommand(Common.Commands.StudioCmdID.cmdidAddCategory);
            addItemCmd.AddSubCommand(Common.Commands.StudioCmdID.cmdidAddButton);
            addItemCmd.AddSubCommand(Common.Commands.StudioCmdID.cmdidAddLinkButton);
            addItemCmd.AddSubCommand(Common.Commands.StudioCmdID.cmdidAddSeparator);
            addItemCmd.AddSubCommand(Common.Commands.StudioCmdID.cmdidAddFill);
            addItemCmd.AddSubCommand(Common.Commands.StudioCmdID.cmdidAddSpacer);
            addItemCmd.AddSubCommand(Common.Commands.StudioCmdID.cmdidAddText);
            addItemCmd.AddSubCommand(Common.Commands.StudioCmdID.cmdidAddTextField);
            addItemCmd.AddSubCommand(Common.Commands.StudioCmdID.cmdidAddNumberField);
            addItemCmd.AddSubCommand(Common.Commands.StudioCmdID.cmdidAddDateField);
            addItemCmd.AddSubCommand(Common.Commands.StudioCmdID.cmdidAddEnumField);
            addItemCmd.AddSubCommand(Common.Commands.StudioCmdID.cmdidAddLookupField);
            addItemCmd.AddSubCommand(Common.Commands.StudioCmdID.cmdidAddComboBox);
            addItemCmd.AddSubCommand(Common.Commands.StudioCmdID.cmdidAddCheckBox);
            addItemCmd.AddSubCommand(Common.Commands.StudioCmdID.cmdidAddDictField);
            commandsMgr.AddCommand(addItemCmd);

            //Command
            commandsMgr.AddCommand(new Entity.Commands.AddCategoryCmd());
            
            commandsMgr.AddCommand(new Toolbar.Commands.AddButtonCmd());
            commandsMgr.AddCommand(new Toolbar.Commands.AddLinkButtonCmd());
            commandsMgr.AddCommand(new Toolbar.Commands.AddSeparatorCmd());
            commandsMgr.AddCommand(new Toolbar.Commands.AddFillCmd());
            commandsMgr.AddCommand(new Toolbar.Commands.AddSpacerCmd());
            commandsMgr.AddCommand(new Toolbar.Commands.AddTextCmd());
            commandsMgr.AddCommand(new Toolbar.Commands.AddTextFieldCmd());
            commandsMgr.AddCommand(new Toolbar.Commands.AddNumberFieldCmd());
            commandsMgr.AddCommand(new Toolbar.Commands.AddDataFieldCmd());
            commandsMgr.AddCommand(new Toolbar.Commands.AddEnumFieldCmd());
            commandsMgr.AddCommand(new Toolbar.Commands.AddLookupFieldCmd());
            commandsMgr.AddCommand(new Toolbar.Commands.AddComboBoxCmd());
            commandsMgr.AddCommand(new Toolbar.Commands.AddCheckBoxCmd());
            commandsMgr.AddCommand(new Toolbar.Commands.AddDictFieldCmd());

            commandsMgr.AddCommand(new Common.Commands.CommonCommands.DeleteCmd());
            commandsMgr.AddCommand(new Common.Commands.CommonCommands.MoveUpCmd());
            commandsMgr.AddCommand(new Common.Commands.CommonCommands.MoveDownCmd());
            commandsMgr.AddCommand(new Common.Commands.CommonCommands.CutCmd());
            commandsMgr.AddCommand(new Common.Commands.CommonCommands.CopyCmd());
            commandsMgr.AddCommand(new Common.Commands.CommonCommands.PasteCmd());

            commandsMgr.AddCommand(new VALRELIO.Studio.Controls.Editor.Page.Commands.UpdatePropertyCmd());
            commandsMgr.AddCommand(new VALRELIO.Studio.Controls.Editor.Page.Commands.UpdateEventCmd());

            tvwToolBar.ContextMenuStrip = commandsMgr.BuildContextMenu();
            commandsMgr.BuildToolStrip(tsToolbar);
        }
        #endregion
      
        #region IStudioCommandTarget Members

        public void ExecuteCommand(Common.Commands.StudioCmdID commandId)
        {
            VALRELIO.Studio.Common.Utils.UIUtils.EndCurrentEdit(this);

            switch (commandId)
            {
                case Common.Commands.StudioCmdID.cmdidAddCategory:
                    AddCategory();
                    break;
                case Common.Commands.StudioCmdID.cmdidDelete:
                    Delete();
                    break;
                case Common.Commands.StudioCmdID.cmdidMoveUp:
                    MoveUp();
                    break;
                case Common.Commands.StudioCmdID.cmdidMoveDown:
                    MoveDown();
                    break;
                case Common.Commands.StudioCmdID.cmdidCut:
                    if (Copy()) Delete();
                    break;
                case Common.Commands.StudioCmdID.cmdidCopy:
                    Copy();
                    break;
                case Common.Commands.StudioCmdID.cmdidPaste:
                    Paste();
                    break;
                case Common.Commands.StudioCmdID.cmdidAddButton:
                    CreateToolbarItem(VALRELIO.Runtime.Metadata.Model.UI.ComponentType.ToolButton);
                    break;
                case Common.Commands.StudioCmdID.cmdidAddLinkButton:
                    CreateToolbarItem(VALRELIO.Runtime.Metadata.Model.UI.ComponentType.ToolLinkButton);
                    break;
                case Common.Commands.StudioCmdID.cmdidAddSeparator:
                    CreateToolbarItem(VALRELIO.Runtime.Metadata.Model.UI.ComponentType.ToolBarSeparator);
                    break;
                case Common.Commands.StudioCmdID.cmdidAddFill:
                    CreateToolbarItem(VALRELIO.Runtime.Metadata.Model.UI.ComponentType.ToolBarFill);
                    break;
                case Common.Commands.StudioCmdID.cmdidAddSpacer:
                    CreateToolbarItem(VALRELIO.Runtime.Metadata.Model.UI.ComponentType.ToolBarSpacer);
                    break;
                case Common.Commands.StudioCmdID.cmdidAddText:
                    CreateToolbarItem(VALRELIO.Runtime.Metadata.Model.UI.ComponentType.ToolBarText);
                    break;
                case Common.Commands.StudioCmdID.cmdidAddTextField:
                    CreateToolbarItem(VALRELIO.Runtime.Metadata.Model.UI.ComponentType.TextField);
                    break;
                case Common.Commands.StudioCmdID.cmdidAddNumberField:
                    CreateToolbarItem(VALRELIO.Runtime.Metadata.Model.UI.ComponentType.NumberField);
                    break;
                case Common.Commands.StudioCmdID.cmdidAddDateField:
                    CreateToolbarItem(VALRELIO.Runtime.Metadata.Model.UI.ComponentType.DateField);
                    break;
                case Common.Commands.StudioCmdID.cmdidAddEnumField:
                    CreateToolbarItem(VALRELIO.Runtime.Metadata.Model.UI.ComponentType.EnumField);
                    break;
                case Common.Commands.StudioCmdID.cmdidAddLookupField:
                    CreateToolbarItem(VALRELIO.Runtime.Metadata.Model.UI.ComponentType.LookupField);
                    break;
                case Common.Commands.StudioCmdID.cmdidAddComboBox:
                    CreateToolbarItem(VALRELIO.Runtime.Metadata.Model.UI.ComponentType.ComboBox);
                    break;
                case Common.Commands.StudioCmdID.cmdidAddCheckBox:
                    CreateToolbarItem(VALRELIO.Runtime.Metadata.Model.UI.ComponentType.CheckBox);
                    break;
                case Common.Commands.StudioCmdID.cmdidAddDictField:
                    CreateToolbarItem(VALRELIO.Runtime.Metadata.Model.UI.ComponentType.DictField);
                    break;
                case Common.Commands.StudioCmdID.cmdidUpdateProperty:
                    UpdateProperty();
                    break;
                case Common.Commands.StudioCmdID.cmdidUpdateEvent:
                    UpdateEvent();
                    break;
                default:
                    break;
            }
        }

        public Common.Commands.CommandState GetCommandState(Common.Commands.StudioCmdID commandId)
        {
            switch (commandId)
            {
                case Common.Commands.StudioCmdID.cmdidAddCategory:
                    return Common.Commands.CommandState.Enabled;
                case Common.Commands.StudioCmdID.cmdidDelete:
                    return DeleteCmdState;
                case Common.Commands.StudioCmdID.cmdidCut:
                case Common.Commands.StudioCmdID.cmdidCopy:
                case Common.Commands.StudioCmdID.cmdidMoveUp:
                case Common.Commands.StudioCmdID.cmdidMoveDown:
                    return CommonCmdState;
                case Common.Commands.StudioCmdID.cmdidPaste:
                    return PasteCmdState;
                case Common.Commands.StudioCmdID.cmdidAddButton:
                case Common.Commands.StudioCmdID.cmdidAddLinkButton:
                case Common.Commands.StudioCmdID.cmdidAddSeparator:
                case Common.Commands.StudioCmdID.cmdidAddText:
                case Common.Commands.StudioCmdID.cmdidAddFill:
                case Common.Commands.StudioCmdID.cmdidAddSpacer:
                case Common.Commands.StudioCmdID.cmdidAddTextField:
                case Common.Commands.StudioCmdID.cmdidAddNumberField:
                case Common.Commands.StudioCmdID.cmdidAddDateField:
                case Common.Commands.StudioCmdID.cmdidAddEnumField:
                case Common.Commands.StudioCmdID.cmdidAddLookupField:
                case Common.Commands.StudioCmdID.cmdidAddComboBox:
                case Common.Commands.StudioCmdID.cmdidAddCheckBox:
                case Common.Commands.StudioCmdID.cmdidAddDictField:    
                    return Common.Commands.CommandState.Enabled;

                case Common.Commands.StudioCmdID.cmdidUpdateProperty:
                    return UpdatePropertyState;
                case Common.Commands.StudioCmdID.cmdidUpdateEvent:
                    return UpdateEventState;

                default:
                    return Common.Commands.CommandState.Disabled;
            }
        }

        #region"属性"

        private Common.Commands.CommandState UpdatePropertyState
        {
            get
            {
                if (tvwToolBar.Nodes.Length > 0)
                {
                    return _updatePropertyState;
                }
                return Common.Commands.CommandState.Disabled;
            }
            set { _updatePropertyState = value; }
        }

        private Common.Commands.CommandState UpdateEventState
        {
            get
            {
                if (tvwToolBar.Nodes.Length > 0)
                {
                    return _updateEventState;
                }
                return Common.Commands.CommandState.Disabled;
            }
            set { _updateEventState = value; }
        }

        /// <summary>
        /// delete command state
        /// </summary>
        private Common.Commands.CommandState DeleteCmdState
        {
            get
            {
                if (tvwToolBar.CurrentNode == null ||
                    (tvwToolBar.CurrentNode.TargetModel as VALRELIO.Runtime.Metadata.Model.IMetadataObject).IsInherited ) 
                                    
                    return Common.Commands.CommandState.Disabled;

                return Common.Commands.CommandState.Enabled;
            }
        }

        /// <summary>
        /// common command state
        /// </summary>
        private Common.Commands.CommandState CommonCmdState
        {
            get
            {
                if (tvwToolBar.CurrentNode == null)
                {
                    return Common.Commands.CommandState.Disabled;
                }

                if (tvwToolBar.MultiSelect && !Utils.TreeViewUtils.IsSameParent(tvwToolBar.SelectedNodes))
                {
                    return Common.Commands.CommandState.Disabled;
                }

                return Common.Commands.CommandState.Enabled;
            }
        }

        /// <summary>
        /// paste command state
        /// </summary>
        private Common.Commands.CommandState PasteCmdState
        {
            get
            {
                Type[] types = new Type[] { typeof(VALRELIO.Runtime.Metadata.Model.UI.IToolbarCategoryInfo[]), 
                                            typeof(VALRELIO.Runtime.Metadata.Model.UI.IToolbarItemInfo[]) };
                if (!Utils.ClipboardUtils.ContainsData(types))
                {
                    return Common.Commands.CommandState.Disabled;
                }
                return Common.Commands.CommandState.Enabled;
            }
        }
        #endregion

        #region Cut, copy, paste, clear, move, checkrows

        private VALRELIO.Studio.Controls.Common.Tree.INodeModel AddCategory()
        {
            VALRELIO.Runtime.Metadata.Model.UI.ToolbarCategoryInfo model = PageUIUtils.CreateToolbarCategoryInfo(_toolBarView.Name, _toolBarView.Toolbar.ToArray());
            _toolBarView.Toolbar.Add(model);
            return tvwToolBar.Nodes[tvwToolBar.Nodes.Length - 1];
        }

        private void UpdateProperty()
        {
            if (tvwToolBar.CurrentNode == null || tvwToolBar.CurrentNode.TargetModel == null)
            {
                return;
            }

            if (tvwToolBar.CurrentNode.TargetModel is VALRELIO.Runtime.Metadata.Model.UI.IToolbarItemInfo)
            {
                VALRELIO.Runtime.Metadata.Model.UI.IToolbarItemInfo tbItem = tvwToolBar.CurrentNode.TargetModel as VALRELIO.Runtime.Metadata.Model.UI.IToolbarItemInfo;
                if (tbItem.Type != VALRELIO.Runtime.Metadata.Model.UI.ComponentType.ToolBarSeparator)
                {
                    ShowTBItemPropertyCtrl(tbItem);
                    UpdatePropertyState = VALRELIO.Studio.Controls.Common.Commands.CommandState.Disabled;
                    UpdateEventState = VALRELIO.Studio.Controls.Common.Commands.CommandState.Enabled;
                }
           }
        }

        private void UpdateEvent()
        {
            if (tvwToolBar.CurrentNode == null || tvwToolBar.CurrentNode.TargetModel == null)
            {
                return;
            }

            if (tvwToolBar.CurrentNode.TargetModel is VALRELIO.Runtime.Metadata.Model.UI.IToolbarItemInfo)
            {
                VALRELIO.Runtime.Metadata.Model.UI.IToolbarItemInfo tbItem = tvwToolBar.CurrentNode.TargetModel as VALRELIO.Runtime.Metadata.Model.UI.IToolbarItemInfo;

                ShowEventsCtrl(tbItem);
                UpdatePropertyState = VALRELIO.Studio.Controls.Common.Commands.CommandState.Enabled;
                UpdateEventState = VALRELIO.Studio.Controls.Common.Commands.CommandState.Disabled;
            }

        }

        private void Delete()
        {
            Studio.Controls.Editor.Page.States.PageStateHelper stateHelper =
                new Studio.Controls.Editor.Page.States.PageStateHelper(VALRELIO.Runtime.Metadata.Utils.MetadataUtils.GetParent<VALRELIO.Runtime.Metadata.Model.UI.IPageInfo>(_toolBarView));     

            VALRELIO.Runtime.Metadata.Model.UI.IToolbarCategoryInfo[] categories = tvwToolBar.SelectedNodes.Where(x => x.TargetModel is VALRELIO.Runtime.Metadata.Model.UI.IToolbarCategoryInfo).Select(x => x.TargetModel).Cast<VALRELIO.Runtime.Metadata.Model.UI.IToolbarCategoryInfo>().ToArray();
            stateHelper.ClearToolBar(categories);
            VALRELIO.Runtime.Metadata.Model.UI.IToolbarItemInfo[] toolbarItems = tvwToolBar.SelectedNodes.Where(x => x.TargetModel is VALRELIO.Runtime.Metadata.Model.UI.IToolbarItemInfo).Select(x => x.TargetModel).Cast<VALRELIO.Runtime.Metadata.Model.UI.IToolbarItemInfo>().ToArray();
            stateHelper.ClearBaseComponent(toolbarItems);

            tvwToolBar.RemoveSelectedNodes(null, null);
            if (tvwToolBar.CurrentNode == null)
            {
                splitContainer.Panel2.Controls.Clear();
            }
        }

        private void MoveUp()
        {
            VALRELIO.Studio.Controls.Common.Tree.INodeModel[] updateNodes = tvwToolBar.MoveUpSelectedNodes();
            VALRELIO.Studio.Controls.Editor.Page.ComponentOrderHelper.Move(updateNodes);
        }

        private void MoveDown()
        {
            VALRELIO.Studio.Controls.Common.Tree.INodeModel[] updateNodes = tvwToolBar.MoveDownSelectedNodes();
            VALRELIO.Studio.Controls.Editor.Page.ComponentOrderHelper.Move(updateNodes);
        }

        private bool Copy()
        {
            if (tvwToolBar.CurrentNode == null)
            { 
                return false;
            }

            bool res = false;
            object target = tvwToolBar.CurrentNode.TargetModel;
            if (target is VALRELIO.Runtime.Metadata.Model.UI.IToolbarCategoryInfo)
            {
                res = Utils.TreeViewUtils.CopyToClipboard<VALRELIO.Runtime.Metadata.Model.UI.IToolbarCategoryInfo>(tvwToolBar);
            }
            else if(target is VALRELIO.Runtime.Metadata.Model.UI.IToolbarItemInfo)
            {
                res = Utils.TreeViewUtils.CopyToClipboard<VALRELIO.Runtime.Metadata.Model.UI.IToolbarItemInfo>(tvwToolBar);
            }
            return res;
        }

        private void Paste()
        {
            if (Utils.ClipboardUtils<VALRELIO.Runtime.Metadata.Model.UI.IToolbarCategoryInfo[]>.ContainsData())
            {
                VALRELIO.Runtime.Metadata.Model.UI.IToolbarCategoryInfo[] models = Utils.ClipboardUtils<VALRELIO.Runtime.Metadata.Model.UI.IToolbarCategoryInfo[]>.GetFromClipboard();
                Array.ForEach(models, (a) =>
                {
                    a.IsInherited = false;
                    Array.ForEach(a.Items.ToArray(), x => { x.IsInherited = false; });
                });
                AddToolbarCategories(models);
            }
            else if (Utils.ClipboardUtils<VALRELIO.Runtime.Metadata.Model.UI.IToolbarItemInfo[]>.ContainsData())
            {
                VALRELIO.Runtime.Metadata.Model.UI.IToolbarItemInfo[] models = Utils.ClipboardUtils<VALRELIO.Runtime.Metadata.Model.UI.IToolbarItemInfo[]>.GetFromClipboard();
                Array.ForEach(models, (a) =>
                {
                    a.IsInherited = false;
                });
                AddToolbarItems(models);
            }
        }

        private void AddToolbarCategories(VALRELIO.Runtime.Metadata.Model.UI.IToolbarCategoryInfo[] children)
        {
            VALRELIO.Studio.Controls.Utils.TreeViewUtils.AddNodes(
                _toolBarView.Toolbar.ToArray(),
                tvwToolBar,
                children,
                "toolbar",
                Context.CurrentCulture
                );
        }

        private void AddToolbarItems(VALRELIO.Runtime.Metadata.Model.UI.IToolbarItemInfo[] children)
        {
            Studio.Controls.Common.Tree.INodeModel target = tvwToolBar.CurrentNode;
            if (target == null)
            {
                target = AddCategory();
            }
            else if (target.TargetModel is VALRELIO.Runtime.Metadata.Model.UI.IToolbarItemInfo)
            {
                target = target.Parent;
            }
            VALRELIO.Runtime.Metadata.Model.UI.IToolbarCategoryInfo category = target.TargetModel as VALRELIO.Runtime.Metadata.Model.UI.IToolbarCategoryInfo;
            VALRELIO.Studio.Controls.Utils.TreeViewUtils.AddNodes(
                category.Items.ToArray(),
                tvwToolBar,
                target,
                children,
                "",
                Context.CurrentCulture
                );
        }
        #endregion

        private void tvwToolBar_AfterSelect(object sender, VALRELIO.Studio.Controls.Common.Tree.TreeCtrlEventArgs args)
        {
            if (tvwToolBar.CurrentNode.TargetModel == null)
            {
                return;
            }
           
            VALRELIO.Runtime.Metadata.Model.AbstractMetadataObject targetModel = (tvwToolBar.CurrentNode.TargetModel as VALRELIO.Runtime.Metadata.Model.AbstractMetadataObject);        

            if (targetModel is VALRELIO.Runtime.Metadata.Model.UI.IToolbarCategoryInfo)
            {
                UpdateEventState = Common.Commands.CommandState.Enabled;
                UpdatePropertyState = Common.Commands.CommandState.Disabled;

                VALRELIO.Runtime.Metadata.Model.UI.IToolbarCategoryInfo toolBar = targetModel as VALRELIO.Runtime.Metadata.Model.UI.IToolbarCategoryInfo;
                ShowTBItemPropertyCtrl(toolBar);
            }
            else if (targetModel is VALRELIO.Runtime.Metadata.Model.UI.IToolbarItemInfo)
            {
                VALRELIO.Runtime.Metadata.Model.UI.IToolbarItemInfo tbItem = targetModel as VALRELIO.Runtime.Metadata.Model.UI.ToolbarItemInfo;
                if (tbItem.Type == VALRELIO.Runtime.Metadata.Model.UI.ComponentType.ToolBarSeparator)
                {
                    UpdateEventState = Common.Commands.CommandState.Enabled;
                    UpdatePropertyState = Common.Commands.CommandState.Disabled;
                }

                if(UpdatePropertyState == Common.Commands.CommandState.Disabled)
                {
                    ShowTBItemPropertyCtrl(tbItem);                
                }
                else
                {
                    ShowEventsCtrl(tbItem);
                }
            }
        }

       

        protected override void ModelToUI(object editorModel)
        {
            object originalModel = base.EditorObject;
            base.EditorObject = editorModel;
            _toolBarView = (VALRELIO.Runtime.Metadata.Model.UI.BaseView)editorModel;
            if (originalModel != editorModel)
            {
                tvwToolBar.CurrentNode = null;
                tvwToolBar.InitInput(_toolBarView, false);
            }

            int count = tvwToolBar.Nodes.Length;
            if (count > 0)
            {
                tvwToolBar.CurrentNode = tvwToolBar.Nodes[count - 1];
            }            
            else
            {
                splitContainer.Panel2.Controls.Clear();
            }

            #region//编辑状态消息处理

            ResetValueChangedHandler(_toolBarView);
            #endregion

            tvwToolBar.ExpandAll();
        }

        #region "事件"

        private void ShowEventsCtrl(VALRELIO.Runtime.Metadata.Model.IMetadataObject metadataObject)
        {
            VALRELIO.Studio.Controls.Common.StudioModelEditorBaseCtrl editorCtl = EventsCtrl;
            _ViewsCtrlCache.AddBaseCtrl<EventsCtrl>(editorCtl, splitContainer.Panel2);
            editorCtl.Dock = DockStyle.Fill;
            editorCtl.ModelToEditor(metadataObject);
        }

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
        #endregion

        private void ShowTBItemPropertyCtrl(VALRELIO.Runtime.Metadata.Model.IMetadataObject metadataObject)
        {
            VALRELIO.Studio.Controls.Common.StudioModelEditorBaseCtrl editorCtl = TbItem;
            _ViewsCtrlCache.AddBaseCtrl<TBItemPropertyCtrl>(editorCtl, splitContainer.Panel2);
            editorCtl.Dock = DockStyle.Fill;
            editorCtl.ModelToEditor(metadataObject);
        }

        private TBItemPropertyCtrl TbItem
        {
            get
            {
                if (tbItem == null)
                {
                    tbItem = new TBItemPropertyCtrl();
                }

                return tbItem;
            }
        }

        private void CreateToolbarItem(VALRELIO.Runtime.Metadata.Model.UI.ComponentType componentType)
        {
            Studio.Controls.Common.Tree.INodeModel parent;
            Studio.Controls.Common.Tree.INodeModel target = tvwToolBar.CurrentNode;
            if (target != null)
            {
                if (target.TargetModel is VALRELIO.Runtime.Metadata.Model.UI.IToolbarItemInfo)
                {
                    parent = target.Parent;
                }
                else
                {
                    parent = target;
                }
            }
            else
            {
                parent = AddCategory();
            }

            VALRELIO.Runtime.Metadata.Model.UI.IToolbarCategoryInfo category = (VALRELIO.Runtime.Metadata.Model.UI.IToolbarCategoryInfo)parent.TargetModel;
            VALRELIO.Runtime.Metadata.Model.UI.ToolbarItemInfo item = new VALRELIO.Runtime.Metadata.Model.UI.ToolbarItemInfo();
            item.Type = componentType;
            item.Order = category.Items.Count + 1;
            item.Name = VALRELIO.Studio.Editor.Utils.EditorUtils.GetUniqueName(category.Items.ToArray(), componentType.ToString());
            tvwToolBar.Add(parent, item);
        }

        protected override Studio.Controls.Common.Tree.TreeViewCtrl TreeView
        {
            get { return tvwToolBar; }
        }


        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ToolbarCtrl));
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.tvwToolBar = new VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl();
            this.tsToolbar = new System.Windows.Forms.ToolStrip();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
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
            this.splitContainer.Panel1.Controls.Add(this.tvwToolBar);
            this.splitContainer.Panel1.Controls.Add(this.tsToolbar);
            this.splitContainer.Panel2.Padding = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.splitContainer.Size = new System.Drawing.Size(730, 434);
            this.splitContainer.SplitterDistance = 250;
            this.splitContainer.TabIndex = 0;
            // 
            // tvwToolBar
            // 
            this.tvwToolBar.CurrentNode = null;
            this.tvwToolBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvwToolBar.DragDropSupport = null;
            this.tvwToolBar.Location = new System.Drawing.Point(0, 25);
            this.tvwToolBar.MultiSelect = true;
            this.tvwToolBar.Name = "tvwToolBar";
            this.tvwToolBar.SelectedNodes = new VALRELIO.Studio.Controls.Common.Tree.INodeModel[0];
            this.tvwToolBar.Size = new System.Drawing.Size(250, 409);
            this.tvwToolBar.TabIndex = 3;
            this.tvwToolBar.TreeProvider = null;
            // 
            // tsToolbar
            // 
            this.tsToolbar.Location = new System.Drawing.Point(0, 0);
            this.tsToolbar.Name = "tsToolbar";
            this.tsToolbar.Size = new System.Drawing.Size(250, 25);
            this.tsToolbar.TabIndex = 2;
            this.tsToolbar.Text = "toolStrip2";
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "DateField");
            this.imageList.Images.SetKeyName(1, "ComboBox");
            this.imageList.Images.SetKeyName(2, "Button");
            this.imageList.Images.SetKeyName(3, "LookupField");
            this.imageList.Images.SetKeyName(4, "Fill");
            this.imageList.Images.SetKeyName(5, "Separator");
            this.imageList.Images.SetKeyName(6, "Spacer");
            this.imageList.Images.SetKeyName(7, "EnumField");
            this.imageList.Images.SetKeyName(8, "NumberField");
            this.imageList.Images.SetKeyName(9, "TextField");
            this.imageList.Images.SetKeyName(10, "Text");
            this.imageList.Images.SetKeyName(11, "checkbox");
            this.imageList.Images.SetKeyName(12, "Category");
            // 
            // ToolbarCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Name = "ToolbarCtrl";
            this.Size = new System.Drawing.Size(730, 434);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.ToolStrip tsToolbar;
        private System.Windows.Forms.ImageList imageList;
        private Common.Tree.TreeViewCtrl tvwToolBar;
    }
}
