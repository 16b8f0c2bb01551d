/*
 * Hosts the page data-context editor: a tree of data items on the left and a tab control on the
 * right that shows the editor for the selected node. ModelToUI binds an IPageInfo to the tree.
 * Each selection then runs RefreshSelectDataItem, which swaps the editor in the entity tab and
 * records the node's path in nodePath. Collection items also get the query-plan tab, bound by the
 * item's name. SuspendAfterClick and ResumeAfterClick bracket model edits so the selection handler
 * is off during the change and the recorded node is reselected afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Utils;
using VALRELIO.Studio.Common;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Controls.Common.Tree;
using VALRELIO.Studio.Controls.Editor.Page.Query;

namespace VALRELIO.Studio.Controls.Editor.Page.DataContext
{
    public partial class DataContextCtrl : TreeContainerBaseCtrl
    {
        public DataContextCtrl()
        {
            InitializeComponent();
            DataItemProvider provider = new DataItemProvider();
            // The image list's keys are assigned in InitializeComponent, so the provider can only
            // be given the images after it runs.
            provider.Images = this.imageList;
            tvDataItems.TreeProvider = provider;
            tvDataItems.AfterSelect += AfterSelect;
            _dataFieldCtr = new DataFieldsCtrl();
            _dataFieldCtr.Dock = DockStyle.Fill;
            // Needs tvDataItems and tsDataItems, so it must run after InitializeComponent.
            InitStudioCommandContainer();
        }
        DataFieldsCtrl _dataFieldCtr;

        private void InitStudioCommandContainer()
        {
            StudioCommandContainer Container = new StudioCommandContainer();
            // Target makes the commands call back into this control's ExecuteCommand and
            // GetCommandState.
            Container.Target = this;

            StudioCommandBase AddDataSourceCmd = new Editor.Page.DataContext.Commands.AddDataSourceCmd();
            Container.AddCommand(new Editor.Page.DataContext.Commands.ImportDataSourceCmd());
            Container.AddCommand(new Editor.Page.DataContext.Commands.AddCustomDataItemCmd());
            Container.AddCommand(new Editor.Page.DataContext.Commands.AddCustomSubDataItemCmd());
            Container.AddCommand(new Editor.Page.DataContext.Commands.AddCustomDataFieldCmd());
            Container.AddCommand(new Editor.Page.DataContext.Commands.DeleteDataSourceCmd());
            Container.AddCommand(new Editor.Page.DataContext.Commands.EditDataSourceCmd());

            // The same command set feeds both the tree's context menu and the toolbar.
            tvDataItems.ContextMenuStrip = Container.BuildContextMenu();
            Container.BuildToolStrip(tsDataItems);
        }
        private VALRELIO.Runtime.Metadata.Model.UI.IPageInfo _pageInfo;

        private DataItemCtrl dataItemCtrl;//实体属性UI

        /// <summary>
        /// 实体属性UI的控件
        /// </summary>
        private DataItemCtrl DataItemCtrl
        {
            get
            {
                if (dataItemCtrl == null)
                    dataItemCtrl = new DataItemCtrl();
                return dataItemCtrl;
            }
        }

        private DataFieldsCtrl dataFieldsCtrl;
        private DataFieldsCtrl DataFieldsCtrl
        {
            get
            {
                if (dataFieldsCtrl == null)
                    dataFieldsCtrl = new DataFieldsCtrl();
                return dataFieldsCtrl;
            }
        }

        /// <summary>
        /// Selects the last root, and then, after ResetValueChangedHandler, expands every root from
        /// last to first and selects the first root. With an empty tree, the entity tab is hidden
        /// and the query-plan tab removed.
        /// </summary>
        protected override void ModelToUI(object editorModel)
        {
            object _oldPageInfo = this.EditorObject;
            this.EditorObject = editorModel;
            _pageInfo = (IPageInfo)editorModel;
            tvDataItems.InitInput(editorModel, false);
            if (tvDataItems.Nodes.Length > 0)
            {
                tvDataItems.CurrentNode = tvDataItems.Nodes[tvDataItems.Nodes.Length - 1];
            }
            else
            {
                tabEntity.Visible = false;
                RefreshSelectDataItem();
            }
            ResetValueChangedHandler(editorModel);
            if (tvDataItems.Nodes.Length > 0)
            {
                for (int i = tvDataItems.Nodes.Length - 1; i > -1; i--)
                {
                    tvDataItems.Nodes[i].Expand();
                }
                tvDataItems.CurrentNode = tvDataItems.Nodes[0];
            }
            else
            {
                tabControl1.TabPages.Remove(tabQuery);
            }
        }

        /// <summary>
        /// 树的事件 选择结果吧另外一个UI 显示出来
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void AfterSelect(object sender, TreeCtrlEventArgs args)
        {
            RefreshSelectDataItem();
        }

        /// <summary>
        /// Must be paired with ResumeAfterClick. Each resume adds the handler again, so a resume
        /// without a matching suspend would subscribe AfterSelect twice.
        /// </summary>
        internal void SuspendAfterClick()
        {
            this.tvDataItems.AfterSelect -= AfterSelect;
        }
        internal void ResumeAfterClick()
        {
            this.tvDataItems.Refresh();
            this.tvDataItems.AfterSelect += AfterSelect;
            this.tvDataItems.SelectNodeByPath(nodePath);
        }
        /// <summary>
        /// Path of the most recently shown node. It starts empty, and ResumeAfterClick uses it to
        /// restore the selection.
        /// </summary>
        string nodePath = "";
        private void RefreshSelectDataItem()
        {
            INodeModel node = tvDataItems.CurrentNode;
            if (node == null)
            {
                return;
            }
            tabEntity.Visible = true;
            nodePath = node.FullPath;
            VALRELIO.Runtime.Metadata.Model.IMetadataObject dataItem = node.TargetModel as VALRELIO.Runtime.Metadata.Model.IMetadataObject;
            StudioModelEditorBaseCtrl ctrl = null;
            if (dataItem is IDataItem)
            {
                var basicType = (dataItem as IDataItem).DataType.BasicType;
            }

            // The entity tab is cleared and the query tab removed on every refresh; the query tab
            // comes back only for collection items.
            tabEntity.Controls.Clear();
            tabControl1.TabPages.Remove(tabQuery);

            if (dataItem is IDataItem)
            {
                ctrl = DataItemCtrl;
                tabEntity.Controls.Add(ctrl);
                ctrl.ModelToEditor(dataItem);
                ctrl.Dock = DockStyle.Fill;
                var data = dataItem as IDataItem;
                // Only items whose BasicType is Collection get query plans. The plans are bound by
                // the item's Name, which DeleteDataSource matches against plan DataSource.
                if (data.DataType.BasicType == BasicDataType.Collection)
                {
                    if (!tabControl1.TabPages.Contains(tabQuery))
                    {
                        tabControl1.TabPages.Add(tabQuery);
                    }
                    queryPlansBinding1.DataSource = data.Name;
                    queryPlansBinding1.ModelToEditor(((IMetadataObject)dataItem).GetParent<IPageInfo>());
                }
            }
            else
            {
                // A field with a non-null DataItem is shown with the item editor; other fields use
                // the field-list editor.
                if ((dataItem as DataFieldInfo).DataItem != null)
                {
                    ctrl = DataItemCtrl;
                }
                else
                {
                    ctrl = DataFieldsCtrl;
                }
                tabEntity.Controls.Add(ctrl);
                ctrl.ModelToEditor(dataItem);
                ctrl.Dock = DockStyle.Fill;
            }
        }

        /// <summary>
        /// Gives the base class access to this control's tree.
        /// </summary>
        protected override TreeViewCtrl TreeView
        {
            get { return tvDataItems; }
        }
    }
}
