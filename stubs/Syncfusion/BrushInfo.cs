// Stand-in for Syncfusion.Drawing.BrushInfo, written from this project's callers: a solid cell background.
using System.Drawing;

namespace Syncfusion.Drawing
{
    public class BrushInfo
    {
        public BrushInfo(Color color)
        {
            BackColor = color;
        }

        public Color BackColor { get; private set; }
    }
}
