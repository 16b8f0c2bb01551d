/*
 * Property panel for a view's basic information. The name is data-bound to the view, and the title
 * and description are edited for the current culture. The data item is shown read-only for
 * DataSouceBindingView views and left blank for others. The hidden flag is stored in the view's
 * Hidden property. ModelToUI keeps _view null while it fills the boxes, so the change handlers
 * skip the loaded values, and sets it last.
 */
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.Page
{
    /// <summary>
    /// 视图基本信息: 名称, 标题(别名)与描述(当前语言), 绑定的数据项, 是否隐藏
    /// </summary>
    public class ViewBasicInfoCtrl : StudioModelEditorBaseCtrl
    {
        private readonly TextBox tbName = new TextBox { Dock = DockStyle.Fill };
        private readonly TextBox tbAlias = new TextBox { Dock = DockStyle.Fill };
        private readonly TextBox tbDescription = new TextBox { Dock = DockStyle.Fill, Multiline = true, Height = 60 };
        private readonly TextBox tbDataSource = new TextBox { Dock = DockStyle.Fill, ReadOnly = true };
        private readonly CheckBox cbHidden = new CheckBox { Text = "隐藏", AutoSize = true };
        private IBaseView _view;

        public ViewBasicInfoCtrl()
        {
            var table = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            // Labels and inputs are paired by index, one row each. The hidden checkbox gets an
            // empty label.
            string[] labels = { "名　　称:", "标　　题:", "描　　述:", "数 据 项:", "" };
            Control[] inputs = { tbName, tbAlias, tbDescription, tbDataSource, cbHidden };
            for (int i = 0; i < labels.Length; i++)
            {
                table.Controls.Add(new Label { Text = labels[i], AutoSize = true, Anchor = AnchorStyles.Left }, 0, i);
                table.Controls.Add(inputs[i], 1, i);
            }
            Controls.Add(table);
            // With no view loaded, a null field is passed and SetText does nothing.
            tbAlias.TextChanged += (s, e) => SetText(_view == null ? null : _view.Alias, tbAlias.Text);
            tbDescription.TextChanged += (s, e) => SetText(_view == null ? null : _view.Description, tbDescription.Text);
            cbHidden.CheckedChanged += (s, e) => { if (_view != null) _view.Properties["Hidden"].Value = cbHidden.Checked; };
        }

        protected override void ModelToUI(object editorModel)
        {
            ClearMapping();
            EditorObject = editorModel;
            _view = null;
            var view = (IBaseView)editorModel;
            tbName.DataBindings.Clear();
            tbName.DataBindings.Add("Text", view, "Name");
            // Inherited views keep their name read-only.
            tbName.ReadOnly = view.IsInherited;
            tbAlias.Text = view.Alias.GetValue(Context.CurrentCulture);
            tbDescription.Text = view.Description.GetValue(Context.CurrentCulture);
            tbDataSource.Text = view is DataSouceBindingView ? ((DataSouceBindingView)view).DataSource : "";
            var hidden = view.GetProperty("Hidden");
            // Checked only when a Hidden property exists and its value is the boolean true. A
            // missing property or any other value shows unchecked.
            cbHidden.Checked = hidden != null && true.Equals(hidden.Value);
            // The Name and Alias paths are mapped after ClearMapping has dropped the previous
            // view's mappings.
            RegistMapping(MetadataPath.Combine(view.ObjectPath, "Name"), tbName);
            RegistMapping(MetadataPath.Combine(view.ObjectPath, "Alias"), tbAlias);
            _view = view;
        }

        private void SetText(IMultilingualField field, string text)
        {
            // Writes only when the text differs from the stored value for the current culture.
            if (field != null && field.GetValue(Context.CurrentCulture) != text)
                field.SetValue(Context.CurrentCulture, text);
        }
    }
}
