/*
 * The current selection, given as a non-generic list of objects with a separate count.
 */
using System.Collections.Generic;

namespace VALRELIO.Studio.Controls.IStudio.Actions
{
    public interface IStructSelection
    {
        System.Collections.IList SelectedObjects { get; }

        int SelectedCount { get; }
    }
}
