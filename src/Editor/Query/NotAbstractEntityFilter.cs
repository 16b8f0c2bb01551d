/*
 * Metadata filter that accepts persistent entities unless they are marked abstract. It rejects
 * every other root object type before any lookup.
 */
using VALRELIO.Studio.Metadata.Engine;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Engine;

namespace VALRELIO.Studio.Controls.Editor.Query
{
    class NotAbstractEntityFilter : IMetadataFilter
    {
        #region IMetadataFilter 成员

        public bool Accept(IMetadataDesigntimeEngine engine, string fullName, RootObjectType objectType)
        {
            if (objectType != RootObjectType.PersistentEntity)
            {
                return false;
            }
            IPersistentEntityInfo entity = engine.TryGetObject<IPersistentEntityInfo>(fullName);
            // An entity the engine cannot load is still accepted, so only entities known to be
            // abstract are left out.
            if (entity == null)
            {
                return true;
            }
            return !entity.IsAbstracted;
        }

        #endregion
    }
}
