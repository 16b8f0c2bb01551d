/*
 * Delegate that takes a persistent entity and returns an enumerable of persistent property infos.
 */
using System.Collections.Generic;
using VALRELIO.Runtime.Metadata.Model.Entity;

namespace VALRELIO.Studio.Controls.Editor.EntityRule.Common
{
    public delegate IEnumerable<IPersistentPropertyInfo> IPersistentEntityPropertiesFilterHandler(IPersistentEntityInfo entity);
}
