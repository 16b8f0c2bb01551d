/*
 * Deletes the state items that refer to components being removed from a page. Each public method
 * turns the components it is given into the reference names that state items use, and passes them
 * to Clear. Clear then strips every matching item from every state of the page. Callers pick the
 * method that matches what is being deleted: whole views, toolbar categories, entity categories,
 * grid columns, or plain metadata objects.
 */
using System.Collections.Generic;
using System.Linq;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model.UI.TabView;

namespace VALRELIO.Studio.Controls.Editor.Page.States
{
    /// <summary>
    /// 删除组件时清除页面各状态中引用它们的状态项(引用名: 视图、分组、字段、工具栏项名, 表格列为 表格名.列名)
    /// </summary>
    public class PageStateHelper
    {
        /// <summary>
        /// The page whose states are cleaned. If it is null, every Clear call returns without doing
        /// anything.
        /// </summary>
        private readonly IPageInfo _pageInfo;

        public PageStateHelper(IPageInfo pageInfo)
        {
            _pageInfo = pageInfo;
        }

        public void ClearViewsState(IEnumerable<IBaseView> views)
        {
            foreach (var view in views)
            {
                // Each view is cleared on its own pass. The names are the view's own name and its
                // toolbar names, plus whatever its interfaces add: categories and fields, columns
                // prefixed by the view name (grid "g" with column "c" gives "g.c"), or tab names.
                // A view that implements several of these interfaces collects every matching set.
                var names = new List<string> { view.Name };
                names.AddRange(ToolbarNames(view.Toolbar));
                if (view is IEntityViewInfo) names.AddRange(CategoryNames(((IEntityViewInfo)view).Categories));
                if (view is IGridViewInfo) names.AddRange(((IGridViewInfo)view).Columns.Select(c => view.Name + "." + c.Name));
                if (view is ITabViewInfo) names.AddRange(((ITabViewInfo)view).Tabs.Select(t => t.Name));
                Clear(names);
            }
        }

        public void ClearToolBar(IEnumerable<IToolbarCategoryInfo> categories)
        {
            Clear(ToolbarNames(categories));
        }

        public void ClearEntityViewFields(IEnumerable<IEntityCategoryInfo> categories)
        {
            Clear(CategoryNames(categories));
        }

        public void ClearGridViewColumns(IEnumerable<IGridColumnInfo> columns, string gridName)
        {
            // Null columns are skipped so the join never dereferences null. The prefix must match
            // the grid name that was used when the items were created.
            Clear(columns.Where(c => c != null).Select(c => gridName + "." + c.Name));
        }

        public void ClearBaseComponent(IEnumerable<IMetadataObject> components)
        {
            Clear(components.Select(c => c.Name));
        }

        private static IEnumerable<string> ToolbarNames(IEnumerable<IToolbarCategoryInfo> categories)
        {
            // A category contributes its own name followed by each of its items' names, so
            // deleting a category also clears the states of every item in it.
            return categories.SelectMany(c => new[] { c.Name }.Concat(c.Items.Select(i => i.Name)));
        }

        private static IEnumerable<string> CategoryNames(IEnumerable<IEntityCategoryInfo> categories)
        {
            return categories.SelectMany(c => new[] { c.Name }.Concat(c.Fields.Select(f => f.Name)));
        }

        private void Clear(IEnumerable<string> names)
        {
            if (_pageInfo == null) return;
            // The set gives constant-time lookups and folds duplicate names. An empty input
            // removes nothing.
            var set = new HashSet<string>(names);
            // ToArray takes a snapshot of the matches before removing them, because removing from
            // Items while the Where query still enumerates it would break the enumeration.
            foreach (var state in _pageInfo.States)
                foreach (var item in state.Items.Where(i => set.Contains(i.ReferenceName)).ToArray())
                    state.Items.Remove(item);
        }
    }
}
