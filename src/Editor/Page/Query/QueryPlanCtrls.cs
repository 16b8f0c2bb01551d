/*
 * Provides the editors for a query plan and its parts, plus a small bar that ticks grid rows.
 * QueryPlanCtrl holds three tabs: name, title and data source; the filter editor; and the order
 * editor. Each model editor writes user changes straight into the model through event handlers.
 * ModelToUI therefore clears the model field first, fills the controls, and only then sets the
 * field. This keeps the handlers, which fire while the controls are being filled, from writing the
 * loaded values back. The filter and order editors take their field names from DataItem, so it
 * must be set before a model is loaded.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VALRELIO.Runtime.Core;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Resources;

namespace VALRELIO.Studio.Controls.Editor.Page.Query
{
    /// <summary>
    /// 查询方案: 基本信息, 过滤条件, 排序三页
    /// </summary>
    public class QueryPlanCtrl : StudioModelEditorBaseCtrl
    {
        private readonly TabControl tabControl = new TabControl { Dock = DockStyle.Fill };
        private readonly TextBox tbName = new TextBox { Dock = DockStyle.Top };
        private readonly TextBox tbAlias = new TextBox { Dock = DockStyle.Top };
        private readonly TextBox tbDataSource = new TextBox { Dock = DockStyle.Top, ReadOnly = true };
        /// <summary>
        /// Stays null while ModelToUI fills the controls. All handlers check it so that loading
        /// writes nothing.
        /// </summary>
        private IQueryPlan _plan;

        public QueryPlanCtrl()
        {
            // Controls docked Top are stacked with the last added on top, so each page is built
            // bottom-up. The name label therefore appears first.
            var general = new TabPage("基本信息");
            general.Controls.Add(tbDataSource);
            general.Controls.Add(new Label { Text = "数 据 项:", Dock = DockStyle.Top });
            general.Controls.Add(tbAlias);
            general.Controls.Add(new Label { Text = "标　　题:", Dock = DockStyle.Top });
            general.Controls.Add(tbName);
            general.Controls.Add(new Label { Text = "名　　称:", Dock = DockStyle.Top });
            var filters = new TabPage("过滤条件");
            filters.Controls.Add(new CriteriaFiltersCtrl { Dock = DockStyle.Fill });
            var orders = new TabPage("排序");
            orders.Controls.Add(new CriteriaOrdersCtrl { Dock = DockStyle.Fill });
            tabControl.TabPages.AddRange(new[] { general, filters, orders });
            Controls.Add(tabControl);
            // The name is written only when the box loses focus after validating. A blank name is
            // ignored, so the plan always keeps a name.
            tbName.Validated += (s, e) => { if (_plan != null && tbName.Text.Trim() != "") _plan.Name = tbName.Text.Trim(); };
            // The title is written on every keystroke, and only for the current culture.
            tbAlias.TextChanged += (s, e) => { if (_plan != null) _plan.Alias.SetValue(Context.CurrentCulture, tbAlias.Text); };
        }

        /// <summary>
        /// Lets a caller open a given tab: 0 is general, 1 is filters, 2 is orders.
        /// </summary>
        public int TabSelectedIndex
        {
            get { return tabControl.SelectedIndex; }
            set { tabControl.SelectedIndex = value; }
        }

        protected override void ModelToUI(object editorModel)
        {
            _plan = null;
            var plan = (IQueryPlan)editorModel;
            tbName.Text = plan.Name;
            // Inherited plans show their name but cannot rename it.
            tbName.ReadOnly = plan.IsInherited;
            tbAlias.Text = plan.Alias.GetValue(Context.CurrentCulture);
            tbDataSource.Text = plan.DataSource;
            // Drops the mappings of the previously loaded plan, then links the new plan's Name
            // path to the name box.
            ClearMapping();
            RegistMapping(MetadataPath.Combine(plan.ObjectPath, "Name"), tbName);
            // The base call runs while _plan is still null, so nothing it triggers is written
            // back.
            base.ModelToUI(editorModel);
            _plan = plan;
        }
    }

    /// <summary>
    /// 一个过滤条件: 字段, 操作符, 值, 取反; 条件组只有组合方式(与/或)
    /// </summary>
    public class CriteriaFilterCtrl : StudioModelEditorBaseCtrl
    {
        private readonly ComboBox cmbPath = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };
        private readonly ComboBox cmbOperation = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };
        private readonly ComboBox cmbValue = new ComboBox { Dock = DockStyle.Top };
        private readonly CheckBox cbNot = new CheckBox { Text = "取反(Not)", Dock = DockStyle.Top };
        private IComponentFilterInfo _filter;

        public CriteriaFilterCtrl()
        {
            Controls.Add(cbNot);
            Controls.Add(cmbValue);
            Controls.Add(new Label { Text = "值:", Dock = DockStyle.Top });
            Controls.Add(cmbOperation);
            Controls.Add(new Label { Text = "操 作 符:", Dock = DockStyle.Top });
            Controls.Add(cmbPath);
            Controls.Add(new Label { Text = "字　　段:", Dock = DockStyle.Top });
            cmbOperation.DisplayMember = "Value";
            cmbOperation.ValueMember = "Key";
            // Bound once here. Each item is a key/value pair; the key is stored in the model and
            // the value is the text shown.
            cmbOperation.DataSource = PropertyOperator.PropertyOperations.ToList();
            cmbPath.SelectedIndexChanged += (s, e) =>
            {
                if (_filter == null || cmbPath.SelectedItem == null) return;
                _filter.Path = (string)cmbPath.SelectedItem;
                // Picking a field also copies that field's title into the filter. The title is
                // left as it is when no field of that name is found.
                var field = DataItemHelper.GetFieldByName(DataItem, _filter.Path);
                if (field != null) _filter.Alias.Assign(field.Alias);
            };
            cmbOperation.SelectedIndexChanged += (s, e) => { if (_filter != null && cmbOperation.SelectedValue != null) _filter.Operation = (string)cmbOperation.SelectedValue; };
            cmbValue.TextChanged += (s, e) => { if (_filter != null) _filter.Value = cmbValue.Text; };
            cbNot.CheckedChanged += (s, e) => { if (_filter != null) _filter.IsNot = cbNot.Checked; };
        }

        /// <summary>
        /// 条件字段所在的数据项
        /// </summary>
        public IDataItem DataItem { get; set; }

        protected override void ModelToUI(object editorModel)
        {
            EditorObject = editorModel;
            _filter = null;
            var filter = (IComponentFilterInfo)editorModel;
            cmbPath.Items.Clear();
            // Offers every sub-field of DataItem by name; DataItem must be set before the model is
            // loaded.
            cmbPath.Items.AddRange(DataItemHelper.GetDataItemAllSubFields(DataItem).Select(f => (object)f.Name).ToArray());
            cmbPath.SelectedItem = filter.Path;
            cmbValue.Items.Clear();
            // For a condition group the value box suggests only And and Or. It still accepts free
            // text.
            if (filter.IsGroup) cmbValue.Items.AddRange(new object[] { GroupValue.And, GroupValue.Or });
            cmbValue.Text = filter.Value;
            // A group has no field or operator, so both combos are disabled.
            cmbPath.Enabled = cmbOperation.Enabled = !filter.IsGroup;
            // A null operation leaves the combo on its previous choice. That choice is not written
            // back, because _filter is still null here.
            if (filter.Operation != null) cmbOperation.SelectedValue = filter.Operation;
            cbNot.Checked = filter.IsNot;
            _filter = filter;
        }
    }

    /// <summary>
    /// 一个排序: 字段, 降序, 排序语言
    /// </summary>
    public class CriteriaOrderCtrl : StudioModelEditorBaseCtrl
    {
        private readonly ComboBox cmbPath = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };
        private readonly CheckBox cbDesc = new CheckBox { Text = "降序", Dock = DockStyle.Top };
        private readonly ComboBox cmbCulture = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };
        private IComponentOrderInfo _order;

        public CriteriaOrderCtrl()
        {
            Controls.Add(cmbCulture);
            Controls.Add(new Label { Text = "排序语言:", Dock = DockStyle.Top });
            Controls.Add(cbDesc);
            Controls.Add(cmbPath);
            Controls.Add(new Label { Text = "字　　段:", Dock = DockStyle.Top });
            // Offers the system's supported culture keys as the sort language.
            cmbCulture.Items.AddRange(SystemInfo.Instance.SupportedCultureKeys);
            cmbPath.SelectedIndexChanged += (s, e) => { if (_order != null && cmbPath.SelectedItem != null) _order.Path = (string)cmbPath.SelectedItem; };
            cbDesc.CheckedChanged += (s, e) => { if (_order != null) _order.IsDesc = cbDesc.Checked; };
            // With nothing selected, CultureKey is set to null.
            cmbCulture.SelectedIndexChanged += (s, e) => { if (_order != null) _order.CultureKey = (string)cmbCulture.SelectedItem; };
        }

        public IDataItem DataItem { get; set; }

        protected override void ModelToUI(object editorModel)
        {
            EditorObject = editorModel;
            _order = null;
            var order = (IComponentOrderInfo)editorModel;
            cmbPath.Items.Clear();
            cmbPath.Items.AddRange(DataItemHelper.GetDataItemAllSubFields(DataItem).Select(f => (object)f.Name).ToArray());
            cmbPath.SelectedItem = order.Path;
            cbDesc.Checked = order.IsDesc;
            cmbCulture.SelectedItem = order.CultureKey;
            _order = order;
        }
    }

    /// <summary>
    /// 表格行的全选、全不选、反选(行对象的 Checked 属性)
    /// </summary>
    public class GridSelectCtrl : UserControl
    {
        /// <summary>
        /// The grid whose rows are ticked. Null means the bar is detached and disabled.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView _gridView;

        public GridSelectCtrl()
        {
            var bar = new FlowLayoutPanel { Dock = DockStyle.Fill };
            var all = new LinkLabel { Text = "全选", AutoSize = true };
            var none = new LinkLabel { Text = "全不选", AutoSize = true };
            var invert = new LinkLabel { Text = "反选", AutoSize = true };
            bar.Controls.AddRange(new Control[] { all, none, invert });
            Controls.Add(bar);
            Height = 24;
            // Each link passes a rule from the current tick to the new one: all → true, none →
            // false, invert → the opposite.
            all.Click += (s, e) => SetChecked(c => true);
            none.Click += (s, e) => SetChecked(c => false);
            invert.Click += (s, e) => SetChecked(c => !c);
        }

        public DevExpress.XtraGrid.Views.Grid.GridView GridView
        {
            get { return _gridView; }
            // Enables the links only while a grid is attached.
            set { _gridView = value; Enabled = value != null; }
        }

        /// <summary>
        /// 脱离表格(表格行重建前调用)
        /// </summary>
        public void Reset()
        {
            // Detaching means clicks do nothing until a new grid is set, so no rows that are being
            // rebuilt are touched.
            GridView = null;
        }

        /// <summary>
        /// Goes through the visible rows by index. It uses reflection to find a public property
        /// named "Checked" on each row object, applies the rule to its current value, and redraws
        /// the row.
        /// </summary>
        private void SetChecked(Func<bool, bool> value)
        {
            if (_gridView == null) return;
            for (int i = 0; i < _gridView.RowCount; i++)
            {
                object row = _gridView.GetRow(i);
                PropertyInfo property = row == null ? null : row.GetType().GetProperty("Checked");
                // Null rows and rows with no Checked property are skipped, so a grid can mix row
                // types.
                if (property == null) continue;
                // The (bool) cast requires Checked to hold a bool; any other value throws.
                property.SetValue(row, value((bool)property.GetValue(row, null)), null);
                _gridView.RefreshRow(i);
            }
        }
    }
}
