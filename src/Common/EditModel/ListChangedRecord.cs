/*
 * Replays a recorded insertion or removal on an IList. The constructor stores the action type and
 * index next to the owner, old and new values kept by ValueChangedRecord. InnerDoSetNewValue then
 * applies that action to whichever list ApplyNewValue supplies.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using VALRELIO.Runtime.Metadata.Listener;

namespace VALRELIO.Studio.Controls.Common.EditModel
{
    /// <summary>
    /// 记录List类型属性发生的改变。
    /// </summary>
    public class ListChangedRecord:ValueChangedRecord
    {
        private ActionType _actionType;
        private int _index;

       public  ListChangedRecord(object valueOwner, ActionType actionType, int index, object oldValue, object newValue)
            : base(valueOwner, oldValue, newValue)
        {
            _actionType = actionType;
            _index = index;
        }

       public ActionType ActionType { get { return _actionType; } }
       public int Index { get { return _index; } }

       protected override void InnerDoSetNewValue(object relValueOwner, object relOldValue, object relNewValue)
       {
           // The owner is cast to IList, so an owner that is not a list throws
           // InvalidCastException. Action types other than Add and Delete fall through and change
           // nothing.
           IList relValues = (IList)relValueOwner;
           switch (_actionType)
           {
               case ActionType.Add:
                   // An index of -1 means append at the end. Any other index goes to Insert, which
                   // places the item before the element now at that position.
                   if (_index == -1)
                   {
                       relValues.Add(relNewValue);
                   }
                   else
                   {
                       relValues.Insert(_index, relNewValue);
                   }
                   break;
               case ActionType.Delete:
                   // Delete removes by value, not by _index, so the first element equal to the
                   // mapped old value is the one removed.
                   relValues.Remove(relOldValue);
                   break;
           }
       }
    }
}
