/*
 * Keeps an editable copy of an object of type T. It logs every change reported while the copy is
 * edited, then writes those changes back to the object on Commit. Load copies matching public
 * properties from EditObject into the wrapper by reflection, with notification off, and then
 * clears the change log. After that, property, list and map change events from the
 * ValueChangeNotifier base each add one record to the log. Commit replays the records in the order
 * they arrived, using GetRelObject to swap wrapper values for the objects they wrap, and raises
 * before and after events around the whole run and around each record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Reflection;
using VALRELIO.Runtime.Metadata.Listener;
using ListChangedEventHandler = VALRELIO.Runtime.Metadata.Listener.ListChangedEventHandler;
using ListChangedEventArgs = VALRELIO.Runtime.Metadata.Listener.ListChangedEventArgs;

namespace VALRELIO.Studio.Controls.Common.EditModel
{
    /// <summary>
    /// 编辑对象加工装配器, 用于将编辑的对象加工成业务需要的对象
    /// 业务模块需要的对象中大量使用了 MetadataBase 基类, 这些对象是不能直接
    /// 编辑的, 需要通过此类包装
    /// 另外也增强 INotifyPropertyChanged
    /// 
    /// 此类继承自 ValueChangeNotifier, 故监听集合成员的变化, DefaultNotifyEnabled 默认为 true
    /// 故可在生成的实例中根据需要决定是否启用集合成员变化的监听
    /// </summary>
    /// <remarks>
    /// 集合成员变化监听的交由子类实现, 可通过两个方式实现:
    /// 1)将待编辑对象的集合成员属性转换为另外一个 ValueChangeNotifier 的集合属性, 避免直接操作待编辑对象的集合类型成员;
    /// 2)将 IsDirty 和 Commit 相关的逻辑交由具体子类执行;
    /// 例如, 可将 MetadataBase 的 List 的成员属性改为 ValueChangeNotifier 的 List 类型, 编辑时设置 DefaultNotifyEnabled 为 true 来获取 List 成员属性值的变化
    /// </remarks>
    public class EditObjectWrapper<T> : ValueChangeNotifier, IEditObjectWrapper
    {
        /// <summary>
        /// 编辑对象
        /// </summary>
        private T _editObject;

        /// <summary>
        /// Change log in arrival order. IsDirty reads its count, Commit replays and then clears it,
        /// and Load and Reject clear it. Duplicates are kept: setting one property twice adds two
        /// records, and both are replayed.
        /// </summary>
        private List<ValueChangedRecord> _dirtyRecods = new List<ValueChangedRecord>();

        #region constructors

        /// <summary>
        /// The three handlers are attached here so that every property, list or map change the base
        /// reports lands in _dirtyRecods. Without them Commit would have nothing to replay.
        /// </summary>
        public EditObjectWrapper()
        {
            // 必须绑定对集合属性变化的事件处理
            this.MetadataPropertyChanged += new PropertyChangedHandler(EditObjectWrapper_MetadataPropertyChanged);
            this.ListChanged += new ListChangedEventHandler(EditObjectWrapper_ListChanged);
            this.MapChanged += new MapChangedEventHandler(EditObjectWrapper_MapChanged);
            // Notification starts enabled. Load turns it off only while it copies values.
            this.DefaultNotifyEnabled = true;
        }

        /// <summary>
        /// 属性变更收集
        /// </summary>        
        private void EditObjectWrapper_MetadataPropertyChanged(object sender, PropertyChangedArgs args)
        {
            // Stores the sender together with the old and new values so that Commit can later
            // apply the new value to the matching original object.
            _dirtyRecods.Add(new PropertyChangedRecord(sender, args.PropertyName, args.OldValue, args.NewValue));
        }

        /// <summary>
        /// 集合变更收集
        /// </summary>        
        private void EditObjectWrapper_ListChanged(object sender, ListChangedEventArgs e)
        {
            // List changes also keep the action type and index, so a replay can target the same
            // position.
            _dirtyRecods.Add(new ListChangedRecord(sender, e.ActionType, e.Index, e.OldValue, e.NewValue));
        }

        /// <summary>
        /// Map成员变更收集
        /// </summary>        
        private void EditObjectWrapper_MapChanged(object sender, MapChangedEventArgs e)
        {
            // Map changes keep the key in place of an index.
            _dirtyRecods.Add(new MapChangedRecord(sender, e.ActionType, e.Key, e.OldValue, e.NewValue));
        }

        #endregion

        #region public methods

        /// <summary>
        /// 被包装的原始编辑对象
        /// </summary>
        public T EditObject
        {
            // Setting the object only runs the before and after hooks. It copies no values and
            // leaves the change log as it is, so Load must be called afterwards to fill the
            // wrapper.
            set
            {
                OnBeforeSetEditObject();

                _editObject = value;

                OnAfterSetEditObject();
            }
            get
            {
                return _editObject;
            }
        }

        /// <summary>
        /// 以待编辑对象在本类中转换一个日后操作的类型
        /// </summary>
        public void Load()
        {
            // The try/finally makes sure notification is switched back on and the log is cleared,
            // even if a property copy or DoLoad throws.
            try
            {
                this.DefaultNotifyEnabled = false;

                if (this.EditObject != null)
                {
                    // Properties are matched by name on the runtime types, inherited public ones
                    // included. For example, the wrapper's Name is filled from EditObject.Name
                    // when both exist.
                    var selfProperties = this.GetType().GetProperties();
                    var otherType = this.EditObject.GetType();

                    foreach (var selfProperty in selfProperties)
                    {
                        string propertyName = selfProperty.Name;                        

                        // Subclasses can veto single names here before any reflection lookup is
                        // done on the edited object.
                        if (!AcceptPropertyAssignValue(propertyName))
                            continue;

                        var otherProperty = otherType.GetProperty(propertyName);

                        // A property is copied only if the source can be read and the wrapper side
                        // can be written. Read-only wrapper properties and names the edited object
                        // lacks are skipped silently.
                        if (otherProperty != null && otherProperty.CanRead && selfProperty.CanWrite)
                        {
                            var otherValue = otherProperty.GetValue(this.EditObject, null);

                            // Goes through a virtual hook, so a subclass can fill a property whose
                            // setter must not be replaced.
                            AssignPropertyValue(propertyName, otherValue);
                        }
                    }
                }

                // Runs while notification is still off. Any records it causes are also removed by
                // the finally block, so a fresh Load always leaves IsDirty false.
                DoLoad();
            }
            finally
            {
                _dirtyRecods.Clear(); // 清空脏记录
                this.DefaultNotifyEnabled = true;
            }
        }

        #endregion

        #region protected methods

        /// <summary>
        /// 将待编辑的对象转换为编辑模型
        /// </summary>
        protected virtual void DoLoad() { }

        #endregion

        #region public member，虚拟功能成员, 允许具体的类通过继承并覆盖该功能

        /// <summary>
        /// 设置EditObject的前一刻
        /// </summary>
        public event EventHandler BeforeSetEditObject;
        protected virtual void OnBeforeSetEditObject()
        {
            if (this.BeforeSetEditObject != null)
                this.BeforeSetEditObject(this, EventArgs.Empty);
        }

        /// <summary>
        /// 设置EditObject的后一刻
        /// </summary>
        public event EventHandler AfterSetEditObject;
        protected virtual void OnAfterSetEditObject()
        {
            if (this.AfterSetEditObject != null)
                this.AfterSetEditObject(this, EventArgs.Empty);
        }

        /// <summary>
        /// 将其他对象转换为本对属性值的方法
        /// </summary>        
        protected virtual void AssignPropertyValue(string propertyName, object value)
        {
            // Looks the property up again by name on the runtime type and calls its setter. A
            // setter that throws makes the whole Load fail.
            GetType().GetProperty(propertyName).SetValue(this, value, null);
        }

        /// <summary>
        /// 是否接受属性赋值
        /// </summary>        
        protected virtual bool AcceptPropertyAssignValue(string propertyName)
        {
            // By default every name is accepted.
            return true;
        }

        public event EventHandler<ValueChangedRecord> BeforeApplyRecord;
        protected virtual void OnBeforeApplyRecord(ValueChangedRecord record)
        {
            if (this.BeforeApplyRecord != null)
            {
                BeforeApplyRecord(this, record);
            }
        }

        public event EventHandler<ValueChangedRecord> AfterApplyRecord;
        public virtual void OnAfterApplyRecord(ValueChangedRecord record)
        {
            if (this.AfterApplyRecord != null)
            {
                AfterApplyRecord(this, record);
            }
        }

        public event EventHandler BeforeCommit;
        protected virtual void OnBeforeCommit()
        {
            if (this.BeforeCommit != null)
            {
                BeforeCommit(this, EventArgs.Empty);
            }
        }

        public event EventHandler AfterCommit;
        protected virtual void OnAfterCommit()
        {
            if (this.AfterCommit != null)
            {
                AfterCommit(this, EventArgs.Empty);
            }
        }

        #endregion

        #region IEditObjectWrapper成员

        /// <summary>
        /// 是否变化
        /// </summary>
        public bool IsDirty
        {
            // Any recorded change counts as dirty, even one later set back to its original value.
            get { return _dirtyRecods.Count > 0; }
        }

        /// <summary>
        /// 提交更改
        /// </summary>
        public void Commit()
        {
            OnBeforeCommit();

            // Records are applied in the order the changes happened, each one framed by the before
            // and after record events.
            foreach (var r in _dirtyRecods)
            {
                OnBeforeApplyRecord(r);

                // 通过 ValueChangeRecord 的实施将数据改变同步回原始元数据对象
                r.ApplyNewValue(GetRelObject);

                OnAfterApplyRecord(r);
            }

            // This line is reached only if every record applied without throwing. Otherwise the
            // log stays intact and AfterCommit is not raised.
            _dirtyRecods.Clear();

            OnAfterCommit();
        }

        /// <summary>
        /// 获得中间默认继承类中值对应的原始对象
        /// </summary>
        protected virtual object GetRelObject(object midObject)
        {
            // A value that is itself a wrapper stands for the object it wraps. The record is
            // therefore applied to that inner EditObject, not to the wrapper. Any other value is
            // returned as it is.
            if (midObject is IEditObjectWrapper)
                return ((IEditObjectWrapper)midObject).EditObject;

            return midObject;
        }

        /// <summary>
        /// 拒绝更改
        /// </summary>
        public void Reject() {
            // Only drops the log. The wrapper's own property values keep their edits, and the
            // edited object is not touched.
            _dirtyRecods.Clear();
        }

        #endregion

        #region IEditObjectWrapper 成员

        /// <summary>
        /// Explicit interface member that exposes the typed EditObject as a plain object.
        /// </summary>
        object IEditObjectWrapper.EditObject
        {
            get { return this.EditObject; }
        }

        #endregion
    }
}
