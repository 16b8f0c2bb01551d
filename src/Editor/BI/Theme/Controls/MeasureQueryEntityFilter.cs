/*
 * Accepts every query model, and accepts a query dataset only when the engine resolves it and it
 * declares no parameters.
 */
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Query;
using VALRELIO.Runtime.Metadata.Engine;
using VALRELIO.Studio.Metadata.Engine;

namespace VALRELIO.Studio.Controls.Editor.BI.Theme.Controls
{
    class MeasureQueryEntityFilter : IMetadataFilter
    {
        #region IMetadataFilter 成员

        /// <summary>
        /// Any other object type reaches the final return and is rejected.
        /// </summary>
        public bool Accept(IMetadataDesigntimeEngine engine, string fullName, RootObjectType objectType)
        {
            if (objectType == RootObjectType.QueryModel)
            {
                return true;
            }
            else if (objectType == RootObjectType.QueryDataSet)
            {
                // A null engine or a blank name rejects the dataset before any lookup.
                if (engine == null || string.IsNullOrWhiteSpace(fullName))
                {
                    return false;
                }

                IQueryEntityInfo q = engine.TryGetObject<IQueryEntityInfo>(fullName);
                if (q == null)
                {
                    return false;
                }

                // A dataset with one or more parameters falls through to the final false.
                if (q.Parameters == null || q.Parameters.Length == 0)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion
    }
}
