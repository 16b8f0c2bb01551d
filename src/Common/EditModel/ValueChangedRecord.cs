/*
 * Base for recorded edits that carry an owner, an old value and a new value and can replay them
 * onto other objects. Subclasses supply only InnerDoSetNewValue, which receives the already mapped
 * objects.
 */
using System;

namespace VALRELIO.Studio.Controls.Common.EditModel
{
    public abstract class ValueChangedRecord : EventArgs
    {
        private object _valueOwner;
        private object _oldValue;
        private object _newValue;

        public ValueChangedRecord(object valueOwner, object oldValue, object newValue)
        {
            _valueOwner = valueOwner;
            _oldValue = oldValue;
            _newValue = newValue;
        }

        public object ValueOwner { get { return _valueOwner; } }
        public object OldValue { get { return _oldValue; } }
        public object NewValue { get { return _newValue; } }

        /// <summary>
        /// Passes the owner, the old value and the new value through getRelObject, in that order,
        /// then hands the three results to the subclass. A null mapping function throws
        /// ArgumentNullException before anything else runs.
        /// </summary>
        public virtual void ApplyNewValue(Func<object, object> getRelObject)
        {
            if (getRelObject == null)
            {
                throw new ArgumentNullException();
            }
            object relValueOwner = getRelObject(_valueOwner);
            object relOldValue = getRelObject(_oldValue);
            object relNewValue = getRelObject(_newValue);
            InnerDoSetNewValue(relValueOwner, relOldValue, relNewValue);
        }

        protected abstract void InnerDoSetNewValue(object relValueOwner, object relOldValue, object relNewValue);
    }
}
