/*
 * Identity of a diagram element: name, full name, namespace and element kind, plus the dirty
 * tracking it inherits from IModifiable.
 */
namespace VALRELIO.Studio.Controls.MetadataDiagram.Core
{
    public interface IElementObject : IModifiable
    {
        string Name { get; }

        string FullName { get; }

        string Namespace { get; }

        ElementObjectType MetaDataType { get;}        
    }
}
