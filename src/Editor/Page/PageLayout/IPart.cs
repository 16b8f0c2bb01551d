/*
 * A named layout part with a layout type; Parts has a getter only, so callers change the list
 * rather than replace it.
 */
using System.Collections.Generic;

namespace VALRELIO.Studio.Controls.Editor.Page.PageLayout
{
    public interface IPart
    {
        string Name { get; set; }

        LayoutType Layout { get; set; }

        List<LayoutPart> Parts { get; }
    }
}
