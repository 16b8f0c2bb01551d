/*
 * Turns an entity view into a WinForms preview. ConvertoControl makes one group per category, each
 * group wraps a TableLayoutPanel, and each field in that table is a FormFieldCtrl whose inner
 * editor is picked from the field's component type. Fields are placed cell by cell, moving on to
 * the next row (horizontal style) or the next column (otherwise) when the span does not fit or a
 * cell is taken. After the groups are built, a ReadOnly view has its editors locked by
 * SetControlReadOnly, and a toolbar is added last.
 */
namespace VALRELIO.Studio.Controls.Editor.BizForm.Page
{
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using VALRELIO.Runtime.Metadata.Model;
    using VALRELIO.Runtime.Metadata.Model.UI;
    using VALRELIO.Studio.Controls.Common;
    using VALRELIO.Studio.Controls.Editor.Page;

    /// <summary>
    /// 表单视图的 Convertor
    /// </summary>
    public class EntityConvertor : ViewConvertor
    {
        /// <summary>
        /// 将 EntityCategoryInfo 转换为 FieldGroup
        /// </summary>
        /// <param name="entityCategory">类别</param>
        /// <returns>field 组</returns>
        protected Panel ToFieldGroup(IEntityCategoryInfo entityCategory)
        {
            Panel togroup = new Panel();
            togroup.BorderStyle = entityCategory.ShowBorder ? System.Windows.Forms.BorderStyle.FixedSingle : BorderStyle.None;
            Control tableLayout = this.ToTableLayoutPanel(entityCategory);
            togroup.Controls.Add(tableLayout);

            togroup.AutoScroll = true;
            // The group is sized to the table it holds plus 4 px, so its height follows the row
            // count worked out in ToTableLayoutPanel; AutoScroll covers anything larger.
            togroup.Height = tableLayout.Height + 4;
            togroup.Dock = DockStyle.Top;
            return togroup;
        }

        /// <summary>
        /// 将 FormField 转为 Control
        /// </summary>
        /// <param name="field">字段</param>
        /// <returns>转为后的控件</returns>
        protected FormFieldCtrl ToField(FormFieldInfo field)
        {
            FormFieldCtrl ctrl = new FormFieldCtrl();
            // Types not listed here leave Control unset, so the field shows only its label.
            switch (field.Type)
            {
                case ComponentType.StringField: // 字符串 
                case ComponentType.DecimalField:
                    ctrl.Control = new TextBox();
                    break;
                case ComponentType.DateTimeField:
                    ctrl.Control = new DateTimePicker();
                    break;
                case ComponentType.DictionaryField:
                    ctrl.Control = new ComboBox();
                    break;
                case ComponentType.MasterDropdownField:
                    ctrl.Control = new ComboBox();
                    break;
                case ComponentType.HyperLink:
                    ctrl.Control = new TextBox();
                    ctrl.FieldIcon = Image.FromStream(ValrelioUIImages.CreateStream(Ext.Net.Icon.ArrowInto));
                    break;
                case ComponentType.ButtonField:
                    ctrl.Control = new Button();
                    break;
                case ComponentType.Multilines:
                {
                    TextBox textBox = new TextBox();
                    textBox.Multiline = true;
                    textBox.ScrollBars = ScrollBars.Both;
                    ctrl.Control = textBox;
                }

                    break;
                case ComponentType.TextEditorField:
                {
                    TextBox textBox = new TextBox();
                    textBox.Multiline = true;
                    textBox.ScrollBars = ScrollBars.Both;
                    ctrl.Control = textBox;
                }

                    break;
                case ComponentType.MultiLanguageField:
                    ctrl.Control = new MultiLanguageEditorCtrl();
                    break;
                case ComponentType.CheckboxField:
                    ctrl.Control = new CheckBox { Text = string.Empty };
                    break;
                case ComponentType.IconField:
                    ctrl.Control = new TextBox { ReadOnly = true };
                    break;
            }

            // The value is formatted to text and then parsed, so it must be a whole number in
            // whatever boxed form it has; a non-numeric value makes int.Parse throw.
            if (field.Properties.Contains("LabelWidth"))
            {
                ctrl.LableWidth = int.Parse(
                    string.Format("{0}", field.Properties["LabelWidth"].Value));
            }

            // This runs after LabelWidth, so a true HideLabel overrides any width set above with
            // 0. When HideLabel is absent, Lable keeps the text the FormFieldCtrl constructor set.
            if (field.Properties.Contains("HideLabel"))
            {
                if ((bool)field.Properties["HideLabel"].Value)
                {
                    ctrl.Lable = string.Empty;
                    ctrl.LableWidth = 0;
                }
                else
                {
                    // The label text is FieldLabel resolved for the thread's current culture;
                    // FieldLabel must hold a MultilingualField, or the cast throws.
                    ctrl.Lable = ((MultilingualField)field.Properties["FieldLabel"].Value).GetValue(System.Globalization.CultureInfo.CurrentCulture);
                }
            }

            return ctrl;
        }

