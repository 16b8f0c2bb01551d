/*
 * Shows a group's dimensions in a grid, where each row can be marked as referenced or not and
 * given the entity property it maps to. ModelToUI takes the edited group and refills one shared
 * binding list. It adds the group's existing dimension references first, then candidate dimensions
 * as unreferenced rows, and reloads the same way whenever the group's measures change. Each row is
 * a DimMappingWrapper, whose Referenced setter adds its reference to the group's Dims or removes
 * it, so toggling the check cell changes the model at once. Focusing a row rebuilds the mapping
 * column's combo for that row, and closing the combo writes the chosen property name back through
 * the wrapper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BI;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.BI.Theme.Controls
{
    #region 数据通迅类

    /// <summary>
    /// 维度映射信息包装器，包装IGroupInfo和IDimRefInfo，提供编辑器绑定用
    /// </summary>
    class DimMappingWrapper
    {
        private IGroupInfo _GroupInfo;
        private IDimRefInfo _RefDimInfo;
        /// <summary>
        /// Set by the constructor without touching the group's Dims; after that the Referenced
        /// setter keeps it in step with the group's Dims.
        /// </summary>
        private bool _Referenced;
        /// <summary>
        /// Feeds the grid's DimInfo.Name and DimInfo.Alias columns.
        /// </summary>
        private IDimInfo _DimInfo;
        public IDimInfo DimInfo
        {
            get { return _DimInfo; }
        }
        public string EntityName
        {
            get { return _GroupInfo.Entity.Name; }
        }
        public IMultilingualField EntityTitle
        {
            get { return _GroupInfo.Entity.Alias; }
        }
        public string MappingPropertyName
        {
            get { return _RefDimInfo.MappingPropertyName; }
        }
        /// <summary>
        /// The getter returns display text. The setter passes its value through
        /// BIHelper.GetPropertyName and stores the result as the reference's mapping property name.
        /// </summary>
        public string MappingPropertyTtitle
        {
            get
            {
                return GetMappingPropertyDisplayText();
            }
            set
            {
                string mappingPropertyName = BIHelper.GetPropertyName(value);
                _RefDimInfo.MappingPropertyName = mappingPropertyName;
            }
        }

        public IEntityInfo Entity
        {
            get { return _GroupInfo.Entity; }
        }

        public bool Referenced
        {
            get
            {
                return _Referenced;
            }
            // Setting true adds the reference unless the group already holds that instance, so
            // repeated checks add no duplicate. Setting false removes it from the group's Dims by
            // the reference's Name.
            set
            {
                _Referenced = value;
                if (_Referenced)
                {
                    if (!_GroupInfo.Dims.Contains(_RefDimInfo))
                    {
                        _GroupInfo.Dims.Add(_RefDimInfo);
                    }
                }
                else
                {
                    _GroupInfo.Dims.Remove(_RefDimInfo.Name);
                }
            }
        }

        private DimMappingWrapper() { }
        /// <summary>
        /// Throws if groupInfo or refDimInfo is null. A DimInfo carried by the reference wins, and
        /// dimInfo is the fallback for new references built from candidate dimensions.
        /// </summary>
        public DimMappingWrapper(IGroupInfo groupInfo, IDimRefInfo refDimInfo, bool referenced, IDimInfo dimInfo = null)
        {
            if (groupInfo == null || refDimInfo == null)
                throw new Exception("构造函数DimMappingWrapper的参数不能为null");
            _GroupInfo = groupInfo;
            _RefDimInfo = refDimInfo;
            _Referenced = referenced;

            _DimInfo = _RefDimInfo.DimInfo != null ? _RefDimInfo.DimInfo : dimInfo;

      
            if (_RefDimInfo.DimInfo != null)
            {
                _DimInfo = _RefDimInfo.DimInfo;
            }
            else if (dimInfo != null && dimInfo.FullName == refDimInfo.DimName)
            {
                _DimInfo = dimInfo;
            }
            }

        /// <summary>
        /// Uses the form alias(name) when the mapping property has non-blank alias text; for
        /// example, alias Customer and name CustId give Customer(CustId). If the property object,
        /// its alias or the alias text is missing, returns the bare name.
        /// </summary>
        private string GetMappingPropertyDisplayText()
        {
            if (_RefDimInfo.MappingProperty == null)
                return MappingPropertyName;
            
            if (_RefDimInfo.MappingProperty.Alias != null)
            {
                string propTitle = _RefDimInfo.MappingProperty.Alias.ToString();
                if (!string.IsNullOrWhiteSpace(propTitle))
                    return string.Format("{0}({1})", propTitle, MappingPropertyName);
                else
                    return MappingPropertyName;
            }
            else
                return MappingPropertyName;
        }
    }
    #endregion

    public class DimMappingCtrl : VALRELIO.Studio.Controls.Common.StudioModelEditorBaseCtrl
    {
        #region 数据定义
        const string DYNAMICCONTROLNAME = "DYNAMICCONTROLNAME";
        /// <summary>
        /// The grid's only data source, assigned once in the constructor and refilled in place by
        /// ModelToUI.
        /// </summary>
        private BindingListEx<DimMappingWrapper> _DimMappingInfos= new BindingListEx<DimMappingWrapper>();

        IDimRefInfo dimRefInfo;
        /// <summary>
        /// Row whose dimension and entity fill the mapping combo, and the target of choices made in
        /// that combo.
        /// </summary>
        private DimMappingWrapper editMappingInfo;
        private IGroupInfo groupInfo;

        #endregion
        public DimMappingCtrl()
        {
            InitializeComponent();

            gridRefDims.DataSource = _DimMappingInfos;
            grv_RefDims.FocusedRowChanged += grv_RefDims_FocusedRowChanged;
            grv_RefDims.FocusedColumnChanged += grv_RefDims_FocusedColumnChanged;
            grv_RefDims.CellValueChanging += grv_RefDims_CellValueChanging;
        }

        /// <summary>
        /// Acts only on values that parse as a boolean, which in practice means the Referenced
        /// cell. Unchecking removes the reference. Checking requires a mapping property first, so a
        /// row without one stays out of the group.
        /// </summary>
        void grv_RefDims_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            bool result = false;
            if (!bool.TryParse(e.Value.ToString(), out result))
                return;
            var view = grv_RefDims.GetRow(e.RowHandle) as DimMappingWrapper;
            if (view == null)
                return;
            if (!result)
                view.Referenced = false;
            else
            {
                if (string.IsNullOrWhiteSpace(view.MappingPropertyName))
                {
                    // HideEditor closes the editor without posting the pending check, so the cell
                    // keeps its old value.
                    grv_RefDims.HideEditor();
                    Studio.Common.Utils.UIUtils.ShowWarn("请设置当前引用维度的映射属性!");
                    return;
                }
                else
                    view.Referenced = true;
            }
        }
        /// <summary>
        /// Rebinds only when focus moves onto the mapping column and some row has already been
        /// recorded as focused.
        /// </summary>
        void grv_RefDims_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            if (e.FocusedColumn != colMappingPropertyTtitle) return;

            DimMappingWrapper info = editMappingInfo as DimMappingWrapper;
            if (info == null)
                return;
            
            DynamicBindAvailableMappingProperties(e.FocusedColumn);
        }

        /// <summary>
        /// Ignores rows that are not wrappers, and ignores refocusing the same row, so the combo is
        /// rebuilt only when the row actually changes.
        /// </summary>
        void grv_RefDims_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            var view = sender as GridView;
            var info = view.GetRow(e.FocusedRowHandle) as DimMappingWrapper;
            if (info == null)
                return;
            if (editMappingInfo == info)
                return;
            editMappingInfo = info;
            DynamicBindAvailableMappingProperties(colMappingPropertyTtitle);
        }

        //获取选择下拉框中的属性名称
        private void mappingProperties_Closed(object sender, ClosedEventArgs e)
        {
            // Takes the selected display text, reduces it to a property name and, if that name is
            // not blank, stores it on the row being edited.
            if (sender == null)
                return;
            var mappingProperties = sender as DevExpress.XtraEditors.ComboBoxEdit;
            string mappingPropertyTitle = mappingProperties.EditValue as string;
            string mappingPropertyName = BIHelper.GetPropertyName(mappingPropertyTitle);
            if (string.IsNullOrWhiteSpace(mappingPropertyName))
                return;
            if (editMappingInfo != null && editMappingInfo.MappingPropertyTtitle != mappingPropertyName)
                editMappingInfo.MappingPropertyTtitle = mappingPropertyName;
        }

        #region 基类属性、方法

        protected override void ModelToUI(object editorModel)
        {
            // Closing the editor posts any pending cell value before the list is rebuilt.
            grv_RefDims.CloseEditor();
            base.ModelToUI(editorModel);

            groupInfo = editorModel as IGroupInfo;
            // A model that is not a group leaves the grid as it was.
            if (groupInfo == null)
                return;
            // 加载引用维度
            LoadReferencedDims();

            LoadUnReferencedDims();
            // Removing the handler before adding it keeps a single subscription when ModelToUI
            // runs again on the same group, including when the handler itself calls it.
            groupInfo.Measures.ListChanged -= Measures_ListChanged;
            groupInfo.Measures.ListChanged += Measures_ListChanged;

            if (grv_RefDims.RowCount > 0)
                grv_RefDims.SelectRow(0);

            // Read-only state is reapplied after the rows are rebuilt.
            if (IsReadOnlyMode)
                SetReadOnly(true);
        }
        /// <summary>
        /// Any change to the measures list reloads both the referenced and the candidate rows.
        /// </summary>
        void Measures_ListChanged(object sender, ListChangedEventArgs e)
        {
            ModelToUI(groupInfo);
        }
        private void LoadUnReferencedDims()
        {
            // Each candidate gets a new DimRefInfo that stays outside the group's Dims until its
            // row is checked.
            List<IDimInfo> avliableDims = BIHelper.GetAvailableDims(groupInfo, this.Context.Engine, true);
            if(avliableDims==null||avliableDims.Count==0)
            return;
            IDimRefInfo tempRefDimInfo = null;
            DimMappingWrapper dmwInfo;
            foreach (var dim in avliableDims)
            {
                if (dim == null)
                    continue;
                tempRefDimInfo = new DimRefInfo(dim);
                //解决第二次进来重新加载未引用维度不存在默认映射关系。
                AutoSetMappingProperty(dim, ref tempRefDimInfo);
                grv_RefDims.ClearSelection();
                dmwInfo = new DimMappingWrapper(groupInfo, tempRefDimInfo, false, dim);
                _DimMappingInfos.Add(dmwInfo);
            }
        }

        private void LoadReferencedDims()
        {
            // Clears the shared list, so it must run before LoadUnReferencedDims, which only
            // appends.
            _DimMappingInfos.Clear();
            DimMappingWrapper dmwInfo = null;

            // The loop casts each entry to DimRefInfo, so an entry of any other IDimRefInfo type
            // throws InvalidCastException.
            foreach (DimRefInfo refDim in this.groupInfo.Dims)
            {
                if (refDim == null)
                    continue;
                dmwInfo = new DimMappingWrapper(groupInfo, refDim, true);
                if (dmwInfo == null)
                    continue;

                _DimMappingInfos.Add(dmwInfo);


            }
        }
        //dynamic bind property list for mapping
        private void DynamicBindAvailableMappingProperties(GridColumn gridColumn)
        {
            // Builds a new combo item on each call, listing BIHelper's available properties for
            // the row's dimension and entity as display texts. HideTextEditor limits input to
            // picking from that list.
            if (editMappingInfo == null || gridColumn == null)
                return;
            List<IPropertyInfo> availableProperties = BIHelper.GetAvailableProperties(editMappingInfo.DimInfo, editMappingInfo.Entity);
            List<string> propertyNames = BIHelper.GetPropertyNameWithAlias(availableProperties);
            RepositoryItemComboBox item = new RepositoryItemComboBox();
            if (propertyNames != null && propertyNames.Count > 0)
                item.Items.AddRange(propertyNames);
            item.TextEditStyle = TextEditStyles.HideTextEditor;
            item.Closed += mappingProperties_Closed;
            // The item is set on the column, so all rows share the list built for the focused row.
            gridColumn.ColumnEdit = item;
        }

        /// <summary>
        /// Pre-fills the mapping only when exactly one property qualifies. With none or several,
        /// the name stays unset, and the row cannot be checked until the user picks one.
        /// </summary>
        private void AutoSetMappingProperty(IDimInfo dimInfo, ref IDimRefInfo tempRefDimInfo)
        {
            if (dimInfo == null || tempRefDimInfo == null)
                return;

            List<IPropertyInfo> avaiableProperties = BIHelper.GetAvailableProperties(dimInfo, this.groupInfo.Entity);

            if(avaiableProperties==null||avaiableProperties.Count==0)
                return;

            if (avaiableProperties.Count == 1)
            {
                tempRefDimInfo.MappingPropertyName = avaiableProperties[0].Name;
            }
        }
        #endregion

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraGrid.GridControl gridRefDims;
        private DevExpress.XtraGrid.Views.Grid.GridView grv_RefDims;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colValue;
        private DevExpress.XtraGrid.Columns.GridColumn colEntityName;
        private DevExpress.XtraGrid.Columns.GridColumn colEntityTitle;
        private DevExpress.XtraGrid.Columns.GridColumn colMappingPropertyTtitle;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colReferenced;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Columns bind by FieldName to wrapper properties, with the nested paths DimInfo.Name and
        /// DimInfo.Alias. Only the mapping and referenced columns are editable, and sorting,
        /// grouping, filtering and column moving are turned off so the row order stays as loaded.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DimMappingCtrl));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gridRefDims = new DevExpress.XtraGrid.GridControl();
            this.grv_RefDims = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEntityName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEntityTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMappingPropertyTtitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReferenced = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridRefDims)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grv_RefDims)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Measures");
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.gridRefDims);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(601, 427);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "维度映射列表";
            // 
            // gridRefDims
            // 
            this.gridRefDims.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridRefDims.Location = new System.Drawing.Point(3, 17);
            this.gridRefDims.MainView = this.grv_RefDims;
            this.gridRefDims.Name = "gridRefDims";
            this.gridRefDims.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1});
            this.gridRefDims.Size = new System.Drawing.Size(595, 407);
            this.gridRefDims.TabIndex = 9;
            this.gridRefDims.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grv_RefDims});
            // 
            // grv_RefDims
            // 
            this.grv_RefDims.Appearance.FocusedCell.BorderColor = System.Drawing.Color.Blue;
            this.grv_RefDims.Appearance.FocusedCell.Options.UseBorderColor = true;
            this.grv_RefDims.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colValue,
            this.colName,
            this.colEntityTitle,
            this.colEntityName,
            this.colMappingPropertyTtitle,
            this.colReferenced});
            this.grv_RefDims.GridControl = this.gridRefDims;
            this.grv_RefDims.Name = "grv_RefDims";
            this.grv_RefDims.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.grv_RefDims.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.grv_RefDims.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
            this.grv_RefDims.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
            this.grv_RefDims.OptionsCustomization.AllowColumnMoving = false;
            this.grv_RefDims.OptionsCustomization.AllowFilter = false;
            this.grv_RefDims.OptionsCustomization.AllowGroup = false;
            this.grv_RefDims.OptionsCustomization.AllowSort = false;
            this.grv_RefDims.OptionsMenu.EnableColumnMenu = false;
            this.grv_RefDims.OptionsMenu.EnableFooterMenu = false;
            this.grv_RefDims.OptionsMenu.EnableGroupPanelMenu = false;
            this.grv_RefDims.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.grv_RefDims.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.grv_RefDims.OptionsView.RowAutoHeight = true;
            this.grv_RefDims.OptionsView.ShowDetailButtons = false;
            this.grv_RefDims.OptionsView.ShowGroupPanel = false;
            this.grv_RefDims.PaintStyleName = "WindowsXP";
            // 
            // colName
            // 
            this.colName.Caption = "维度名称";
            this.colName.FieldName = "DimInfo.Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.OptionsColumn.FixedWidth = true;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 100;
            // 
            // colValue
            // 
            this.colValue.Caption = "维度";
            this.colValue.FieldName = "DimInfo.Alias";
            this.colValue.Name = "colValue";
            this.colValue.OptionsColumn.AllowEdit = false;
            this.colValue.Visible = true;
            this.colValue.VisibleIndex = 1;
            this.colValue.Width = 100;
            // 
            // colEntityName
            // 
            this.colEntityName.Caption = "实体名称";
            this.colEntityName.FieldName = "EntityName";
            this.colEntityName.Name = "colEntityName";
            this.colEntityName.OptionsColumn.AllowEdit = false;
            this.colEntityName.Visible = true;
            this.colEntityName.VisibleIndex = 2;
            // 
            // colEntityTitle
            // 
            this.colEntityTitle.Caption = "实体";
            this.colEntityTitle.FieldName = "EntityTitle";
            this.colEntityTitle.Name = "colEntityTitle";
            this.colEntityTitle.OptionsColumn.AllowEdit = false;
            this.colEntityTitle.Visible = true;
            this.colEntityTitle.VisibleIndex = 3;
            // 
            // colMappingPropertyTtitle
            // 
            this.colMappingPropertyTtitle.Caption = "映射属性设置";
            this.colMappingPropertyTtitle.FieldName = "MappingPropertyTtitle";
            this.colMappingPropertyTtitle.Name = "colMappingPropertyTtitle";
            this.colMappingPropertyTtitle.Visible = true;
            this.colMappingPropertyTtitle.VisibleIndex = 4;
            // 
            // colReferenced
            // 
            this.colReferenced.Caption = "是否引用维度";
            this.colReferenced.FieldName = "Referenced";
            this.colReferenced.Name = "colReferenced";
            this.colReferenced.Visible = true;
            this.colReferenced.VisibleIndex = 5;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // DimMappingCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "DimMappingCtrl";
            this.Size = new System.Drawing.Size(601, 427);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridRefDims)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grv_RefDims)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
