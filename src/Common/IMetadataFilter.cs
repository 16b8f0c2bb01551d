/*
 * Accepts or rejects a metadata item given its engine, full name and root object type; the enum
 * names the And and Or operators for composite filters.
 */
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Utils;
using VALRELIO.Studio.Metadata.Engine;

namespace VALRELIO.Studio.Controls.Common
{
    public interface IMetadataFilter
    {
        bool Accept(IMetadataDesigntimeEngine engine, string fullName, RootObjectType objectType);
    }

    public enum CompositeMetadataFilterOperator
    {
        And,
        Or
    }
}
