/*
 * A WinForms dialog that edits the mappings between the current page and a lookup page, held in
 * LookupParam.Items. When the form loads, ParameterInOut decides the layout. In Out mode the
 * target list holds the lookup page's input parameters; otherwise it holds its output parameters,
 * with Entity ones expanded into their fields, and the two panels and grid columns are swapped.
 * The source list holds either the fields of DataItem or the filters of the query plan, depending
 * on whether a query view was passed. AddParam reads the selection in both lists, appends a
 * LookupMappingInfo and rebinds the grid to the same list, so the properties must be set before
 * the form is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model.UI.EntityView;
using VALRELIO.Runtime.Metadata.Utils;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Editor.Utils;
using VALRELIO.Runtime.Metadata.Model;


namespace VALRELIO.Studio.Controls.Editor.Page.Fields
{
    /// <summary>
    /// 参数编辑窗口
    /// </summary>
    public class LookupParamsEditDialog : StudioForm
    {
        /// <summary>
        /// When null, the source list shows the fields of DataItem; otherwise it shows the filters
        /// of this view's query plan.
        /// </summary>
        private IQueryViewInfo queryView;

        private IContainer components = null;
        private ListBox listBoxTargetParas;
        private Button btnCancel;
        private Button btnOK;
        private GroupBox gbInParams;
        private DevExpress.XtraGrid.GridControl gridCtlInParam;
        private DevExpress.XtraGrid.Views.Grid.GridView gViewInParam;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colType;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox itemType;
        private DevExpress.XtraGrid.Columns.GridColumn colValue;
        private ToolStrip tsInParams;
        private ToolStripButton tsBtnAddInParam;
        private ToolStripButton tsBtnDelInParam;
        private System.Windows.Forms.GroupBox gBoxParam;
        private System.Windows.Forms.GroupBox gBoxDataItem;
        private System.Windows.Forms.Panel plParam;
        private System.Windows.Forms.Panel plDataItem;
        private DevExpress.XtraGrid.Columns.GridColumn colIsCollection;
        private Label lblTargetMesg;
        private Label lblCurrentMesg;
        private ToolStripButton tsbAddEmpty;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private ListBox listBoxDataItems;
        private System.Windows.Forms.SplitContainer splitContainer1;

        public LookupParamsEditDialog(IQueryViewInfo _queryView)
        {
            InitializeComponent();
            this.queryView = _queryView;

            this.Load += LookupParamsEditDialog_Load;

            // Both list boxes share one handler, so a double-click in either list adds a mapping
            // from the current selection of both lists.
            listBoxTargetParas.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(listBoxTargetParas_MouseDoubleClick);
            listBoxDataItems.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(listBoxTargetParas_MouseDoubleClick);
        }


        /// <summary>
        /// Filling happens here rather than in the constructor because DataItem, LookupParam,
        /// ParameterInOut and LookupPage are set after construction but before the form is shown.
        /// </summary>
        private void LookupParamsEditDialog_Load(object sender, EventArgs e)
        {
            listBoxTargetParas.Items.Clear();
            itemType.Items.Clear();
            if (this.ParameterInOut == Page.ParameterInOut.Out)
            {
                // The type combo offers every ParameterType in Out mode, but only Entity in the
                // other mode.
                itemType.Items.AddRange(Enum.GetValues(typeof(ParameterType)));
                this.Text = "参数编辑 — 参数值绑定";
                gBoxParam.Text = "参照页面-参数值列表";

                // The raw ParameterInfo objects are added here, which is why AddParam reads
                // SelectedItem.ToString() in Out mode instead of SelectedValue.
                listBoxTargetParas.Items.AddRange(LookupPage.Params.InputParams.ToArray());
                // Adding a control to another panel moves it there. In this mode the target group
                // sits left and the data-source group sits right, as in the designer.
                this.plDataItem.Controls.Add(this.gBoxDataItem);
                this.plParam.Controls.Add(this.gBoxParam);
                // This puts the Target column first and the Source column second, matching the
                // left-to-right order of the panels.
                SwapColumnIndex("colValue", "colName");
                string msg = "描述：目标页面（{0}）的输入参数项列表。";
                lblTargetMesg.Text = string.Format(msg, LookupPage.Name);
            }
            else
            {
                itemType.Items.AddRange(new object[] { ParameterType.Entity });
                this.Text = "参数编辑 — 返回值绑定";
                gBoxParam.Text = "参照页面-返回值列表";
                InitLookupPageParamsListBox(LookupPage.Params.OutputParams.OrderBy(p => p.Type).ToArray());
                // The groups are swapped, so the current page's source list is on the left and the
                // lookup page's return values are on the right. The column swap below mirrors
                // that.
                this.plDataItem.Controls.Add(this.gBoxParam);
                this.plParam.Controls.Add(this.gBoxDataItem);
                SwapColumnIndex("colName", "colValue");
            }

            // Preselecting the first entry lets the add button produce a named target without the
            // user clicking the list first.
            if (listBoxTargetParas.Items.Count > 0)
            {
                listBoxTargetParas.SelectedIndex = 0;
            }

            // The grid edits LookupParam.Items in place, so grid edits, additions and deletions
            // all change the caller's mapping list.
            gridCtlInParam.DataSource = LookupParam.Items;
            tsBtnDelInParam.Enabled = LookupParam.Items.Count > 0;
            InitCurrentPageDataItemListBox(queryView);

        }

        /// <summary>
        /// Builds an indented list of targets. Each Entity parameter expands into the fields of the
        /// data item in LookupPage.DataContext whose Name equals the parameter's Value. Every other
        /// parameter is one row whose text and value are its name.
        /// </summary>
        private void InitLookupPageParamsListBox(ParameterInfo[] _params)
        {
            string msg1 = "描述：目标页面的输出参数项列表。其中类型为Entity的项，则列出对应值所指向的<数据上下文>中的字段。";
            string msg = "描述：目标页面（{0}）的<输出参数>应该添加项。若参数类型为Entity,默认值为其<数据上下文>中某实体的名字(非全名称)。";

            this.lblTargetMesg.Text = msg1;
            this.lblTargetMesg.Text = string.Format(msg, this.LookupPage.Name);
            // The label turns red as a warning. If there are no output parameters, the early
            // return skips the reset to gray at the end, so the warning stays visible.
            this.lblTargetMesg.ForeColor = System.Drawing.Color.Red;

            if (_params.Length == 0)
            {
                return;
            }

            var helper = new ListControlHelper(false);
            foreach (ParameterInfo dp in _params)
            {
                if (dp.Type == ParameterType.Entity)
                {
                    IDataItem tempdi = null;

                    // A linear search that keeps the first data item with a matching name. If
                    // nothing matches, the Entity parameter adds no rows at all.
                    foreach (IDataItem di in LookupPage.DataContext)
                    {
                        if (di.Name == dp.Value)
                        {
                            tempdi = di;
                            break;
                        }
                    }
                    if (tempdi != null)
                    {
                        // Header rows carry an empty Value. Only field rows and the closing entity
                        // row carry a usable binding path.
                        helper.Add(new ListBoxItemModel { Text = tempdi.Alias + "(" + tempdi.Name + ")", Value = "" });
                        var fields = DataItemHelper.GetDataItemAllSubFields(tempdi);
                        string parentNested = "";
                        foreach (var f in fields)
                        {
                            // A dot after the first character marks a nested field such as
                            // "部门.编码". These fields are grouped under a header for their parent
                            // data item.
                            if (f.Name.IndexOf('.') > 0)
                            {
                                var parentDataItem = f.GetParent<DataItem>();
                                // A header is emitted only when the parent changes. So fields A,
                                // 部门.编码, 部门.名称 give one 部门 header before the two nested rows,
                                // provided the fields of each parent come consecutively.
                                if (parentNested != parentDataItem.Name)
                                {
                                    parentNested = parentDataItem.Name;
                                    string parentText = parentDataItem.Alias.ToString();
                                    // An empty alias falls back to the name, so the header never
                                    // shows as "(Name)" alone.
                                    if (parentText == "")
                                    {
                                        parentText = parentDataItem.Name;
                                    }
                                    parentText = parentText + "(" + parentDataItem.Name + ")";
                                    helper.Add(new ListBoxItemModel { Text = "　" + parentText, Value = "" });
                                }

                                //部门.编码、部门.名称
                                helper.Add(new ListBoxItemModel { Text = "　　" + f.Alias + "(" + f.Name + ")", Value = dp.Name + "." + f.Name });
                            }
                            else
                            {
                                //一般字段
                                helper.Add(new ListBoxItemModel { Text = "　" + f.Alias + "(" + f.Name + ")", Value = dp.Name + "." + f.Name });
                            }
                        }

                        //所属组织机构(id)
                        //理由：此功能多用于“某实体的过滤显示对应页面”
                        helper.Add(new ListBoxItemModel { Text = "　" + tempdi.Alias + "(" + dp.Name + ")", Value = dp.Name });           

                    }
                }
                else
                {
                    // Non-Entity parameters map by their plain name.
                    helper.Add(new ListBoxItemModel { Text = dp.Name, Value = dp.Name });
                }

            }
            // The ideographic spaces used for indentation are part of Text only; Values stay as
            // "paramName.fieldName".
            helper.Init(listBoxTargetParas, false);

            this.lblTargetMesg.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        }

        /// <summary>
        /// Looks up both columns by their control Name, not by FieldName. Each column is removed
        /// and reinserted at positions 0 and 1 with a matching VisibleIndex. BeginUpdate and
        /// EndUpdate batch the repaint into a single redraw.
        /// </summary>
        private void SwapColumnIndex(string column1, string column2)
        {
            gridCtlInParam.BeginUpdate();

            DevExpress.XtraGrid.Columns.GridColumn temp = gViewInParam.Columns.ColumnByName(column1);
            gViewInParam.Columns.Remove(temp);
            temp.VisibleIndex = 0;
            gViewInParam.Columns.Insert(0, temp);

            DevExpress.XtraGrid.Columns.GridColumn temp2 = gViewInParam.Columns.ColumnByName(column2);
            gViewInParam.Columns.Remove(temp2);
            temp2.VisibleIndex = 1;
            gViewInParam.Columns.Insert(1, temp2);

            gridCtlInParam.EndUpdate();
        }

        private void InitCurrentPageDataItemListBox(IQueryViewInfo _queryView)
        {
            // Without a DataItem the source list stays empty and its label keeps the designer
            // text.
            if (DataItem == null)
            {
                return;
            }
            ListControlHelper helper = new ListControlHelper(false);
            if (_queryView == null)
            {
                // With no query view, every sub-field of DataItem becomes a source option.
                var fields = DataItemHelper.GetDataItemAllSubFields(DataItem);
                helper = new ListControlHelper(fields.Cast<AbstractMetadataObject>(), false);
                helper.Init(listBoxDataItems, true);
                string msg1 = "描述：当前页面数据上下文（{0}）的字段列表。";
                this.lblCurrentMesg.Text = string.Format(msg1, DataItem.Name);
                return;
            }
            // With a query view, the options are the plan's filters plus synthetic child entries,
            // as prepared by ProcFilters.
            var filters = ProcFilters(this.queryView);

            StuffHelperList(filters, helper);
            helper.Init(listBoxDataItems, true);
            string msg2 = "描述：当前（{0}）查询方案（{1}）的Filter列表。";
            this.lblCurrentMesg.Text = string.Format(msg2, _queryView.Name, _queryView.QueryPlanName);
        }

        /// <summary>
        /// Lists each top-level filter, showing its alias or its name, and follows it with its
        /// children indented by three spaces. For example, a link filter 部门 yields 部门, then "
        /// 部门.Id" and "   部门.Name". A final entry with empty text carries the value [DisplayValue].
        /// </summary>
        private void StuffHelperList(List<IComponentFilterInfo> _filters, ListControlHelper _listhelper)
        {
            string msg;
            foreach (var filter in _filters.Where(f => string.IsNullOrEmpty(f.Parent)))
            {
                msg = filter.Alias.ToString();
                if (msg == "")
                {
                    msg = filter.Name;
                }
                _listhelper.Add(new ListBoxItemModel { Text = msg, Value = filter.Name });

                foreach (var sub in _filters.Where(f => f.Parent == filter.Name))
                {
                    msg = "   " + sub.Name;
                    _listhelper.Add(new ListBoxItemModel { Text = msg, Value = sub.Name });
                }
            }
            //还有 [DisplayValue]
            _listhelper.Add(new ListBoxItemModel { Text = "", Value = "[DisplayValue]" });
        }

        /// <summary>
        /// 按DataItem填充Filter表达式
        /// </summary>
        /// <param name="_queryView"></param>
        /// <returns></returns>
        private List<IComponentFilterInfo> ProcFilters(IQueryViewInfo _queryView)
        {
            // Group filters are dropped. The others are deep-cloned, so resetting Parent here does
            // not alter the query plan itself.
            List<IComponentFilterInfo> filters = new List<IComponentFilterInfo>();
            foreach (var temp in _queryView.QueryPlan.Filters.Where(f => f.IsGroup == false))
            {
                IComponentFilterInfo f = temp.DeepClone();
                f.Parent = "";
                (filters).Add(f);
            }
            IDataItem dataItem = _queryView.QueryPlan.DataSourceObject;
            // Iterates over a snapshot because the loop appends to filters, and changing a List
            // while enumerating it directly would throw.
            foreach (IComponentFilterInfo f in filters.ToArray())
            {
                // Only filters with a Path are resolved against the plan's data source.
                if (string.IsNullOrEmpty(f.Path))
                    continue;

                var di = DataItemHelper.GetFieldByName(dataItem, f.Path);
                // A link property gets two child entries, Name.Id and Name.Name. Both have an
                // empty Path, so they are never expanded again.
                if (di.IsLinkProperty)
                {
                    var f1 = new ComponentFilterInfo();
                    f1.Path = "";
                    f1.Name = f.Name + ".Id";
                    f1.Parent = f.Name;
                    filters.Add(f1);
                    var f2 = new ComponentFilterInfo();
                    f2.Path = "";
                    f2.Name = f.Name + ".Name";
                    f2.Parent = f.Name;
                    filters.Add(f2);
                }
            }


            return filters;
        }

        private void tvDataItems_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            AddParam();
        }

        private void listBoxTargetParas_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            AddParam();
        }

        private void tsBtnAddInParam_Click(object sender, System.EventArgs e)
        {
            AddParam();
        }

        /// <summary>
        /// Builds a mapping from the two list selections and falls back to numbered names. For
        /// example, with 2 existing items and nothing selected, the mapping is Target "para2" and
        /// Source "item2".
        /// </summary>
        private void AddParam()
        {
            var param = new LookupMappingInfo();
            // Mappings added this way always start as Entity. The type combo in the grid can
            // change this afterwards.
            param.Type = ParameterType.Entity;
            string paraName = "para" + LookupParam.Items.Count;
            if (listBoxTargetParas.SelectedItem != null)
            {
                if (ParameterInOut == ParameterInOut.Out)
                    paraName = listBoxTargetParas.SelectedItem.ToString();
                else
                    paraName = listBoxTargetParas.SelectedValue.ToString();
            }
            string itemPath = "item" + LookupParam.Items.Count;
            if (listBoxDataItems.SelectedValue != null)
            {
                itemPath = listBoxDataItems.SelectedValue.ToString();
            }

            param.Source = itemPath;
            param.Target = paraName;

            // Targets must be unique: an exact string match shows a warning and nothing is added.
            if (LookupParam.Items.Any(p => p.Target == param.Target))
            {
                UIUtils.ShowWarn("不能重复添加目标项：" + param.Target + "。");
                return;
            }

            LookupParam.Items.Add(param);

            // Setting the data source to null and then back makes the grid re-read the list, so
            // the new row appears.
            gridCtlInParam.DataSource = null;
            gridCtlInParam.DataSource = LookupParam.Items;
            tsBtnDelInParam.Enabled = LookupParam.Items.Count > 0;
        }

        private void tsBtnDelInParam_Click(object sender, EventArgs e)
        {
            // After the deletion the enabled state is recomputed from the list, so the button
            // disables once the last row is gone.
            GridViewUtils.DeleteSelected(this.gViewInParam);

            tsBtnDelInParam.Enabled = LookupParam.Items.Count > 0;
        }

        /// <summary>
        /// Closing is all that happens here. The caller can tell OK from Cancel through the
        /// DialogResult assigned to each button.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void tsbAddEmpty_Click(object sender, EventArgs e)
        {
            // A blank Object mapping skips the duplicate-target check in AddParam; its Source and
            // Target are left for the user to fill in the grid.
            var param = new LookupMappingInfo();
            param.Type = ParameterType.Object;
            LookupParam.Items.Add(param);
            gridCtlInParam.DataSource = null;
            gridCtlInParam.DataSource = LookupParam.Items;
            tsBtnDelInParam.Enabled = LookupParam.Items.Count > 0;
        }



        #region 属性

        /// <summary>
        /// The current page's data item. If it is null, the source list stays empty.
        /// </summary>
        public IDataItem DataItem { get;set; }   

        /// <summary>
        /// The mapping list that the grid binds to and that both add actions append to. It must be
        /// set before the form loads.
        /// </summary>
        public LookupMappings LookupParam { get; set; }

        /// <summary>
        /// Out selects binding values to the lookup page's input parameters; any other value
        /// selects binding its return values.
        /// </summary>
        public ParameterInOut ParameterInOut { get; set; }

        /// <summary>
        /// Supplies the parameters, the name and the data context that the target list is built
        /// from.
        /// </summary>
        public IPageInfo LookupPage { get; set; }

        #endregion;

        #region 窗口设计

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal also releases the child controls created in InitializeComponent.
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LookupParamsEditDialog));
            this.listBoxTargetParas = new System.Windows.Forms.ListBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.gbInParams = new System.Windows.Forms.GroupBox();
            this.gridCtlInParam = new DevExpress.XtraGrid.GridControl();
            this.gViewInParam = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.itemType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colIsCollection = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tsInParams = new System.Windows.Forms.ToolStrip();
            this.tsBtnAddInParam = new System.Windows.Forms.ToolStripButton();
            this.tsbAddEmpty = new System.Windows.Forms.ToolStripButton();
            this.tsBtnDelInParam = new System.Windows.Forms.ToolStripButton();
            this.gBoxParam = new System.Windows.Forms.GroupBox();
            this.lblTargetMesg = new System.Windows.Forms.Label();
            this.gBoxDataItem = new System.Windows.Forms.GroupBox();
            this.listBoxDataItems = new System.Windows.Forms.ListBox();
            this.lblCurrentMesg = new System.Windows.Forms.Label();
            this.plParam = new System.Windows.Forms.Panel();
            this.plDataItem = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.gbInParams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCtlInParam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gViewInParam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemType)).BeginInit();
            this.tsInParams.SuspendLayout();
            this.gBoxParam.SuspendLayout();
            this.gBoxDataItem.SuspendLayout();
            this.plParam.SuspendLayout();
            this.plDataItem.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBoxTargetParas
            // 
            this.listBoxTargetParas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxTargetParas.FormattingEnabled = true;
            this.listBoxTargetParas.ItemHeight = 12;
            this.listBoxTargetParas.Location = new System.Drawing.Point(5, 19);
            this.listBoxTargetParas.Name = "listBoxTargetParas";
            this.listBoxTargetParas.Size = new System.Drawing.Size(294, 214);
            this.listBoxTargetParas.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(537, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(456, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // gbInParams
            // 
            this.gbInParams.Controls.Add(this.gridCtlInParam);
            this.gbInParams.Controls.Add(this.tsInParams);
            this.gbInParams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbInParams.Location = new System.Drawing.Point(0, 0);
            this.gbInParams.Name = "gbInParams";
            this.gbInParams.Padding = new System.Windows.Forms.Padding(5);
            this.gbInParams.Size = new System.Drawing.Size(620, 181);
            this.gbInParams.TabIndex = 8;
            this.gbInParams.TabStop = false;
            this.gbInParams.Text = "参数列表";
            // 
            // gridCtlInParam
            // 
            this.gridCtlInParam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCtlInParam.Location = new System.Drawing.Point(5, 44);
            this.gridCtlInParam.MainView = this.gViewInParam;
            this.gridCtlInParam.Name = "gridCtlInParam";
            this.gridCtlInParam.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.itemType});
            this.gridCtlInParam.Size = new System.Drawing.Size(610, 132);
            this.gridCtlInParam.TabIndex = 3;
            this.gridCtlInParam.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gViewInParam});
            // 
            // gViewInParam
            // 
            this.gViewInParam.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colValue,
            this.colName,
            this.colType,
            this.colIsCollection});
            this.gViewInParam.GridControl = this.gridCtlInParam;
            this.gViewInParam.Name = "gViewInParam";
            this.gViewInParam.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
            this.gViewInParam.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
            this.gViewInParam.OptionsFilter.AllowFilterEditor = false;
            this.gViewInParam.OptionsSelection.MultiSelect = true;
            this.gViewInParam.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gViewInParam.OptionsView.AnimationType = DevExpress.XtraGrid.Views.Base.GridAnimationType.AnimateAllContent;
            this.gViewInParam.OptionsView.ShowDetailButtons = false;
            this.gViewInParam.OptionsView.ShowGroupPanel = false;
            this.gViewInParam.PaintStyleName = "WindowsXP";
            // 
            // colValue
            // 
            this.colValue.Caption = "参数名";
            this.colValue.FieldName = "Target";
            this.colValue.Name = "colValue";
            this.colValue.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colValue.OptionsFilter.AllowFilter = false;
            this.colValue.Visible = true;
            this.colValue.VisibleIndex = 0;
            this.colValue.Width = 166;
            // 
            // colName
            // 
            this.colName.Caption = "参数值";
            this.colName.FieldName = "Source";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colName.OptionsFilter.AllowFilter = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 1;
            this.colName.Width = 166;
            // 
            // colType
            // 
            this.colType.AppearanceCell.Options.UseTextOptions = true;
            this.colType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colType.Caption = "参数类型";
            this.colType.ColumnEdit = this.itemType;
            this.colType.FieldName = "Type";
            this.colType.Name = "colType";
            this.colType.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colType.OptionsFilter.AllowFilter = false;
            this.colType.Visible = true;
            this.colType.VisibleIndex = 2;
            this.colType.Width = 97;
            // 
            // itemType
            // 
            this.itemType.AutoHeight = false;
            this.itemType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.itemType.Name = "itemType";
            this.itemType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // colIsCollection
            // 
            this.colIsCollection.AppearanceHeader.Options.UseTextOptions = true;
            this.colIsCollection.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colIsCollection.Caption = "集合";
            this.colIsCollection.FieldName = "IsCollection";
            this.colIsCollection.Name = "colIsCollection";
            this.colIsCollection.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colIsCollection.OptionsFilter.AllowFilter = false;
            this.colIsCollection.Visible = true;
            this.colIsCollection.VisibleIndex = 3;
            this.colIsCollection.Width = 49;
            // 
            // tsInParams
            // 
            this.tsInParams.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnAddInParam,
            this.tsbAddEmpty,
            this.tsBtnDelInParam});
            this.tsInParams.Location = new System.Drawing.Point(5, 19);
            this.tsInParams.Name = "tsInParams";
            this.tsInParams.Size = new System.Drawing.Size(610, 25);
            this.tsInParams.TabIndex = 2;
            this.tsInParams.Text = "toolStrip2";
            // 
            // tsBtnAddInParam
            // 
            this.tsBtnAddInParam.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnAddInParam.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnAddInParam.Image")));
            this.tsBtnAddInParam.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnAddInParam.Name = "tsBtnAddInParam";
            this.tsBtnAddInParam.Size = new System.Drawing.Size(23, 22);
            this.tsBtnAddInParam.Text = "添加默认参数";
            this.tsBtnAddInParam.ToolTipText = "添加默认参数";
            this.tsBtnAddInParam.Click += new System.EventHandler(this.tsBtnAddInParam_Click);
            // 
            // tsbAddEmpty
            // 
            this.tsbAddEmpty.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAddEmpty.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddEmpty.Image")));
            this.tsbAddEmpty.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddEmpty.Name = "tsbAddEmpty";
            this.tsbAddEmpty.Size = new System.Drawing.Size(23, 22);
            this.tsbAddEmpty.Text = "添加空白参数";
            this.tsbAddEmpty.Click += new System.EventHandler(this.tsbAddEmpty_Click);
            // 
            // tsBtnDelInParam
            // 
            this.tsBtnDelInParam.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnDelInParam.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnDelInParam.Image")));
            this.tsBtnDelInParam.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnDelInParam.Name = "tsBtnDelInParam";
            this.tsBtnDelInParam.Size = new System.Drawing.Size(23, 22);
            this.tsBtnDelInParam.Text = "toolStripButton3";
            this.tsBtnDelInParam.ToolTipText = "删除所选参数";
            this.tsBtnDelInParam.Click += new System.EventHandler(this.tsBtnDelInParam_Click);
            // 
            // gBoxParam
            // 
            this.gBoxParam.Controls.Add(this.listBoxTargetParas);
            this.gBoxParam.Controls.Add(this.lblTargetMesg);
            this.gBoxParam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gBoxParam.Location = new System.Drawing.Point(0, 0);
            this.gBoxParam.Name = "gBoxParam";
            this.gBoxParam.Padding = new System.Windows.Forms.Padding(5);
            this.gBoxParam.Size = new System.Drawing.Size(304, 301);
            this.gBoxParam.TabIndex = 12;
            this.gBoxParam.TabStop = false;
            this.gBoxParam.Text = "目标";
            // 
            // lblTargetMesg
            // 
            this.lblTargetMesg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTargetMesg.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblTargetMesg.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblTargetMesg.Location = new System.Drawing.Point(5, 233);
            this.lblTargetMesg.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.lblTargetMesg.Name = "lblTargetMesg";
            this.lblTargetMesg.Padding = new System.Windows.Forms.Padding(3);
            this.lblTargetMesg.Size = new System.Drawing.Size(294, 63);
            this.lblTargetMesg.TabIndex = 3;
            // 
            // gBoxDataItem
            // 
            this.gBoxDataItem.Controls.Add(this.listBoxDataItems);
            this.gBoxDataItem.Controls.Add(this.lblCurrentMesg);
            this.gBoxDataItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gBoxDataItem.Location = new System.Drawing.Point(0, 0);
            this.gBoxDataItem.Name = "gBoxDataItem";
            this.gBoxDataItem.Padding = new System.Windows.Forms.Padding(5);
            this.gBoxDataItem.Size = new System.Drawing.Size(304, 301);
            this.gBoxDataItem.TabIndex = 13;
            this.gBoxDataItem.TabStop = false;
            this.gBoxDataItem.Text = "当前页面数据源";
            // 
            // listBoxDataItems
            // 
            this.listBoxDataItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxDataItems.FormattingEnabled = true;
            this.listBoxDataItems.ItemHeight = 12;
            this.listBoxDataItems.Location = new System.Drawing.Point(5, 19);
            this.listBoxDataItems.Name = "listBoxDataItems";
            this.listBoxDataItems.Size = new System.Drawing.Size(294, 214);
            this.listBoxDataItems.TabIndex = 5;
            // 
            // lblCurrentMesg
            // 
            this.lblCurrentMesg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCurrentMesg.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblCurrentMesg.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblCurrentMesg.Location = new System.Drawing.Point(5, 233);
            this.lblCurrentMesg.Name = "lblCurrentMesg";
            this.lblCurrentMesg.Padding = new System.Windows.Forms.Padding(3);
            this.lblCurrentMesg.Size = new System.Drawing.Size(294, 63);
            this.lblCurrentMesg.TabIndex = 6;
            this.lblCurrentMesg.Text = "描述：目标页面（@）的输出参数项中，第一个类型为Entity的项，的值所指向的数据上下文的字段列表。";
            // 
            // plParam
            // 
            this.plParam.Controls.Add(this.gBoxParam);
            this.plParam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plParam.Location = new System.Drawing.Point(3, 3);
            this.plParam.Name = "plParam";
            this.plParam.Size = new System.Drawing.Size(304, 301);
            this.plParam.TabIndex = 14;
            // 
            // plDataItem
            // 
            this.plDataItem.Controls.Add(this.gBoxDataItem);
            this.plDataItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plDataItem.Location = new System.Drawing.Point(313, 3);
            this.plDataItem.Name = "plDataItem";
            this.plDataItem.Size = new System.Drawing.Size(304, 301);
            this.plDataItem.TabIndex = 15;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.plParam, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.plDataItem, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(620, 307);
            this.tableLayoutPanel1.TabIndex = 16;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 494);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(620, 39);
            this.panel1.TabIndex = 17;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gbInParams);
            this.splitContainer1.Size = new System.Drawing.Size(620, 494);
            this.splitContainer1.SplitterDistance = 307;
            this.splitContainer1.SplitterWidth = 6;
            this.splitContainer1.TabIndex = 18;
            // 
            // LookupParamsEditDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(620, 533);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.MinimizeBox = false;
            this.Name = "LookupParamsEditDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "参数编辑器";
            this.gbInParams.ResumeLayout(false);
            this.gbInParams.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCtlInParam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gViewInParam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemType)).EndInit();
            this.tsInParams.ResumeLayout(false);
            this.tsInParams.PerformLayout();
            this.gBoxParam.ResumeLayout(false);
            this.gBoxDataItem.ResumeLayout(false);
            this.plParam.ResumeLayout(false);
            this.plDataItem.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

    }


}
