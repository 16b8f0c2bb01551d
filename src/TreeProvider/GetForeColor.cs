/*
 * Delegate that chooses a foreground color for any element object.
 */
using System.Drawing;

namespace VALRELIO.Studio.Controls.TreeProvider
{
    public delegate Color GetForeColor(object element);
}