        /// <summary>
        /// 将类别转换为表格布局
        /// </summary>
        /// <param name="entityCategory">类别</param>
        /// <returns>表格布局</returns>
        public TableLayoutPanel ToTableLayoutPanel(IEntityCategoryInfo entityCategory)
        {
            TableLayoutPanel panel = new TableLayoutPanel();
            panel.ColumnCount = entityCategory.Layout.ColCount;
            panel.RowCount = entityCategory.Layout.RowCount;
            // ColWidths is a list such as "[120,200]". Splitting on commas and both brackets, with
            // empties removed, yields "120" and "200". These become absolute column widths, and
            // the table width is their sum plus 4 px, here 324.
            string[] colWidths = entityCategory.Layout.ColWidths.Split(
                new string[] { ",", "]", "[" }, StringSplitOptions.RemoveEmptyEntries);
            int width = 0;

            foreach (string c in colWidths)
            {
                panel.ColumnStyles.Add(
                    new ColumnStyle(SizeType.Absolute) { Width = int.Parse(c) });
                width += int.Parse(c);
            }

            panel.Width = width + 4;

            int rowCount = (int)Math.Ceiling((double)entityCategory.Fields.Count / (double)entityCategory.Layout.ColCount);
            if (entityCategory.Fields.Count % entityCategory.Layout.ColCount > 0)
            {
                rowCount++;
            }

            panel.RowCount = rowCount + 1;

            // Each counted row gets a fixed 27 px style, and one AutoSize row is appended after
            // them, which is why RowCount is one above rowCount.
            for (int i = 0; i < rowCount; i++)
            {
                panel.RowStyles.Add(new RowStyle(SizeType.Absolute, 27));
            }

            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize, 27));
            FormFieldCtrl ctrl;
            if (entityCategory.Layout.LayoutStyle == LayoutStyle.horizontal)
            {
                int row = 0, col = 0;
                foreach (FormFieldInfo fieldInfo in entityCategory.Fields)
                {
                    if (fieldInfo.Hidden)
                    {
                        continue;
                    }

                    ctrl = this.ToField(fieldInfo);
                    ctrl.Dock = DockStyle.Fill;

                    // A visible label with zero width takes the category's default LabelWidth; a
                    // hidden label (empty text) keeps width 0.
                    if (!string.IsNullOrWhiteSpace(ctrl.Lable) && ctrl.LableWidth == 0)
                    {
                        ctrl.LableWidth = entityCategory.Layout.LabelWidth;
                    }

                    // Horizontal flow fills rows left to right: with 3 columns, a field of ColSpan
                    // 2 arriving at col 2 does not fit (2 + 2 > 3), so it starts row + 1 at col 0.
                    if (col + fieldInfo.ColSpan > panel.ColumnCount)
                    {
                        row++;
                        col = 0;
                    }

                    // A cell already taken by an earlier control pushes the field right one column
                    // at a time, and to the start of the next row once the span would run past the
                    // last column.
                    while (panel.GetControlFromPosition(col, row) != null)
                    {
                        if (col + fieldInfo.ColSpan > panel.ColumnCount)
                        {
                            row++;
                            col = 0;
                        }
                        else
                        {
                            col++;
                        }
                    }

                    panel.Controls.Add(ctrl, col, row);
                    panel.SetColumnSpan(ctrl, fieldInfo.ColSpan);
                    panel.SetRowSpan(ctrl, fieldInfo.RowSpan);
                    // The cursor moves past the span, so the next field is tried right after this
                    // one on the same row.
                    col += fieldInfo.ColSpan;
                }

                // row is the index of the last row used, so three used rows give (2 + 1) × 29 = 87
                // px.
                panel.Height = (row + 1) * 29;
            }
            else
            {
                int row = 0;
                int col = 0;
                foreach (FormFieldInfo fieldInfo in entityCategory.Fields)
                {
                    ctrl = this.ToField(fieldInfo);
                    ctrl.Dock = DockStyle.Fill;

                    if (!string.IsNullOrWhiteSpace(ctrl.Lable) && ctrl.LableWidth == 0)
                    {
                        ctrl.LableWidth = entityCategory.Layout.LabelWidth;
                    }

                    // Vertical flow fills columns top to bottom. RowCount - 1 leaves out the
                    // trailing AutoSize row, so a field that would run into it starts the next
                    // column at row 0.
                    if (row + fieldInfo.RowSpan > panel.RowCount - 1)
                    {
                        col++;
                        row = 0;
                    }

                    while (panel.GetControlFromPosition(col, row) != null)
                    {
                        if (row + fieldInfo.RowSpan > panel.RowCount - 1)
                        {
                            col++;
                            row = 0;
                        }
                        else
                        {
                            row++;
                        }
                    }

                    panel.Controls.Add(ctrl, col, row);
                    panel.SetColumnSpan(ctrl, fieldInfo.ColSpan);
                    panel.SetRowSpan(ctrl, fieldInfo.RowSpan);
                    row += fieldInfo.RowSpan;
                }

                panel.Height = (row + 1) * 29;
            }

