/*
 * Holds a parent and a child BizEntityInfo; as a struct, assigning it copies the two references,
 * not the entities.
 */
using VALRELIO.Runtime.Metadata.Model.BizForm;

namespace VALRELIO.Studio.Controls.Editor.BizForm
{
    struct BizEntityWrapper
    {
        /// <summary>
        /// 从父实体
        /// </summary>
        public BizEntityInfo ParentEntity;
        /// <summary>
        /// 细粒度实体
        /// </summary>
        public BizEntityInfo ChildEntity;

    }
}
