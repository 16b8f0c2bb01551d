/*
 * Two shared 16×16 bitmaps left blank; every reader receives the same static Image instance.
 */
using System.Drawing;

namespace VALRELIO.Studio.Extensibility.ExtInfo.FrameInfo
{
    /// <summary>
    /// 设计器框架的公共图标（空白占位图）。
    /// </summary>
    public static class IStudioResource
    {
        public static readonly Image ImagePackage = new Bitmap(16, 16);

        public static readonly Image ImageBizForm = new Bitmap(16, 16);
    }
}
