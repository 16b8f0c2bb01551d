/*
 * Builds a query view for a page from one of the page's query plans. The constructor creates a
 * QueryViewInfo with a generated name that is bound to the name box. On Load the plan combo is
 * filled, and picking a plan rebuilds the grid with one row per usable filter, each with a
 * suggested control name and type. The user ticks rows and adjusts control names and types, then
 * OK copies the ticked rows into form fields under a single "Default" category, which callers read
 * through NewViewInfo or QueryViewInfo. ResetEnable keeps OK disabled while the name box is empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using VALRELIO.Runtime.Metadata;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using DevExpress.XtraGrid.Views.Base;

namespace VALRELIO.Studio.Controls.Editor.Page.Query
{
    public class NewQueryViewDialog : NewViewDialogForm
    {
        private IPageInfo      _pageInfo    = null;
        private QueryViewInfo  _queryViewInfo  = null;
        /// <summary>
        /// True when an existing view is being edited: the name box is read-only and OK skips the
        /// name uniqueness check.
        /// </summary>
        private Boolean IsModified = false;
        /// <summary>
        /// Data source of the selected plan; its fields are matched against the plan's filter
        /// paths.
        /// </summary>
        private IDataItem     dataItem;
        #region "Component"
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox tbName;

        private System.Windows.Forms.Label lblEntity;

        private System.Windows.Forms.GroupBox gBFields;
        private DevExpress.XtraGrid.GridControl grdFields;
        private DevExpress.XtraGrid.Views.Grid.GridView gvFields;
        private DevExpress.XtraGrid.Columns.GridColumn colFieldName;
        private DevExpress.XtraGrid.Columns.GridColumn colFieldType;
        private DevExpress.XtraGrid.Columns.GridColumn colCtrlName;
        private DevExpress.XtraGrid.Columns.GridColumn colCtrlType;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricmbCtrlType;

        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private DevExpress.XtraGrid.Columns.GridColumn colFilterName;
        private DevExpress.XtraGrid.Columns.GridColumn colCaption;
        private System.Windows.Forms.ComboBox cmBoxQueryPlans;
        private DevExpress.XtraGrid.Columns.GridColumn colChecked;
        private GridSelectCtrl gridSelectCtrl1;
        #endregion

        /// <summary>
        /// Returns the same object as QueryViewInfo; it is filled in by btnOk_Click.
        /// </summary>
        public override IBaseView NewViewInfo
        {
            get
            {
                return _queryViewInfo;
            }
        }

        public QueryViewInfo QueryViewInfo
        {
            get
            {
                return _queryViewInfo;
            }
        }
        public NewQueryViewDialog(IPageInfo pageInfo,Boolean isModified = false)
        {
            InitializeComponent();
            this.Load += NewQueryViewDialog_Load;
            this._queryViewInfo = new QueryViewInfo { DefaultNotifyEnabled = true };
            this.IsModified = isModified;
            // Must follow the IsModified assignment, because both read the same flag.
            tbName.ReadOnly = isModified;
            this._pageInfo = pageInfo;

            // Rows are only added or removed by code; the grid view itself disallows adding and
            // deleting rows.
            _bindingList.AllowNew = _bindingList.AllowRemove = _bindingList.AllowEdit = true;
            // The control-type dropdown in the grid offers every ComponentType value, whatever the
            // row's field type.
            this.ricmbCtrlType.Items.AddRange(Enum.GetValues(typeof(ComponentType)));

            //构建 QueryViewInfo 对象
            this._queryViewInfo.Name = ViewBindingHelper.CreateViewName<IQueryViewInfo>(_pageInfo, "queryView");
            this.tbName.Text = _queryViewInfo.Name;

            // Binding is set up after the generated name is stored, so the box and
            // _queryViewInfo.Name start equal.
            BindingQueryView();
            this.grdFields.DataSource = _bindingList;
        }

        void NewQueryViewDialog_Load(object sender, EventArgs e)
        {
            cmBoxQueryPlans.Items.Clear();
            // The blank first entry lets the user deselect a plan; choosing it leaves the grid
            // empty.
            cmBoxQueryPlans.Items.Add("");
            cmBoxQueryPlans.Items.AddRange(_pageInfo.QueryPlans.Select(q => q.Name).ToArray());
            // Subscribed only after the list is filled, so rows are built only in response to a
            // selection.
            cmBoxQueryPlans.SelectedIndexChanged+=new EventHandler(cmBoxQueryPlans_SelectedIndexChanged);
        }

        void cmBoxQueryPlans_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ResetEnable();
            // Each selection starts from an empty grid, so rows from a previous plan never remain.
            _bindingList.Clear();
            if (cmBoxQueryPlans.SelectedItem.ToString() == "")
                return;
            _queryViewInfo.QueryPlanName = cmBoxQueryPlans.SelectedItem.ToString();
            // First throws when no plan has the name; with duplicate plan names the first one
            // wins.
            QueryPlan queryPlanInfo = (QueryPlan)_pageInfo.QueryPlans.First(q => q.Name == _queryViewInfo.QueryPlanName);
            this.dataItem = queryPlanInfo.DataSourceObject; 
            if (dataItem == null)
                return;
            var fields = dataItem.Fields;
            IDataFieldInfo dataField;
            String ControlNamePreffix;
            foreach (var filter in queryPlanInfo.Filters)
            {
                // Group filters have no field of their own, and filters whose Path names no field
                // of the data source are skipped too.
                if (filter.IsGroup)
                {
                    continue;
                }
                if (!fields.Any(f => f.Name == filter.Path))
                    continue;
                dataField = fields.First(f => f.Name == filter.Path);

                var viewFiled = new ViewField()
                {
                    FilterName = filter.Name,
                    FieldName = dataField.Name,
                    FieldType = dataField.DataType.BasicType,
                    FilterInfo = filter,
                    FieldInfo=dataField,
                    Checked=true
                };

                // Precedence: multilingual fields always get I18nTextBox, and link properties get
                // ComboBox, before the type-based lookup is used.
                if (dataField.IsI18n)
                {
                    viewFiled.CtrlType = ComponentType.I18nTextBox;
                }
                else if (dataField.IsLinkProperty)
                {
                    viewFiled.CtrlType = ComponentType.ComboBox;
                }
                else
                {
                    // Uses the first control type listed for the field's basic type; a type
                    // with no entry gets a text field.
                    viewFiled.CtrlType = ViewBindingHelper.ContextFieldDIC.TryGetValue(dataField.DataType.BasicType, out var types) ? types[0] : ComponentType.TextField;
                }
                ControlNamePreffix = "Qfd_";
                // Example: filter "filter_Age" gives control "Qfd_Age"; filter "Age" on field
                // "Age" also gives "Qfd_Age" via the else branch.
                if (filter.Name.IndexOf("filter_") > -1)
                {
                    viewFiled.CtrlName = filter.Name.Replace("filter_", ControlNamePreffix);
                }
                else
                {
                    viewFiled.CtrlName = ControlNamePreffix + dataField.Name;
                }




                // When an earlier row already uses this control name, "2" is appended once, so
                // "Qfd_Age" becomes "Qfd_Age2".
                if (_bindingList.Any(v=>v.CtrlName==viewFiled.CtrlName))
                {
                    viewFiled.CtrlName = viewFiled.CtrlName + "2";
                }


                _bindingList.Add(viewFiled);
            }
            // The selection helper is re-attached after the rows are rebuilt.
            gridSelectCtrl1.Reset();
            gridSelectCtrl1.GridView = gvFields;
            ResetEnable();
        }
        /// <summary>
        /// Writes the ticked rows into _queryViewInfo. Unticked rows are ignored, and an empty grid
        /// produces a view with an empty Default category.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            //验证名称----------------------------------------------
            if (!IsModified)
            {
                //判断名称的唯一性
                if (ViewBindingHelper.ExistsViewName(_pageInfo, tbName.Text.Trim()))
                {
                    ViewBindingHelper.PromptNameExists(this, tbName.Text.Trim());
                    return;
                }
                _queryViewInfo.Name = tbName.Text.Trim();
            }
            // Cleared first so that pressing OK again rebuilds the categories instead of adding to
            // them.
            this._queryViewInfo.Categories.Clear();
            //构建分类组
            IEntityCategoryInfo categoryInfo = new EntityCategoryInfo();
            categoryInfo.Name = "Default";
            this._queryViewInfo.Categories.Add(categoryInfo);
            //构建FormFieldInfo
            foreach (ViewField vf in _bindingList)
            {
                if (vf.Checked)
                {
                    FormFieldInfo widgetInfo = new FormFieldInfo();
                    widgetInfo.Path = vf.FilterName;
                    widgetInfo.Name = vf.CtrlName;
                    widgetInfo.Type = vf.CtrlType;
                    // AllowBlank is written only when the widget already has that property and the
                    // field disallows blanks.
                    if (!vf.FieldInfo.AllowBlank)
                    {
                        if (widgetInfo.Properties.ContainsKey("AllowBlank"))
                        {
                            widgetInfo.Properties["AllowBlank"].Value = false;
                        }  
                    }
                    //枚举
                    if (widgetInfo.Type == ComponentType.EnumField)
                    {
                        widgetInfo.Properties["EnumType"].Value = vf.FieldInfo.DataType.FullTypeName;
                    }

                    if (widgetInfo.Type == ComponentType.DictControl)
                    {
                        // Example: a type name "A#B" gives DictID "A"; a name without '#' is used
                        // whole.
                        string[] strs = vf.FieldInfo.DataType.FullTypeName.Split('#');
                        if (strs.Length > 0)
                        {
                            widgetInfo.Properties["DictID"].Value = strs[0];
                        }
                        // A collection-typed field makes the dictionary control multi-select.
                        widgetInfo.Properties["MultiSelectable"].Value = vf.FieldInfo.DataType.IsCollection;
                    }
                    //字段标签
                    widgetInfo.Alias.Assign(vf.FieldInfo.Alias);
                    // FieldLabel gets its own MultilingualField filled by Assign, not the widget's
                    // Alias object.
                    MultilingualField alias = new MultilingualField();
                    alias.Assign(vf.FieldInfo.Alias);
                    widgetInfo.Properties["FieldLabel"].Value = alias;
                    widgetInfo.Order = categoryInfo.Fields.Count - 1;
                    categoryInfo.Fields.Add(widgetInfo);
                }
                
            }
        }

        /// <summary>
        /// Row model bound to the grid; the grid column FieldName values match these property
        /// names.
        /// </summary>
        class ViewField {
            public String FilterName { get; set; }
            public String FieldName { get; set; }
            public BasicDataType FieldType { get; set; }
            public String CtrlName { get; set; }
            public ComponentType CtrlType { get; set; }

            public IDataFieldInfo FieldInfo { get; set; }
            public IComponentFilterInfo FilterInfo { get; set; }
            public Boolean Checked { get; set; }

            public String Caption
            {
                get
                {
                    // Read-only, so the label column shows the filter's alias and cannot be
                    // edited.
                    return FilterInfo.Alias.ToString();
                }
            }
        }

        /// <summary>
        /// Shared by the grid, the plan handler that rebuilds it and btnOk_Click, which reads it.
        /// </summary>
        private BindingList<ViewField> _bindingList = new BindingList<ViewField>();
        #region


        //绑定对象属性------------------------------------------------
        private void BindingQueryView()
        {
            // Clearing first avoids adding a second binding for Text, which WinForms rejects.
            this.tbName.DataBindings.Clear();
            this.tbName.DataBindings.Add("Text", this._queryViewInfo, "Name");
            this.tbName.TextChanged += new EventHandler(tbName_TextChanged);
        }
        #endregion


        void tbName_TextChanged(object sender, EventArgs e)
        {
            this.ResetEnable();
        }

        /// <summary>
        /// Called on name edits and plan changes. It checks only for an empty string, so a name of
        /// spaces still enables OK.
        /// </summary>
        private void ResetEnable()
        {
        
            btnOk.Enabled = false;
            if (String.IsNullOrEmpty(tbName.Text))
            {
                lblError.Text = "QueryView名称不能为空.";
                return;
            }
            lblError.Text = "";
            btnOk.Enabled = true;
        }



        /// <summary>
        /// Releases designer components along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Designer layout. Only the Checked, CtrlName and CtrlType columns are editable. The
        /// control-type editor blocks typing, so values come from the list. OK and Cancel carry
        /// DialogResult values that close the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbName = new System.Windows.Forms.TextBox();
            this.lblEntity = new System.Windows.Forms.Label();
            this.gBFields = new System.Windows.Forms.GroupBox();
            this.grdFields = new DevExpress.XtraGrid.GridControl();
            this.gvFields = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colChecked = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFilterName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFieldName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCaption = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFieldType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCtrlName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCtrlType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ricmbCtrlType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.lblName = new System.Windows.Forms.Label();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.gridSelectCtrl1 = new VALRELIO.Studio.Controls.Editor.Page.Query.GridSelectCtrl();
            this.lblError = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.cmBoxQueryPlans = new System.Windows.Forms.ComboBox();
            this.gBFields.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricmbCtrlType)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(82, 17);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(218, 21);
            this.tbName.TabIndex = 1;
            // 
            // lblEntity
            // 
            this.lblEntity.AutoSize = true;
            this.lblEntity.Location = new System.Drawing.Point(338, 20);
            this.lblEntity.Name = "lblEntity";
            this.lblEntity.Size = new System.Drawing.Size(59, 12);
            this.lblEntity.TabIndex = 5;
            this.lblEntity.Text = "查询方案:";
            // 
            // gBFields
            // 
            this.gBFields.Controls.Add(this.grdFields);
            this.gBFields.Location = new System.Drawing.Point(14, 44);
            this.gBFields.Name = "gBFields";
            this.gBFields.Padding = new System.Windows.Forms.Padding(5);
            this.gBFields.Size = new System.Drawing.Size(666, 360);
            this.gBFields.TabIndex = 8;
            this.gBFields.TabStop = false;
            this.gBFields.Text = "字段列表";
            // 
            // grdFields
            // 
            this.grdFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdFields.Location = new System.Drawing.Point(5, 19);
            this.grdFields.MainView = this.gvFields;
            this.grdFields.Name = "grdFields";
            this.grdFields.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ricmbCtrlType});
            this.grdFields.Size = new System.Drawing.Size(656, 336);
            this.grdFields.TabIndex = 3;
            this.grdFields.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvFields});
            // 
            // gvFields
            // 
            this.gvFields.Appearance.FocusedCell.BorderColor = System.Drawing.Color.Blue;
            this.gvFields.Appearance.FocusedCell.Options.UseBorderColor = true;
            this.gvFields.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colChecked,
            this.colFilterName,
            this.colFieldName,
            this.colCaption,
            this.colFieldType,
            this.colCtrlName,
            this.colCtrlType});
            this.gvFields.GridControl = this.grdFields;
            this.gvFields.Name = "gvFields";
            this.gvFields.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvFields.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvFields.OptionsCustomization.AllowColumnMoving = false;
            this.gvFields.OptionsCustomization.AllowFilter = false;
            this.gvFields.OptionsCustomization.AllowGroup = false;
            this.gvFields.OptionsCustomization.AllowSort = false;
            this.gvFields.OptionsMenu.EnableColumnMenu = false;
            this.gvFields.OptionsMenu.EnableFooterMenu = false;
            this.gvFields.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvFields.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gvFields.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gvFields.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvFields.OptionsView.ShowGroupPanel = false;
            this.gvFields.PaintStyleName = "WindowsXP";
            // 
            // colChecked
            // 
            this.colChecked.AppearanceCell.Options.UseTextOptions = true;
            this.colChecked.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colChecked.AppearanceHeader.Options.UseTextOptions = true;
            this.colChecked.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colChecked.Caption = "选取";
            this.colChecked.FieldName = "Checked";
            this.colChecked.Name = "colChecked";
            this.colChecked.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colChecked.OptionsFilter.AllowFilter = false;
            this.colChecked.Visible = true;
            this.colChecked.VisibleIndex = 0;
            this.colChecked.Width = 55;
            // 
            // colFilterName
            // 
            this.colFilterName.Caption = "过滤项名称";
            this.colFilterName.FieldName = "FilterName";
            this.colFilterName.Name = "colFilterName";
            this.colFilterName.OptionsColumn.AllowEdit = false;
            this.colFilterName.OptionsColumn.AllowFocus = false;
            this.colFilterName.Visible = true;
            this.colFilterName.VisibleIndex = 1;
            this.colFilterName.Width = 96;
            // 
            // colFieldName
            // 
            this.colFieldName.Caption = "字段名称";
            this.colFieldName.FieldName = "FieldName";
            this.colFieldName.Name = "colFieldName";
            this.colFieldName.OptionsColumn.AllowEdit = false;
            this.colFieldName.OptionsColumn.AllowFocus = false;
            this.colFieldName.Visible = true;
            this.colFieldName.VisibleIndex = 3;
            this.colFieldName.Width = 96;
            // 
            // colCaption
            // 
            this.colCaption.Caption = "标签";
            this.colCaption.FieldName = "Caption";
            this.colCaption.Name = "colCaption";
            this.colCaption.OptionsColumn.AllowEdit = false;
            this.colCaption.Visible = true;
            this.colCaption.VisibleIndex = 2;
            this.colCaption.Width = 96;
            // 
            // colFieldType
            // 
            this.colFieldType.AppearanceCell.Options.UseTextOptions = true;
            this.colFieldType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colFieldType.Caption = "字段类型";
            this.colFieldType.FieldName = "FieldType";
            this.colFieldType.Name = "colFieldType";
            this.colFieldType.OptionsColumn.AllowEdit = false;
            this.colFieldType.OptionsColumn.AllowFocus = false;
            this.colFieldType.Visible = true;
            this.colFieldType.VisibleIndex = 4;
            this.colFieldType.Width = 96;
            // 
            // colCtrlName
            // 
            this.colCtrlName.AppearanceCell.Options.UseTextOptions = true;
            this.colCtrlName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colCtrlName.Caption = "控件名称";
            this.colCtrlName.FieldName = "CtrlName";
            this.colCtrlName.Name = "colCtrlName";
            this.colCtrlName.Visible = true;
            this.colCtrlName.VisibleIndex = 5;
            this.colCtrlName.Width = 96;
            // 
            // colCtrlType
            // 
            this.colCtrlType.AppearanceCell.Options.UseTextOptions = true;
            this.colCtrlType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colCtrlType.Caption = "控件类型";
            this.colCtrlType.ColumnEdit = this.ricmbCtrlType;
            this.colCtrlType.FieldName = "CtrlType";
            this.colCtrlType.Name = "colCtrlType";
            this.colCtrlType.Visible = true;
            this.colCtrlType.VisibleIndex = 6;
            this.colCtrlType.Width = 102;
            // 
            // ricmbCtrlType
            // 
            this.ricmbCtrlType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ricmbCtrlType.LookAndFeel.UseWindowsXPTheme = true;
            this.ricmbCtrlType.Name = "ricmbCtrlType";
            this.ricmbCtrlType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(26, 20);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(35, 12);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "名称:";
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.gridSelectCtrl1);
            this.panelBottom.Controls.Add(this.lblError);
            this.panelBottom.Controls.Add(this.btnCancel);
            this.panelBottom.Controls.Add(this.btnOk);
            this.panelBottom.Location = new System.Drawing.Point(12, 410);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(666, 40);
            this.panelBottom.TabIndex = 11;
            // 
            // gridSelectCtrl1
            // 
            this.gridSelectCtrl1.GridView = null;
            this.gridSelectCtrl1.Location = new System.Drawing.Point(7, 5);
            this.gridSelectCtrl1.Name = "gridSelectCtrl1";
            this.gridSelectCtrl1.Size = new System.Drawing.Size(108, 23);
            this.gridSelectCtrl1.TabIndex = 63;
            // 
            // lblError
            // 
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(174, 8);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(330, 25);
            this.lblError.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(591, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(510, 8);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // cmBoxQueryPlans
            // 
            this.cmBoxQueryPlans.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmBoxQueryPlans.FormattingEnabled = true;
            this.cmBoxQueryPlans.Location = new System.Drawing.Point(403, 17);
            this.cmBoxQueryPlans.Name = "cmBoxQueryPlans";
            this.cmBoxQueryPlans.Size = new System.Drawing.Size(218, 20);
            this.cmBoxQueryPlans.TabIndex = 9;
            // 
            // NewQueryViewDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(691, 452);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.gBFields);
            this.Controls.Add(this.cmBoxQueryPlans);
            this.Controls.Add(this.lblEntity);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.lblName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewQueryViewDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "添加 QueryView";
            this.gBFields.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricmbCtrlType)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion
    }
}
