/*
 * Helpers for walking up the owner chain of metadata objects.
 */
using System;
using VALRELIO.Runtime.Metadata.Model;

namespace VALRELIO.Runtime.Metadata.Utils
{
    public static class MetadataUtils
    {
        /// <summary>
        /// 自本对象起沿所有者向上找第一个 T 类型的对象
        /// </summary>
        public static T GetParent<T>(IOwnerAware obj) where T : class
        {
            return obj.GetParent<T>();
        }

        /// <summary>
        /// 同上; 对象不是 IOwnerAware 时为 null
        /// </summary>
        public static T GetParent<T>(object obj) where T : class
        {
            // Any other object yields null instead of throwing, so callers can pass arbitrary
            // values.
            var aware = obj as IOwnerAware;
            return aware == null ? null : aware.GetParent<T>();
        }

        /// <summary>
        /// 自本对象起沿所有者向上找第一个 parentType 类型的对象
        /// </summary>
        public static object GetParent(IOwnerAware obj, Type parentType)
        {
            // The walk starts at obj itself, so an object of parentType is returned as its own
            // parent. It stops after the first object whose Owner is null.
            for (IOwnerAware current = obj; current != null; current = current.Owner)
            {
                if (parentType.IsInstanceOfType(current)) return current;
            }
            return null;
        }
    }
}
