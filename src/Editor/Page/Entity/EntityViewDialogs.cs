/*
 * Editors and dialogs for entity views. EntityCategoryPropertyCtrl edits a category and writes
 * each change straight back, using the same null-while-loading guard as the other property
 * editors. The dialogs each return one value after OK: a new unbound field for a category, a grid
 * column width, or the alias of a chosen data field. Each dialog's value is read by its caller
 * after ShowDialog.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Editor.Utils;

namespace VALRELIO.Studio.Controls.Editor.Page.Entity
{
    /// <summary>
    /// 实体视图分组: 名称, 标题, 编辑方式, 列数与标签宽, 隐藏标签, 显示边框
    /// </summary>
    public class EntityCategoryPropertyCtrl : StudioModelEditorBaseCtrl
    {
        private readonly TextBox tbName = new TextBox { Dock = DockStyle.Fill };
        private readonly TextBox tbAlias = new TextBox { Dock = DockStyle.Fill };
        private readonly ComboBox cmbEditMode = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 120 };
        private readonly NumericUpDown nudLabelWidth = new NumericUpDown { Maximum = 1000, Width = 80 };
        private readonly CheckBox cbHideLabels = new CheckBox { Text = "隐藏标签", AutoSize = true };
        private readonly CheckBox cbShowBorder = new CheckBox { Text = "显示边框", AutoSize = true };
        /// <summary>
        /// Null while ModelToUI fills the inputs, so filling them does not write back.
        /// </summary>
        private IEntityCategoryInfo _category;

        public EntityCategoryPropertyCtrl()
        {
            var table = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            string[] labels = { "名　　称:", "标　　题:", "编辑方式:", "标签宽度:", "", "" };
            Control[] inputs = { tbName, tbAlias, cmbEditMode, nudLabelWidth, cbHideLabels, cbShowBorder };
            for (int i = 0; i < labels.Length; i++)
            {
                table.Controls.Add(new Label { Text = labels[i], AutoSize = true, Anchor = AnchorStyles.Left }, 0, i);
                table.Controls.Add(inputs[i], 1, i);
            }
            Controls.Add(table);
            cmbEditMode.Items.AddRange(Enum.GetNames(typeof(FieldEditMode)));
            // The name changes only on Validated, and only when the trimmed text is not empty.
            tbName.Validated += (s, e) => { if (_category != null && tbName.Text.Trim() != "") _category.Name = tbName.Text.Trim(); };
            tbAlias.TextChanged += (s, e) => { if (_category != null) _category.Alias.SetValue(Context.CurrentCulture, tbAlias.Text); };
            // The selected name is parsed back into FieldEditMode.
            cmbEditMode.SelectedIndexChanged += (s, e) => { if (_category != null) _category.EditMode = (FieldEditMode)Enum.Parse(typeof(FieldEditMode), (string)cmbEditMode.SelectedItem); };
            nudLabelWidth.ValueChanged += (s, e) => { if (_category != null) _category.Layout.LabelWidth = (int)nudLabelWidth.Value; };
            cbHideLabels.CheckedChanged += (s, e) => { if (_category != null) _category.HideLabels = cbHideLabels.Checked; };
            cbShowBorder.CheckedChanged += (s, e) => { if (_category != null) _category.ShowBorder = cbShowBorder.Checked; };
        }

        protected override void ModelToUI(object editorModel)
        {
            ClearMapping();
            EditorObject = editorModel;
            _category = null;
            var category = (IEntityCategoryInfo)editorModel;
            tbName.Text = category.Name;
            tbName.ReadOnly = category.IsInherited;
            tbAlias.Text = category.Alias.GetValue(Context.CurrentCulture);
            cmbEditMode.SelectedItem = Enum.GetName(typeof(FieldEditMode), category.EditMode);
            // Clamped to the box's range of 0 to 1000 for display only. For example, 1500 shows as
            // 1000, and the model keeps 1500 until the user edits the box.
            nudLabelWidth.Value = Math.Max(0, Math.Min(1000, category.Layout.LabelWidth));
            cbHideLabels.Checked = category.HideLabels;
            cbShowBorder.Checked = category.ShowBorder;
            RegistMapping(MetadataPath.Combine(category.ObjectPath, "Name"), tbName);
            _category = category;
        }
    }

    /// <summary>
    /// 向分组添加一个不绑定字段的组件(标签, 分隔线, 按钮, 显示文字)
    /// </summary>
    public class EntityFieldAddDialog : Form
    {
        private readonly ComboBox cmbType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };
        private readonly TextBox tbText = new TextBox { Dock = DockStyle.Top };

        public EntityFieldAddDialog(IEntityCategoryInfo category)
        {
            Text = "添加组件";
            Size = new System.Drawing.Size(300, 190);
            StartPosition = FormStartPosition.CenterParent;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            var btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            var btnOk = new Button { Text = "确定", DialogResult = DialogResult.OK };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);
            Controls.Add(tbText);
            Controls.Add(new Label { Text = "文字:", Dock = DockStyle.Top });
            Controls.Add(cmbType);
            Controls.Add(new Label { Text = "组件类型:", Dock = DockStyle.Top });
            Controls.Add(buttons);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            // The combo holds the ComponentType values themselves, so the OK handler casts the
            // selected item straight back. Index 0 is preselected, so a type is always chosen.
            cmbType.Items.AddRange(new object[] { ComponentType.FormLabel, ComponentType.FormSeparator, ComponentType.Button, ComponentType.DisplayField });
            cmbType.SelectedIndex = 0;
            btnOk.Click += (s, e) =>
            {
                var type = (ComponentType)cmbType.SelectedItem;
                // Order equals the current field count, placing the new field after the existing
                // ones. For example, with 3 fields it gets Order 3.
                var field = new FormFieldInfo { Type = type, Order = category.Fields.Count };
                // The base name is the lower-cased type name, made unique against the category's
                // existing fields by GetUniqueName.
                field.Name = category.Fields.ToArray().GetUniqueName(type.ToString().ToLowerInvariant());
                var text = new MultilingualField();
                text.SetValue(MultilingualField.CurrentCulture, tbText.Text);
                // A label keeps its text in "Text"; the other types keep it in "FieldLabel".
                field.Properties[type == ComponentType.FormLabel ? "Text" : "FieldLabel"].Value = text;
                // The field is created here but not added to the category; FieldInfo stays null
                // unless OK is clicked.
                FieldInfo = field;
            };
        }

        public FormFieldInfo FieldInfo { get; private set; }
    }

    /// <summary>
    /// 设置布局表格列宽
    /// </summary>
    public class EntityGridWidthSettingDialog : Form
    {
        private readonly NumericUpDown nudWidth = new NumericUpDown { Maximum = 2000, Minimum = 10, Dock = DockStyle.Top };

        public EntityGridWidthSettingDialog(int width)
        {
            Text = "列宽";
            Size = new System.Drawing.Size(240, 130);
            StartPosition = FormStartPosition.CenterParent;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            var btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            var btnOk = new Button { Text = "确定", DialogResult = DialogResult.OK };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);
            Controls.Add(nudWidth);
            Controls.Add(new Label { Text = "列宽(像素):", Dock = DockStyle.Top });
            Controls.Add(buttons);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            // The starting width is clamped to 10 to 2000. For example, a width of 5 opens as 10.
            nudWidth.Value = Math.Max(10, Math.Min(2000, width));
        }

        public int ColWidth
        {
            get { return (int)nudWidth.Value; }
        }
    }

    /// <summary>
    /// 从数据项的字段中选一个, 以其别名作为标签
    /// </summary>
    public class EntityImportDisplayFieldDialog : Form
    {
        private readonly ListBox lbFields = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };

        public EntityImportDisplayFieldDialog(IDataItem dataItem)
        {
            Text = "导入字段标题";
            Size = new System.Drawing.Size(300, 360);
            StartPosition = FormStartPosition.CenterParent;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            var btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            var btnOk = new Button { Text = "确定", DialogResult = DialogResult.OK };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);
            Controls.Add(lbFields);
            Controls.Add(buttons);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            lbFields.DisplayMember = "Name";
            // Lists every field of the data item, including those reached through single-value
            // links. The box shows each field's Name; a null data item gives an empty list.
            lbFields.Items.AddRange(DataItemHelper.GetDataItemAllSubFields(dataItem).Cast<object>().ToArray());
            // A double-click closes the dialog with OK, but only when a field is selected.
            lbFields.DoubleClick += (s, e) => { if (lbFields.SelectedItem != null) DialogResult = DialogResult.OK; };
        }

        /// <summary>
        /// 所选字段的别名, 没有选时为 null
        /// </summary>
        public IMultilingualField Alias
        {
            get { return lbFields.SelectedItem == null ? null : ((IDataFieldInfo)lbFields.SelectedItem).Alias; }
        }
    }
}
