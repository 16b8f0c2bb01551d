/*
 * Stores one string per CultureInfo and reports each change as MapChanged. SetValue and Remove
 * report single entries, and Assign reports a full replacement with copied dictionaries. Writes
 * that change nothing raise no event. ToString picks a display value by falling back from the
 * current culture to its parent culture and then to any stored value.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VALRELIO.Runtime.Metadata.Listener;

namespace VALRELIO.Runtime.Metadata.Model
{
    /// <summary>
    /// 多语言字段: 每种语言文化一个值
    /// </summary>
    public interface IMultilingualField : IValueChangeNotifier, IOwnerAware
    {
        IDictionary<CultureInfo, string> Values { get; }
        string GetValue(CultureInfo culture);
        void SetValue(CultureInfo culture, string value);
        void Remove(CultureInfo culture);
        void Assign(IMultilingualField field);
    }

    /// <summary>
    /// 多语言字段. 修改值时发出 MapChanged: SetValue 为 Add(键为文化, 旧值, 新值), Remove 为 Delete,
    /// Assign 为 ReplaceAll(旧值和新值为 Dictionary&lt;CultureInfo, string&gt; 的副本).
    /// </summary>
    public class MultilingualField : ValueChangeNotifier, IMultilingualField
    {
        private readonly Dictionary<CultureInfo, string> _values = new Dictionary<CultureInfo, string>();

        /// <summary>
        /// 当前语言文化
        /// </summary>
        public static CultureInfo CurrentCulture
        {
            get { return CultureInfo.CurrentCulture; }
        }

        /// <summary>
        /// 各文化的值(直接修改不发事件)
        /// </summary>
        public IDictionary<CultureInfo, string> Values
        {
            get { return _values; }
        }

        public string GetValue(CultureInfo culture)
        {
            string value;
            // A null culture reads as no value rather than throwing.
            return culture != null && _values.TryGetValue(culture, out value) ? value : null;
        }

        /// <summary>
        /// 设置某文化的值, 值为 null 时移除
        /// </summary>
        public void SetValue(CultureInfo culture, string value)
        {
            // A null value means removal, so null is never stored.
            if (value == null)
            {
                Remove(culture);
                return;
            }
            string old = GetValue(culture);
            // Setting an equal string again raises no event.
            if (old == value) return;
            _values[culture] = value;
            FireMapChanged(this, new MapChangedEventArgs(ActionType.Add, culture, old, value));
        }

        public void Remove(CultureInfo culture)
        {
            string old = GetValue(culture);
            // Nothing is raised when no value existed for the culture.
            if (old == null || !_values.Remove(culture)) return;
            FireMapChanged(this, new MapChangedEventArgs(ActionType.Delete, culture, old, null));
        }

        /// <summary>
        /// 以另一字段的全部值替换本字段的值
        /// </summary>
        public void Assign(IMultilingualField field)
        {
            // The old contents are copied before clearing, so they can be compared and sent in the
            // event. Assign(null) clears every value.
            var old = new Dictionary<CultureInfo, string>(_values);
            _values.Clear();
            if (field != null)
                foreach (var pair in field.Values)
                    _values[pair.Key] = pair.Value;
            // The event is skipped when both dictionaries hold the same pairs, such as {en:"A"}
            // assigned {en:"A"}. Any changed, added or removed pair raises ReplaceAll.
            if (old.Count == _values.Count && !old.Except(_values).Any()) return;
            FireMapChanged(this, new MapChangedEventArgs(ActionType.ReplaceAll, null, old, new Dictionary<CultureInfo, string>(_values)));
        }

        /// <summary>
        /// 当前文化的值; 没有时取中性文化的值, 再没有时取任一值
        /// </summary>
        public override string ToString()
        {
            CultureInfo culture = CurrentCulture;
            // Under zh-CN this tries zh-CN, then zh, then the first stored value in dictionary
            // order, and finally the empty string.
            string value = GetValue(culture) ?? GetValue(culture.Parent);
            return value ?? _values.Values.FirstOrDefault() ?? string.Empty;
        }
    }
}
