/*
 * Binds lists of ListBoxItemModel to WinForms list controls and builds those lists from metadata
 * objects. The Convert extension methods wrap each source object in a ListBoxItemModel and return
 * null for null or empty input. The Init and InitByAddItem methods then bind such a list, with
 * Value as the value member and Text or TextValue shown. ListBoxItemModel builds its shown text
 * from the current-culture alias and the object's name, and its ToString supplies the text when
 * items are added directly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BI;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Query;

namespace VALRELIO.Studio.Controls.Editor.BI
{
    /// <summary>
    /// 提供我们的ListControl的操作方法
    /// </summary>
    public static class ListControlHelper
    {
        #region Public Static Method

        /// <param name="isShowValue">显示值，默认是名称</param>
        public static void Init(ComboBox comboBox, IList<ListBoxItemModel> dataSource, int? defaultSelectedIndex, bool isShowValue = false)
        {
            if (comboBox == null || dataSource == null || dataSource.Count == 0)
            {
                return;
            }

            // Binding comes first so the items exist when the default index is set; an index out
            // of range is ignored by SetSelectIndex.
            Init((ListControl)comboBox, dataSource, isShowValue);

            if (dataSource.Count > 0 && defaultSelectedIndex != null)
            {
                SetSelectIndex(comboBox, defaultSelectedIndex.Value);
            }
        }

        public static void Init(ListControl listControl, IList<ListBoxItemModel> dataSource, bool isShowValue = false)
        {
            if (listControl == null || dataSource == null || dataSource.Count == 0)
            {
                return;
            }

            // Without isShowValue the Text property is shown; with it, TextValue is rewritten on
            // every item first, replacing any TextValue a constructor set.
            string displayProperty = "Text";
            if (isShowValue)
            {
                foreach (ListBoxItemModel model in dataSource)
                {
                    model.TextValue = model.Text;
                    // A null Value leaves TextValue as Text alone.
                    if (model.Value != null && !string.IsNullOrEmpty(model.Value.ToString()))
                    {
                        if (string.IsNullOrEmpty(model.Text))
                        {
                            model.TextValue = model.Value.ToString();
                        }
                        else
                        {
                            // Example: Text "Amount" and Value "AMT" show "Amount (AMT)"; with an
                            // empty Text only "AMT" is shown.
                            model.TextValue = model.Text + " (" + model.Value.ToString() + ")";
                        }
                    }
                }

                displayProperty = "TextValue";
            }

            // Setting DataSource to null clears the old binding before the new items are bound,
            // and ToArray binds a copy, so later changes to dataSource do not reach the control.
            listControl.DataSource = null;
            listControl.DataSource = dataSource.ToArray();
            listControl.DisplayMember = displayProperty;
            // With Value as the value member, SelectedValue returns the chosen item's Value
            // object.
            listControl.ValueMember = "Value";
        }

        /// <summary>
        /// With two arguments, C# overload resolution picks this method over the one whose
        /// isShowValue is optional, so this form shows TextValue as the constructors set it; unlike
        /// that overload, it also clears the control on empty input.
        /// </summary>
        public static void Init(ListControl listControl, IList<ListBoxItemModel> dataSource)
        {
            if (listControl == null || dataSource == null || dataSource.Count == 0)
            {
                if (listControl != null)
                {
                    listControl.DataSource = null;
                }
                return;
            }

            listControl.DataSource = null;
            listControl.DataSource = dataSource.ToArray();
            listControl.DisplayMember = "TextValue";
            listControl.ValueMember = "Value";
        }

        public static void InitByAddItem(ListBox listBox, IList<ListBoxItemModel> dataSource)
        {
            if (listBox == null || dataSource == null || dataSource.Count == 0)
            {
                if (listBox != null)
                {
                    listBox.DataSource = null;
                    listBox.Items.Clear();
                }
                return;
            }

            // WinForms does not allow changing Items while DataSource is set; with no
            // DisplayMember, each item is shown through ListBoxItemModel.ToString.
            listBox.DataSource = null;
            listBox.Items.Clear();
            listBox.Items.AddRange(dataSource.ToArray());
        }


        public static void Init(ListControl listBox, IDictionary<int, string> dataSource)
        {
            if (listBox == null || dataSource == null || dataSource.Count == 0)
            {
                return;
            }

            listBox.DataSource = null;
            // ToList turns the dictionary into KeyValuePair items whose Key and Value properties
            // serve as value and display members, e.g. {1, "Sum"} shows "Sum" with SelectedValue
            // 1.
            listBox.DataSource = dataSource.ToList();
            listBox.ValueMember = "Key";
            listBox.DisplayMember = "Value";
        }

        public static void SetSelectIndex(ComboBox comboBox, int index)
        {
            if (comboBox == null || comboBox.Items.Count == 0)
            {
                return;
            }
            // An index outside the items, including -1, is ignored and the current selection
            // stays.
            if (index < 0 || index >= comboBox.Items.Count)
            {
                return;
            }

            comboBox.SelectedIndex = index;
        }

        #endregion

        #region Model转换

        public static IList<ListBoxItemModel> ConvertPersistentProperties2Model(this IEntityInfo entity, List<string> filterProperties = null, List<BasicDataType> filterPropertyTypes = null)
        {
            // Only persistent or query entities are converted; any other entity, or one without
            // properties, gives null rather than an empty list.
            if (entity == null
                || (!(entity is IPersistentEntityInfo) && !(entity is IQueryEntityInfo)))
            {
                return null;
            }

            IList<ListBoxItemModel> list = new List<ListBoxItemModel>();

            IPropertyInfo[] allproperties = entity.GetAllProperties();

            if (allproperties == null || allproperties.Length == 0)
            {
                return null;
            }

            ListBoxItemModel dimmodel = null;
            foreach (IPropertyInfo prop in allproperties)
            {
                // A property is kept when it is persistent or query-based, its name is not in
                // filterProperties and its basic type is not in filterPropertyTypes; a null or
                // empty filter excludes nothing, and the result is an empty list when every
                // property is filtered out.
                if (prop != null
                    && (prop is IPersistentPropertyInfo || prop is IQueryPropertyInfo)
                    && (filterProperties == null || filterProperties.Count <= 0 || (!filterProperties.Contains(prop.Name)))
                    && (filterPropertyTypes == null || filterPropertyTypes.Count <= 0 || (!filterPropertyTypes.Contains(prop.DataType.BasicType))))
                {
                    // Each item holds the property name as Value and its current-culture alias as
                    // Text.
                    dimmodel = new ListBoxItemModel(prop);
                    list.Add(dimmodel);
                }
            }

            return list;
        }

        public static IList<ListBoxItemModel> ConvertPersistentEntity2Model(this List<IPersistentEntityInfo> entities)
        {
            if (entities == null || entities.Count == 0)
            {
                return null;
            }

            IList<ListBoxItemModel> list = new List<ListBoxItemModel>();

            ListBoxItemModel dimmodel = null;
            foreach (IPersistentEntityInfo entity in entities)
            {
                // Null entities are skipped, so the list can be shorter than the input.
                if (entity != null)
                {
                    dimmodel = new ListBoxItemModel(entity);
                    list.Add(dimmodel);
                }
            }

            return list;
        }


        public static IList<ListBoxItemModel> ConvertRefDims2Model(this List<IDimRefInfo> refDims)
        {
            if (refDims == null || refDims.Count == 0)
            {
                return null;
            }

            ListBoxItemModel model = null;
            IList<ListBoxItemModel> list = new List<ListBoxItemModel>();
            // Null entries are not skipped here; the constructor's null check turns them into
            // empty items.
            foreach (IDimRefInfo dim in refDims)
            {
                model = new ListBoxItemModel(dim);
                list.Add(model);
            }
            return list;
        }

        public static IList<ListBoxItemModel> ConvertDims2Model(this List<IDimInfo> dims)
        {
            if (dims == null || dims.Count == 0)
            {
                return null;
            }

            ListBoxItemModel model = null;
            IList<ListBoxItemModel> list = new List<ListBoxItemModel>();
            // Null dimensions likewise become empty items.
            foreach (IDimInfo dim in dims)
            {
                model = new ListBoxItemModel(dim);
                list.Add(model);
            }
            return list;
        }

        public static IList<ListBoxItemModel> ConvertAggFun2Model(this List<AggFun> functions)
        {
            if (functions == null || functions.Count == 0)
            {
                return null;
            }

            ListBoxItemModel model = null;
            IList<ListBoxItemModel> list = new List<ListBoxItemModel>();
            foreach (AggFun obj in functions)
            {
                model = new ListBoxItemModel(obj);
                list.Add(model);
            }
            return list;
        }

        public static IList<ListBoxItemModel> ConvertTrend2Model(this List<Trend> trends)
        {
            if (trends == null || trends.Count == 0)
            {
                return null;
            }

            ListBoxItemModel model = null;
            IList<ListBoxItemModel> list = new List<ListBoxItemModel>();
            foreach (Trend obj in trends)
            {
                // The cast to object selects the general constructor, so Text and TextValue are
                // the trend's ToString and Value is the trend.
                model = new ListBoxItemModel((object)obj);
                list.Add(model);
            }
            return list;
        }

        public static IList<ListBoxItemModel> ConvertString2Model(this List<string> source)
        {
            if (source == null || source.Count == 0)
            {
                return null;
            }

            ListBoxItemModel model = null;
            IList<ListBoxItemModel> list = new List<ListBoxItemModel>();
            foreach (string str in source)
            {
                // Each string is both the Value and the shown text.
                model = new ListBoxItemModel((object)str);
                list.Add(model);
            }
            return list;
        }

        public static IList<ListBoxItemModel> ConvertDateLevelType2Model(this Dictionary<ReferencedDateLevelType, string> source)
        {
            if (source == null || source.Count == 0)
            {
                return null;
            }

            ListBoxItemModel model = null;
            IList<ListBoxItemModel> list = new List<ListBoxItemModel>();
            foreach (KeyValuePair<ReferencedDateLevelType, string> str in source)
            {
                // The dictionary value becomes Text and the enum key becomes Value; TextValue
                // stays null, so ToString falls back to the key's name.
                model = new ListBoxItemModel(str.Value, str.Key);
                list.Add(model);
            }
            return list;
        }



        private static string GetAliasByCurrentCulture(this IMultilingualField alias)
        {
            if (alias == null)
            {
                return string.Empty;
            }
            // A null alias yields an empty string; otherwise the value for
            // CultureInfo.CurrentCulture is returned.
            return alias.GetValue(System.Globalization.CultureInfo.CurrentCulture);
        }
        #endregion
    }

    /// <summary>
    /// 对于ListControl中我们只提供双值的操作，如果需要显示的是集合或者对象那么可以使用Value来设置相应的TEXT显示
    /// </summary>
    /// <remarks>
    /// 对于元数据的维表对象而言:
    /// Text表示维表的别名
    /// Value表示维表的名称
    /// 对于元数据的维度对象而言:
    /// Text表示维度的别名
    /// Value表示的是维度对象了
    /// </remarks>
    public class ListBoxItemModel
    {
        /// <summary>
        /// Text starts empty rather than null, so a constructor that finds no alias leaves Text as
        /// an empty string.
        /// </summary>
        private string _text = "";
        private object _value = null;

        public string Text
        {
            get
            {
                return _text;
            }
            set
            {
                _text = value;
            }
        }

        public object Value
        {
            get { return _value; }
            set { _value = value; }
        }

        //为了兼容一个对象，这样会很好的解决问题
        public string TextValue { get; set; }

        /// <summary>
        /// Sets only Text and Value; TextValue stays null until Init with isShowValue fills it.
        /// </summary>
        public ListBoxItemModel(string text, object value)
        {
            _text = text;
            _value = value;
        }

        public ListBoxItemModel(IPropertyInfo property)
        {
            if (property != null)
            {
                _value = property.Name;
                if (property.Alias != null)
                    _text = property.Alias.GetValue(System.Globalization.CultureInfo.CurrentCulture);
            }
        }

        public ListBoxItemModel(IPersistentEntityInfo entity)
        {
            if (entity != null)
            {
                _value = entity;
                if (entity.Alias != null)
                    _text = entity.Alias.GetValue(System.Globalization.CultureInfo.CurrentCulture);

            }
        }


        public ListBoxItemModel(ILevelRefInfo refLevel)
        {
            // A level reference without LevelInfo yields an empty item, since the level's name is
            // needed for TextValue.
            if (refLevel != null && refLevel.LevelInfo != null)
            {
                _value = refLevel;
                string text = string.Empty;
                if (refLevel.Alias != null)
                {
                    text = refLevel.Alias.GetValue(System.Globalization.CultureInfo.CurrentCulture);
                }
                // The reference's own alias wins; the level's alias is used only when that one is
                // blank.
                if (string.IsNullOrWhiteSpace(text) && refLevel.LevelInfo != null &&
                    refLevel.LevelInfo.Alias != null)
                {
                    text = refLevel.LevelInfo.Alias.GetValue(System.Globalization.CultureInfo.CurrentCulture);
                }

                _text = text;
                if (string.IsNullOrWhiteSpace(_text))
                {
                    TextValue = refLevel.LevelInfo.Name;
                }
                else
                {
                    // Example: alias "Year" and level name "YEAR_LVL" give "Year(YEAR_LVL)"; with
                    // no alias, just "YEAR_LVL".
                    TextValue = string.Format("{0}({1})", text, refLevel.LevelInfo.Name);
                }
            }
        }

        public ListBoxItemModel(IDimRefInfo refDim)
        {
            if (refDim != null)
            {
                _value = refDim;
                string text = string.Empty;
                if (refDim.Alias != null)
                {
                    text = refDim.Alias.GetValue(System.Globalization.CultureInfo.CurrentCulture);
                    // The dimension's alias is tried only when the reference has a non-null but
                    // blank alias; a null reference alias leaves Text empty.
                    if (string.IsNullOrWhiteSpace(text) && refDim.DimInfo != null && refDim.DimInfo.Alias != null)
                    {
                        text = refDim.DimInfo.Alias.GetValue(System.Globalization.CultureInfo.CurrentCulture);
                    }
                    _text = text;
                }
                if (string.IsNullOrWhiteSpace(_text))
                {
                    if (refDim.DimInfo != null)
                    {
                        TextValue = refDim.DimInfo.Name;
                    }
                    else
                    {
                        TextValue = refDim.Name;
                    }

                }
                else
                {
                    // The shown name prefers the dimension's Name and falls back to the
                    // reference's own Name when DimInfo is null.
                    TextValue = string.Format("{0}({1})", text, refDim.DimInfo != null ? refDim.DimInfo.Name : refDim.Name);
                }
            }
        }

        public ListBoxItemModel(IDimInfo dim)
        {
            if (dim != null)
            {
                _value = dim;
                string text = string.Empty;
                if (dim.Alias != null)
                {
                    text = dim.Alias.GetValue(System.Globalization.CultureInfo.CurrentCulture);
                    _text = text;
                }
                // Without an alias TextValue is the bare name, otherwise "alias(name)".
                if (string.IsNullOrWhiteSpace(_text))
                {
                    TextValue = dim.Name;
                }
                else
                {
                    TextValue = string.Format("{0}({1})", text, dim.Name); ;
                }
            }
        }

        public ListBoxItemModel(AggFun func)
        {
            // Value keeps the function itself, while Text and TextValue both show its ToString.
            _value = func;
            _text = func.ToString();
            TextValue = func.ToString();
        }

        public ListBoxItemModel(object obj)
        {
            // A null object leaves every field at its default, giving an item that shows as an
            // empty string.
            if (obj != null)
            {
                _value = obj;
                _text = obj.ToString();
                TextValue = obj.ToString();
            }
        }

        public ListBoxItemModel()
        {
        }

        public override string ToString()
        {
            string str = string.Empty;
            // A whitespace-only TextValue is passed over in favour of Value.ToString(), and with
            // neither an empty string is returned; items added by InitByAddItem are shown this
            // way.
            if (!string.IsNullOrWhiteSpace(TextValue))
            {
                str = TextValue;
            }
            else if (Value != null)
            {
                str = Value.ToString();
            }

            return str;
        }
    }
}
