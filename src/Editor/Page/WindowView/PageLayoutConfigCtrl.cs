/*
 * Assigns views to the parts of a layout. The left list shows part names. The right list shows the
 * views that can go into the selected part, checked if already there; checking or unchecking adds
 * or removes the view name on that part. Callers set AvailableViews, and SetContainerView for a
 * container view's layout, before the model is loaded. A view already placed in another part is
 * left out of the right list, so through this control a view ends up in one part only.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model.UI.WindowView;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Editor.Page.PageLayout;

namespace VALRELIO.Studio.Controls.Editor.Page.WindowView
{
    /// <summary>
    /// 布局配置: 布局的各区域(模板定义的叶区域, 或手工添加的)中放哪些视图; 一个视图只在一个区域中
    /// </summary>
    public class PageLayoutConfigCtrl : StudioModelEditorBaseCtrl
    {
        private readonly Label lblTitle = new Label { Dock = DockStyle.Top, Height = 22 };
        private readonly ListBox lbParts = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        private readonly CheckedListBox clbViews = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };
        private readonly TextBox tbPartName = new TextBox { Width = 120 };
        /// <summary>
        /// The layout being edited. Its Parts are looked up by name.
        /// </summary>
        private LayoutInfo _layout;
        private ContainerViewInfo _containerView;
        /// <summary>
        /// Set while ShowPart refills the checked list, so ItemCheck does not write the loaded
        /// state back.
        /// </summary>
        private bool _loading;

        public PageLayoutConfigCtrl()
        {
            var split = new SplitContainer { Dock = DockStyle.Fill, SplitterDistance = 200 };
            var addBar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 30 };
            var btnAdd = new Button { Text = "添加区域" };
            addBar.Controls.Add(tbPartName);
            addBar.Controls.Add(btnAdd);
            split.Panel1.Controls.Add(lbParts);
            split.Panel1.Controls.Add(addBar);
            split.Panel1.Controls.Add(new Label { Text = "布局区域:", Dock = DockStyle.Top });
            split.Panel2.Controls.Add(clbViews);
            split.Panel2.Controls.Add(new Label { Text = "区域中的视图:", Dock = DockStyle.Top });
            Controls.Add(split);
            Controls.Add(lblTitle);
            lbParts.SelectedIndexChanged += (s, e) => ShowPart();
            // ItemCheck fires before the check changes, so the new state is taken from NewValue.
            clbViews.ItemCheck += (s, e) => { if (!_loading) SetView((string)clbViews.Items[e.Index], e.NewValue == CheckState.Checked); };
            btnAdd.Click += (s, e) => AddPart(tbPartName.Text.Trim());
        }

        /// <summary>
        /// 可放入区域的视图名
        /// </summary>
        public List<string> AvailableViews { get; set; }

        public void SetContainerView(ContainerViewInfo containerView)
        {
            // Only stored here. It affects the title, and whether template parts are added, at the
            // next ModelToUI.
            _containerView = containerView;
        }

        protected override void ModelToUI(object editorModel)
        {
            EditorObject = editorModel;
            _layout = (LayoutInfo)editorModel;
            // The title names the container view only when that view's own Layout is the object
            // being edited.
            lblTitle.Text = _containerView != null && _containerView.Layout == _layout
                ? "容器视图 " + _containerView.Name + " 的布局" : "页面布局: " + _layout.Template;
            var names = _layout.Parts.Select(p => p.Name).ToList();
            // Template parts are merged only for a page layout (no container view) that has a
            // template. Leaf names from the template that are not already present are appended.
            // For example, parts A and B plus a template with leaves B and C show A, B, C.
            var model = _containerView == null && !string.IsNullOrEmpty(_layout.Template) ? LayoutUtil.GetLayoutModelFromVmTemplate(Context, _layout.Template) : null;
            if (model != null) names.AddRange(LeafNames(model.Parts).Except(names));
            lbParts.DataSource = names;
            ShowPart();
        }

        private static IEnumerable<string> LeafNames(IEnumerable<LayoutPart> parts)
        {
            // Recurses into child parts and keeps only parts without children. Part X containing Y
            // and Z yields Y and Z but not X.
            return parts.SelectMany(p => p.Parts.Count == 0 ? new[] { p.Name } : LeafNames(p.Parts));
        }

        private void ShowPart()
        {
            _loading = true;
            clbViews.Items.Clear();
            string partName = lbParts.SelectedItem as string;
            if (partName != null && AvailableViews != null)
            {
                // A name that comes from the template may have no PartInfo yet. In that case part
                // is null and nothing is checked.
                var part = _layout.Parts[partName];
                // Views in every other part are collected and skipped, which keeps each view in a
                // single part.
                var elsewhere = _layout.Parts.Where(p => p != part).SelectMany(p => p.ViewNames).ToList();
                foreach (string view in AvailableViews.Where(v => !elsewhere.Contains(v)))
                    clbViews.Items.Add(view, part != null && part.ViewNames.Contains(view));
            }
            _loading = false;
        }

        private void SetView(string viewName, bool inPart)
        {
            string partName = lbParts.SelectedItem as string;
            if (partName == null) return;
            var part = _layout.Parts[partName];
            // A template-only part gets its PartInfo on the first check, so unused template parts
            // add nothing to the layout.
            if (part == null)
            {
                part = new PartInfo { Name = partName };
                _layout.Parts.Add(part);
            }
            if (inPart && !part.ViewNames.Contains(viewName)) part.ViewNames.Add(viewName);
            // Unchecking removes the name. An empty part stays in the layout.
            if (!inPart) part.ViewNames.Remove(viewName);
        }

        private void AddPart(string name)
        {
            // Blank names and names already in Parts are ignored. Names that exist only in the
            // template are not in Parts, so they can still be added as real parts.
            if (name.Length == 0 || _layout.Parts.ContainsKey(name)) return;
            _layout.Parts.Add(new PartInfo { Name = name });
            // Reloads the whole control to rebuild the part list, then selects the new part.
            ModelToUI(_layout);
            lbParts.SelectedItem = name;
        }
    }
}
