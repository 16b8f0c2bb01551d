/*
 * Accepts an object only when the engine given at construction says its full name does not come
 * from a referenced engine or referenced assembly. The engine and object type passed to Accept are
 * ignored.
 */
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Studio.Metadata.Engine;

namespace VALRELIO.Studio.Controls.Common.BizMetadataSelect
{
    /// <summary>
    /// 排除引用引擎中对象过滤器
    /// </summary>
    public class RefEngineFilter : IMetadataFilter
    {
        private IMetadataDesigntimeEngine _currentEngine;

        public RefEngineFilter(IMetadataDesigntimeEngine engine)
        {
            _currentEngine = engine;
        }

        public bool Accept(IMetadataDesigntimeEngine engine, string fullName, RootObjectType objectType)
        {
            return !_currentEngine.IsFromRefEngineOrRefAssembly(fullName);
        }
    }
}