            return panel;
        }

        /// <summary>
        /// 转换view为Control
        /// </summary>
        /// <param name="view">view</param>
        /// <returns>转后后的Control</returns>
        protected override Control ConvertoControl(BaseView view)
        {
            EntityViewInfo entityView = view as EntityViewInfo;
            Panel rootPanel = new Panel();

            foreach (IEntityCategoryInfo category in entityView.Categories)
            {
                rootPanel.Controls.Add(this.ToFieldGroup(category));
            }

            // The ReadOnly property must exist and hold a bool. Locking runs before the toolbar is
            // added, so toolbar buttons stay enabled.
            if ((bool)entityView.Properties["ReadOnly"].Value)
            {
                SetControlReadOnly(rootPanel);
            }

            Control toolbar;
            if (view.Toolbar.Count > 0)
            {
                toolbar = ToolbarViewConvertor.ToToolBar(view.Toolbar);
                toolbar.Dock = DockStyle.Top;
                rootPanel.Controls.Add(toolbar);
            }

            if (rootPanel.Controls.Count > 0)
            {
                // Controls[0] is the first category group, or the toolbar when there are no
                // categories; only it is set to fill, replacing its Top dock.
                rootPanel.Controls[0].Dock = DockStyle.Fill;
            }

            rootPanel.Dock = DockStyle.Top;
            rootPanel.Padding = new Padding(10);
            return rootPanel;
        }

        /// <summary>
        /// 设置 Control 为 ReadOnly
        /// </summary>
        /// <param name="control">控件</param>
        internal static void SetControlReadOnly(Control control)
        {
            // Text editors become read-only and labels are left as they are. Any other control is
            // disabled only when it has no children, so containers stay enabled while the
            // recursion below locks their leaf controls.
            if (control is TextBoxBase)
            {
                ((TextBoxBase)control).ReadOnly = true;
            }
            else if (!(control is Label))
            {
                if (control.Controls.Count == 0)
                {
                    control.Enabled = false;
                }
            }

            foreach (Control subCtrl in control.Controls)
            {
                SetControlReadOnly(subCtrl);
            }
        }
    }
}
