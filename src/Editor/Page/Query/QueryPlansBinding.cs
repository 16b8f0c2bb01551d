/*
 * Edits the query plans held by a page model, with a tree of plans on the left and a detail editor
 * for the selected plan on the right. ModelToUI binds the page to the tree, whose provider reads
 * the page's QueryPlans list as its nodes. Selecting a node pushes that plan into the detail
 * editor. Toolbar and context-menu commands come back through ExecuteCommand to add, delete,
 * reorder, cut, copy or paste plans, all acting on the page stored by ModelToUI.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Controls.Common.Commands.CommonCommands;
using VALRELIO.Studio.Controls.Common.Tree;
using VALRELIO.Studio.Controls.Utils;
using VALRELIO.Studio.Editor.Utils;

namespace VALRELIO.Studio.Controls.Editor.Page.Query
{
  [ToolboxItem(false)]
  public class QueryPlansBinding : TreeContainerBaseCtrl, IStudioCommandTarget
  {
    /// <summary>
    /// Page being edited; set on every ModelToUI call and null before the first, so AddPlan and
    /// Paste depend on ModelToUI having run.
    /// </summary>
    private IPageInfo _pageInfo;

    private IContainer components;
    private SplitContainer splitContainer;
    private Panel panel1;
    private ToolStrip tsPlans;
    private TreeViewCtrl tvwQueryPlans;
    private ImageList imageList1;
    private QueryPlanCtrl queryPlanCtrl1;

    public QueryPlansBinding() : base()
    {
      InitializeComponent();

      // The provider shares imageList1 so its "query" image key resolves against the list loaded
      // in InitializeComponent.
      var qpTreeProvider = new QueryPlansTreeProvider();
      qpTreeProvider.Images = imageList1;
      tvwQueryPlans.TreeProvider = qpTreeProvider;
      tvwQueryPlans.AfterSelect += new TreeCtrlEventHandler(AfterSelect);
      // Runs after InitializeComponent because it attaches menus to tvwQueryPlans and fills
      // tsPlans, which must already exist.
      InitStudioCommandContainer();
    }

    #region [ StudioCommandContainer ]
    private void InitStudioCommandContainer()
    {
      StudioCommandContainer cmdContainer = new StudioCommandContainer();
      cmdContainer.Target = this;

      cmdContainer.AddCommand(new AddCmd());
      cmdContainer.AddCommand(new DeleteCmd());
      cmdContainer.AddCommand(new MoveUpCmd());
      cmdContainer.AddCommand(new MoveDownCmd());
      cmdContainer.AddCommand(new CutCmd());
      cmdContainer.AddCommand(new CopyCmd());
      cmdContainer.AddCommand(new PasteCmd());

      // Create and init context menu
      this.tvwQueryPlans.ContextMenuStrip = cmdContainer.BuildContextMenu();

      cmdContainer.BuildToolStrip(tsPlans);
    }

    public void ExecuteCommand(StudioCmdID commandId)
    {
      // Commits any pending edit first, so the command sees current values.
      UIUtils.EndCurrentEdit(this);
      switch (commandId)
      {
        case StudioCmdID.cmdidAdd:
          AddPlan();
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
          // Cut is copy followed by delete; if the copy reports failure nothing is removed.
          if (Copy())
          {
            Delete();
          }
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
        case StudioCmdID.cmdidAdd:
          return CommandState.Enabled;
        case StudioCmdID.cmdidDelete:
          return DeleteCmdState;
        case StudioCmdID.cmdidCut:
        case StudioCmdID.cmdidCopy:
        case StudioCmdID.cmdidMoveUp:
        case StudioCmdID.cmdidMoveDown:
          return CommonCmdState;
        case StudioCmdID.cmdidPaste:
          return PasteCmdState;
        default:
          return CommandState.Disabled;
      }
    }

    private CommandState DeleteCmdState
    {
      get
      {
        // Inherited plans cannot be deleted, and with no current node there is nothing to delete.
        if (tvwQueryPlans.CurrentNode == null
          || ((IInheritSupport)(tvwQueryPlans.CurrentNode.TargetModel as IMetadataObject)).IsInherited)
        {
          return CommandState.Disabled;
        }
        return CommandState.Enabled;
      }
    }

    private CommandState CommonCmdState
    {
      get
      {
        // Only checks that the tree has nodes, not that any are selected.
        if (tvwQueryPlans.Nodes.Length > 0)
        {
          return CommandState.Enabled;
        }
        return CommandState.Disabled;
      }
    }

    private CommandState PasteCmdState
    {
      get
      {
        // Paste is offered only while the clipboard holds a query plan array.
        if (!ClipboardUtils<IQueryPlan[]>.ContainsData())
        {
          return CommandState.Disabled;
        }
        return CommandState.Enabled;
      }
    }
    #endregion

    public string DataSource { get; set; }

    private void AddPlan()
    {
      QueryPlan plan = new QueryPlan();
      // The new name is chosen against the page's existing plans, based on "queryPlan", so adding
      // twice does not reuse a name.
      plan.Name = EditorUtils.GetUniqueName(_pageInfo.QueryPlans.ToArray(), "queryPlan");
      plan.DataSource = DataSource;
      _pageInfo.QueryPlans.Add(plan);
      // Resets the detail editor to its first tab for the new plan.
      queryPlanCtrl1.TabSelectedIndex = 0;
    }

    private void Delete()
    {
      tvwQueryPlans.RemoveSelectedNodes(null, null);
      // Hides the detail editor once the last plan is gone, so it stops showing a removed plan.
      if (tvwQueryPlans.Nodes.Length == 0)
      {
        this.queryPlanCtrl1.Visible = false;
      }
    }

    private void MoveUp()
    {
      tvwQueryPlans.MoveUpSelectedNodes();
    }

    private void MoveDown()
    {
      tvwQueryPlans.MoveDownSelectedNodes();
    }

    public bool Copy()
    {
      return TreeViewUtils.CopyToClipboard<IQueryPlan>(tvwQueryPlans);
    }

    public void Paste()
    {
      IQueryPlan[] nodes = ClipboardUtils<IQueryPlan[]>.GetFromClipboard();
      // Pasted plans and their filters and orders are marked not inherited, which makes them
      // deletable under DeleteCmdState.
      Array.ForEach(nodes, (im) =>
      {
        ((IInheritSupport)im).IsInherited = false;
        Array.ForEach(im.Filters.ToArray(), x =>
        {
          ((IInheritSupport)x).IsInherited = false;
        });
        Array.ForEach(im.Orders.ToArray(), y =>
        {
          ((IInheritSupport)y).IsInherited = false;
        });
      });
      // The existing plans, the "queryPlan" base name and the current culture are passed along
      // when the pasted plans are inserted into the page's list.
      TreeViewUtils.AddNodes<IQueryPlan>(_pageInfo.QueryPlans.ToArray(), tvwQueryPlans, nodes, "queryPlan", Context.CurrentCulture);
    }

    private void AfterSelect(object sender, TreeCtrlEventArgs args)
    {
      // Selections without a model object leave the detail editor unchanged.
      if (tvwQueryPlans.CurrentNode.TargetModel == null) return;
      AbstractMetadataObject queryPlan = tvwQueryPlans.CurrentNode.TargetModel as AbstractMetadataObject;
      queryPlanCtrl1.Visible = true;
      queryPlanCtrl1.ModelToEditor(queryPlan);
    }

    protected override void ModelToUI(object editorModel)
    {
      // 引用比较是为了优化编辑操作的效率
      var oldEditorObject = this.EditorObject;
      this.EditorObject = editorModel;

      _pageInfo = (IPageInfo)editorModel;
      // Rebinding the same page object keeps the tree and selection; a different page rebuilds the
      // tree, then selects the first plan or hides the editor when there are none.
      if (oldEditorObject != editorModel)
      {
        tvwQueryPlans.InitInput(editorModel, false);
        if (tvwQueryPlans.Nodes.Length > 0)
        {
          tvwQueryPlans.CurrentNode = tvwQueryPlans.Nodes[0];
        }
        else
        {
          this.queryPlanCtrl1.Visible = false;
        }
      }
      // Runs on every call, even when the tree was not rebuilt.
      ResetValueChangedHandler(editorModel);
    }

    /// <summary>
    /// Gives the base class access to the plan tree.
    /// </summary>
    protected override TreeViewCtrl TreeView
    {
      get { return tvwQueryPlans; }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary>
    /// The image key "query" set here is the one QueryPlansTreeProvider returns for every node.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(QueryPlansBinding));
      this.splitContainer = new SplitContainer();
      this.panel1 = new Panel();
      this.tvwQueryPlans = new TreeViewCtrl();
      this.tsPlans = new ToolStrip();
      this.queryPlanCtrl1 = new QueryPlanCtrl();
      this.imageList1 = new ImageList(this.components);
      ((ISupportInitialize)(this.errorProvider)).BeginInit();
      ((ISupportInitialize)(this.splitContainer)).BeginInit();
      this.splitContainer.Panel1.SuspendLayout();
      this.splitContainer.Panel2.SuspendLayout();
      this.splitContainer.SuspendLayout();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      //
      // splitContainer
      //
      this.splitContainer.Dock = DockStyle.Fill;
      this.splitContainer.FixedPanel = FixedPanel.Panel1;
      this.splitContainer.Location = new Point(0, 0);
      this.splitContainer.Name = "splitContainer";
      this.splitContainer.Panel1.Controls.Add(this.panel1);
      this.splitContainer.Panel1.Controls.Add(this.tsPlans);
      this.splitContainer.Panel2.Controls.Add(this.queryPlanCtrl1);
      this.splitContainer.Size = new Size(800, 423);
      this.splitContainer.SplitterDistance = 184;
      this.splitContainer.TabIndex = 0;
      //
      // panel1
      //
      this.panel1.Controls.Add(this.tvwQueryPlans);
      this.panel1.Dock = DockStyle.Fill;
      this.panel1.Location = new Point(0, 25);
      this.panel1.Name = "panel1";
      this.panel1.Size = new Size(184, 398);
      this.panel1.TabIndex = 1;
      //
      // tvwQueryPlans
      //
      this.tvwQueryPlans.CurrentNode = null;
      this.tvwQueryPlans.Dock = DockStyle.Fill;
      this.tvwQueryPlans.DragDropSupport = null;
      this.tvwQueryPlans.ImeMode = ImeMode.Hangul;
      this.tvwQueryPlans.Location = new Point(0, 0);
      this.tvwQueryPlans.MultiSelect = true;
      this.tvwQueryPlans.Name = "tvwQueryPlans";
      this.tvwQueryPlans.SelectedNodes = new INodeModel[0];
      this.tvwQueryPlans.Size = new Size(184, 398);
      this.tvwQueryPlans.TabIndex = 0;
      this.tvwQueryPlans.TreeProvider = null;
      //
      // tsPlans
      //
      this.tsPlans.Location = new Point(0, 0);
      this.tsPlans.Name = "tsPlans";
      this.tsPlans.Size = new Size(184, 25);
      this.tsPlans.TabIndex = 0;
      this.tsPlans.Text = "toolStrip1";
      //
      // queryPlanCtrl1
      //
      this.queryPlanCtrl1.AutoSize = true;
      this.queryPlanCtrl1.Context = null;
      this.queryPlanCtrl1.Dock = DockStyle.Fill;
      this.queryPlanCtrl1.ImeMode = ImeMode.Hangul;
      this.queryPlanCtrl1.IsReadOnlyMode = false;
      this.queryPlanCtrl1.Location = new Point(0, 0);
      this.queryPlanCtrl1.Name = "queryPlanCtrl1";
      this.queryPlanCtrl1.Size = new Size(612, 423);
      this.queryPlanCtrl1.TabIndex = 0;
      //
      // imageList1
      //
      this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
      this.imageList1.TransparentColor = Color.Transparent;
      this.imageList1.Images.SetKeyName(0, "query");
      //
      // QueryPlansBinding
      //
      this.AutoScaleDimensions = new SizeF(6F, 12F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.splitContainer);
      this.Name = "QueryPlansBinding";
      this.Size = new Size(800, 423);
      ((ISupportInitialize)(this.errorProvider)).EndInit();
      this.splitContainer.Panel1.ResumeLayout(false);
      this.splitContainer.Panel1.PerformLayout();
      this.splitContainer.Panel2.ResumeLayout(false);
      this.splitContainer.Panel2.PerformLayout();
      ((ISupportInitialize)(this.splitContainer)).EndInit();
      this.splitContainer.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion
  }

  /// <summary>
  /// Every node gets the "query" image. Labels read "Name(Alias)", so Name "orders" with Alias "o"
  /// shows "orders(o)", and Name and Alias are reported as the properties the label depends on.
  /// Only a page has children, namely its QueryPlans list. Any other parent returns null, so plan
  /// nodes are leaves.
  /// </summary>
  internal class QueryPlansTreeProvider : AbstractTreeProvider
  {
    #region [ Public Methods ]
    public override string GetImageKey(object element)
    {
      return "query";
    }

    public override string GetLabel(object element, out string[] refProperties)
    {
      refProperties = new string[] { "Name", "Alias" };
      if (element is IQueryPlan)
      {
        var plan = (IQueryPlan)element;
        return plan.Name + '(' + plan.Alias.ToString() + ')';
      }
      return base.GetLabel(element, out refProperties);
    }

    public override IList GetChildren(object parent)
    {
      if (parent is IPageInfo)
      {
        return ((IPageInfo)parent).QueryPlans;
      }
      return null;
    }
    #endregion
  }
}
