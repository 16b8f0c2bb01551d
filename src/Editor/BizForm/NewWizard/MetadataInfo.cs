/*
 * Holds one row of a list of metadata items, and each row keeps a reference to the shared list it
 * belongs to. Renaming an item rewrites RelativeMetadata on sibling items that pointed at its old
 * full name. Setting IsMasterEntity to true clears that flag on the other items in the list. Only
 * IsMasterEntity and Exist raise change notifications.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using VALRELIO.Runtime.Metadata.Model;

namespace VALRELIO.Studio.Controls.Editor.BizForm.NewWizard
{
    public class MetadataInfo : INotifyPropertyChanged
    {
        /// <summary>
        /// The shared list of sibling items, scanned by the Name and IsMasterEntity setters, so
        /// siblings must all be in it.
        /// </summary>
        private IList<MetadataInfo> _containerList;
        private string _name;
        private IMultilingualField _alias;
        private string _namespace;
        private RootObjectType _objectType;
        private bool _isMasterEntity;
        private bool _exist;

        public MetadataInfo(IList<MetadataInfo> containerList)
        {
            _containerList = containerList;
            _alias = new MultilingualField();
        }

        public string FullName
        {
            get { return Namespace + '.' + Name; }
        }

        public string Name
        {
            get { return _name; }
            set
            {
                if (_name != value)
                {
                    // FullName is read before _name changes, so it holds the old name. With
                    // Namespace "A", renaming "X" to "Y" moves references from "A.X" to "A.Y".
                    string fullName = FullName;
                    foreach (MetadataInfo metadataInfo in _containerList)
                    {
                        if (metadataInfo.RelativeMetadata == fullName)
                        {
                            metadataInfo.RelativeMetadata = Namespace + '.' + value;
                        }
                    }

                    _name = value;
                }
            }
        }

        public IMultilingualField Alias
        {
            get { return _alias; }
            set { _alias = value; }
        }

        public string Namespace
        {
            get { return _namespace; }
            set { _namespace = value; }
        }

        public RootObjectType ObjectType
        {
            get { return _objectType; }
            set { _objectType = value; }
        }

        public bool IsMasterEntity
        {
            get { return _isMasterEntity; }
            set
            {
                // Only Entity items may become master, but clearing the flag is allowed for any
                // type.
                if (value && ObjectType != RootObjectType.Entity)
                {
                    throw new Exception("只有实体类型的元数据可以设置为主实体.");
                }
                // The old value is kept so the event fires only on a real change.
                bool old = _isMasterEntity;
                _isMasterEntity = value;

                if (value)
                {
                    foreach (MetadataInfo item in _containerList)
                    {
                        if (item != this && item.IsMasterEntity)
                        {
                            // Setting false skips the type check and the loop, and raises that
                            // item's own change event.
                            item.IsMasterEntity = false;
                        } 
                    }
                }

                if (old != value)
                {
                    OnPropertyChanged("IsMasterEntity");
                }
            }
        }

        public bool Exist
        {
            get { return _exist; }
            set
            {
                bool old = _exist;
                _exist = value;

                if (old != value)
                {
                    OnPropertyChanged("Exist");
                }
            }
        }

        /// <summary>
        /// Compared against full names in the Name setter, and raises no change event.
        /// </summary>
        public string RelativeMetadata { get; set; }

        #region INotifyPropertyChanged 成员

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
