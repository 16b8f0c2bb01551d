/*
 * Edits a page's basic properties. Name, namespace and parent page are shown read-only, alias and
 * description are written back in the current culture as they are typed, and the abstract flag is
 * data-bound. ModelToUI loads a page and registers the name and alias boxes under their metadata
 * paths.
 */
using System;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.Page
{
    /// <summary>
    /// 页面基本信息: 名称, 命名空间, 别名, 描述(当前语言), 父页面, 是否抽象
    /// </summary>
    public partial class PageInfoCtrl : StudioModelEditorBaseCtrl
    {
        private PageInfo _page;

        public PageInfoCtrl()
        {
            InitializeComponent();
            tbAlias.TextChanged += (s, e) => SetText(_page == null ? null : _page.Alias, tbAlias.Text);
            tbDescription.TextChanged += (s, e) => SetText(_page == null ? null : _page.Description, tbDescription.Text);
        }

        protected override void ModelToUI(object editorModel)
        {
            ClearMapping();
            EditorObject = editorModel;
            // Clearing _page first means the TextChanged events raised while the boxes are filled
            // write nothing back into the page; _page is set again only at the end.
            _page = null;
            var page = (PageInfo)editorModel;
            tbName.Text = page.Name;
            tbNamespace.Text = page.Namespace;
            tbParentPage.Text = page.ParentPageName;
            tbAlias.Text = page.Alias.GetValue(Context.CurrentCulture);
            tbDescription.Text = page.Description.GetValue(Context.CurrentCulture);
            // Clearing first avoids a second binding on Checked, which WinForms rejects, when
            // another page is loaded.
            cbAbstracted.DataBindings.Clear();
            cbAbstracted.DataBindings.Add("Checked", page, "IsAbstracted").DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            RegistMapping(MetadataPath.Combine(page.ObjectPath, "Name"), tbName);
            RegistMapping(MetadataPath.Combine(page.ObjectPath, "Alias"), tbAlias);
            _page = page;
        }

        private void SetText(IMultilingualField field, string text)
        {
            // Writes only when the text differs from the stored value for the current culture.
            if (field != null && field.GetValue(Context.CurrentCulture) != text)
                field.SetValue(Context.CurrentCulture, text);
        }
    }
}
