/*
 * Wraps an ArgumentInfo so an event argument can be edited through bindable properties. Each
 * property reads and writes the wrapped object directly, with no copy kept here. The parameterless
 * constructor makes a new argument, and the other wraps an existing one. Only IsEntityOrIdMark
 * raises PropertyChanged; the other setters change the argument without notifying listeners.
 */
using System;
using VALRELIO.Runtime.Metadata.Model;
using System.ComponentModel;
using VALRELIO.Runtime.Metadata.Model.Service;
using VALRELIO.Runtime.Metadata.Model.Event;

namespace VALRELIO.Studio.Controls.Editor.Service
{
    public class EventArgumentModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public EventArgumentModel()
        {
            _argument = new ArgumentInfo();
        }

        public EventArgumentModel(IArgumentInfo arg)
        {
            // Only an ArgumentInfo instance is wrapped; for any other IArgumentInfo, the as-cast
            // gives null.
            _argument = arg as ArgumentInfo;
        }

        ArgumentInfo _argument;
        public ArgumentInfo TargetArg
        {
            get
            {
                return _argument;
            }
        }

        public string Name
        {
            get
            {
                return _argument.Name;
            }
            set
            {
                _argument.Name = value;
            }
        }

        public DataType DataType
        {
            get
            {
                return _argument.DataType;
            }

            set
            {
                _argument.DataType = value;
            }
        }

        public Boolean IsEntityOrIdMark
        {
            get
            {
                // The mark has no field here. EventInfo's static helpers read it from the argument
                // and write it back.
                return EventInfo.IsEntityOrIdMark(_argument);
            }
            set
            {
                EventInfo.SetEntityOrIdMark(_argument, value);
                // The handler is copied to a local first, so a subscriber removed between the null
                // check and the call cannot cause a null invocation.
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("IsEntityOrIdMark"));
                }
            }
        }

        public MultilingualField Alias
        {
            get
            {
                return _argument.Alias;
            }

            set
            {
                _argument.Alias = value;
            }
        }

        public MultilingualField Description
        {
            get
            {
                return _argument.Description;
            }

            set
            {
                _argument.Description = value;
            }
        }
    }
}
