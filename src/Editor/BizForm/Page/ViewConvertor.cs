/*
 * Dispatches a metadata view to the converter for its component type and returns the WinForms
 * preview control that converter builds. Converters are created on first use and kept in a static
 * dictionary, so one instance per type serves every later call and any state a converter keeps is
 * shared by all views of that type. Subclasses only implement ConvertoControl, and ToControl
 * checks whether the view is hidden before calling it.
 */
namespace VALRELIO.Studio.Controls.Editor.BizForm.Page
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using VALRELIO.Runtime.Metadata.Model;
    using VALRELIO.Runtime.Metadata.Model.UI;
    using VALRELIO.Studio.Controls.Common;

    /// <summary>
    /// 表单设计器预览的 ViewConverter 的基类
    /// </summary>
    public abstract class ViewConvertor
    {
        /// <summary>
        /// 存储ViewConvert的集合
        /// </summary>
        private static Dictionary<ComponentType, ViewConvertor> viewConvertors =
            new Dictionary<ComponentType, ViewConvertor>();

        /// <summary>
        /// Converts some BaseView to System.Windows.Forms.Control.
        /// </summary>
        /// <param name="view">要转换的 view</param>
        /// <returns>返回转换之后的控件</returns>
        public static Control ToControl(BaseView view)
        {
            ViewConvertor convertor = null;

            if (!viewConvertors.ContainsKey(view.Type))
            {
                switch (view.Type)
                {
                    case ComponentType.EntityView:
                        convertor = new EntityConvertor();
                        break;
                    case ComponentType.GridView:
                        convertor = new GridConvertor();
                        break;
                    case ComponentType.QueryView:
                        convertor = new QueryConvertor();
                        break;
                    case ComponentType.TabControlView:
                        convertor = new TabControlConvertor();
                        break;
                    case ComponentType.ToolbarView:
                        convertor = new ToolbarViewConvertor();
                        break;
                    case ComponentType.TreeGridView:
                        convertor = new TreeGridViewConvertor();
                        break;
                    case ComponentType.TreeView:
                        convertor = new TreeViewConvertor();
                        break;
                    case ComponentType.TemplateView:
                        // Template views and unknown types get a blue placeholder panel. They
                        // return before caching, so no entry is stored for them and their Hidden
                        // property is never checked.
                        return new Panel { BackColor = Color.FromKnownColor(KnownColor.Blue) };
                    default:
                        return new Panel { BackColor = Color.FromKnownColor(KnownColor.Blue) };
                }

                // Only the listed types reach this line, so the dictionary holds a converter for
                // each of those types that has been converted at least once.
                viewConvertors.Add(view.Type, convertor);
            }

            convertor = viewConvertors[view.Type];
            Control returnControl = null;
            // A view whose "Hidden" property is true still takes up a slot, as an invisible
            // panel; a missing or empty one is shown (and is not added by reading it).
            if (view.Properties.Contains("Hidden") && Equals(view.Properties["Hidden"].Value, true))
            {
                returnControl = new Panel();
                returnControl.Visible = false;
            }
            else
            {
                // The subclass builds the whole preview; EntityConvertor, for example, returns a
                // padded panel of field groups.
                returnControl = convertor.ConvertoControl(view);
            }

            return returnControl;
        }

        /// <summary>
        /// 转换view为Control
        /// </summary>
        /// <param name="view">view</param>
        /// <returns>转后后的Control</returns>
        protected abstract Control ConvertoControl(BaseView view);

        /// <summary>
        /// 将 View 转为 ToolBar
        /// </summary>
        /// <returns>ToolBar</returns>
        protected virtual ToolStripContainer ToToolbar()
        {
            // The base toolbar is an empty ToolStripContainer; subclasses may override it.
            return new ToolStripContainer();
        }
    }
}
