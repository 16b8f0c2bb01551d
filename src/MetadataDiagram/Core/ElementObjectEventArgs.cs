using VALRELIO.Runtime.Metadata.Model.Entity;

namespace VALRELIO.Studio.Controls.MetadataDiagram.Core
{
    /// <summary>
    /// Named for entities, yet its argument type is ElementObjectEventArgs.
    /// </summary>
    public delegate void EntityEventHandler(object sender, ElementObjectEventArgs e);
}
