/*
 * Property panel for a window view with two settings: which page view it references, and its
 * content layout. ModelToUI finds the owning page and offers, as reference choices, only the page
 * views not already used in a tab, in the layout or in the non-bound list. Each combo box then has
 * its old bindings cleared before a new one is added, so loading another model does not stack
 * bindings.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model.UI.WindowView;
using VALRELIO.Runtime.Metadata.Utils;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.Page.WindowView
{
    public partial class WindowViewPropertyCtrl : StudioModelEditorBaseCtrl
    {
        public WindowViewPropertyCtrl()
        {
            InitializeComponent();
            // The layout names form a fixed list. Unlike combViewRef, cBoxLayout is not a
            // drop-down list, so a value outside this list can also be typed.
            cBoxLayout.Items.AddRange(new object[]
            {
                "AbsoluteLayout", "AccordionLayout", "AnchorLayout", "BorderLayout", "CardLayout", "CenterLayout",
                "ColumnLayout", "ContainerLayout", "FitLayout", "FormLayout", "HBoxLayout", "RowLayout", "TableLayout"
            });
        }

        protected override void ModelToUI(object editorModel)
        {
            IWindowViewInfo windowView = (IWindowViewInfo)editorModel;
            IPageInfo page = MetadataUtils.GetParent<IPageInfo>(windowView);
            List<string> inTabViews = ViewBindingHelper.GetInTabViewName(page);
            List<string> inLayoutViews = ViewBindingHelper.GetInLayoutViewName(page.Layout);
            List<string> nonBindViews = ViewBindingHelper.GetNonBindViewName(page);
            List<string> usedViews = new List<string>();
            usedViews.AddRange(inTabViews);
            usedViews.AddRange(inLayoutViews);
            usedViews.AddRange(nonBindViews);
            // Except also removes duplicates. For example, with page views A, B and C, where B
            // sits in a tab, the choices are A and C.
            IEnumerable<string> availableViews = page.Views.Select(v => v.Name).Except(usedViews);

            combViewRef.Items.Clear();
            // The empty first item gives a window view with no ViewName a matching entry.
            combViewRef.Items.Add(string.Empty);
            combViewRef.Items.AddRange(availableViews.ToArray());
            combViewRef.DataBindings.Clear();
            // The binding is added after the items are filled, so the current ViewName can be
            // found among them.
            combViewRef.DataBindings.Add("SelectedItem", windowView, "ViewName");

            // An empty Layout value is set to FitLayout before binding, so the box never starts
            // blank.
            if (windowView.Properties["Layout"].Value.ToString() == string.Empty)
            {
                windowView.Properties["Layout"].Value = "FitLayout";
            }
            cBoxLayout.DataBindings.Clear();
            // OnPropertyChanged writes every change of the text back to the Layout property at
            // once, rather than on validation.
            cBoxLayout.DataBindings.Add("Text", windowView.Properties["Layout"], "Value").DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
        }
    }
}
