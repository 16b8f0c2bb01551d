/*
 * Gives a tree what it needs to draw an element: its label, an image key into the settable
 * ImageList, its fore color, its font and its child list. The label and image-key calls also hand
 * back a string array through an out parameter.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;

namespace VALRELIO.Studio.Controls.Common.Tree
{
    public interface ITreeProvider
    {
        /// <summary>
        /// 取节点呈现标签字符串
        /// </summary>
        string GetLabel(object nodeElement, out string[] refProperties);

        /// <summary>
        /// 取节点图片索引
        /// </summary>
        string GetImageKey(object nodeElement, out string[] refProperties);

        Color GetForeColor(object nodeElement);
        Font GetFont(object nodeElement);

        ImageList Images { get; set; }

        IList GetChildren(object parentElement);
    }
}
