/*
 * Edits the tab list of a tab-view model: a tree on the left shows the tabs, and a property editor
 * on the right shows the selected tab. TabViewProvider supplies the tree's items, which are the
 * model's Tabs, and labels them. Commands from the context menu and tool strip route through
 * ExecuteCommand and GetCommandState to add, delete and reorder tabs. ModelToUI stores the model
 * that AddTab appends to, so it must run first.
 */
namespace VALRELIO.Studio.Controls.Editor.Page.Tab
{
	using System.Drawing;
	using System.Collections;
	using System.Windows.Forms;

	using VALRELIO.Studio.Common.Utils;
	using VALRELIO.Runtime.Metadata.Model;
	using VALRELIO.Studio.Controls.Common.Tree;
	using VALRELIO.Studio.Controls.Common;
	using VALRELIO.Studio.Controls.Common.Commands;
	using CommonCmd = VALRELIO.Studio.Controls.Common.Commands.CommonCommands;
	using VALRELIO.Studio.Controls.Editor.Page.Tab.Commands;

	using VALRELIO.Runtime.Metadata.Model.UI.TabView;
	using VALRELIO.Runtime.Metadata.Model.UI;

	using VALRELIO.Studio.Editor.Utils;

	/// <summary>
	/// Summary description for ViewBindingCtrl.
	/// </summary>
	public class ViewBindingCtrl : TreeContainerBaseCtrl, IStudioCommandTarget
	{
		/// <summary>
		/// This is set only by ModelToUI and is null before then.
		/// </summary>
		private ITabViewInfo _tabViewInfo;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private VALRELIO.Studio.Controls.Editor.Page.Tab.TabPropertyCtrl tabPropertyCtrl;
		private System.Windows.Forms.ImageList imageList;
		private VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl tvwTabs;
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.ToolStrip toolStrip;

		public ViewBindingCtrl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// The provider uses this control's image list, so the "tab" key it returns resolves to
			// the image keyed "tab" in InitializeComponent.
			TabViewProvider treeProvider = new TabViewProvider();
			treeProvider.Images = this.imageList;
			this.tvwTabs.TreeProvider = treeProvider;

			this.tvwTabs.AfterSelect += new TreeCtrlEventHandler(tvwTabs_AfterSelect);
			InitStudioCommandContainer();
		}

		/// <summary>
		/// One container builds both the tree's context menu and the tool strip, and this control
		/// is the target that runs each command and reports whether it is enabled.
		/// </summary>
		private void InitStudioCommandContainer()
		{
			StudioCommandContainer cmdContainer = new StudioCommandContainer();
			cmdContainer.Target = this;

			cmdContainer.AddCommand(new AddTabCmd());
			cmdContainer.AddCommand(new CommonCmd.DeleteCmd());
			cmdContainer.AddCommand(new CommonCmd.MoveUpCmd());
			cmdContainer.AddCommand(new CommonCmd.MoveDownCmd());

			this.tvwTabs.ContextMenuStrip = cmdContainer.BuildContextMenu();
			cmdContainer.BuildToolStrip(this.toolStrip);
		}

		#region IStudioCommandTarget Implement
		public void ExecuteCommand(StudioCmdID commandId)
		{
			// Ends the edit in progress before any command changes the tab list.
			UIUtils.EndCurrentEdit(this);
			switch (commandId)
			{
				case StudioCmdID.cmdidAddTab:
					this.AddTab();
					break;
				case StudioCmdID.cmdidDelete:
					this.Delete();
					break;
				case StudioCmdID.cmdidMoveUp:
					this.MoveUp();
					break;
				case StudioCmdID.cmdidMoveDown:
					this.MoveDown();
					break;
			}
		}

		public CommandState GetCommandState(StudioCmdID commandId)
		{
			switch (commandId)
			{
				case StudioCmdID.cmdidAddTab:
					return CommandState.Enabled;
				case StudioCmdID.cmdidDelete:
					return this.DeleteCmdState;
				case StudioCmdID.cmdidMoveUp:
				case StudioCmdID.cmdidMoveDown:
					return this.MoveCmdState;
				default:
					return CommandState.Disabled;
			}
		}

		private CommandState DeleteCmdState
		{
			get
			{
				// Deleting is disabled when there is no current node or when that tab's model is
				// marked as inherited.
				if (this.tvwTabs.CurrentNode == null || ((IInheritSupport)(this.tvwTabs.CurrentNode.TargetModel as IMetadataObject)).IsInherited)
					return CommandState.Disabled;
				else
					return CommandState.Enabled;
			}
		}

		private CommandState MoveCmdState
		{
			get
			{
				if (this.tvwTabs.CurrentNode == null)
					return CommandState.Disabled;
				else
					return CommandState.Enabled;
			}
		}
		#endregion

		private void UpdateEvent()
		{
		}

		private void UpdateProperty()
		{
		}

		#region Command Handle
		private void AddTab()
		{
			ITabInfo aTab = new TabInfo();
			// The new name is made unique among the existing tabs, using "tab" as its base.
			aTab.Name = EditorUtils.GetUniqueName(this._tabViewInfo.Tabs.ToArray(), "tab");
			this._tabViewInfo.Tabs.Add(aTab);

			this.SwitchToolbarState(this.tvwTabs.Nodes.Length != 0);
		}

