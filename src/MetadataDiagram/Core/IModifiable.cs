/*
 * Dirty tracking through a Modified event, an IsDirty flag and a Clean method.
 */
using System;

namespace VALRELIO.Studio.Controls.MetadataDiagram.Core
{
    public interface IModifiable
    {
        event EventHandler Modified;

        bool IsDirty { get; }

        void Clean();
    }
}
