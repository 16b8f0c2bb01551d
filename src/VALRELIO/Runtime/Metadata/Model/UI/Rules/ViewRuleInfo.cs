/*
 * Metadata for view rules: each ViewRuleInfo is tied to a data item through DataSource and holds
 * an ordered list of items. Each item sets one property of one target to a string value, and the
 * target can be a grid, grid column, entity view, entity view column or action. Both the rule and
 * each item carry IsInherited, and every setter goes through SetValue rather than writing its
 * field directly.
 */
namespace VALRELIO.Runtime.Metadata.Model.UI.Rules
{
    /// <summary>
    /// 视图规则项的作用对象
    /// </summary>
    public enum ViewRuleItemType
    {
        /// <summary>
        /// Tells which kind of component an item's Target names.
        /// </summary>
        GridViewRule, GridViewColumnRule, EntityViewRule, EntityViewColumnRule, ActionRule
    }

    /// <summary>
    /// 视图规则: 随数据项(DataSource)变化设置视图、列、字段或动作的属性
    /// </summary>
    public interface IViewRuleInfo : IMetadataObject, IInheritSupport
    {
        string DataSource { get; set; }
        MetadataList<ViewRuleItemInfo> Items { get; }
    }

    public class ViewRuleInfo : AbstractMetadataObject, IViewRuleInfo
    {
        private string _dataSource;
        private bool _isInherited;
        private readonly MetadataList<ViewRuleItemInfo> _items;

        public ViewRuleInfo()
        {
            // Created once from this rule and the member name Items, and exposed without a setter,
            // so callers edit its contents rather than replace the list.
            _items = new MetadataList<ViewRuleItemInfo>(this, "Items");
        }

        public string DataSource
        {
            get { return _dataSource; }
            set { SetValue(ref _dataSource, value); }
        }

        public bool IsInherited
        {
            get { return _isInherited; }
            set { SetValue(ref _isInherited, value); }
        }

        public MetadataList<ViewRuleItemInfo> Items { get { return _items; } }
    }

    /// <summary>
    /// 视图规则项: 把目标组件(Target)的属性(Property)设为值(Value)
    /// </summary>
    public class ViewRuleItemInfo : AbstractMetadataObject, IInheritSupport
    {
        private ViewRuleItemType _type;
        private string _target;
        private string _property;
        private string _value;
        private bool _isInherited;

        public ViewRuleItemType Type
        {
            get { return _type; }
            set { SetValue(ref _type, value); }
        }

        public string Target
        {
            get { return _target; }
            set { SetValue(ref _target, value); }
        }

        public string Property
        {
            get { return _property; }
            set { SetValue(ref _property, value); }
        }

        /// <summary>
        /// Stored as text, whatever the type of the property it sets.
        /// </summary>
        public string Value
        {
            get { return _value; }
            set { SetValue(ref _value, value); }
        }

        public bool IsInherited
        {
            get { return _isInherited; }
            set { SetValue(ref _isInherited, value); }
        }
    }
}
