/*
 * Replays a recorded keyed change on one of three container kinds: an IDictionary, an
 * IExtendDataList or an IMultilingualField. The kind is chosen by the runtime type of the owner
 * that ApplyNewValue supplies. The key is stored as it is and is not passed through the mapping
 * function, so it must already be valid for the target container. An owner of any other type makes
 * InnerDoSetNewValue throw NotSupportedException.
 */
using System;
using System.Collections.Generic;
using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Runtime.Metadata.Model;
using System.Collections;
using System.Globalization;

namespace VALRELIO.Studio.Controls.Common.EditModel
{
    /// <summary>
    /// 记录Map/IMultilingualField类型属性发生的改变。
    /// </summary>
    public class MapChangedRecord : ValueChangedRecord
    {
        private ActionType _actionType;
        private object _key;

        public MapChangedRecord(object valueOwner, ActionType actionType, object key, object oldValue, object newValue)
            : base(valueOwner, oldValue, newValue)
        {
            _actionType = actionType;
            _key = key;
        }

        public ActionType ActionType { get { return _actionType; } }
        public object Key { get { return _key; } }

        protected override void InnerDoSetNewValue(object relValueOwner, object relOldValue, object relNewValue)
        {
            // The IDictionary test runs first, so an owner that also implements one of the other
            // interfaces is handled as a dictionary.
            if (relValueOwner is IDictionary)
            {
                IDictionary relValues = (IDictionary)relValueOwner;
                switch (_actionType)
                {
                    case ActionType.Add:
                        // Add uses the indexer, so an existing key is overwritten instead of
                        // raising a duplicate-key error. ReplaceAll does nothing for a dictionary.
                        relValues[_key] = relNewValue;
                        break;
                    case ActionType.Delete:
                        relValues.Remove(_key);
                        break;
                }
            }
            else if (relValueOwner is IExtendDataList)
            {
                IExtendDataList list = (IExtendDataList)relValueOwner;
                switch (_actionType)
                {
                    case ActionType.Add:
                        // The key must be a string here. A new value that is not a string reaches
                        // SetValue as null because of the as cast.
                        list.SetValue((string)_key, relNewValue as string);
                        break;
                    case ActionType.Delete:
                        list.RemoveByKey((string)_key);
                        break;
                }
            }
            else if (relValueOwner is IMultilingualField)
            {
                IMultilingualField multilingualField = (IMultilingualField)relValueOwner;

                switch (_actionType)
                {
                    case ActionType.Add:
                        multilingualField.SetValue((CultureInfo)_key, relNewValue as string);
                        break;
                    case ActionType.Delete:
                        multilingualField.Remove((CultureInfo)_key);
                        break;
                    case ActionType.ReplaceAll:
                        // ReplaceAll copies from the recorded ValueOwner itself, not a mapped
                        // value, into the mapped field.
                        multilingualField.Assign((IMultilingualField)ValueOwner);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                throw new NotSupportedException();
            }
        }
    }
}
