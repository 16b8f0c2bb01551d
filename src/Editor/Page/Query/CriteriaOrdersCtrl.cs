/*
 * Edits the sort orders of a query plan, with a tree of the plan's order entries on the left and a
 * detail editor for the selected entry on the right. ModelToUI must run first: it stores the
 * QueryPlan and its data source, fills the tree and selects the last node. Selecting a node loads
 * its order entry into the detail editor. Toolbar and context-menu commands built in the
 * constructor call back through ExecuteCommand, and GetCommandState decides which ones are
 * enabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using VALRELIO.Studio.Editor.Utils;

using VALRELIO.Runtime.Core;

using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;

using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Controls.Common.Tree;
using VALRELIO.Studio.Controls.TreeProvider;
using VALRELIO.Studio.Controls.Editor.Page.DataContext.Commands;

namespace VALRELIO.Studio.Controls.Editor.Page.Query
{
	/// <summary> 
	/// 编辑控件：排序属性编辑控件
	/// </summary>
	public class CriteriaOrdersCtrl : TreeContainerBaseCtrl, IStudioCommandTarget
	{
		private SplitContainer splitContainer1;
		private ToolStrip toolStrip1;
		private System.ComponentModel.IContainer components;
		private ImageList imageListOrder;
		private CriteriaOrderCtrl criteriaOrderCtrl;
		private TreeViewCtrl tvOrders;
		/// <summary>
		/// Both dataItem and queryPlan stay null until ModelToUI runs, and AddOrder and AfterSelect
		/// read them.
		/// </summary>
		private IDataItem dataItem;
		private QueryPlan queryPlan;
		/// <summary>
		/// 编辑控件：排序属性编辑控件
		/// </summary>
		public CriteriaOrdersCtrl()
		{
			// 加载初始化界面
			this.InitializeComponent();

			// 初始化该控件
			// 初始化目录树控件
			CriteriaOrdersProvider provider = new CriteriaOrdersProvider();
			tvOrders.TreeProvider = provider;
			// The image list is handed to the provider, which is already attached to the tree.
			provider.Images = imageListOrder;
			tvOrders.AfterSelect += AfterSelect;

			// 初始化各个命令Button
			InitStudioCommandContainer();
		}

		/// <summary>
		/// 初始化各个命令的会话
		/// </summary>
		private void InitStudioCommandContainer()
		{
			// 创建命令容器
			StudioCommandContainer container = new StudioCommandContainer();
			// 设置执行命令的目标
			container.Target = this;
			// 添加命令
			container.AddCommand(new AddOrderItemCmd());
			// The context menu and toolbar buttons come from this one container, so they share the
			// same commands and the same enabled states.
			container.AddCommand(new CommonCommands.DeleteCmd());
			container.AddCommand(new CommonCommands.MoveUpCmd());
			container.AddCommand(new CommonCommands.MoveDownCmd());
			// 生成树节点菜单
			this.tvOrders.ContextMenuStrip = container.BuildContextMenu();

			// 生成ToolStrip相关命令按钮
			container.BuildToolStrip(this.toolStrip1);
		}

		/// <summary>
		///【IMPL IStudioCommandTarget】执行命令
		/// </summary>
		/// <param name="commandId">被执行命令的ID</param>
		public void ExecuteCommand(StudioCmdID commandId)
		{
			// Command ids not listed here are ignored.
			switch (commandId)
			{
				case StudioCmdID.cmdidAddOrderItem:
					this.AddOrder();
					break;
				case StudioCmdID.cmdidDelete:
					this.DeleteOrder();
					break;
				case StudioCmdID.cmdidMoveUp:
					this.MoveUp();
					break;
				case StudioCmdID.cmdidMoveDown:
					this.MoveDown();
					break;
			}
		}

		/// <summary>
		///【IMPL IStudioCommandTarget】取得当前命令的执行状态
		/// </summary>
		/// <param name="commandId">执行命令的ID</param>
		/// <returns>命令执行状态</returns>
		public CommandState GetCommandState(StudioCmdID commandId)
		{
			switch (commandId)
			{
				case StudioCmdID.cmdidAddOrderItem:
					return CommandState.Enabled;
				case StudioCmdID.cmdidDelete:
					return this.DeleteCmdState;
				case StudioCmdID.cmdidMoveUp:
				case StudioCmdID.cmdidMoveDown:
					return this.CommonCmdState;
			}
			// Any other command id is reported as disabled.
			return CommandState.Disabled;
		}

		#region 按钮状态管理

		//删除命令的执行状态
		private CommandState DeleteCmdState
		{
			get
			{
				if (this.tvOrders.CurrentNode == null)
					return CommandState.Disabled;
				// The selected node's model is treated as inheritance-aware, and an inherited
				// order entry cannot be deleted here.
				IMetadataObject obj = this.tvOrders.CurrentNode.TargetModel as IMetadataObject;
				if (((IInheritSupport)obj).IsInherited)
					return CommandState.Disabled;

				return CommandState.Enabled;
			}
		}

		//排序调整命令的执行状态
		private CommandState CommonCmdState
		{
			get
			{
				// Move up and move down are enabled whenever the tree has any node, even when
				// nothing is selected.
				if(this.tvOrders.Nodes.Length > 0)
					return CommandState.Enabled;
				else
					return CommandState.Disabled;
			}
		}

		#endregion

		#region 排序属性管理

		/// <summary>
		/// 添加排序属性
		/// </summary>
		private void AddOrder()
		{
			IComponentOrderInfo obj = new ComponentOrderInfo();
			ComponentPropertyInfo info = new ComponentPropertyInfo();

			IDataFieldInfo field = null;
			// Takes the first data-source field whose name is not yet used as an order path. For
			// example, with fields Id and Name and an existing order on Id, Name is chosen.
			foreach (var item in dataItem.Fields)
			{
				IEnumerable<IComponentOrderInfo> orderInfo = this.queryPlan.Orders;
				if (!orderInfo.Any(x => x.Path == item.Name))
				{
					field = item;
					break;
				}
			}

			if (field != null)
			{
				// The suggested name, such as "order_Name", is made unique against the names of
				// the existing orders.
				obj.Name = EditorUtils.GetUniqueName(this.queryPlan.Orders.ToArray(), "order_" + field.Name);
				obj.Path = field.Name;
				obj.Alias.Assign(field.Alias);
			}
			else
			{
				// If every field is already ordered, or there are no fields, the entry gets a
				// generic unique name and an empty path.
				obj.Name = EditorUtils.GetUniqueName(this.queryPlan.Orders.ToArray(), "order");
				obj.Path = "";
			}
			// New entries start ascending, in the system's default culture.
			obj.IsDesc = false;
			obj.CultureKey = SystemInfo.Instance.DefaultCultureKey;

			//添加了新节点就添加到相应的列表
			this.queryPlan.Orders.Add(obj);
		}

		/// <summary>
		/// 删除排序属性
		/// </summary>
		private void DeleteOrder()
		{
			// Removal goes through the tree's selected nodes, and the plan's Orders count is
			// checked afterwards.
			this.tvOrders.RemoveSelectedNodes(null, null);

			//如果排序已经都删除完了就隐藏编辑控件
			if (this.queryPlan.Orders.Count < 1)
			{
				// The detail editor is hidden when no order entry is left to show.
				this.criteriaOrderCtrl.Visible = false;
			}
		}

		/// <summary>
		///  将节点上移
		/// </summary>
		private void MoveUp()
		{
			this.tvOrders.MoveUpSelectedNodes();
		}

		/// <summary>
		///  将节点下移
		/// </summary>
		private void MoveDown()
		{
			this.tvOrders.MoveDownSelectedNodes();
		}
		#endregion

		#region Impl Part of TreeContainerBaseCtrl

		/// <summary>
		/// 装载模型到界面
		/// </summary>
		/// <param name="editorModel">绑定的模型对象</param>
		protected override void ModelToUI(object editorModel)
		{
			this.EditorObject = editorModel;

			this.queryPlan = editorModel as QueryPlan;
			this.dataItem = this.queryPlan.DataSourceObject;

			this.tvOrders.InitInput(this.queryPlan, false);
			if (tvOrders.Nodes.Length > 0)
			{
				// The last node is selected so that its entry appears in the detail editor.
				tvOrders.CurrentNode = tvOrders.Nodes[tvOrders.Nodes.Length - 1];
			}
			else
			{
				// With no order entries, the detail editor stays hidden until a node is selected.
				criteriaOrderCtrl.Visible = false;
			}
		}

		private void AfterSelect(object sender, TreeCtrlEventArgs args)
		{
			// 将原有对象装载到界面
			IComponentOrderInfo order = args.NodeModel.TargetModel as IComponentOrderInfo;
			// Nodes that are not order entries leave the detail editor unchanged.
			if (order != null)
			{
				criteriaOrderCtrl.Visible = true;
				// DataItem is set before ModelToEditor, so the editor works against the current
				// data source.
				criteriaOrderCtrl.DataItem = dataItem;
				criteriaOrderCtrl.ModelToEditor(order);
			}
		}

		/// <summary>
		/// 取得树列表控件
		/// </summary>
		protected override TreeViewCtrl TreeView
		{
			get { return this.tvOrders; }
		}
		#endregion

		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			// The components container is disposed only when disposing is true, before the base
			// class cleans up.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 组件设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();

			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CriteriaOrdersCtrl));
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.tvOrders = new VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.criteriaOrderCtrl = new VALRELIO.Studio.Controls.Editor.Page.Query.CriteriaOrderCtrl();
			this.imageListOrder = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.tvOrders);
			this.splitContainer1.Panel1.Controls.Add(this.toolStrip1);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.criteriaOrderCtrl);
			this.splitContainer1.Size = new System.Drawing.Size(560, 448);
			this.splitContainer1.SplitterDistance = 229;
			this.splitContainer1.TabIndex = 0;
			// 
			// tvOrders
			// 
			this.tvOrders.CurrentNode = null;
			this.tvOrders.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvOrders.DragDropSupport = null;
			this.tvOrders.ImeMode = System.Windows.Forms.ImeMode.Hangul;
			this.tvOrders.Location = new System.Drawing.Point(0, 25);
			this.tvOrders.MultiSelect = false;
			this.tvOrders.Name = "tvOrders";
			this.tvOrders.SelectedNodes = new VALRELIO.Studio.Controls.Common.Tree.INodeModel[0];
			this.tvOrders.Size = new System.Drawing.Size(229, 423);
			this.tvOrders.TabIndex = 3;
			this.tvOrders.TreeProvider = null;
			// 
			// toolStrip1
			// 
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(229, 25);
			this.toolStrip1.TabIndex = 2;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// criteriaOrderCtrl
			// 
			this.criteriaOrderCtrl.Context = null;
			this.criteriaOrderCtrl.DataItem = null;
			this.criteriaOrderCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.criteriaOrderCtrl.ImeMode = System.Windows.Forms.ImeMode.Hangul;
			this.criteriaOrderCtrl.IsReadOnlyMode = false;
			this.criteriaOrderCtrl.Location = new System.Drawing.Point(0, 0);
			this.criteriaOrderCtrl.Name = "criteriaOrderCtrl";
			this.criteriaOrderCtrl.Size = new System.Drawing.Size(327, 448);
			this.criteriaOrderCtrl.TabIndex = 0;
			// 
			// imageListOrder
			// 
			this.imageListOrder.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListOrder.ImageStream")));
			this.imageListOrder.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListOrder.Images.SetKeyName(0, "order");
			// 
			// CriteriaOrdersCtrl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer1);
			this.Name = "CriteriaOrdersCtrl";
			this.Size = new System.Drawing.Size(560, 448);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.PerformLayout();
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#endregion		
	}
}
