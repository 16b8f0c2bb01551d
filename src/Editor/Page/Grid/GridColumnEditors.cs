/*
 * Editors used by the grid column designer. They comprise a panel that switches a column's cell
 * editor on and off and picks its component type, and a dialog that turns checked data fields into
 * new columns. There is also a property panel for sorting and summaries, and a checklist of page
 * actions for an action column. Both model editors follow one pattern: ModelToUI clears the cached
 * column, loads the controls, then sets the column again. This keeps change events raised during
 * loading from writing into the model.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.Page.Grid
{
    /// <summary>
    /// 列的单元格编辑器: 可编辑时为列建一个绑定同一字段的编辑组件, 可选组件类型
    /// </summary>
    public class GridColumnEditorCtrl : StudioModelEditorBaseCtrl
    {
        private readonly CheckBox cbEditable = new CheckBox { Text = "可以编辑", Dock = DockStyle.Top };
        private readonly ComboBox cmbType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };
        private IGridColumnInfo _column;

        public GridColumnEditorCtrl()
        {
            Controls.Add(cmbType);
            Controls.Add(new Label { Text = "编辑组件:", Dock = DockStyle.Top });
            Controls.Add(cbEditable);
            // Only these six component types can be chosen as a cell editor.
            cmbType.Items.AddRange(new object[] { ComponentType.TextField, ComponentType.NumberField, ComponentType.DateField, ComponentType.ComboBox, ComponentType.CheckBox, ComponentType.LookupField });
            cbEditable.CheckedChanged += (s, e) => SetEditable();
            // The type is written only while an editor exists; with editing off the combo is
            // disabled, and selecting there changes nothing.
            cmbType.SelectedIndexChanged += (s, e) => { if (_column != null && _column.Editor != null) _column.Editor.Type = (ComponentType)cmbType.SelectedItem; };
        }

        protected override void ModelToUI(object editorModel)
        {
            EditorObject = editorModel;
            // Null while the controls load, so SetEditable and the type handler ignore the events
            // raised by setting Checked and SelectedItem.
            _column = null;
            var column = (IGridColumnInfo)editorModel;
            cbEditable.Checked = column.Editor != null;
            cmbType.Enabled = column.Editor != null;
            cmbType.SelectedItem = column.Editor == null ? (object)null : column.Editor.Type;
            _column = column;
        }

        private void SetEditable()
        {
            // Returns during ModelToUI, while _column is still null.
            if (_column == null) return;
            cmbType.Enabled = cbEditable.Checked;
            if (!cbEditable.Checked)
                _column.Editor = null;
            else if (_column.Editor == null)
            {
                // The new editor binds the column's own path, and its name is the column name plus
                // "_editor", e.g. Amount gives Amount_editor. It starts as a text field.
                _column.Editor = new BaseField { Name = _column.Name + "_editor", Path = _column.Path, Type = ComponentType.TextField };
                // This also raises SelectedIndexChanged, which writes TextField to the editor's
                // Type again.
                cmbType.SelectedItem = ComponentType.TextField;
            }
        }
    }

    /// <summary>
    /// 添加多列时的一个候选字段及其列
    /// </summary>
    public class GridViewColumnField
    {
        public GridViewColumnField(IDataFieldInfo field)
        {
            Field = field;
        }

        public IDataFieldInfo Field { get; private set; }

        /// <summary>
        /// Each read builds a new column from the field, so callers should read it once per field.
        /// </summary>
        public IGridColumnInfo Column
        {
            get { return PageUIUtils.CreateGridColumn(Field); }
        }

        public override string ToString()
        {
            string alias = Field.Alias.ToString();
            // An empty alias shows just the name; otherwise the text is alias(name), e.g. Amount
            // with alias 金额 shows 金额(Amount).
            return alias.Length == 0 ? Field.Name : alias + "(" + Field.Name + ")";
        }
    }

    /// <summary>
    /// 勾选要加为列的字段
    /// </summary>
    public class AddMultiColDialog : Form
    {
        private readonly CheckedListBox clbFields = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };

        public AddMultiColDialog(List<IDataFieldInfo> fields)
        {
            Text = "添加多列";
            Size = new System.Drawing.Size(340, 420);
            StartPosition = FormStartPosition.CenterParent;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            var btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            var btnOk = new Button { Text = "确定", DialogResult = DialogResult.OK };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);
            Controls.Add(clbFields);
            Controls.Add(buttons);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            // Items keep the order of the given field list, and their ToString gives the text
            // shown for each field.
            foreach (var field in fields) clbFields.Items.Add(new GridViewColumnField(field));
        }

        public List<GridViewColumnField> GetSelectedCol()
        {
            // Empty when nothing is checked; items come back in list order.
            return clbFields.CheckedItems.Cast<GridViewColumnField>().ToList();
        }
    }

    /// <summary>
    /// 一般列的其他属性
    /// </summary>
    public class BaseColumnCtrl : ComponentPropertyPanel
    {
        public BaseColumnCtrl()
        {
            AddProperty("可以排序:", "Sortable", typeof(bool));
            AddProperty("合计方式:", "SummaryType", typeof(string));
        }
    }

    /// <summary>
    /// 动作列: 勾选列中显示的页面动作(属性 Actions, 动作名数组)
    /// </summary>
    public class ActionColumnCtrl : StudioModelEditorBaseCtrl
    {
        private readonly CheckedListBox clbActions = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };
        private IGridColumnInfo _column;

        public ActionColumnCtrl()
        {
            Controls.Add(clbActions);
            Controls.Add(new Label { Text = "列中的动作:", Dock = DockStyle.Top });
            // ItemCheck fires before the check state changes, so Save is deferred with BeginInvoke
            // until CheckedItems reflects the new state.
            clbActions.ItemCheck += (s, e) => BeginInvoke((MethodInvoker)Save);
        }

        protected override void ModelToUI(object editorModel)
        {
            EditorObject = editorModel;
            // Null while the list is refilled, so a deferred Save does not write during loading.
            _column = null;
            var column = (IGridColumnInfo)editorModel;
            var page = column.GetParent<IPageInfo>();
            // A missing Actions property or a non-array value leaves nothing checked.
            var selected = column.GetProperty("Actions") == null ? null : column.GetProperty("Actions").Value as string[];
            clbActions.Items.Clear();
            // Actions are listed only when the column has a parent page; otherwise the list stays
            // empty.
            if (page != null)
                foreach (var action in page.Actions)
                    clbActions.Items.Add(action.Name, selected != null && selected.Contains(action.Name));
            _column = column;
        }

        private void Save()
        {
            // Stores the checked action names as a string array, replacing the previous value.
            if (_column != null) _column.Properties["Actions"].Value = clbActions.CheckedItems.Cast<string>().ToArray();
        }
    }
}
