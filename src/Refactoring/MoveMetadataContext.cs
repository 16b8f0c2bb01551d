/*
 * Holds the state of the move-metadata wizard: the engine and the objects fixed at construction,
 * and a destination package that the wizard sets later.
 */
using System.Collections.Generic;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Studio.Metadata.Engine;

namespace VALRELIO.Studio.Controls.Refactoring
{
    /// <summary>
    /// 移动元数据向导的数据: 要移动的元数据和目标包
    /// </summary>
    public class MoveMetadataContext
    {
        public MoveMetadataContext(IMetadataDesigntimeEngine engine, IEnumerable<IRootMetadataObject> metadataObjects)
        {
            Engine = engine;
            // The sequence is copied into a new list, so later changes to the caller's collection
            // do not change what is moved; a null sequence throws from the List constructor.
            MetadataObjects = new List<IRootMetadataObject>(metadataObjects);
        }

        public IMetadataDesigntimeEngine Engine { get; private set; }

        public List<IRootMetadataObject> MetadataObjects { get; private set; }

        /// <summary>
        /// 目标包, 未选时为null
        /// </summary>
        public IProjectItem DestItem { get; set; }
    }
}
