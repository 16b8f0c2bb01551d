/*
 * Defines page components as metadata. Each component has a type, a property list and an event
 * list, and can be marked as inherited from a parent page. ComponentPropertyList creates a missing
 * property when it is read by name, seeding its value from CompPropertyRegistry for the owning
 * component's type. BaseComponent.GetProperty only looks up and never adds. Choosing between the
 * indexer and GetProperty therefore decides whether a read changes the list.
 */
using System.Linq;
using System.Xml.Serialization;

namespace VALRELIO.Runtime.Metadata.Model.UI
{
    /// <summary>
    /// 可从父页面继承的对象
    /// </summary>
    public interface IInheritSupport
    {
        bool IsInherited { get; set; }
    }

    /// <summary>
    /// 有次序的组件
    /// </summary>
    public interface IOrderComponent
    {
        int Order { get; set; }
    }

    /// <summary>
    /// 组件属性: 名称和值
    /// </summary>
    public interface IComponentPropertyInfo : IMetadataObject
    {
        object Value { get; set; }
        object DefaultValue { get; set; }
        string ObjectPath { get; }
    }

    public class ComponentPropertyInfo : AbstractMetadataObject, IComponentPropertyInfo
    {
        public const string PROPERTY_NAME_VALUE = "Value";
        private object _value;
        private object _defaultValue;

        public object Value
        {
            get { return _value; }
            set { SetValue(ref _value, value); }
        }

        public object DefaultValue
        {
            get { return _defaultValue; }
            set { SetValue(ref _defaultValue, value); }
        }
    }

    /// <summary>
    /// 组件属性集合: 按名称取属性时, 没有的属性随即加入(值为所属组件类型配置的默认值)
    /// </summary>
    public class ComponentPropertyList : MetadataList<IComponentPropertyInfo>
    {
        /// <summary>
        /// Hides the base string indexer. This version applies only when the list is used as
        /// ComponentPropertyList, not through a base-typed reference.
        /// </summary>
        public new IComponentPropertyInfo this[string name]
        {
            get
            {
                int index = IndexOfKey(name);
                if (index >= 0) return this[index];
                // When the list has no owner, or the owner is not a component, the new property's
                // value is null instead of a registry default.
                var owner = Owner as IBaseComponent;
                var property = new ComponentPropertyInfo { Name = name, Value = owner == null ? null : CompPropertyRegistry.NewValue(owner.Type, name) };
                // The read itself changes the list. For example, reading Properties["Width"] on a
                // component without it appends one property, so Count grows by one and later reads
                // return that same object.
                Add(property);
                return property;
            }
        }

        /// <summary>
        /// Unlike the indexer, this check never adds a property.
        /// </summary>
        public bool Contains(string name)
        {
            return IndexOfKey(name) >= 0;
        }

        public object[] Values
        {
            // Values come in list order, and a property holding null contributes null.
            get { return this.Select(p => p.Value).ToArray(); }
        }
    }

    /// <summary>
    /// 组件事件: 事件名, 处理函数及其参数
    /// </summary>
    public interface IComponentEventInfo : IMetadataObject
    {
        string Handler { get; set; }
        string Param { get; set; }
    }

    public class ComponentEventInfo : AbstractMetadataObject, IComponentEventInfo
    {
        private string _handler;
        private string _param;

        public string Handler
        {
            get { return _handler; }
            set { SetValue(ref _handler, value); }
        }

        public string Param
        {
            get { return _param; }
            set { SetValue(ref _param, value); }
        }
    }

    /// <summary>
    /// 页面组件: 类型, 属性和事件
    /// </summary>
    public interface IBaseComponent : IMetadataObject, IInheritSupport
    {
        ComponentType Type { get; set; }
        ComponentPropertyList Properties { get; }
        MetadataList<IComponentEventInfo> Events { get; }
        string ObjectPath { get; }
        IComponentPropertyInfo GetProperty(string name);
    }

    public class BaseComponent : AbstractMetadataObject, IBaseComponent
    {
        /// <summary>
        /// Type selects which defaults the registry supplies for properties created by name.
        /// Changing it later leaves values already stored in existing properties as they are.
        /// </summary>
        private ComponentType _type;
        private bool _isInherited;
        private readonly ComponentPropertyList _properties;
        private readonly MetadataList<IComponentEventInfo> _events;

        public BaseComponent()
        {
            // Created through Adopt, while the events list is passed this component directly. The
            // indexer's registry defaults depend on the list's Owner being this component.
            _properties = Adopt(new ComponentPropertyList(), "Properties");
            _events = new MetadataList<IComponentEventInfo>(this, "Events");
        }

        public ComponentType Type
        {
            get { return _type; }
            set { SetValue(ref _type, value); }
        }

        public bool IsInherited
        {
            get { return _isInherited; }
            set { SetValue(ref _isInherited, value); }
        }

        public ComponentPropertyList Properties
        {
            get { return _properties; }
        }

        public MetadataList<IComponentEventInfo> Events
        {
            get { return _events; }
        }

        /// <summary>
        /// 取属性, 没有时为 null
        /// </summary>
        public IComponentPropertyInfo GetProperty(string name)
        {
            int index = _properties.IndexOfKey(name);
            // Reads by position after IndexOfKey rather than through the name indexer, so a
            // missing name gives null and the list is left unchanged.
            return index < 0 ? null : _properties[index];
        }
    }
}
