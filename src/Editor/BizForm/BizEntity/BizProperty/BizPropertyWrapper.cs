/*
 * Edit model for a BizPropertyInfo that the property editor controls bind to. Load copies the
 * object's values into plain backing fields. Each setter then reports its old and new value
 * through OnPropertyChanged while NotifyEnabled is on, so the change can be logged and later
 * committed. The alias is kept in a multilingual field that the wrapper owns; it is filled in
 * place during Load and mapped back to the edited object's own alias at Commit time. Changing
 * DataType also resets Length and Scale to per-type defaults.
 */
using System;
using VALRELIO.Studio.Controls.Common.EditModel;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BizForm;
using VALRELIO.Studio.Extensibility;
using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Studio.Controls.Editor.BizForm.MetadataSelect;

namespace VALRELIO.Studio.Controls.Editor.BizForm.BizEntity.BizProperty
{
    class BizPropertyWrapper : EditObjectWrapper<BizPropertyInfo>, IBizPropertyInfo, IOwnerAware
    {
        public BizPropertyWrapper()
        {
            // The wrapper creates its own alias field, marked with itself as Owner and "Alias" as
            // MemberName. GetRelObject later relies on these two marks to recognise the field.
            _alias = new MultilingualField() { Owner = this, MemberName = "Alias" };
        }

        #region override

        /// <summary>
        /// Alias needs special handling because its setter throws. The base reflection assignment
        /// would therefore fail for it.
        /// </summary>
        protected override void AssignPropertyValue(string propertyName, object value)
        {
            // 属性值是默认继承类的类型

            if (propertyName == "Alias")
            {
                // Copies the edited object's alias contents into the wrapper's existing field, so
                // the field keeps its Owner and MemberName marks.
                Alias.Assign(((IMultilingualField)value));
            }
            else
            {
                // Every other name falls back to the plain reflection setter in the base class.
                base.AssignPropertyValue(propertyName, value);
            }
        }

        /// <summary>
        /// 获得中间默认继承类中值对应的原始对象
        /// </summary>
        protected override object GetRelObject(object midObject)
        {
            // 因为在属性赋值给包装类后，包装类的属性实际上已经脱离了原来的对象，此时需要设置原始对象Owner对应到这个新的对象上
            // 此时使用Owner中值的判断是否成功因为Owner是通过赋值的

            if (midObject is MultilingualField &&
                ((MultilingualField)midObject).Owner == this &&
                ((MultilingualField)midObject).MemberName == "Alias")
            {
                // A change recorded on the wrapper's own alias field is redirected to the edited
                // object's Alias. Commit then writes the multilingual values back into the
                // original.
                return this.EditObject.Alias;
            }

            return base.GetRelObject(midObject);
        }

        #endregion                

        #region IBizPropertyInfo 成员

        /// <summary>
        /// 所属业务构件
        /// </summary>
        public BizEntityInfo BizEntity
        {
            // Read-only and taken live from EditObject. Load skips it because it has no setter,
            // and it is null while no object is set.
            get { return EditObject != null ? EditObject.BizEntity : null; }
        }


