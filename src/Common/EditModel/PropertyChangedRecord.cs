/*
 * Replays a change to one named property. It looks the property up through reflection on the
 * mapped owner's runtime type and writes the mapped new value into it.
 */
using System.Reflection;

namespace VALRELIO.Studio.Controls.Common.EditModel
{
    /// <summary>
    /// 记录单个属性发生的改变。
    /// </summary>
    public class PropertyChangedRecord : ValueChangedRecord
    {
        private string _propertyName;

        public PropertyChangedRecord(object valueOwner, string propertyName, object oldValue, object newValue)
            : base(valueOwner, oldValue, newValue)
        {
            _propertyName = propertyName;
        }

        public string PropertyName { get { return _propertyName; } }

        protected override void InnerDoSetNewValue(object relValueOwner, object relOldValue, object relNewValue)
        {
            // The lookup uses the owner's actual type, so the property must be public on that
            // type. The old value is not used here.
            PropertyInfo pi = relValueOwner.GetType().GetProperty(_propertyName);
            
            pi.SetValue(relValueOwner, relNewValue, null);
        }
    }
}
