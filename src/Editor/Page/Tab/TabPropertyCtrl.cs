/*
 * Edits a tab's name, title, hidden and disabled flags and the view it references. On each load,
 * each field is registered under its metadata path and bound to the model, with old bindings
 * cleared first. The view dropdown starts with an empty entry. It then lists the page's views,
 * leaving out those named by the three ViewBindingHelper lookups and the tab view that contains
 * this tab.
 */
namespace VALRELIO.Studio.Controls.Editor.Page.Tab
{
    using System.Windows.Forms;
    using VALRELIO.Runtime.Metadata.Model.UI;
    using VALRELIO.Runtime.Metadata.Utils;
    using VALRELIO.Studio.Controls.Common;
    using VALRELIO.Runtime.Metadata.Model;
    using VALRELIO.Runtime.Metadata.Model.UI.TabView;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Tab属性编辑控件
    /// </summary>
    public partial class TabPropertyCtrl : StudioModelEditorBaseCtrl
    {
        #region constructor

        public TabPropertyCtrl()
        {
            this.InitializeComponent();
        }

        #endregion

        #region override methods
        protected override void ModelToUI(object editorModel)
        {
            this.EditorObject = editorModel;

            // Each path is the object's path plus the property name, and RegistMapping ties it to
            // the control that edits that property.
            string path = MetadataPath.Combine(((IMetadataObject)editorModel).ObjectPath, "Name");
            this.RegistMapping(path, new Control[] { tbName });

            tbName.DataBindings.Clear();
            tbName.DataBindings.Add("Text", editorModel, "Name");
            // The name can't be edited when the tab is inherited.
            tbName.ReadOnly = ((IInheritSupport)editorModel).IsInherited;

            path = MetadataPath.Combine(((IMetadataObject)editorModel).ObjectPath, "Hidden");
            this.RegistMapping(path, new Control[] { cbHidden });
            cbHidden.DataBindings.Clear();
            cbHidden.DataBindings.Add("Checked", editorModel, "Hidden").DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            path = MetadataPath.Combine(((IMetadataObject)editorModel).ObjectPath, "Disabled");
            this.RegistMapping(path, new Control[] { cbDisabled });
            cbDisabled.DataBindings.Clear();
            cbDisabled.DataBindings.Add("Checked", editorModel, "Disabled").DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            path = MetadataPath.Combine(((IMetadataObject)editorModel).ObjectPath, "Alias");
            this.RegistMapping(path, new Control[] { mlecTitle });
            // The title editor takes the multilingual Alias directly rather than through
            // DataBindings.
            mlecTitle.BindingField = (MultilingualField)((IMetadataObject)editorModel).Alias;
            ITabInfo tab = (ITabInfo)editorModel;
            IPageInfo currentPage = tab.GetParent<IPageInfo>();
            List<string> views = new List<string>();
            List<string> viewsInLayout = ViewBindingHelper.GetInLayoutViewName(currentPage.Layout);
            List<string> viewNotBindList = ViewBindingHelper.GetNonBindViewName(currentPage);
            List<string> viewNamesInWindow = ViewBindingHelper.GetInWindowViewNames(currentPage);
            ITabViewInfo currentTabView = tab.GetParent<ITabViewInfo>();
            views.AddRange(viewsInLayout);
            views.AddRange(viewNamesInWindow);
            views.AddRange(viewNotBindList);
            views.Add(currentTabView.Name);
            // Example: the page has views A, B, C and D, A is in the layout and D is the
            // containing tab view, so B and C remain; Except also drops duplicate names.
            string[] viewNames = currentPage.Views.Select(v => v.Name).Except(views).ToArray();
            // A null ViewRef is turned into an empty string so it matches the Value of the blank
            // first item.
            if (tab.ViewRef == null)
            {
                tab.ViewRef = string.Empty;
            }
            List<ListBoxItemModel> li = new List<ListBoxItemModel>();
            li.Add(new ListBoxItemModel { Text = string.Empty, TextValue = string.Empty, Value = string.Empty });
            foreach (string viewName in viewNames)
            {
                IBaseView view = currentPage.Views[viewName];
                string text = view.Name;
                // A view with an alias is shown as Name(Alias), for example Orders(Order list); a
                // view without one shows its name alone.
                if (view.Alias.ToString() != "")
                {
                    text = view.Name + "(" + view.Alias.ToString() + ")";
                }
                li.Add(new ListBoxItemModel { Text = text, TextValue = view.Alias.ToString(), Value = view.Name });
            }
            // The binding is cleared before the items are replaced and added again afterwards, so
            // the selection is set from ViewRef against the new list.
            combViewRef.DataBindings.Clear();
            ListControlHelper.Init(combViewRef, li, false);
            combViewRef.DataBindings.Add("SelectedValue", tab, "ViewRef").DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
        }

        #endregion

    }
}
