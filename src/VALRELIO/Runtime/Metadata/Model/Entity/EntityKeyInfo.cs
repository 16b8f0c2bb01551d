/*
 * Holds an entity's primary key as a name plus the name of the key property, raising change
 * notifications through SetValue. KeyProperty is looked up again from the owning entity on every
 * read, so changing PropertyName changes at once which property it returns.
 */
using VALRELIO.Runtime.Metadata.Listener;

namespace VALRELIO.Runtime.Metadata.Model.Entity
{
    /// <summary>
    /// 实体主键: 名称和主键属性名
    /// </summary>
    public interface IEntityKeyInfo : IOwnerAware, IValueChangeNotifier
    {
        string Name { get; set; }
        string PropertyName { get; set; }
        /// <summary>主键属性(含继承的), 从所属实体中按 PropertyName 取</summary>
        IPropertyInfo KeyProperty { get; }
    }

    public class EntityKeyInfo : ValueChangeNotifier, IEntityKeyInfo
    {
        private string _name;
        private string _propertyName;

        public string Name
        {
            get { return _name; }
            set { SetValue(ref _name, value); }
        }

        public string PropertyName
        {
            get { return _propertyName; }
            set { SetValue(ref _propertyName, value); }
        }

        public IPropertyInfo KeyProperty
        {
            get
            {
                // Returns null when the key is not attached under an entity; otherwise the
                // entity's indexer finds the property by name.
                var entity = this.GetParent<IEntityInfo>();
                return entity == null ? null : entity[_propertyName];
            }
        }
    }
}
