/*
 * Keeps a flat list of the page views that a tab view's tabs point to, and copies later edits to
 * that list back onto the tab view. The constructor records the tab view, fills the list from its
 * tabs with events paused, and only then subscribes to its own ListChanged. After that, an add
 * creates a BizTabInfo and TabInfo pair on both the biz tab list and the target tab view. A remove
 * deletes the matching pair, takes the grid view off the page's Views, and drops its data source
 * from the page DataContext once no remaining view binds to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BizForm;
using VALRELIO.Runtime.Metadata.Model.UI.TabView;
using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Runtime.Metadata.Model.UI;

namespace VALRELIO.Studio.Controls.Editor.BizForm.Page
{
    internal class BizPageViewListWrapper : NoKeyNotifierList<IBizPageViewInfo>
    {
        private NoKeyNotifierList<IBizTabInfo> _tabs;
        /// <summary>
        /// The tab view whose biz-level Tabs and target ITabViewInfo.Tabs are both updated to match
        /// this list.
        /// </summary>
        private IBizTabViewInfo _tabView;

        public BizPageViewListWrapper(IBizTabViewInfo tabViewInfo)
            : base(null, string.Empty)
        {
            _tabs = tabViewInfo.Tabs;
            _tabView = tabViewInfo;

            // Init runs before the handler is attached, so filling the list from existing tabs is
            // not mirrored back as new tabs.
            Init();

            ListChanged += BizPageViewListWrapper_ListChanged;
        }

        void BizPageViewListWrapper_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Only changes raised by this list itself are mirrored; events with any other sender
            // are ignored.
            if (sender != this) return;

            switch (e.ActionType)
            {
                case ActionType.Add:
                    {
                        // The new runtime tab takes a copy of the grid view's alias as its caption
                        // and is wrapped in a BizTabInfo for the biz-level list.
                        var tabInfo = new TabInfo();
                        var gridViewInfo = e.NewValue as BizGridViewInfo;
                        var gridView = gridViewInfo.TargetView as GridViewInfo;
                        tabInfo.Alias.Assign(gridView.Alias);
                        var tab = new BizTabInfo(tabInfo);
                        // A non-negative Index inserts the tab at that position in both tab lists
                        // so they stay aligned; for example, Index 2 makes it the third tab in
                        // each. Otherwise it is appended to both. Only the insert path registers
                        // the grid view in the page's Views, and only when no view of that name is
                        // already there.
                        if (e.Index > -1)
                        {
                            var targetTab = _tabView.TargetView as ITabViewInfo;

                            try
                            {
                                // Events on the target tab list stay paused during the inserts;
                                // the finally block resumes them even if an insert throws.
                                targetTab.Tabs.BeginPauseEvent();
                                _tabView.Tabs.Insert(e.Index, tab);

                                (_tabView.TargetView as ITabViewInfo).Tabs.Insert(e.Index, tabInfo);
                                if (!_tabView.BizPage.TargetPage.Views.ContainsKey(gridView.Name))
                                {
                                    _tabView.BizPage.TargetPage.Views.Add(gridView);
                                }
                            }
                            finally
                            {
                                targetTab.Tabs.EndPauseEvent();
                            }
                        }
                        else
                        {
                            _tabView.Tabs.Add(tab);
                            (_tabView.TargetView as ITabViewInfo).Tabs.Add(tabInfo);
                        }
                        // Links the runtime tab to the grid view by name.
                        tabInfo.ViewRef = gridView.Name;
                        break;
                    }
                case ActionType.Remove:
                    {
                        var gridViewInfo = e.OldValue as IBizGridViewInfo;
                        // The tabs are copied to an array first because a matching tab is removed
                        // from _tabView.Tabs inside the loop.
                        var tabs = _tabView.Tabs.ToArray();
                        foreach (var tabInfo in tabs)
                        {
                            // Tabs are matched by RefView against the removed view's name; the
                            // break below means only the first match is removed.
                            if (tabInfo.RefView == gridViewInfo.TargetView.Name)
                            {
                                var index = _tabView.Tabs.IndexOf(tabInfo);
                                _tabView.Tabs.Remove(tabInfo);
                                var targetTab = _tabView.TargetView as ITabViewInfo;
                                try
                                {
                                    targetTab.Tabs.BeginPauseEvent();
                                    // Removes the runtime tab paired with the biz tab, with target
                                    // tab events paused until the finally block.
                                    targetTab.Tabs.Remove(tabInfo.TargetTab);
                                    var gridViewInfo1 = e.OldValue as BizGridViewInfo;
                                    var gridView1 = gridViewInfo1.TargetView as GridViewInfo;
                                    // The data source is read before the view is removed so it can
                                    // be checked for remaining users afterwards.
                                    var dataSourceObject = gridView1.DataSourceObject;
                                    gridViewInfo1.BizPage.TargetPage.Views.Remove(gridView1);
                                    if (dataSourceObject != null)
                                    {
                                        var haveReference = false;

                                        // Any remaining DataSouceBindingView bound to the same
                                        // data source object keeps it in the DataContext.
                                        foreach (var v in gridViewInfo1.BizPage.TargetPage.Views)
                                        {
                                            if (v is DataSouceBindingView && (v as DataSouceBindingView).DataSourceObject == dataSourceObject)
                                            {
                                                haveReference = true;
                                                break;
                                            }

                                        }

                                        if(!haveReference)
                                        {
                                            // With no view left using it, the data source is
                                            // removed from the page DataContext and from the Items
                                            // of every DataItem there; entries with null Items are
                                            // skipped.
                                            gridViewInfo1.BizPage.TargetPage.DataContext.Remove(dataSourceObject);
                                            foreach (DataItem dataContext in gridViewInfo1.BizPage.TargetPage.DataContext)
                                            {
                                                if (dataContext.Items == null)
                                                    continue;
                                                if (dataContext.Items.Contains(dataSourceObject))
                                                {
                                                    dataContext.Items.Remove(dataSourceObject);
                                                }
                                            }
                                        }
                                    }
                                }
                                finally
                                {
                                    targetTab.Tabs.EndPauseEvent();
                                }
                                break;
                            }
                        }
                        break;
                    }
                default:
                    break;
            }
        }

        public IBizTabViewInfo TargetTab
        {
            get { return _tabView; }
        }

        /// <summary>
        /// Always reports true, whatever the base list would otherwise report.
        /// </summary>
        public override bool NotifyEnabled
        {
            get
            {
                return true;
            }

        }

        /// <summary>
        /// Rebuilds the list from scratch with events paused. Tabs with a blank RefView, or whose
        /// BizRefView is null, add nothing. Each view that is added has its Owner set to the tab
        /// view's page.
        /// </summary>
        private void Init()
        {
            this.BeginPauseEvent();
            this.Clear();

            foreach (var tab in _tabView.Tabs)
            {
                if (string.IsNullOrWhiteSpace(tab.RefView))
                    continue;

                var content = tab.BizRefView;
                var owner = _tabView.BizPage as IOwnerAware;

                if (content != null)
                {
                    content.Owner = owner;
                    Add(content);
                }
            }
            this.EndPauseEvent();
        }
    }
}
