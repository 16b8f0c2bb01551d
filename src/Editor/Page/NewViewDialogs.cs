/*
 * Supplies the concrete new-view dialogs. The four data-bound dialogs only override CreateView,
 * which turns a data-item path and the checked fields into an entity, grid, tree or tree-grid
 * view; the name checks and the naming happen in their base. NamedViewDialog is the second family:
 * a name box over a checklist, whose OK handler rejects a blank or already used name, then calls
 * CreateView and names the result. The toolbar and tab dialogs fill that checklist in their
 * constructors and read the checked entries back in CreateView.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model.UI.TabView;
using VALRELIO.Runtime.Metadata.Model.UI.TreeGridView;
using VALRELIO.Runtime.Metadata.Model.UI.TreeView;
using VALRELIO.Studio.Common.Context;

namespace VALRELIO.Studio.Controls.Editor.Page
{
    /// <summary>
    /// 新建实体视图: 一个分组, 所选字段(主键除外)各一个表单字段, 尚未放入布局表格
    /// </summary>
    public class NewEntityViewDialog : DataViewDialog
    {
        public NewEntityViewDialog(IPageInfo pageInfo, bool isModified)
            : base(pageInfo, isModified, "entityView", "添加 EntityView")
        {
        }

        /// <summary>
        /// Every form field goes into one category named Category; fields for which CreateFormField
        /// returns null are dropped before numbering, so Order stays 0, 1, 2 with no gaps.
        /// </summary>
        protected override IBaseView CreateView(string dataSource, List<IDataFieldInfo> fields)
        {
            var view = new EntityViewInfo { DataSource = dataSource };
            var category = PageUIUtils.CreateEntityCategoryInfo();
            category.Name = "Category";
            foreach (var field in fields.Select(f => PageUIUtils.CreateFormField(f, false)).Where(f => f != null))
            {
                field.Order = category.Fields.Count;
                category.Fields.Add(field);
            }
            view.Categories.Add(category);
            return view;
        }
    }

    /// <summary>
    /// 新建表格视图: 所选字段各一列, 带一个工具栏分组
    /// </summary>
    public class NewGridViewDialog : DataViewDialog
    {
        public NewGridViewDialog(IPageInfo pageInfo, bool isModified)
            : base(pageInfo, isModified, "gridView", "添加 GridView")
        {
        }

        /// <summary>
        /// Null until OK has produced a view.
        /// </summary>
        public GridViewInfo GridViewInfo
        {
            get { return (GridViewInfo)NewViewInfo; }
        }

        protected override IBaseView CreateView(string dataSource, List<IDataFieldInfo> fields)
        {
            var view = new GridViewInfo { DataSource = dataSource };
            foreach (var field in fields)
            {
                var column = PageUIUtils.CreateGridColumn(field);
                // Order equals the column's position: with three fields the columns get 0, 1 and
                // 2.
                column.Order = view.Columns.Count;
                view.Columns.Add(column);
            }
            // Adds one toolbar category built from the view name and an empty list of existing
            // categories.
            view.Toolbar.Add(PageUIUtils.CreateToolbarCategoryInfo(ViewName, new IMetadataObject[0]));
            return view;
        }
    }

    /// <summary>
    /// 新建树视图: 绑定数据项
    /// </summary>
    public class NewTreeViewDialog : DataViewDialog
    {
        public NewTreeViewDialog(IPageInfo pageInfo, bool isModified)
            : base(pageInfo, isModified, "treeView", "添加 TreeView")
        {
        }

        public TreeViewInfo TreeViewinfo
        {
            get { return (TreeViewInfo)NewViewInfo; }
        }

        protected override IBaseView CreateView(string dataSource, List<IDataFieldInfo> fields)
        {
            // The checked fields are ignored; only the data source is set.
            return new TreeViewInfo { DataSource = dataSource };
        }
    }

    /// <summary>
    /// 新建树形表格: 所选字段各一列
    /// </summary>
    public class NewTreeGridDialog : DataViewDialog
    {
        public NewTreeGridDialog(IPageInfo pageInfo, bool isModified)
            : base(pageInfo, isModified, "treeGrid", "添加 TreeGrid")
        {
        }

        protected override IBaseView CreateView(string dataSource, List<IDataFieldInfo> fields)
        {
            // Uses the same column numbering as the grid view but adds no toolbar category.
            var view = new TreeGridViewInfo { DataSource = dataSource };
            foreach (var field in fields)
            {
                var column = PageUIUtils.CreateGridColumn(field);
                column.Order = view.Columns.Count;
                view.Columns.Add(column);
            }
            return view;
        }
    }

    /// <summary>
    /// 名称加一个列表的新建视图对话框
    /// </summary>
    public class NamedViewDialog : NewViewDialogForm
    {
        protected readonly IPageInfo PageInfo;
        protected readonly TextBox tbName = new TextBox { Dock = DockStyle.Top };
        protected readonly CheckedListBox clbItems = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };
        private IBaseView _view;

        /// <summary>
        /// Subclasses fill clbItems after this base constructor runs; the name box starts with a
        /// suggestion built from baseName by CreateViewName.
        /// </summary>
        protected NamedViewDialog(IPageInfo pageInfo, string baseName, string title, string listTitle)
        {
            PageInfo = pageInfo;
            Text = title;
            Size = new System.Drawing.Size(380, 400);
            StartPosition = FormStartPosition.CenterParent;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            var btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            var btnOk = new Button { Text = "确定", DialogResult = DialogResult.OK };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);
            // Docked controls are laid out starting from the last one added: the buttons take the
            // bottom, then the name caption, name box and list caption stack down from the top,
            // and clbItems, added first, fills the space that remains.
            Controls.Add(clbItems);
            Controls.Add(new Label { Text = listTitle, Dock = DockStyle.Top });
            Controls.Add(tbName);
            Controls.Add(new Label { Text = "名称:", Dock = DockStyle.Top });
            Controls.Add(buttons);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            tbName.Text = ViewBindingHelper.CreateViewName<IBaseView>(pageInfo, baseName);
            btnOk.Click += (s, e) =>
            {
                string name = tbName.Text.Trim();
                // A name is rejected when it is blank after trimming or already used by a view of
                // the page, and no view is built in that case.
                if (name.Length == 0 || ViewBindingHelper.ExistsViewName(PageInfo, name))
                {
                    ViewBindingHelper.PromptNameExists(this, name);
                    return;
                }
                _view = CreateView();
                _view.Name = name;
            };
        }

        public override IBaseView NewViewInfo
        {
            get { return _view; }
        }

        protected virtual IBaseView CreateView()
        {
            return null;
        }
    }

    /// <summary>
    /// 新建工具栏视图: 勾选的分组类型各一个工具栏分组
    /// </summary>
    public class NewToolBarViewDialog : NamedViewDialog
    {
        public NewToolBarViewDialog(IPageInfo pageInfo, StudioContext context)
            : base(pageInfo, "toolbarView", "添加 ToolbarView", "工具栏分组:")
        {
            // Every CategoryType value is offered; only Normal starts checked.
            foreach (CategoryType type in System.Enum.GetValues(typeof(CategoryType)))
                clbItems.Items.Add(type, type == CategoryType.Normal);
        }

        protected override IBaseView CreateView()
        {
            var view = new ToolbarViewInfo();
            // Makes one category per checked type, in list order; each call receives the
            // categories added so far.
            foreach (CategoryType type in clbItems.CheckedItems)
            {
                var category = PageUIUtils.CreateToolbarCategoryInfo(tbName.Text.Trim(), view.Toolbar.ToArray());
                category.Type = type;
                view.Toolbar.Add(category);
            }
            return view;
        }
    }

    /// <summary>
    /// 新建选项卡视图: 勾选的视图各一页
    /// </summary>
    public class NewTabViewDialog : NamedViewDialog
    {
        public NewTabViewDialog(IPageInfo pageInfo, StudioContext context)
            : base(pageInfo, "tabView", "添加 TabView", "选项卡页中的视图:")
        {
            var used = ViewBindingHelper.GetInTabViewName(pageInfo);
            // Offers only views that are not tab views and are not already referenced by a tab
            // view, as reported by GetInTabViewName.
            foreach (var view in pageInfo.Views.Where(v => !(v is ITabViewInfo) && !used.Contains(v.Name)))
                clbItems.Items.Add(view.Name);
        }

        protected override IBaseView CreateView()
        {
            var view = new TabViewInfo();
            foreach (string name in clbItems.CheckedItems)
            {
                // Tabs are numbered from 1 in check order, so checking grid1 and entity1 gives
                // tab1 referring to grid1 and tab2 referring to entity1, each copying its view's
                // alias.
                var tab = new TabInfo { Name = "tab" + (view.Tabs.Count + 1), ViewRef = name };
                tab.Alias.Assign(PageInfo.Views[name].Alias);
                view.Tabs.Add(tab);
            }
            return view;
        }
    }
}
