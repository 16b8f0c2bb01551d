/*
 * Converts toolbar metadata into WinForms tool strips. ToToolBar puts one strip per category into
 * a ToolStripContainer where only the top panel is used. ToToolStrip builds a single strip by
 * category type: Action categories get a PageToolStrip, and other categories get their non-hidden
 * items through ToolStripConvertor, with icons loaded through the shared PageCovertor.context.
 * GridConvertor calls ToToolStrip directly for grid toolbars.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI.Actions;
using VALRELIO.Studio.Controls.Editor;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Common;
using VALRELIO.Studio.Common.Context;
using System.Drawing;
using System.Resources;

namespace VALRELIO.Studio.Controls.Editor.BizForm.Page
{
    public class ToolbarViewConvertor : ViewConvertor
    {
        public static ToolStripContainer ToToolBar(MetadataList<IToolbarCategoryInfo> toolbar)
        {
            // The side and bottom panels and the content panel are hidden, so the container shows
            // only the top panel's strips.
            var container = new ToolStripContainer();
            container.LeftToolStripPanelVisible = false;
            container.BottomToolStripPanelVisible = false;
            container.RightToolStripPanelVisible = false;
            container.ContentPanel.Visible = false;

            foreach (var category in toolbar)
            {

                var toolStrip = ToToolStrip(category);
                // The height is reassigned on each pass, so the container ends up as tall as the
                // last category's strip.
                container.Height = toolStrip.Height;
                toolStrip.GripStyle = ToolStripGripStyle.Hidden;
                if (category.Type == CategoryType.Fill)
                {

                    toolStrip.Dock = DockStyle.Top;
                }

                // The final Dock is decided here and replaces any earlier setting. A single
                // category fills and stretches across the top panel, while two or more line up
                // docked left.
                if (toolbar.Count == 1  )
                {
                    toolStrip.Dock = DockStyle.Fill;
                    toolStrip.Stretch = true;
                }
                else
                {                    
                    toolStrip.Dock = DockStyle.Left;                    
                }             
                container.TopToolStripPanel.Controls.Add(toolStrip);

            }


            return container;

        }
        public static  ToolStrip ToToolStrip(IToolbarCategoryInfo category)
        {
            ToolStrip toolstrip = null;

            // Action categories become a PageToolStrip, and their Items are not converted here.
            if (category.Type == CategoryType.Action)
            {
                toolstrip = new PageToolStrip();
            }
            else
            {
                toolstrip = new ToolStrip();

                if (category.Type == CategoryType.Fill)
                {
                    toolstrip.Items.Add(new ToolStripFillItem());
                }

                foreach (var item in category.Items)
                {
                    // A Hidden property, when present, must be a bool; true drops the item.
                    if (item.Properties.ContainsKey("Hidden") && (bool)item.Properties["Hidden"].Value)
                    {
                        continue;
                    }
                    var itemCtr = ToolStripConvertor.ToToolStripItem(item);
                    if (item.Properties.ContainsKey("Icon"))
                    {
                        var imagetext = item.Properties["Icon"].Value as string;
                        if (!string.IsNullOrWhiteSpace(imagetext))
                        {
                            // Any failure while loading the icon is swallowed, and the item is
                            // still added, just without an image.
                            try
                            {
                                itemCtr.Image = BizPageUtils.GetActionImage(PageCovertor.context, imagetext);
                            }
                            catch
                            {
                            }
                        }
                    }
                   
                    toolstrip.Items.Add(itemCtr);
                }
            }

            // Action and Fill strips dock to the bottom, WindowsComponent strips dock to the top,
            // and any other type keeps the default.
            switch (category.Type)
            {
                case CategoryType.Action:
                case CategoryType.Fill:
                    toolstrip.Dock = DockStyle.Bottom;
                    break;
                case CategoryType.WindowsComponent:
                    toolstrip.Dock = DockStyle.Top;

                    break;

            }
            return toolstrip;
        }
        protected override System.Windows.Forms.Control ConvertoControl(VALRELIO.Runtime.Metadata.Model.UI.BaseView view)
        {
            var toolView = view as ToolbarViewInfo;
            // Any view that is not a ToolbarViewInfo is rejected with an exception instead of
            // producing an empty toolbar.
            if (toolView == null)
            {
                throw new Exception("视图不能为空！");
            }
            return ToToolBar(toolView.Toolbar);
        }
    }
}
