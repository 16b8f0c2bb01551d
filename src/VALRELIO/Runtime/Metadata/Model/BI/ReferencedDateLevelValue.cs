/*
 * Stores the values that a date-level reference group selects, keyed by integer date-part value
 * with a multilingual caption. A checkbox state drives edits: SetValueCollection maps a checked
 * state to Set and any other state to Remove. Because of this, the collection holds at most one
 * item per key.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Listener;

namespace VALRELIO.Runtime.Metadata.Model.BI
{
    /// <summary>
    /// 日期粒度的一个参照值(如"周末"): 选取的日期部分取值(如 星期六、星期日)
    /// </summary>
    public interface IReferencedDateLevelValue : IMetadataObject
    {
        ReferValueCollection ValueCollection { get; }
        /// <summary>选中时加入(或替换)取值, 否则移除</summary>
        void SetValueCollection(CheckState state, int key, IMultilingualField value);
    }

    public class ReferencedDateLevelValue : AbstractMetadataObject, IReferencedDateLevelValue
    {
        private readonly ReferValueCollection _valueCollection;

        public ReferencedDateLevelValue()
        {
            // Adopted under member name "ValueCollection" rather than built with an owner
            // argument.
            _valueCollection = Adopt(new ReferValueCollection(), "ValueCollection");
        }

        public ReferValueCollection ValueCollection
        {
            get { return _valueCollection; }
        }

        /// <summary>
        /// Only Checked adds; Unchecked and Indeterminate both remove. Example: (Checked, 6, a)
        /// adds key 6, (Checked, 6, b) replaces its caption with b, and (Indeterminate, 6, x)
        /// removes it and ignores x.
        /// </summary>
        public void SetValueCollection(CheckState state, int key, IMultilingualField value)
        {
            if (state == CheckState.Checked)
                _valueCollection.Set(key, value);
            else
                _valueCollection.Remove(key);
        }
    }

    /// <summary>
    /// 参照值的取值: 日期部分的值(键) 及其显示文字
    /// </summary>
    public class ReferValueItem : ValueChangeNotifier
    {
        private int _key;
        private IMultilingualField _value;

        public int Key
        {
            get { return _key; }
            set { SetValue(ref _key, value); }
        }

        public IMultilingualField Value
        {
            get { return _value; }
            set { SetValue(ref _value, value); }
        }
    }

    /// <summary>
    /// 按键存取的参照取值集合
    /// </summary>
    public class ReferValueCollection : NoKeyNotifierList<ReferValueItem>
    {
        public IEnumerable<int> Keys
        {
            // Returns a list snapshot, so later edits don't change an enumeration already taken.
            get { return this.Select(i => i.Key).ToList(); }
        }

        public Dictionary<int, IMultilingualField> Values
        {
            // Builds a new dictionary on each read. Keys must be unique for ToDictionary, and Set
            // keeps them unique by replacing rather than adding.
            get { return this.ToDictionary(i => i.Key, i => i.Value); }
        }

        public void Set(int key, IMultilingualField value)
        {
            // Linear scan; an existing item is updated in place and keeps its position.
            ReferValueItem item = this.FirstOrDefault(i => i.Key == key);
            if (item != null)
                item.Value = value;
            else
                Add(new ReferValueItem { Key = key, Value = value });
        }

        public bool Remove(int key)
        {
            ReferValueItem item = this.FirstOrDefault(i => i.Key == key);
            // Returns false when the key is absent, without touching the list.
            return item != null && Remove(item);
        }
    }
}
