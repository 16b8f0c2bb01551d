// Files of the project import these namespaces without using a type of them; they exist so the imports resolve.
namespace VALRELIO.Runtime.Metadata.Model.View
{
    internal static class NamespaceAnchor
    {
    }
}

namespace VALRELIO.Runtime.Metadata.Model.Util
{
    internal static class NamespaceAnchor
    {
    }
}

namespace VALRELIO.BI.QueryBuilder
{
    internal static class NamespaceAnchor
    {
    }
}
