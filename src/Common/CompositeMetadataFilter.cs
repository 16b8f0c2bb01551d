/*
 * Combines filters under one operator; null filters are skipped when added. Accept evaluates them
 * in the order they were added.
 */
using System.Collections.Generic;
using System.Linq;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Studio.Metadata.Engine;

namespace VALRELIO.Studio.Controls.Common
{
    /// <summary>
    /// 组合过滤器: And 时全部过滤器都接受才接受, Or 时任一接受即接受; 没有过滤器时全部接受
    /// </summary>
    public class CompositeMetadataFilter : IMetadataFilter
    {
        private readonly CompositeMetadataFilterOperator _operator;
        private readonly List<IMetadataFilter> _filters = new List<IMetadataFilter>();

        public CompositeMetadataFilter(CompositeMetadataFilterOperator op)
        {
            _operator = op;
        }

        public void AddFilter(IMetadataFilter filter)
        {
            if (filter != null)
                _filters.Add(filter);
        }

        public bool Accept(IMetadataDesigntimeEngine engine, string fullName, RootObjectType objectType)
        {
            // Without this, Or over an empty list would reject everything, while And would accept.
            if (_filters.Count == 0)
                return true;
            // All stops at the first rejection and Any at the first acceptance, so later filters
            // may never be called.
            return _operator == CompositeMetadataFilterOperator.And
                ? _filters.All(f => f.Accept(engine, fullName, objectType))
                : _filters.Any(f => f.Accept(engine, fullName, objectType));
        }
    }
}
