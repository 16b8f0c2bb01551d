/*
 * Wraps a configured event name as an EventDescriptor with no attributes. Adding or removing
 * handlers does nothing, and ComponentType and EventType are null, so only the name is usable.
 */
using System;
using System.ComponentModel;

namespace VALRELIO.Studio.Controls.Editor.Page.PropertyGrid
{
    public class XmlEventDescriptor : EventDescriptor
    {

        private IEventDescriptor _eventDes;

        public XmlEventDescriptor(IEventDescriptor eventDes)
            : base(eventDes.Name, new Attribute[0])
        {
            _eventDes = eventDes;
        }

        #region EventDescriptor 成员

        /// <summary>
        /// Both handler methods accept any arguments and leave the component unchanged.
        /// </summary>
        public override void AddEventHandler(object component, Delegate value){}

        public override Type ComponentType
        {
            get
            {
                return null;
            }
        }

        public override Type EventType
        {
            get
            {
                return null;
            }
        }

        public override bool IsMulticast
        {
            get
            {
                return false;
            }
        }

        public override void RemoveEventHandler(object component, Delegate value){}

        #endregion
    }
}
