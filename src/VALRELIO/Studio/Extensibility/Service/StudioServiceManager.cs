/*
 * Process-wide service registry held in one list. Every read and write locks that list. Services
 * are stored as plain objects, so a lookup by T matches anything that implements T, not just what
 * was registered under T. Entries are never removed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace VALRELIO.Studio.Extensibility.Service
{
    /// <summary>
    /// 服务注册表：宿主在启动时注册服务，控件按接口类型取用。
    /// </summary>
    public static class StudioServiceManager
    {
        /// <summary>
        /// This list is also the lock object; its order is registration order, which GetService and
        /// GetServices rely on.
        /// </summary>
        private static readonly List<object> _services = new List<object>();

        /// <summary>
        /// 注册服务；同一实例只登记一次。
        /// </summary>
        public static void RegisterService<T>(T service) where T : class
        {
            if (service == null) throw new ArgumentNullException("service");
            lock (_services)
            {
                // Contains uses Equals, so registering an equal instance again neither duplicates
                // it nor moves it to the end.
                if (!_services.Contains(service)) _services.Add(service);
            }
        }

        /// <summary>
        /// 取最后注册的 T 类型服务，没有注册时返回 null。
        /// </summary>
        public static T GetService<T>() where T : class
        {
            lock (_services)
            {
                // When several services implement T, the most recently registered one wins.
                return _services.OfType<T>().LastOrDefault();
            }
        }

        /// <summary>
        /// 按注册顺序取全部 T 类型服务，没有注册时返回空数组。
        /// </summary>
        public static T[] GetServices<T>() where T : class
        {
            lock (_services)
            {
                // ToArray copies while the lock is held, so callers can iterate the result while
                // other threads register more services.
                return _services.OfType<T>().ToArray();
            }
        }
    }
}
