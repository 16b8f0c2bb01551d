/*
 * Builds a DevExpress tab control from tab view metadata, with one tab page per tab. Each page is
 * named after its tab, so that PageCovertor.SetLayout can later find the page and dock the
 * referenced view inside it. The header position and the initially selected page come from the
 * view's properties.
 */
using System.Windows.Forms;
using DevExpress.XtraTab;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model.UI.TabView;
using System.Globalization;

namespace VALRELIO.Studio.Controls.Editor.BizForm.Page
{
    public class TabControlConvertor : ViewConvertor
    {

        /// <summary>
        /// The page text is localised for the current culture. The Name is the key later used to
        /// look the page up.
        /// </summary>
        DevExpress.XtraTab.XtraTabPage ToTabCtrl(TabInfo tabCtr)
        {
            XtraTabPage pg = new XtraTabPage();
            pg.Text = tabCtr.Alias.GetValue(CultureInfo.CurrentCulture);
            pg.Name = tabCtr.Name;

            return pg;
        }


        protected override System.Windows.Forms.Control ConvertoControl(VALRELIO.Runtime.Metadata.Model.UI.BaseView view)
        {
            var tabView = view as TabViewInfo;
            XtraTabControl tabCtrl = new XtraTabControl();
            foreach (TabInfo tab in tabView.Tabs)
            {

                var xtraTab = ToTabCtrl(tab);
                tabCtrl.TabPages.Add(xtraTab);
            }


            tabCtrl.ClosePageButtonShowMode = DevExpress.XtraTab.ClosePageButtonShowMode.InActiveTabPageHeader;
            tabCtrl.HeaderButtonsShowMode = DevExpress.XtraTab.TabButtonShowMode.WhenNeeded;

            // The TabPosition property must exist. Values other than TOP and BOTTOM keep the
            // control's default header location.
            TabPosition tabInfo = (TabPosition)tabView.Properties["TabPosition"].Value;

            switch (tabInfo)
            {

                //控制父容器Item显示在顶部
                case TabPosition.TOP:
                    tabCtrl.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Top;
                    break;
                //控制父容器Item显示在底部
                case TabPosition.BOTTOM:
                    tabCtrl.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Bottom;
                    break;
                default:
                    break;
            }
            // ActiveTabIndex is parsed from its string form, so a value of "1" selects the second
            // page. The property must be present and numeric.
            int index = int.Parse(tabView.Properties["ActiveTabIndex"].Value.ToString());
            tabCtrl.SelectedTabPageIndex = index;
            tabCtrl.Text = tabView.Title.GetValue(CultureInfo.CurrentCulture);
            tabCtrl.Name = tabView.Name;
            return tabCtrl;
        }

    }
}
