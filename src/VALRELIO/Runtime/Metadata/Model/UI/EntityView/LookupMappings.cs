/*
 * Holds the parameter mappings of a lookup page: an unkeyed list of pairs, each linking a value on
 * this page (Source) to a parameter of the lookup page (Target), with a ParameterType.
 */
namespace VALRELIO.Runtime.Metadata.Model.UI.EntityView
{
    /// <summary>
    /// 参照页的参数映射: 本页数据(Source)与参照页参数(Target)
    /// </summary>
    public class LookupMappings : Listener.ValueChangeNotifier
    {
        /// <summary>
        /// Created with this object as owner and the name "Items". The property is read-only, so
        /// only the list's contents change.
        /// </summary>
        private readonly NoKeyNotifierList<LookupMappingInfo> _items;

        public LookupMappings()
        {
            _items = new NoKeyNotifierList<LookupMappingInfo>(this, "Items");
        }

        public NoKeyNotifierList<LookupMappingInfo> Items { get { return _items; } }
    }

    public class LookupMappingInfo : Listener.ValueChangeNotifier
    {
        private string _source;
        private string _target;
        /// <summary>
        /// Defaults to ParameterType.String, which is 0, when not set.
        /// </summary>
        private ParameterType _type;

        public string Source
        {
            get { return _source; }
            set { SetValue(ref _source, value); }
        }

        public string Target
        {
            get { return _target; }
            set { SetValue(ref _target, value); }
        }

        public ParameterType Type
        {
            get { return _type; }
            set { SetValue(ref _type, value); }
        }
    }
}
