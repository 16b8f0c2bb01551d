/*
 * Accepts or rejects an entity property for mapping to a given dimension.
 */
using VALRELIO.Runtime.Metadata.Model.BI;
using VALRELIO.Runtime.Metadata.Model.Entity;

namespace VALRELIO.Studio.Controls.Editor.BI
{
    public interface IMeasureDimMappingPropertyFilter
    {
        bool Accept(IDimInfo dimInfo, IPropertyInfo property);
    }
}
