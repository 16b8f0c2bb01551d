/*
 * Accepts a metadata object only when the design-time engine can resolve it by full name and its
 * extended data holds the configured key and value pair; the object type argument is not
 * consulted.
 */
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Studio.Metadata.Engine;
using VALRELIO.Runtime.Metadata.Engine;

namespace VALRELIO.Studio.Controls.Common
{
    public class ExtendDataMetadataFilter : IMetadataFilter
    {
        private string _ExtendDataKey;
        private string _ExtendDataValue;

        public ExtendDataMetadataFilter(string extendDataKey, string extendDataValue)
        {
            _ExtendDataKey = extendDataKey;
            _ExtendDataValue = extendDataValue;
        }

        #region IMetadataFilter Members

        public bool Accept(IMetadataDesigntimeEngine engine, string fullName, RootObjectType objectType)
        {
            // A name the engine cannot resolve gives false rather than an exception.
            IRootMetadataObject table = engine.TryGetObject(fullName);
            if (table != null)
            {
                if (table.ExtData.HasExtendData(_ExtendDataKey, _ExtendDataValue))
                    return true;
            }
            return false;
        }

        #endregion
    }
}
