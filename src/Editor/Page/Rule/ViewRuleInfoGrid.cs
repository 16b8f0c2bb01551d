/*
 * Edits one IViewRuleInfo: an upper ViewRuleInfoCtrl shows the rule's own properties, a grid lists
 * its Items, and a lower RuleItemCtrl edits the focused item. InitData stores the rule and page
 * and binds the grid, and the other members rely on those fields being set first. Selecting a row
 * loads that item into the lower editor and recomputes whether deletion is allowed, while edits
 * made there refresh the grid row. The add menu opens a ViewRuleItemInfoDialog, and the rules it
 * returns are named, typed and appended to Items before the grid is rebound.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model.UI.Rules;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Editor.Utils;

namespace VALRELIO.Studio.Controls.Editor.Page.Rule
{
    /// <summary>
    /// 视图规则编辑器（GridView）
    /// </summary>
    public class ViewRuleInfoGrid : StudioModelEditorBaseCtrl
    {
        #region Fields
        private IPageInfo pageInfo;
        /// <summary>
        /// The Items of this rule are the grid's data source and the list that new rules are
        /// appended to.
        /// </summary>
        private IViewRuleInfo viewRuleInfo;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox gbInParams;
        private GridControl gridRules;
        private GridView gvRules;
        private GridColumn colTarget;
        private ToolStrip tsbCmd;
        private GridColumn colProperty;
        private GridColumn colValue;
        private GroupBox groupBox2;
        private ViewRuleInfoCtrl viewRuleInfoCtrl1;
        private GroupBox groupBox1;
        private RuleItemCtrl ruleItemCtrl1;
        private ToolStripDropDownButton tsbAddRule;
        private ToolStripMenuItem tsmiGridView;
        private ToolStripMenuItem tsmiGridViewColumn;
        private ToolStripMenuItem tsmiEntityView;
        private ToolStripMenuItem tsmiEntityViewField;
        private ToolStripMenuItem tsmiAction;
        private ToolStripButton tsbDelRule;
        #endregion


        #region Constructor
        /// <summary>
        /// Of the five add-menu entries, only tsmiGridView stays enabled after construction.
        /// </summary>
        public ViewRuleInfoGrid()
        {
            InitializeComponent();
            this.ruleItemCtrl1.OnValueChanged += new EventHandler(ruleItemCtrl1_OnValueChanged);
            //暂时没有Entity目标控件的需求,先置灰
            this.tsmiEntityView.Enabled = false;
            this.tsmiAction.Enabled = false;
            this.tsmiGridViewColumn.Enabled = false;
            this.tsmiEntityViewField.Enabled = false;
        }

        /// <summary>
        /// The grid columns have AllowEdit off, so item edits happen in ruleItemCtrl1 and the row
        /// is redrawn here to show them.
        /// </summary>
        void ruleItemCtrl1_OnValueChanged(object sender, EventArgs e)
        {
            //刷新
            gvRules.RefreshRow(gvRules.FocusedRowHandle);
        }
        #endregion


        #region Private Method
        /// <summary>
        /// PageInfo is set on viewRuleInfoCtrl1 before ModelToEditor, and the grid is bound with
        /// row 0 selected.
        /// </summary>
        internal void InitData(IViewRuleInfo _viewRuleInfo, IPageInfo _pageInfo)
        {
            this.viewRuleInfo = _viewRuleInfo;
            this.pageInfo = _pageInfo;
            viewRuleInfoCtrl1.PageInfo = _pageInfo;
            viewRuleInfoCtrl1.ModelToEditor(_viewRuleInfo);
            InitRuleGrid(0);
        }

        private void InitRuleGrid(int rowHandle)
        {
            // Clearing the source first makes the grid rebind even when the same Items instance is
            // assigned again.
            this.gridRules.DataSource = null;
            this.gridRules.DataSource = viewRuleInfo.Items;
            if ((viewRuleInfo.Items.Count > 0))
            {
                gvRules.SelectRow(rowHandle);
                // 确保原rowhandler选中上面已经不存在的行, 故显式重置FocusedRowHandle
                gvRules.FocusedRowHandle = rowHandle;
            }
            else
            {
                // With no items there is nothing to edit, so the lower editor is disabled.
                this.ruleItemCtrl1.Enabled = false;
            }
            //更新删除按钮状态
            this.SetDeleteEnabled();
        }

        /// <summary>
        /// Deletion is allowed only when a row is selected and the rule in the first selected row
        /// is not inherited; any other selected rows do not affect the result.
        /// </summary>
        private void SetDeleteEnabled()
        {
            var selRows = gvRules.GetSelectedRows();
            if (selRows.Count() == 0)
            {
                this.tsbDelRule.Enabled = false;
                return;
            }
            //继承的默认规则不能删除
            var selRule = gvRules.GetRow(selRows[0]) as ViewRuleItemInfo;
            if (selRule.IsInherited)
            {
                this.tsbDelRule.Enabled = false;
                return;
            }
            this.tsbDelRule.Enabled = true;
        }
        #endregion


        #region Event Method
        private void gvRules_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // The focused row, not the selection set, decides which item is loaded into the lower
            // editor.
            var ruleItem = (ViewRuleItemInfo)gvRules.GetRow(gvRules.FocusedRowHandle);
            this.ruleItemCtrl1.Enabled = true;
            ruleItemCtrl1.ModelToEditor(ruleItem);
            //更新删除按钮状态
            this.SetDeleteEnabled();
        }

        /// <summary>
        /// 删除规则项
        /// </summary>
        private void tsbDelRule_Click(object sender, EventArgs e)
        {
            // Deletion runs only while the grid view has focus; otherwise the click changes
            // nothing but the empty-grid check below.
            if (this.gvRules.IsFocusedView)
            {
                GridViewUtils.DeleteSelected(this.gvRules);
            }

            //删除之后,重新获取选项
            if (this.gvRules.RowCount == 0)
            {
                this.ruleItemCtrl1.Enabled = false;
                this.ruleItemCtrl1.Clear();
            }
        }

        /// <summary>
        /// 加载视图规则组件
        /// </summary>
        /// <param name="ruleType">组件规则类型</param>
        private void LoadComponent(ViewRuleItemType ruleType, Action<ViewRuleItemInfoDialog> action)
        {
            // The using block disposes the dialog on every path, including Cancel.
            using (var frm = new ViewRuleItemInfoDialog(this.pageInfo))
            {
                //加载控件树
                action(frm);
                // Only OK adds rules; any other result leaves Items unchanged.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    foreach (var rule in frm.Rules)
                    {
                        // The name base is the lowercased enum name, for example "gridviewrule",
                        // and the Where clause is evaluated again on each pass, so rules added
                        // earlier in the same batch count when later names are made unique.
                        rule.Name = VALRELIO.Studio.Editor.Utils.EditorUtils
                            .GetUniqueName(this.viewRuleInfo.Items.Where(x => x.Type == ruleType).ToArray()
                            , ruleType.ToString().ToLower());
                        rule.Type = ruleType;
                        viewRuleInfo.Items.Add(rule);
                    }

                    // The new rows are at the end of Items, so the last row reported by the view
                    // is chosen for selection.
                    this.InitRuleGrid(this.gvRules.RowCount - 1);
                }
            }
        }
        private void tsmiGridView_Click(object sender, EventArgs e)
        {
            LoadComponent(ViewRuleItemType.GridViewRule, frm => frm.LoadDataSouceBindingView<IGridViewInfo>(this.viewRuleInfo.DataSource));
        }

        private void tsmiGridViewColumn_Click(object sender, EventArgs e)
        {
            // This differs from the GridView handler only in its rule type and the extra true
            // argument.
            LoadComponent(ViewRuleItemType.GridViewColumnRule, frm => frm.LoadDataSouceBindingView<IGridViewInfo>(this.viewRuleInfo.DataSource, true));
        }

        private void tsmiEntityView_Click(object sender, EventArgs e)
        {
            LoadComponent(ViewRuleItemType.EntityViewRule, frm => frm.LoadDataSouceBindingView<IEntityViewInfo>(this.viewRuleInfo.DataSource));
        }

        private void tsmiEntityViewField_Click(object sender, EventArgs e)
        {
            LoadComponent(ViewRuleItemType.EntityViewColumnRule, frm => frm.LoadDataSouceBindingView<IEntityViewInfo>(this.viewRuleInfo.DataSource, true));
        }

        private void tsmiAction_Click(object sender, EventArgs e)
        {
            // Action rules load actions into the dialog instead of a view bound to the data
            // source.
            LoadComponent(ViewRuleItemType.ActionRule, frm =>  frm.LoadAction());
        }
        #endregion


        #region Component Designer generated code
        /// <summary>
        /// The container that InitializeComponent fills is disposed before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewRuleInfoGrid));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.viewRuleInfoCtrl1 = new VALRELIO.Studio.Controls.Editor.Page.Rule.ViewRuleInfoCtrl();
            this.gbInParams = new System.Windows.Forms.GroupBox();
            this.gridRules = new DevExpress.XtraGrid.GridControl();
            this.gvRules = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTarget = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProperty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tsbCmd = new System.Windows.Forms.ToolStrip();
            this.tsbAddRule = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmiGridView = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiGridViewColumn = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEntityView = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEntityViewField = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAction = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbDelRule = new System.Windows.Forms.ToolStripButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ruleItemCtrl1 = new VALRELIO.Studio.Controls.Editor.Page.Rule.RuleItemCtrl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gbInParams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridRules)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRules)).BeginInit();
            this.tsbCmd.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.groupBox2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gbInParams, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(5);
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 169F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(533, 508);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.viewRuleInfoCtrl1);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(8, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(517, 163);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "规则属性";
            // 
            // viewRuleInfoCtrl1
            // 
            this.viewRuleInfoCtrl1.Context = null;
            this.viewRuleInfoCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewRuleInfoCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.viewRuleInfoCtrl1.IsReadOnlyMode = false;
            this.viewRuleInfoCtrl1.Location = new System.Drawing.Point(3, 17);
            this.viewRuleInfoCtrl1.Name = "viewRuleInfoCtrl1";
            this.viewRuleInfoCtrl1.Size = new System.Drawing.Size(511, 143);
            this.viewRuleInfoCtrl1.TabIndex = 64;
            // 
            // gbInParams
            // 
            this.gbInParams.Controls.Add(this.gridRules);
            this.gbInParams.Controls.Add(this.tsbCmd);
            this.gbInParams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbInParams.Location = new System.Drawing.Point(8, 177);
            this.gbInParams.Name = "gbInParams";
            this.gbInParams.Size = new System.Drawing.Size(517, 203);
            this.gbInParams.TabIndex = 8;
            this.gbInParams.TabStop = false;
            this.gbInParams.Text = "规则条目";
            // 
            // gridRules
            // 
            this.gridRules.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.RelationName = "Level1";
            this.gridRules.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gridRules.Location = new System.Drawing.Point(3, 42);
            this.gridRules.MainView = this.gvRules;
            this.gridRules.Name = "gridRules";
            this.gridRules.Size = new System.Drawing.Size(511, 158);
            this.gridRules.TabIndex = 3;
            this.gridRules.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRules});
            // 
            // gvRules
            // 
            this.gvRules.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTarget,
            this.colProperty,
            this.colValue});
            this.gvRules.GridControl = this.gridRules;
            this.gvRules.Name = "gvRules";
            this.gvRules.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
            this.gvRules.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
            this.gvRules.OptionsDetail.AllowZoomDetail = false;
            this.gvRules.OptionsDetail.ShowDetailTabs = false;
            this.gvRules.OptionsDetail.SmartDetailExpand = false;
            this.gvRules.OptionsFilter.AllowFilterEditor = false;
            this.gvRules.OptionsSelection.MultiSelect = true;
            this.gvRules.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvRules.OptionsView.AnimationType = DevExpress.XtraGrid.Views.Base.GridAnimationType.AnimateAllContent;
            this.gvRules.OptionsView.ShowDetailButtons = false;
            this.gvRules.OptionsView.ShowGroupPanel = false;
            this.gvRules.PaintStyleName = "WindowsXP";
            this.gvRules.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gvRules_SelectionChanged);
            // 
            // colTarget
            // 
            this.colTarget.AppearanceCell.Options.UseTextOptions = true;
            this.colTarget.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colTarget.Caption = "目标控件";
            this.colTarget.FieldName = "Target";
            this.colTarget.Name = "colTarget";
            this.colTarget.OptionsColumn.AllowEdit = false;
            this.colTarget.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colTarget.OptionsFilter.AllowFilter = false;
            this.colTarget.Visible = true;
            this.colTarget.VisibleIndex = 0;
            this.colTarget.Width = 151;
            // 
            // colProperty
            // 
            this.colProperty.Caption = "属性";
            this.colProperty.FieldName = "Property";
            this.colProperty.Name = "colProperty";
            this.colProperty.OptionsColumn.AllowEdit = false;
            this.colProperty.OptionsFilter.AllowFilter = false;
            this.colProperty.Visible = true;
            this.colProperty.VisibleIndex = 1;
            this.colProperty.Width = 104;
            // 
            // colValue
            // 
            this.colValue.Caption = "值";
            this.colValue.FieldName = "Value";
            this.colValue.Name = "colValue";
            this.colValue.OptionsColumn.AllowEdit = false;
            this.colValue.OptionsFilter.AllowFilter = false;
            this.colValue.Visible = true;
            this.colValue.VisibleIndex = 2;
            this.colValue.Width = 111;
            // 
            // tsbCmd
            // 
            this.tsbCmd.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAddRule,
            this.tsbDelRule});
            this.tsbCmd.Location = new System.Drawing.Point(3, 17);
            this.tsbCmd.Name = "tsbCmd";
            this.tsbCmd.Size = new System.Drawing.Size(511, 25);
            this.tsbCmd.TabIndex = 2;
            this.tsbCmd.Text = "toolStrip2";
            // 
            // tsbAddRule
            // 
            this.tsbAddRule.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAddRule.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiGridView,
            this.tsmiGridViewColumn,
            this.tsmiEntityView,
            this.tsmiEntityViewField,
            this.tsmiAction});
            this.tsbAddRule.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddRule.Image")));
            this.tsbAddRule.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddRule.Name = "tsbAddRule";
            this.tsbAddRule.Size = new System.Drawing.Size(29, 22);
            // 
            // tsmiGridView
            // 
            this.tsmiGridView.Name = "tsmiGridView";
            this.tsmiGridView.Size = new System.Drawing.Size(182, 22);
            this.tsmiGridView.Text = "GridView规则";
            this.tsmiGridView.Click += new System.EventHandler(this.tsmiGridView_Click);
            // 
            // tsmiGridViewColumn
            // 
            this.tsmiGridViewColumn.Name = "tsmiGridViewColumn";
            this.tsmiGridViewColumn.Size = new System.Drawing.Size(182, 22);
            this.tsmiGridViewColumn.Text = "GridView列规则";
            this.tsmiGridViewColumn.Click += new System.EventHandler(this.tsmiGridViewColumn_Click);
            // 
            // tsmiEntityView
            // 
            this.tsmiEntityView.Name = "tsmiEntityView";
            this.tsmiEntityView.Size = new System.Drawing.Size(182, 22);
            this.tsmiEntityView.Text = "EntityView规则";
            this.tsmiEntityView.Click += new System.EventHandler(this.tsmiEntityView_Click);
            // 
            // tsmiEntityViewField
            // 
            this.tsmiEntityViewField.Name = "tsmiEntityViewField";
            this.tsmiEntityViewField.Size = new System.Drawing.Size(182, 22);
            this.tsmiEntityViewField.Text = "EntityView字段规则";
            this.tsmiEntityViewField.Click += new System.EventHandler(this.tsmiEntityViewField_Click);
            // 
            // tsmiAction
            // 
            this.tsmiAction.Name = "tsmiAction";
            this.tsmiAction.Size = new System.Drawing.Size(182, 22);
            this.tsmiAction.Text = "Action规则";
            this.tsmiAction.Click += new System.EventHandler(this.tsmiAction_Click);
            // 
            // tsbDelRule
            // 
            this.tsbDelRule.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDelRule.Image = ((System.Drawing.Image)(resources.GetObject("tsbDelRule.Image")));
            this.tsbDelRule.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelRule.Name = "tsbDelRule";
            this.tsbDelRule.Size = new System.Drawing.Size(23, 22);
            this.tsbDelRule.Text = "删除";
            this.tsbDelRule.Click += new System.EventHandler(this.tsbDelRule_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ruleItemCtrl1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(8, 386);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(517, 114);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "条目属性";
            // 
            // ruleItemCtrl1
            // 
            this.ruleItemCtrl1.Context = null;
            this.ruleItemCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ruleItemCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.ruleItemCtrl1.IsReadOnlyMode = false;
            this.ruleItemCtrl1.Location = new System.Drawing.Point(3, 17);
            this.ruleItemCtrl1.Name = "ruleItemCtrl1";
            this.ruleItemCtrl1.Size = new System.Drawing.Size(511, 94);
            this.ruleItemCtrl1.TabIndex = 0;
            // 
            // ViewRuleInfoGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ViewRuleInfoGrid";
            this.Size = new System.Drawing.Size(533, 508);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.gbInParams.ResumeLayout(false);
            this.gbInParams.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridRules)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRules)).EndInit();
            this.tsbCmd.ResumeLayout(false);
            this.tsbCmd.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