        private string _name;
        /// <summary>
        /// 字段名称
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                string oldValue = _name;
                _name = value;
                // Like every setter below, it calls OnPropertyChanged without comparing values, so
                // assigning an equal value still reports a change.
                if (NotifyEnabled) OnPropertyChanged("Name", oldValue, value);
            }
        }

        IMultilingualField _alias;
        /// <summary>
        /// 标题
        /// </summary>
        public IMultilingualField Alias
        {
            get
            {
                return _alias;
            }
            // The alias field is never replaced. Its contents can only be changed through the
            // field itself.
            set
            {
                // 不可改变它, 只可变更其值
                throw new NotSupportedException();
            }
        }

        private BizPropertyType _propertyType;
        /// <summary>
        /// 属性类型(记录/个性)
        /// </summary>
        public BizPropertyType PropertyType
        {
            get
            {
                return _propertyType;
            }
            set
            {
                BizPropertyType oldValue = _propertyType;
                _propertyType = value;
                // The value is passed as BizPropertyType for both the old and the new argument.
                if (NotifyEnabled) OnPropertyChanged("PropertyType", oldValue, value);
            }
        }

        /// <summary>
        /// 是否用户自定义字段(读取EditObject的值)
        /// </summary>
        public bool IsUserDefine
        {
            get
            {
                // Reports true when no object is set; otherwise reads the edited object every time
                // instead of a stored copy.
                if (EditObject == null) return true;

                return EditObject.IsUserDefine;
            }
        }

        private string _bizDimension;
        /// <summary>
        /// 业务属性
        /// </summary>
        public string BizDimension
        {
            get
            {
                return _bizDimension;
            }
            set
            {
                string oldValue = _bizDimension;
                _bizDimension = value;
                if (NotifyEnabled) OnPropertyChanged("BizDimension", oldValue, value);
            }
        }

        /// <summary>
        /// Starts as true until Load or an editor sets it.
        /// </summary>
        private bool _canModify = true;
        /// <summary>
        /// 可修改
        /// </summary>
        public bool CanModify
        {
            get { return _canModify; }
            set
            {
                bool oldValue = _canModify;
                _canModify = value;
                if (NotifyEnabled) OnPropertyChanged("CanModify", oldValue, value);
            }
        }

        private bool _canSave = true;
        /// <summary>
        /// 可保存
        /// </summary>
        public bool CanSave
        {
            get { return _canSave; }
            set
            {
                bool oldValue = _canSave;
                _canSave = value;
                if (NotifyEnabled) OnPropertyChanged("CanSave", oldValue, value);
            }
        }

        /// <summary>
        /// Starts as true, like CanModify and CanSave.
        /// </summary>
        private bool _canDisplay = true;
        public bool CanDisplay
        {
            get { return _canDisplay; }
            set
            {
                bool oldValue = _canDisplay;
                _canDisplay = value;
                if (NotifyEnabled) OnPropertyChanged("CanDisplay", oldValue, value);
            }
        }

        private BizDataType _dataType;
        /// <summary>
        /// 值类型
        /// </summary>
        public BizDataType DataType
        {
            get
            {
                return _dataType;
            }
            set
            {                
                BizDataType oldValue = _dataType;
                _dataType = value;
                // The DataType change is reported before Length and Scale are adjusted. The
                // resulting records therefore arrive in that order: DataType first, then Length,
                // then Scale.
                if (NotifyEnabled) OnPropertyChanged("DataType", oldValue, value);

                // Setting the same type again keeps the current Length and Scale. Only a real
                // change resets them.
                if (oldValue == value)
                    return;

                // The defaults overwrite whatever Length and Scale held, and each assignment goes
                // through its own notifying setter. For example, changing String to Decimal
                // changes Length from 255 to 18 and Scale from 0 to 2, and adds three records in
                // all.
                switch (value)
                {
                    case BizDataType.String:
                        // Strings start at 255 characters with no decimals.
                        Length = 255;
                        Scale = 0;
                        break;
                    case BizDataType.Integer:
                        Length = 0;
                        Scale = 0;
                        break;
                    case BizDataType.Long:
                        Length = 20;
                        Scale = 0;
                        break;
                    case BizDataType.Double:
                        Length = 10;
                        Scale = 0;
                        break;
                    case BizDataType.Decimal:
                        // Decimal, Currency and Percent share 18 digits with 2 decimals.
                        Length = 18;
                        Scale = 2;
                        break;
                    case BizDataType.Currency:
                        Length = 18;
                        Scale = 2;
                        break;
                    case BizDataType.Percent:
                        Length = 18;
                        Scale = 2;
                        break;
                    case BizDataType.Boolean:
                        // A boolean gets a length of 1.
                        Length = 1;
                        Scale = 0;
                        break;
                    case BizDataType.Date:
                        // Date and DateTime, like Integer and Raw, use 0 for both values.
                        Length = 0;
                        Scale = 0;
                        break;
                    case BizDataType.DateTime:
                        Length = 0;
                        Scale = 0;
                        break;
                    case BizDataType.Lob:
                        Length = 255;
                        Scale = 0;
                        break;
                    case BizDataType.Raw:
                        Length = 0;
                        Scale = 0;
                        break;
                    // A type not listed here keeps its current Length and Scale.
                    default:
                        break;
                }
            }
        }

        private int _length;
        /// <summary>
        /// 长度
        /// </summary>
        public int Length
        {
            get
            {
                return _length;
            }
            set
            {
                int oldValue = _length;
                _length = value;
                // Also set indirectly by the DataType setter, which reports through this same
                // path.
                if (NotifyEnabled) OnPropertyChanged("Length", oldValue, value);
            }
        }

        private int _scale;
        /// <summary>
        /// 小数位数
        /// </summary>
        public int Scale
        {
            get
            {
                return _scale;
            }
            set
            {
                int oldValue = _scale;
                _scale = value;
                // Only the Decimal, Currency and Percent defaults give it a non-zero value.
                if (NotifyEnabled) OnPropertyChanged("Scale", oldValue, value);
            }
        }

        private string _defaultValue;
        /// <summary>
        /// 默认值
        /// </summary>
        public string DefaultValue
        {
            get
            {
                return _defaultValue;
            }
            set
            {
                string oldValue = _defaultValue;
                _defaultValue = value;
                if (NotifyEnabled) OnPropertyChanged("DefaultValue", oldValue, value);
            }
        }

        private IRefEntityInfo _refEntity;
        /// <summary>
        /// 引用对象
        /// </summary>
        public IRefEntityInfo RefEntity
        {
            get
            {
                return _refEntity;
            }
            set
            {
                IRefEntityInfo oldValue = _refEntity;
                _refEntity = value;
                // The reference object is stored and reported as the same instance. Commit passes
                // it through GetRelObject, which unwraps it only if it is a wrapper.
                if (NotifyEnabled) OnPropertyChanged("RefEntity", oldValue, value);
            }
        }

        private string _displayProperty;
        /// <summary>
        /// 对象显示属性
        /// </summary>
        public string DisplayProperty
        {
            get
            {
                return _displayProperty;
            }
            set
            {
                string oldValue = _displayProperty;
                _displayProperty = value;
                if (NotifyEnabled) OnPropertyChanged("DisplayProperty", oldValue, value);
            }
        }

        private string _additionalProperty;
        /// <summary>
        /// 附加显示属性
        /// </summary>
        public string AdditionalProperty
        {
            get
            {
                return _additionalProperty;
            }
            set
            {
                string oldValue = _additionalProperty;
                _additionalProperty = value;
                if (NotifyEnabled) OnPropertyChanged("AdditionalProperty", oldValue, value);
            }
        }

        private string _additionalPrefix;
        /// <summary>
        /// 附加显示属性前缀
        /// </summary>
        public string AdditionalPrefix
        {
            get
            {
                return _additionalPrefix;
            }
            set
            {
                string oldValue = _additionalPrefix;
                _additionalPrefix = value;
                if (NotifyEnabled) OnPropertyChanged("AdditionalPrefix", oldValue, value);
            }
        }

        private string _additionalPostfix;
        /// <summary>
        /// 附加显示属性后缀
        /// </summary>
        public string AdditionalPostfix
        {
            get
            {
                return _additionalPostfix;
            }
            set
            {
                string oldValue = _additionalPostfix;
                _additionalPostfix = value;
                if (NotifyEnabled) OnPropertyChanged("AdditionalPostfix", oldValue, value);
            }
        }

        private string _enumName;
        /// <summary>
        /// 关联选项
        /// </summary>
        public string EnumName
        {
            get
            {
                return _enumName;
            }
            set
            {
                string oldValue = _enumName;
                _enumName = value;
                if (NotifyEnabled) OnPropertyChanged("EnumName", oldValue, value);
            }
        }

        private string _dataDictID;
        /// <summary>
        /// 关联数据字典
        /// </summary>
        public string DataDictID
        {
            get
            {
                return _dataDictID;
            }
            set
            {
                string oldValue = _dataDictID;
                _dataDictID = value;
                // DataDictCtrl binds this property by name, so renaming it breaks that binding.
                if (NotifyEnabled) OnPropertyChanged("DataDictID", oldValue, value);
            }
        }

        private string _expression;
        /// <summary>
        /// 表达式
        /// </summary>
        public string Expression
        {
            get { return this._expression; }
            set
            {
                string oldValue = _expression;
                _expression = value;
                // CalcFieldCtrl binds this property to its expression text box.
                if (NotifyEnabled) OnPropertyChanged("Expression", oldValue, value);
            }
        }

        /// <summary>
        /// Starts as false, unlike the three Can flags.
        /// </summary>
        private bool _isAuthControl = false;
        /// <summary>
        /// 是否权限控制(适用于树形构件的权限控制)
        /// </summary>
        public bool IsAuthControl
        {
            get
            {
                return _isAuthControl;
            }
            set
            {
                bool oldValue = _isAuthControl;
                _isAuthControl = value;
                if (NotifyEnabled) OnPropertyChanged("IsAuthControl", oldValue, value);
            }
        }

        #endregion
    }
}
