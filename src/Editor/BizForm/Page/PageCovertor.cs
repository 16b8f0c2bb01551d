/*
 * Turns page metadata into a preview control. ToUserCtrl stores the page, then builds one control
 * per view, keyed by view name. SetLayout paints the page's layout template and places each part's
 * views inside the matching part control. It then moves the view referenced by each tab into its
 * tab page. The constructor stores the studio context in a static field that the grid and toolbar
 * convertors read as well.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTab;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Controls.Editor;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Studio.Controls.Editor.Page;
using VALRELIO.Runtime.Metadata.Model.Query;
using System.Drawing.Design;
using System.ComponentModel;
using VALRELIO.Runtime.Metadata.Model.UI.TabView;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using VALRELIO.Studio.Common;
using VALRELIO.Studio.Common.Context;
namespace VALRELIO.Studio.Controls.Editor.BizForm.Page
{
    public class PageCovertor
    {
        #region 如果是表单可以调用的喔

         /// <summary>
         /// This is static, so every convertor uses the context of the most recently constructed
         /// PageCovertor.
         /// </summary>
         internal static StudioContext context;
        public PageCovertor(StudioContext context)
        {
          PageCovertor.context = context;
        }
        /// <summary>
        /// ToUserCtrl assigns this before SetLayout and GetViewControl read it.
        /// </summary>
        private IPageInfo page;
        protected Control SetLayout(Dictionary<string, Control> ctrls)
        {
            // With no template, an empty Panel is returned and none of the view controls are
            // placed.
            if (string.IsNullOrWhiteSpace(this.page.Layout.Template))
            {
                return new Panel();
            }
            BizFormLayoutPrevUtil previewCtr = new BizFormLayoutPrevUtil(ctrls);
            //读取布局模板信息
            var layoutModel = LayoutUtil.GetLayoutModelFromVmTemplate(context, this.page.Layout.Template);
            if (layoutModel == null)
            {
                // Callers get null, not an empty panel, when the template yields no layout model.
                return null;
            }
            //绘制布局
            previewCtr.PaintParts(layoutModel);
            //添加View并调整大小
            Dictionary<Control, List<Control>> parentCtrs = new Dictionary<Control, List<Control>>();
            foreach (PartInfo part in this.page.Layout.Parts)
            {

                // Part controls are looked up recursively by the name "part_" plus the part name.
                // A part with no painted control is skipped, and its views are left unplaced.
                var findContrs = previewCtr.Panel.Controls.Find("part_" + part.Name, true);
                if (findContrs.Length == 0) continue;
                var partCtrl = findContrs[0];

                // The views are collected in reverse. WinForms docks controls in reverse z-order,
                // so stacking them this way leaves ViewNames[0] at the top of the part.
                for (int i = part.ViewNames.Count - 1; i >= 0; i--)
                {
                    var viewName = part.ViewNames[i];
                    if (!parentCtrs.ContainsKey(partCtrl))
                    {
                        parentCtrs.Add(partCtrl, new List<Control>());
                    }
                    // Every view name listed in a part must exist in page.Views; otherwise the
                    // dictionary indexer throws.
                    var viewCtrl = ctrls[viewName];
                    viewCtrl.Dock = part.ViewNames.Count > 1 ? DockStyle.Top : DockStyle.Fill;
                    // The part's Height property is required. A value of zero or less keeps the
                    // height painted from the template, and a positive value such as 200 resizes
                    // the part.
                    var height = Convert.ToInt32(part.Properties["Height"].Value);
                    partCtrl.Height = height > 0 ? height : partCtrl.Height;
                    parentCtrs[partCtrl].Add(viewCtrl);

                }

            }
            // Layout is suspended so the part controls are filled in one pass.
            previewCtr.Panel.SuspendLayout();
            foreach (var ctrlParent in parentCtrs.Keys)
            {
                ctrlParent.Controls.AddRange(parentCtrs[ctrlParent].ToArray());
            }
            parentCtrs.Clear();

            // This second pass runs after the part placement. Adding a referenced view to a tab
            // page moves it out of any part it was placed in, because a control has only one
            // parent.
            foreach (BaseView view in this.page.Views)
            {
                //add tab view
                if (view.Type == ViewType.TabView)
                {
                    var tabInfo = view as TabViewInfo;
                    var tabCtr = ctrls[tabInfo.Name];
                    foreach (TabInfo tabPage in tabInfo.Tabs)
                    {
                        // Tab pages are found by the TabInfo name, which TabControlConvertor
                        // assigns as the page's Name.
                        var tf = tabCtr.Controls.Find(tabPage.Name, true);
                        if (tf.Length > 0)
                        {
                            ctrls[tabPage.ViewRef].Dock = DockStyle.Fill;
                            tf[0].Controls.Add(ctrls[tabPage.ViewRef]);
                        }
                    }


                }


            }


            previewCtr.Panel.ResumeLayout();



            return previewCtr.Panel;
        }


        /// <summary>
        /// The order matters: the page must be stored before the view controls are built and laid
        /// out.
        /// </summary>
        public Control ToUserCtrl(IPageInfo page)
        {
            this.page = page;
            Dictionary<string, Control> ctrs = this.GetViewControl();

            return this.SetLayout(ctrs);
        }


        private Dictionary<string, Control> GetViewControl()
        {
            Dictionary<string, Control> viewControlMapping = new Dictionary<string, Control>();
            foreach (BaseView view in page.Views)
            {

                var ctrl = ViewConvertor.ToControl(view);
                // Add throws if two views share a name, so view names must be unique within a
                // page.
                viewControlMapping.Add(view.Name, ctrl);

            }
            return viewControlMapping;
        }


        #endregion


    }

}
