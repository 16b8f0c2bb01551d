/*
 * Callback that picks a text color for any tree element object.
 */
using System.Drawing;

namespace VALRELIO.Studio.Controls.Common.Tree
{
    public delegate Color GetForeColorDelegate(object element);
}
