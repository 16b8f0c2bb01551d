/*
 * Edits one BizPageInfo in three panes: a node tree on the left, a per-type part editor in the
 * middle, and a layout view plus a page-state selector on the right. ModelToUI loads the page into
 * the tree and layout. It uses _BizPageUtils, which OnLoad creates, so the model must be set after
 * the control has loaded. Selecting a tree node goes through tvNodes_AfterSelect to
 * SetSelNodeEdtor, which picks an editor by the node's full type name, and to SetPageStatesCtrl.
 * The context menu is rebuilt each time it opens from _pageMenus, keyed by the node's exact
 * runtime type. Its handlers change the page metadata directly, and reset copies objects back from
 * the defaultPage snapshot.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraNavBar;
using VALRELIO.Studio.Controls.Common;
using Syncfusion.Windows.Forms.Grid;
using VALRELIO.Studio.Controls.Common.Tree;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Utils;
using VALRELIO.Studio.Controls.Editor.Page;
using VALRELIO.Runtime.Metadata.Model.UI.TabView;
using VALRELIO.Runtime.Metadata.Model.BizForm;
using VALRELIO.Runtime.Metadata.Model.UI.WindowView;
using VALRELIO.Studio.Controls.Editor.BizForm.DetailWizard;
using VALRELIO.Studio.Editor.Utils;



namespace VALRELIO.Studio.Controls.Editor.BizForm.Page.EditorPages
{
    using Utils = VALRELIO.Studio.Common.Utils;

    /// <summary>
    /// 窗体编辑器
    /// </summary>
    public partial class PageEdtorCtrl : TreeContainerBaseCtrl
    {
        /// <summary>
        /// 页面数据
        /// </summary>
        private BizPageInfo bizPage;
        
        /// <summary>
        /// Created in OnLoad and given Context, BizForm and BizPage in ModelToUI; the import
        /// handlers below use it to read data properties and build fields, actions and detail
        /// tables.
        /// </summary>
        private BizPageUtils _BizPageUtils;
        /// <summary>
        /// Deep copy of TargetPage taken when the model is loaded; tItemPageReset_Click looks
        /// objects up in it by ObjectPath and copies them back into the live page.
        /// </summary>
        private PageInfo defaultPage;
        /// <summary>
        /// Maps a page-part ID to its single shared editor control; SetSelNodeEdtor looks up by
        /// selObj.GetType().FullName, so an editor is found only when its ID equals the full name
        /// of the exact runtime type; a repeated ID replaces the earlier entry because the indexer
        /// is used.
        /// </summary>
        private Dictionary<string, Control> _pageParts = new Dictionary<string, Control>();
        /// <summary>
        /// Menu items to show for each node model type; lookup is by exact GetType(), so a subclass
        /// of a listed type gets no menu.
        /// </summary>
        private Dictionary<Type,ToolStripItem[]> _pageMenus = new Dictionary<Type,ToolStripItem[]>();
        /// <summary>
        /// Full type name of the editor now hosted in pnlPagePartEditor, or empty when none; lets
        /// consecutive selections of the same type keep the hosted control and only reload its
        /// model.
        /// </summary>
        private string _curViewPartID;

        public PageEdtorCtrl()
        {
            // Must run first: the designer creates tvNodes, bizPageLayout1 and every menu item
            // that the following calls use.
            InitializeComponent();

            InitPageEditor();

            tvNodes.DragDropSupport = new PageDragDropSupport();

            bizPageLayout1.AfterSelectView += new EventHandler(AfterSelectView);
            // Runs after InitializeComponent because the menu arrays hold the designer-created
            // item fields; before that they would still be null.
            InitPageContextMenu();
        }

        private void InitPageEditor() {
            // One instance of each editor is created here and reused for every later selection of
            // its type.
            AddPagePart(new PagePartEditorCtrl());
            AddPagePart(new ActionEditorCtrl());
            AddPagePart(new ToolbarEditorCtrl());
            AddPagePart(new GridViewEditorCtrl());
            AddPagePart(new GridViewFieldEditorCtrl());
            AddPagePart(new ToolbarCategoryEditorCtrl());
            AddPagePart(new EntityViewEditorCtrl());
            AddPagePart(new EntityViewFieldBaseEditorCtrl());
            AddPagePart(new TabControlEditorCtrl());
            AddPagePart(new CatalogEditorCtrl());
            AddPagePart(new WindowViewEditorCtrl());
            AddPagePart(new TabPageEditorCtrl());
        }

        private void AddPagePart(IPagePart pagePart) {
            // The part's own ID becomes the key, so it must match the full type name of the model
            // it edits for SetSelNodeEdtor to find it.
            _pageParts[pagePart.GetPagePartID()] = pagePart.GetPagePartControl();
        }

        protected override TreeViewCtrl TreeView
        {
            // Gives the base container access to this control's tree.
            get { return tvNodes; }
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            // Created here, not in the constructor, so ModelToUI depends on OnLoad having run
            // before it.
            _BizPageUtils = new BizPageUtils();
        }
        /// <summary>
        /// 自定义编辑器模型到控件的初始化
        /// </summary>
        /// <param name="editorModel">要编辑的模型</param>
        protected override void ModelToUI(object editorModel)
        {

            // Expects a BizPageInfo; the as-cast gives null for anything else, and the next lines
            // read bizPage members directly.
            EditorObject = editorModel;
            bizPage = editorModel as BizPageInfo;
            _BizPageUtils.Context = this.Context;
            _BizPageUtils.BizForm = bizPage.BizForm as BizFormInfo;
            _BizPageUtils.BizPage = bizPage;
            // Snapshot taken before InitPageViews runs, so reset works from the page as it was
            // loaded.
            this.defaultPage = bizPage.TargetPage.DeepClone() as PageInfo;
            bizPage.InitPageViews();
            // A fresh provider per loaded model; the image list is attached after the provider
            // exists because it is set on the provider itself.
            tvNodes.TreeProvider = new PageNodesProvider(bizPage) { Context = Context };
            tvNodes.TreeProvider.Images = imageList1;
            // When the page has window views, their collection is passed as a second root input
            // next to the page, otherwise the page is the only root.
            if (bizPage.WindowViews.Count > 0) {
                tvNodes.InitInput(new object[]{editorModel,bizPage.WindowViews},true);
            }
            else {
                tvNodes.InitInput(new object[] { editorModel }, true);
            }
            tvNodes.ExpandToLevel(2);

            // The layout pane starts visible with the whole page; SetPageStatesCtrl hides it again
            // for selections that are not pages.
            bizPageLayout1.Visible = true;
            bizPageLayout1.ModelToEditor(this.bizPage);
        }

        private void tbtnRefresh_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Converts the live TargetPage into a user control and shows it in a modal form; any
        /// exception during conversion or display only shows its message.
        /// </summary>
        private void btnPrviewNewWin_Click(object sender, EventArgs e)
        {
            try
            {
                PageCovertor covertor = new PageCovertor(Context);
                Control ctrl = covertor.ToUserCtrl(bizPage.TargetPage);
                ctrl.Dock = DockStyle.Fill;
                Form form = new Form();
                form.Controls.Add(ctrl);
                form.ShowInTaskbar = true;
                form.Text = bizPage.Alias.GetValue(System.Globalization.CultureInfo.CurrentCulture);


                // A missing or empty AllowOutput property opens the preview maximized.
                if (bizPage.TargetPage.Properties.Contains("AllowOutput") && Equals(bizPage.TargetPage.Properties["AllowOutput"].Value, true)) {
                    // Fixed client size is the page size plus 10 pixels each way, e.g. PageWidth
                    // 800 and PageHeight 600 give an 810 by 610 client area.
                    form.ClientSize = new Size(bizPage.PageWidth + 10, bizPage.PageHeight + 10);
                    form.MaximizeBox = false;
                    form.MinimizeBox = false;
                } else
                    form.WindowState = FormWindowState.Maximized;

                // Blocks until the preview form is closed.
                form.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Raised by bizPageLayout1 with the chosen view as sender. Confirms the view is in
        /// TargetPage.Views by reference, then searches only the direct children of the first root
        /// node for a node whose model is that view and selects it; with no match the tree
        /// selection is left unchanged.
        /// </summary>
        private void AfterSelectView(object sender, EventArgs e) {
            IBaseView viewInfo = sender as IBaseView;
            foreach (IBaseView view in bizPage.TargetPage.Views) {
                if (view == viewInfo) {
                    foreach (INodeModel nm in tvNodes.RootNodeModel.Children[0].Children) {
                        if (nm.TargetModel == view) {
                            tvNodes.SelectedNodes = new INodeModel[] { nm };
                            break;
                        }
                    }
                    break;
                }
            }
        }

        //至tvNodes节点值发生改变时，更新对应的组件属性编辑器
        private void tvNodes_AfterSelect(object sender, TreeCtrlEventArgs args)
        {
            // Runs on every tree selection; a node with a model drives both the middle editor and
            // the right-hand panels.
            INodeModel nm = args.NodeModel;
            if (nm != null && nm.TargetModel != null) {
                object selObj = nm.TargetModel;
                SetSelNodeEdtor(selObj);
                SetPageStatesCtrl(selObj);
                TreeNode node = (sender as TreeView).SelectedNode;
            }
            else {
                // No model means nothing to edit: empty the editor pane and clear the hosted ID so
                // the next selection adds its control again.
                this.pnlPagePartEditor.Controls.Clear();
                this._curViewPartID = "";
            }
        }

        /// <summary>
        /// Chooses the editor by the model's full type name. TryGetValue leaves ctrl null when no
        /// entry exists, the cast then fails, and the pane is cleared. For example, selecting two
        /// GridViewInfo nodes in a row adds the control once and only reloads the model the second
        /// time.
        /// </summary>
        private void SetSelNodeEdtor(object selObj) {
            string targetType = selObj.GetType().FullName;

            Control ctrl;
            this._pageParts.TryGetValue(targetType, out ctrl);

            BasePagePartEditor pagePartEditor = ctrl as BasePagePartEditor;
            if (pagePartEditor != null) {
                // Swap controls only when the type changes, so the shared editor is not removed
                // and re-added for each selection.
                if (_curViewPartID != targetType) {
                    this.pnlPagePartEditor.Controls.Clear();
                    this.pnlPagePartEditor.Controls.Add(ctrl);
                    ctrl.Dock = DockStyle.Fill;
                    _curViewPartID = targetType;
                }
                // Editors are shared across selections, so the page is assigned again before every
                // ModelToEditor call.
                pagePartEditor.BizPage = bizPage;
                pagePartEditor.ModelToEditor(selObj);
            }
            else {
                this.pnlPagePartEditor.Controls.Clear();
                this._curViewPartID = "";
            }
        }

        /// <summary>
        /// Resets the right-hand panels for the new selection: the page-state selector is hidden
        /// and disabled first and shown again only for view, component, column and category models;
        /// the layout pane is shown only for page models.
        /// </summary>
        private void SetPageStatesCtrl(object selObj) {
            pageStateSelectCtrl1.Visible = false;
            pageStateSelectCtrl1.Enabled = false;
            // Any exception from either ModelToEditor call is swallowed, leaving the panels with
            // whatever visibility was set before it.
            try {
                if (selObj is IBizPageInfo) {
                    bizPageLayout1.Visible = true;
                    bizPageLayout1.ModelToEditor(selObj);
                }
                else {
                    bizPageLayout1.Visible = false;
                }
                if (selObj is IBaseView || selObj is BaseComponent || selObj is IEntityViewInfo || 
                    selObj is IGridViewInfo || selObj is ITabViewInfo || selObj is GridColumnInfo || 
                    selObj is IEntityCategoryInfo || selObj is IToolbarCategoryInfo ) {
                    pageStateSelectCtrl1.Visible = true;
                    pageStateSelectCtrl1.ModelToEditor(selObj);
                }
            }
            catch {
            }
        }

        #region 右键菜单
        private void mItemGridDel_Click(object sender, EventArgs e)
        {
            // Removes the selected nodes through the tree control itself.
            this.tvNodes.RemoveSelectedNodes(null,null);
        }

        private void tItemTbarItemMoveUp_Click(object sender, EventArgs e)
        {

            // The tree moves the nodes first; the nodes it reports as moved are then passed to
            // ComponentOrderHelper.Move.
            INodeModel[] movedNode = this.tvNodes.MoveUpSelectedNodes();
            ComponentOrderHelper.Move(movedNode);
        }

        private void tItemTbarItemMoveDown_Click(object sender, EventArgs e)
        {
            INodeModel[] movedNode = this.tvNodes.MoveDownSelectedNodes();
            ComponentOrderHelper.Move(movedNode);
        }
        #endregion

        /// <summary>
        /// Each type is registered once, since Dictionary.Add throws on a repeated key. The same
        /// item instances, separators included, appear in several arrays; a ToolStrip item belongs
        /// to one strip at a time, so cmPage_Opening clears the menu and adds the array for the
        /// current type on every opening.
        /// </summary>
        private void InitPageContextMenu() {
            this._pageMenus.Add(typeof(BizPageInfo),new ToolStripItem[]{tItemPageReset});
            this._pageMenus.Add(typeof(ToolbarViewInfo), new ToolStripItem[] { tItemAddyCategory, mItemSpace2, tItemPageReset });
            this._pageMenus.Add(typeof(MetadataList<IToolbarCategoryInfo>),new ToolStripItem[]{ tItemAddyCategory, mItemSpace2, tItemPageReset});
            this._pageMenus.Add(typeof(ToolbarCategoryInfo),new ToolStripItem[]{tItemImportAction,tItemAddSeparator,mItemSpace1,mItemDel,mItemSpace2, tItemPageReset});
            this._pageMenus.Add(typeof(ToolbarItemInfo),new ToolStripItem[]{mItemMoveUP,mItemMoveDown,mItemSpace1, tItemInsertSeparator,mItemSpace2,mItemDel});

            this._pageMenus.Add(typeof(GridViewInfo), new ToolStripItem[] { mItemDel });
            this._pageMenus.Add(typeof(MetadataList<IGridColumnInfo>),new ToolStripItem[]{mItemImportField,mItemSpace2,tItemPageReset});
            this._pageMenus.Add(typeof(GridColumnInfo), new ToolStripItem[] { mItemMoveUP, mItemMoveDown, mItemSpace1, mItemDel });
            
            
            this._pageMenus.Add(typeof(EntityViewInfo), new ToolStripItem[] {tItemPageReset });
            this._pageMenus.Add(typeof(MetadataList<IEntityCategoryInfo>), new ToolStripItem[] { tItemAddyCategory, mItemSpace2, tItemPageReset });
            this._pageMenus.Add(typeof(EntityCategoryInfo), new ToolStripItem[] { mItemImportField, mItemSpace1, mItemDel, mItemSpace2, tItemPageReset });
            this._pageMenus.Add(typeof(FormFieldInfo), new ToolStripItem[] { mItemMoveUP, mItemMoveDown, mItemSpace1, mItemDel });

            this._pageMenus.Add(typeof(TabViewInfo), new ToolStripItem[] {mItemImportView,mItemImportTemplete});
            this._pageMenus.Add(typeof(TabInfo), new ToolStripItem[] {mItemMoveUP,mItemMoveDown,mItemSpace1,mItemDel });

            this._pageMenus.Add(typeof(WindowViewInfo), new ToolStripItem[] { mItemWindowViewPreView });
        }

        /// <summary>
        /// Delete starts disabled and is enabled only for models implementing IInheritSupport that
        /// are not inherited. The menu is cancelled when nothing is selected, the selected model is
        /// null, or its exact type has no entry; e.g. a selected ToolbarItemInfo shows move up,
        /// move down, insert separator and delete.
        /// </summary>
        private void cmPage_Opening(object sender, CancelEventArgs e) {
            this.mItemDel.Enabled = false;
            if (tvNodes.SelectedNodes.Length == 0) {
                e.Cancel = true;
                return;
            }
            object nodeData = tvNodes.SelectedNodes[0].TargetModel;
            if (nodeData == null) {
                e.Cancel = true;
                return;
            }
            Type dataType = nodeData.GetType();
            if (_pageMenus.ContainsKey(dataType)) {
                this.cmPage.Items.Clear();
                this.cmPage.Items.AddRange(_pageMenus[dataType]);
                IInheritSupport metaData = tvNodes.SelectedNodes[0].TargetModel as IInheritSupport;
                if (metaData != null) {
                    this.mItemDel.Enabled = !metaData.IsInherited;
                }
            }
            else {
                e.Cancel = true;
            }
        }

        #region 页面菜单项事件
        /// <summary>
        /// Deletion removes the model from its owner collection; a model that is not IOwnerAware,
        /// or whose owner is not an IList, is left as it is.
        /// </summary>
        private void mItemDel_Click(object sender, EventArgs e) {
            if (tvNodes.SelectedNodes.Length > 0) {
                IOwnerAware owner = tvNodes.SelectedNodes[0].TargetModel as IOwnerAware;
                if (owner != null && owner.Owner is IList)
                    (owner.Owner as IList).Remove(owner);
            }
        }

        private void mItemMoveUP_Click(object sender, EventArgs e) {
            // Same as the toolbar move handler: tree move first, then the moved nodes go to
            // ComponentOrderHelper.Move.
            INodeModel[] movedNode = this.tvNodes.MoveUpSelectedNodes();
            ComponentOrderHelper.Move(movedNode);
        }

        private void mItemMoveDown_Click(object sender, EventArgs e) {
            INodeModel[] movedNode = this.tvNodes.MoveDownSelectedNodes();
            ComponentOrderHelper.Move(movedNode);
        }

        /// <summary>
        /// Restores the selected object from the defaultPage snapshot at the same ObjectPath after
        /// a Yes/No confirmation. A failing path lookup is swallowed and treated like a missing
        /// object, and nothing changes. Lists are cleared and refilled with deep clones of each
        /// default element. Other objects are deep cloned and written back at the path in
        /// TargetPage. Cloning keeps the snapshot unchanged for later resets.
        /// </summary>
        private void tItemPageReset_Click(object sender, EventArgs e) {
            if (tvNodes.SelectedNodes.Length > 0 ) {
                IOwnerAware current = tvNodes.SelectedNodes[0].TargetModel as IOwnerAware;
                if (current == null)
                    return;
                if (System.Windows.Forms.MessageBox.Show("确定要恢复默认设置吗？", "提示", MessageBoxButtons.YesNo) == DialogResult.No)
                    return;
                string trgetPath = current.ObjectPath;
                IOwnerAware defObj = null;
                try {
                    defObj = MetadataPath.GetValue(defaultPage, trgetPath)as IOwnerAware;
                }catch{}

                if (defObj == null)
                    return;
                if (defObj is IMetadataList) {
                    (current as IMetadataList).Clear();
                    foreach (IOwnerAware obj in defObj as IMetadataList) {
                        (current as IMetadataList).Add(obj.DeepClone());
                    }
                }
                else {
                    IOwnerAware copyTarget = defObj.DeepClone();
                    MetadataList list = current.Owner as MetadataList;
                    MetadataPath.SetValue(bizPage.TargetPage, trgetPath, copyTarget);
                }
            }
        }

        private void mItemImportField_Click(object sender, EventArgs e) {
            try{
                // Reads SelectedNodes[0] inside the try, so an empty selection ends in the catch
                // and its message is shown.
                IOwnerAware current = tvNodes.SelectedNodes[0].TargetModel as IOwnerAware;
                if (current == null)
                    return;
                // Fields come from the nearest DataSouceBindingView above the selected node; with
                // none found the handler does nothing.
                DataSouceBindingView parent = MetadataUtils.GetParent<DataSouceBindingView>(current);
                if (parent != null) {
                    List<ImportProperyWrap> properies = _BizPageUtils.GetDataItemProperties(parent.DataSourceObject);
                    List<ImportProperyWrap> properiesUsed = new List<ImportProperyWrap>();
                    if (properies != null) {
                        foreach (ImportProperyWrap information in properies) {
                            IPropertyInfo property = information.Property;
                            // Key properties, link properties and properties marked with the
                            // CanDisplay extended data value "false" are never offered.
                            if (property.IsKey || property is ILinkPropertyInfo || property.ExtData.HasExtendData("CanDisplay", "false"))
                                continue;
                            // Properties already on the view are left out by FieldName against
                            // Path, e.g. a property named "Code" is skipped when a grid column
                            // already has Path "Code". For entity views only the first category's
                            // fields are checked.
                            if (parent is GridViewInfo) {
                                GridViewInfo view = parent as GridViewInfo;
                                MetadataList<IGridColumnInfo> cols = view.Columns;
                                if (cols.Count(col => col.Path == information.FieldName) > 0)
                                    continue;
                            }
                            else if (parent is EntityViewInfo) {
                                EntityViewInfo view = parent as EntityViewInfo;
                                MetadataList<FormFieldInfo> fields = view.Categories[0].Fields;
                                if (fields.Count(col => col.Path == information.FieldName) > 0)
                                    continue;
                            }
                            properiesUsed.Add(information);
                        }
                    }
                    // The dialog reports its choice in context.Cols, which is imported into the
                    // selected node and its parent view only on OK.
                    DetailContext context = new DetailContext() { ImportType = ImportType.CreateDeatailEntity, StudioContext = this.Context };
                    context.AllProperties.AddRange(properiesUsed);
                    dlgImportField imf = new dlgImportField(context);
                    if (imf.ShowDialog() == DialogResult.OK)                    
                        _BizPageUtils.ImportFieldes(current, context.Cols, parent);                    
                }
            }
            catch (Exception ex) {
                Utils.UIUtils.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Appends a separator item at the end of the selected toolbar category, named from the
        /// "tbMainSp" prefix via EditorUtils.GetUniqueName over the category's existing items;
        /// errors are shown, not thrown.
        /// </summary>
        private void tItemAddSeparator_Click(object sender, EventArgs e) {
            if (tvNodes.SelectedNodes.Length > 0) {
                try{
                    IToolbarCategoryInfo parent = tvNodes.SelectedNodes[0].TargetModel as IToolbarCategoryInfo;
                    string discName = EditorUtils.GetUniqueName(parent.Items.ToArray(), "tbMainSp");
                    if (parent!=null) {
                        parent.Items.Add(new ToolbarItemInfo(){
                            Type = ComponentType.Separator,
                            Name = discName
                        });
                    }
                }
                catch(Exception ex) {
                    Utils.UIUtils.ShowError(ex.Message);
                }
            }
        }

        /// <summary>
        /// Inserts a separator at the selected item's index in its owner list, so it lands just
        /// before that item, e.g. index 2 puts the separator at 2 and moves the selected item to 3.
        /// </summary>
        private void tItemInsertSeparator_Click(object sender, EventArgs e) {
            if (tvNodes.SelectedNodes.Length > 0) {
                try {
                    IToolbarItemInfo selItem = tvNodes.SelectedNodes[0].TargetModel as IToolbarItemInfo;
                    if (selItem != null) {
                        MetadataList<IToolbarItemInfo> itemList = selItem.Owner as MetadataList<IToolbarItemInfo>;
                        string discName = EditorUtils.GetUniqueName(itemList.ToArray(), "tbMainSp");
                        int index = itemList.IndexOf(selItem);
                        itemList.Insert(index, 
                            new ToolbarItemInfo() { 
                                Type = ComponentType.Separator,
                                Name = discName
                            });
                    }
                }
                catch (Exception ex) {
                    Utils.UIUtils.ShowError(ex.Message);
                }
            }
        }

        /// <summary>
        /// The action dialog opens first; after OK the target list is either the selected
        /// category's Items or the selected item list itself, and any other selection imports
        /// nothing.
        /// </summary>
        private void tItemImportAction_Click(object sender, EventArgs e) {
            try {
                DetailContext context = new DetailContext() { ImportType = ImportType.CreateDeatailEntity, StudioContext = Context};
                dlgImportAction daction = new dlgImportAction(context,bizPage.TargetPage);
                if (daction.ShowDialog() == DialogResult.OK) {
                    IOwnerAware parent = tvNodes.SelectedNodes[0].TargetModel as IOwnerAware;
                    IList<IToolbarItemInfo> list = null;
                    if (parent is IToolbarCategoryInfo)
                        list = (parent as IToolbarCategoryInfo).Items;
                    else if (parent is MetadataList<IToolbarItemInfo>)
                        list = parent as MetadataList<IToolbarItemInfo>;
                    if (list != null)
                        _BizPageUtils.ImportActions(context.Actions, context.ActionLibs, list);
                }
            }
            catch (Exception ex) {
                Utils.UIUtils.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Adds a new category, and the parent kind decides the source. A toolbar view uses its own
        /// name and Toolbar. A toolbar category list uses the IBaseView that owns it. An entity
        /// category list uses only its existing entries. Any other selection is ignored.
        /// </summary>
        private void tItemAddyCategory_Click(object sender, EventArgs e) {
            try
            {
                if (tvNodes.SelectedNodes.Length > 0)
                {
                    object parent = tvNodes.SelectedNodes[0].TargetModel;
                    if (parent is ToolbarViewInfo)
                    {
                        ToolbarViewInfo view = parent as ToolbarViewInfo;
                        IToolbarCategoryInfo category = PageUIUtils.CreateToolbarCategoryInfo(view.Name, view.Toolbar.ToArray());
                        view.Toolbar.Add(category);
                    }
                    else if (parent is MetadataList<IToolbarCategoryInfo>) {
                        MetadataList<IToolbarCategoryInfo> list = parent as MetadataList<IToolbarCategoryInfo>;
                        IBaseView baseView = MetadataUtils.GetParent<IBaseView>(list);

                        IToolbarCategoryInfo category = PageUIUtils.CreateToolbarCategoryInfo(baseView.Name, baseView.Toolbar.ToArray());
                        list.Add(category);
                    }
                    else if (parent is MetadataList<IEntityCategoryInfo>) {
                        MetadataList<IEntityCategoryInfo> list = parent as MetadataList<IEntityCategoryInfo>;
                        EntityCategoryInfo category = PageUIUtils.CreateEntityCategoryInfo(list.ToArray());
                        list.Add(category);
                    }
                }
                    
            }
            catch (Exception ex)
            {
                Utils.UIUtils.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// The sub-menu is rebuilt on each opening from the master entity's detail entities, so it
        /// always matches the form; each entry keeps its entity in Tag for the click handler.
        /// </summary>
        private void tbtnImportView_DropDownOpening(object sender, EventArgs e) {
            mItemImportView.DropDownItems.Clear();
            foreach (IBizEntityInfo item in bizPage.BizForm.MasterEntity.DetailEntities) {
                string aliasName = item.Alias.ToString();
                // Blank or whitespace aliases fall back to the entity name so every entry has
                // visible text.
                if (string.IsNullOrWhiteSpace(aliasName))
                    aliasName = item.Name;
                ToolStripMenuItem mItem = new ToolStripMenuItem(aliasName);
                mItem.Tag = item;
                mItem.Click += new EventHandler(itemImportDetailTable_Click);
                mItemImportView.DropDownItems.Add(mItem);
            }
        }

        /// <summary>
        /// Imports the clicked detail entity as a grid view using the wizard's chosen columns and
        /// actions. When the current node's model is a TabViewInfo, a TabInfo referring to the new
        /// view by name, with its alias copied, is added under that node. Key and link properties
        /// are not offered.
        /// </summary>
        private void itemImportDetailTable_Click(object sender, EventArgs e) {
            try{
                INodeModel nodeModel = this.tvNodes.CurrentNode;
                object targetModel = this.tvNodes.CurrentNode.TargetModel;
                BizEntityInfo bizEntityInfo = (sender as ToolStripMenuItem).Tag as BizEntityInfo;

                DetailContext context = new DetailContext() { ImportType = ImportType.DetailEntity, StudioContext = this.Context };
                foreach (IPropertyInfo info in bizEntityInfo.TargetEntity.GetAllProperties()) {
                    if (info.IsKey || info is ILinkPropertyInfo)
                        continue;
                    context.AllProperties.Add(new ImportProperyWrap(bizEntityInfo.TargetEntity, info, null));
                }

                ImportDetailWizard dlg = new ImportDetailWizard(context, bizPage.TargetPage);
                {
                    if (dlg.ShowDialog() == DialogResult.OK) {
                        var gridView = _BizPageUtils.ImportDetailTable(bizEntityInfo.TargetEntity, context.Cols, context.Actions, context.ActionLibs);
                        if (gridView != null) {
                            TabInfo tabInfo = new TabInfo();
                            tabInfo.ViewRef = gridView.Name;
                            tabInfo.Alias.Assign(gridView.Alias);
                            var tabViewInfo = nodeModel.TargetModel as TabViewInfo;
                            if (tabViewInfo != null)
                                tvNodes.Add(nodeModel, tabInfo);
                        }
                    }
                }
            }
            catch (Exception ex) {
                Utils.UIUtils.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// 导入模版子表
        /// </summary>
        private void mItemImportTemplete_Click(object sender, EventArgs e) {
            // Captured before the import so the tab can be added under the node that was current
            // when the menu was used.
            INodeModel nodeModel = this.tvNodes.CurrentNode;

            // Looks up the ancestors for an enclosing TreeContainerBaseCtrl; the loop steps up
            // before testing, so the search starts at this control's grandparent.
            TreeContainerBaseCtrl tcCtrl = null;
            Control parent = this.Parent;
            while (parent != null && tcCtrl == null) {
                parent = parent.Parent;
                if (parent is TreeContainerBaseCtrl) {
                    tcCtrl = parent as TreeContainerBaseCtrl;
                }
            }
            // Node selection in that container is suppressed for the whole import; the finally
            // block always ends it, also after an error.
            if (tcCtrl != null)
                tcCtrl.BeginSupressSelectNode();

            try {
                var studioContext = Context;
                // Returns null when nothing was imported, in which case no tab is added.
                IBaseView tabView = _BizPageUtils.ImportDetailByTemplate();

                if (tabView != null) {
                    TabInfo tabInfo = new TabInfo();
                    tabInfo.ViewRef = tabView.Name;
                    tabInfo.Alias.Assign(tabView.Alias);
                    var tabViewInfo = nodeModel.TargetModel as TabViewInfo;
                    if (tabViewInfo != null)
                        tvNodes.Add(nodeModel, tabInfo);
                }
            }
            catch (Exception ex) {
                Utils.UIUtils.ShowError(ex.Message);
            }
            finally {
                if (tcCtrl != null)
                    tcCtrl.EndSupressSelectNode();
            }
        }

        /// <summary>
        /// 预览窗体
        /// </summary>
        private void mItemWindowViewPreView_Click(object sender, EventArgs e) {
            // Previews one window view: the view it names is found by Name in TargetPage.Views,
            // and nothing happens when none matches. Missing or wrongly typed size properties
            // throw and end in the message box.
            if (tvNodes.SelectedNodes.Length > 0) {
                WindowViewInfo view = tvNodes.SelectedNodes[0].TargetModel as WindowViewInfo;
                if (view != null) {
                    try {
                        // The converter context is assigned on the PageCovertor type before the
                        // view is converted.
                        PageCovertor.context = this.Context;
                        IBaseView item = bizPage.TargetPage.Views.FirstOrDefault(v => v.Name == view.ViewName);
                        if (item == null)
                            return;
                        Control ctrl = ViewConvertor.ToControl(item as BaseView);
                        Form form = new Form();
                        form.Controls.Add(ctrl);
                        form.ShowInTaskbar = true;
                        form.Text = view.Alias.GetValue(System.Globalization.CultureInfo.CurrentCulture);

                        bool autoWidth = (bool)view.Properties["AutoWidth"].Value;
                        bool autoHeight = (bool)view.Properties["AutoHeight"].Value;
                        int height = Convert.ToInt32(view.Properties["Height"].Value);
                        int width = Convert.ToInt32(view.Properties["Width"].Value);

                        // Each auto axis takes the control's measured size and the other axis
                        // takes the stored value, plus 10 pixels. For example, AutoHeight true,
                        // AutoWidth false, Width 400 and a control 300 high give a 410 by 310
                        // client area with the control docked to the top.
                        if (autoHeight && autoWidth) {
                            form.ClientSize = new Size(ctrl.Width + 10, ctrl.Height + 10);
                            ctrl.Dock = DockStyle.Fill;
                        }
                        else if (autoHeight) {
                            form.ClientSize = new Size(width + 10, ctrl.Height + 10);
                            ctrl.Dock = DockStyle.Top;
                        }
                        else if (autoWidth) {
                            form.ClientSize = new Size(ctrl.Width + 10, height + 10);
                            ctrl.Dock = DockStyle.Left;
                        }
                        else {
                            form.ClientSize = new Size(width + 10, height + 10);
                            ctrl.Dock = DockStyle.Fill;
                        }

                        form.MaximizeBox = false;
                        form.MinimizeBox = false;
                        form.ShowDialog();
                    }
                    catch (Exception ex) {
                        MessageBox.Show(ex.Message);
                    }
                }
            }
        
        }

        private void mItemAddPageState_Click(object sender, EventArgs e) {
            // Opens the page-state dialog modally for the live TargetPage; its result is not read
            // here.
            AddPageState states = new AddPageState(bizPage.TargetPage,Context);
            states.ShowDialog();
        }

        #endregion
    }
}
