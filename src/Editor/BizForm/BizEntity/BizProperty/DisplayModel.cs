/*
 * Pairs a display string with the value it stands for, so list controls can show DisplayName and
 * return TargetModel. DataTypeCtrl uses it this way through DisplayMember and ValueMember.
 */
using System;

namespace VALRELIO.Studio.Controls.Editor.BizForm.BizEntity.BizProperty
{
    /// <summary>
    /// 代表一个属性展现的显示模型。展示名称+目标数据模型.用于一些展示.比如：ComboBox。.
    /// </summary>
    public class DisplayModel<T> : IComparable<DisplayModel<T>>
    {
        private T _targetModel;
        private string _displayName;

        public DisplayModel(string displayName, T targetModel)
        {
            _targetModel = targetModel;
            _displayName = displayName;
        }

        public string DisplayName { get { return _displayName; } }
        public T TargetModel { get { return _targetModel; } }

        #region IComparable<DisplayModel> Members


        /// <summary>
        /// A null other sorts before this item, because the method returns 1. Otherwise items order
        /// by DisplayName through string.CompareTo, which is culture-sensitive.
        /// </summary>
        public int CompareTo(DisplayModel<T> other)
        {
            //此方法带入的other可能为null.
            if (other == null)
            {
                return 1;
            }
            return this.DisplayName.CompareTo(other.DisplayName);
        }

        #endregion
    }
}
