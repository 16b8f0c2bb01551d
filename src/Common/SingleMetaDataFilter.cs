/*
 * Accepts every metadata object except the one whose full name matches the stored name; the engine
 * and object type are ignored.
 */
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Studio.Metadata.Engine;

namespace VALRELIO.Studio.Controls.Common
{
    internal class SingleMetadataFilter : IMetadataFilter
    {
        private string _filterFullName;
        public SingleMetadataFilter(string filterFullName)
        {
            _filterFullName = filterFullName;
        }
        public bool Accept(IMetadataDesigntimeEngine engine, string fullName, RootObjectType objType)
        {
            // String == is an ordinal, case-sensitive comparison, so only the exact same spelling
            // is rejected.
            if (fullName == _filterFullName)
                return false;

            return true;
        }
    }
}
