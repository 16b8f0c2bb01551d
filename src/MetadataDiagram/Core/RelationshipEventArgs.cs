namespace VALRELIO.Studio.Controls.MetadataDiagram.Core
{
    /// <summary>
    /// Standard (sender, e) shape, with RelationshipEventArgs as data.
    /// </summary>
    public delegate void RelationshipEventHandler(object sender, RelationshipEventArgs e);
}
