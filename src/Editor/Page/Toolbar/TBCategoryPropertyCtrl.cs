/*
 * Property panel for one toolbar category. It edits the category name through data binding, the
 * title for the current culture, and the category type chosen from the CategoryType names.
 * ModelToUI sets _category to null while it fills the controls, so the TextChanged and
 * SelectedIndexChanged handlers do not write the loaded values back. Only at the end does it point
 * _category at the new category.
 */
using System;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.Page.Toolbar
{
    /// <summary>
    /// 工具栏分组: 名称, 标题(当前语言), 分组类型
    /// </summary>
    public class TBCategoryPropertyCtrl : StudioModelEditorBaseCtrl
    {
        private readonly TextBox tbName = new TextBox { Dock = DockStyle.Fill };
        private readonly TextBox tbAlias = new TextBox { Dock = DockStyle.Fill };
        private readonly ComboBox cmbType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
        /// <summary>
        /// Null while loading. The handlers write to the category only when this is set.
        /// </summary>
        private IToolbarCategoryInfo _category;

        public TBCategoryPropertyCtrl()
        {
            var table = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            table.Controls.Add(new Label { Text = "名　　称:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            table.Controls.Add(tbName, 1, 0);
            table.Controls.Add(new Label { Text = "标　　题:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 1);
            table.Controls.Add(tbAlias, 1, 1);
            table.Controls.Add(new Label { Text = "分组类型:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 2);
            table.Controls.Add(cmbType, 1, 2);
            Controls.Add(table);
            // The combo holds the enum names as strings. Its handler parses the selected name back
            // into the enum value.
            cmbType.Items.AddRange(Enum.GetNames(typeof(CategoryType)));
            tbAlias.TextChanged += (s, e) => { if (_category != null) _category.Alias.SetValue(Context.CurrentCulture, tbAlias.Text); };
            cmbType.SelectedIndexChanged += (s, e) => { if (_category != null) _category.Type = (CategoryType)Enum.Parse(typeof(CategoryType), (string)cmbType.SelectedItem); };
        }

        protected override void ModelToUI(object editorModel)
        {
            // Drops the previous category's mapping before the new Name path is registered at the
            // end.
            ClearMapping();
            EditorObject = editorModel;
            _category = null;
            var category = (IToolbarCategoryInfo)editorModel;
            tbName.DataBindings.Clear();
            tbName.DataBindings.Add("Text", category, "Name");
            // Inherited categories keep their name read-only.
            tbName.ReadOnly = category.IsInherited;
            tbAlias.Text = category.Alias.GetValue(Context.CurrentCulture);
            cmbType.SelectedItem = Enum.GetName(typeof(CategoryType), category.Type);
            RegistMapping(MetadataPath.Combine(category.ObjectPath, "Name"), tbName);
            _category = category;
        }
    }
}