		private void Delete()
		{
			// All selected nodes are removed, because the tree allows multi-select; once none
			// remain, the property editor is hidden because it has no tab to show.
			this.tvwTabs.RemoveSelectedNodes(null, null);
			this.SwitchToolbarState(this.tvwTabs.Nodes.Length != 0);
			if( this.tvwTabs.Nodes.Length == 0)
				this.tabPropertyCtrl.Visible = false;
		}

		private void MoveUp()
		{
			this.tvwTabs.MoveUpSelectedNodes();
		}

		private void MoveDown()
		{
			this.tvwTabs.MoveDownSelectedNodes();
		}
		#endregion

		#region Event Handle
		private void tvwTabs_AfterSelect(object sender, TreeCtrlEventArgs args)
		{
			INodeModel node = this.tvwTabs.CurrentNode;
			if (node == null) return;

			this.tabPropertyCtrl.Visible = true;
			// The editor is made visible first, and the node's model is then loaded into it as an
			// ITabInfo.
			this.tabPropertyCtrl.ModelToEditor(node.TargetModel as ITabInfo);
		}
		#endregion

		#region MVC View
		protected override void ModelToUI(object editorModel)
		{
			// The previous model is kept so that the tree is rebuilt only for a different model; a
			// repeat call with the same model keeps the current selection and only refreshes
			// visibility and handlers.
			object oldEditorModel = this.EditorObject;
			this.EditorObject = editorModel;

			_tabViewInfo = (ITabViewInfo)editorModel;

			if (oldEditorModel != editorModel)
			{
				this.tvwTabs.InitInput(editorModel, false);
				if (this.tvwTabs.Nodes.Length > 0)
					this.tvwTabs.CurrentNode = this.tvwTabs.Nodes[0];
			}

			this.tabPropertyCtrl.Visible = this.tvwTabs.Nodes.Length > 0;
			this.SwitchToolbarState(this.tvwTabs.Nodes.Length != 0);
			this.ResetValueChangedHandler(editorModel);
		}

		private void SwitchToolbarState(bool enabled)
		{
		}

		protected override TreeViewCtrl TreeView
		{
			get { return this.tvwTabs; }
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewBindingCtrl));
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.tvwTabs = new VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.tabPropertyCtrl = new VALRELIO.Studio.Controls.Editor.Page.Tab.TabPropertyCtrl();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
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
			this.splitContainer1.Panel1.Controls.Add(this.tvwTabs);
			this.splitContainer1.Panel1.Controls.Add(this.toolStrip);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.tabPropertyCtrl);
			this.splitContainer1.Size = new System.Drawing.Size(557, 409);
			this.splitContainer1.SplitterDistance = 185;
			this.splitContainer1.TabIndex = 0;
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "tab");
			// 
			// tvwTabs
			// 
			this.tvwTabs.CurrentNode = null;
			this.tvwTabs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvwTabs.DragDropSupport = null;
			this.tvwTabs.ImeMode = System.Windows.Forms.ImeMode.Hangul;
			this.tvwTabs.Location = new System.Drawing.Point(0, 25);
			this.tvwTabs.MultiSelect = true;
			this.tvwTabs.Name = "tvwTabs";
			this.tvwTabs.SelectedNodes = new VALRELIO.Studio.Controls.Common.Tree.INodeModel[0];
			this.tvwTabs.Size = new System.Drawing.Size(185, 384);
			this.tvwTabs.TabIndex = 1;
			this.tvwTabs.TreeProvider = null;
			// 
			// toolStrip
			// 
			this.toolStrip.Location = new System.Drawing.Point(0, 0);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.Size = new System.Drawing.Size(185, 25);
			this.toolStrip.TabIndex = 0;
			this.toolStrip.Text = "toolStrip1";
			// 
			// tabPropertyCtrl
			// 
			this.tabPropertyCtrl.Context = null;
			this.tabPropertyCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabPropertyCtrl.ImeMode = System.Windows.Forms.ImeMode.Hangul;
			this.tabPropertyCtrl.IsReadOnlyMode = false;
			this.tabPropertyCtrl.Location = new System.Drawing.Point(0, 0);
			this.tabPropertyCtrl.Name = "tabPropertyCtrl";
			this.tabPropertyCtrl.Size = new System.Drawing.Size(368, 409);
			this.tabPropertyCtrl.TabIndex = 0;
			// 
			// ViewBindingCtrl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer1);
			this.Name = "ViewBindingCtrl";
			this.Size = new System.Drawing.Size(557, 409);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.PerformLayout();
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}

	internal class TabViewProvider : AbstractTreeProvider
	{
		public override string GetImageKey(object element)
		{
			return "tab";
		}

		public override string GetLabel(object element, out string[] refProperties)
		{
			refProperties = new string[] { "Name", "Alias" };
			if (element is ITabInfo)
			{
				// For example, a tab named tab1 with alias Main is labelled tab1(Main);
				// refProperties lists the two properties the label depends on.
				return (element as ITabInfo).Name + '(' + (element as ITabInfo).Alias + ')';
			}

			return base.GetLabel(element, out refProperties);
		}

		public override IList GetChildren(object parent)
		{
			if (parent is ITabViewInfo)
			{
				// Only a tab-view model has children; tabs and all other elements return null, so
				// the tree is one level deep.
				return (parent as ITabViewInfo).Tabs;
			}

			return null;
		}
	}
}
