/*
 * Paints tool strips with the professional renderer's look, except that background and border are
 * drawn only for drop-down strips. Any other strip using it gets neither. A single shared instance
 * is created once in the static field and handed out through Default, since the constructor is
 * private.
 */
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace VALRELIO.Studio.Controls.MetadataDiagram.DiagramEditor
{
    public class ToolStripSimplifiedRenderer : ToolStripProfessionalRenderer
    {
        #region 成员变量
        /// <summary> The renderer </summary>
        private static ToolStripSimplifiedRenderer renderer = new ToolStripSimplifiedRenderer();
        #endregion

        #region 构造函数
        /// <summary>生成器被标记为私有的，因此使该类成为单例的</summary>
        private ToolStripSimplifiedRenderer()
            : base()
        {
        }
        #endregion

        /// <summary>
        /// 获取渲染器实例
        /// </summary>
        public static ToolStripSimplifiedRenderer Default
        {
            get
            {
                return renderer;
            }
        }

        #region 重写保护方法
        /// <summary>
        /// OnRenderToolStripBackground
        /// </summary>
        /// <param name="e">
        /// The e
        /// </param>
        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            // Only drop-down strips reach the base painter; any other ToolStrip gets no background
            // fill from this renderer.
            if (e.ToolStrip is ToolStripDropDown)
            {
                base.OnRenderToolStripBackground(e);
            }
        }

        /// <summary>
        /// OnRenderToolStripBorder
        /// </summary>
        /// <param name="e">
        /// The e
        /// </param>
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            // Same filter as the background: borders are drawn only around drop-downs.
            if (e.ToolStrip is ToolStripDropDown)
            {
                base.OnRenderToolStripBorder(e);
            }
        }
        #endregion
    }
}
