/*
 * Holds fixed lists of label and enum-value pairs that editor combo boxes can use as data sources,
 * one list per enum-typed setting. Each ListBoxItemModel pairs a Text label with a Value taken
 * from a metadata model enum, so a combo box can show the label while the selected item carries
 * the enum value. The lists are built once, on first use of the class, and are shared by every
 * caller, so adding, removing or reordering entries changes what every consumer shows.
 */
using System.Collections.Generic;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;

namespace VALRELIO.Studio.Controls.Editor.Page
{
    /// <summary>
    /// Static, so the lists need no instance and are built once for the whole process.
    /// </summary>
    public static class ComboBoxDataSourceRegistry
    {
        /// <summary>
        /// Entry order is display order: Top is listed first and Bottom second. The value is the
        /// enum nested in TabView.
        /// </summary>
        public static IList<ListBoxItemModel> TabPosition_Source = new List<ListBoxItemModel> 
        { 
            new ListBoxItemModel{Text="顶部",Value=Runtime.Metadata.Model.UI.TabView.TabPosition.Top},
            new ListBoxItemModel{Text="底部",Value=Runtime.Metadata.Model.UI.TabView.TabPosition.Bottom}
        };

        /// <summary>
        /// Three toolbar kinds for a grid: Normal, Paging and Command.
        /// </summary>
        public static IList<ListBoxItemModel> CategoryType_Grid_Source = new List<ListBoxItemModel> 
        { 
            new ListBoxItemModel{Text="普通工具栏",Value=CategoryType.Normal},
            new ListBoxItemModel{Text="分页工具栏",Value=CategoryType.Paging},
            new ListBoxItemModel{Text="命令工具栏",Value=CategoryType.Command}
        };

        /// <summary>
        /// The comma after the last entry is allowed in a collection initializer and adds no item,
        /// so this list has three entries.
        /// </summary>
        public static IList<ListBoxItemModel> AlignType_Source = new List<ListBoxItemModel> 
        { 
            new ListBoxItemModel{Text="居左",Value=AlignType.Left},
            new ListBoxItemModel{Text="居中",Value=AlignType.Center},
            new ListBoxItemModel{Text="居右",Value=AlignType.Right},
        };

        /// <summary>
        /// Two choices, tab or expander, for how categories are laid out.
        /// </summary>
        public static IList<ListBoxItemModel> CategoryStyle_Source = new List<ListBoxItemModel> 
        { 
            new ListBoxItemModel{Text="选项卡式",Value=CategoryStyle.Tab},
            new ListBoxItemModel{Text="折叠栏式",Value=CategoryStyle.Expander},
        };

        /// <summary>
        /// Two arrangement directions: horizontal first, then vertical.
        /// </summary>
        public static IList<ListBoxItemModel> LayoutStyle_Source = new List<ListBoxItemModel> 
        { 
            new ListBoxItemModel{Text="横向排列",Value=LayoutStyle.Horizontal},
            new ListBoxItemModel{Text="纵向排列",Value=LayoutStyle.Vertical},
        };

        /// <summary>
        /// The largest list, with 25 entries. A ComponentType member that is not listed here cannot
        /// be picked through a combo box bound to this list.
        /// </summary>
        public static IList<ListBoxItemModel> ComponentType_Source = new List<ListBoxItemModel> 
        { 
            new ListBoxItemModel{Text="文本框",Value=ComponentType.TextBox},
            new ListBoxItemModel{Text="数值框",Value=ComponentType.NumberBox},
            new ListBoxItemModel{Text="日期框",Value=ComponentType.DateBox},
            new ListBoxItemModel{Text="时间框",Value=ComponentType.TimeBox},
            new ListBoxItemModel{Text="枚举框",Value=ComponentType.EnumSelect},
            new ListBoxItemModel{Text="字典框",Value=ComponentType.CodeTableSelect},
            new ListBoxItemModel{Text="参照框",Value=ComponentType.ReferenceSelect},
            new ListBoxItemModel{Text="下拉框",Value=ComponentType.ComboBox},
            new ListBoxItemModel{Text="颜色框",Value=ComponentType.ColorEdit},
            new ListBoxItemModel{Text="图片框",Value=ComponentType.Picture},
            new ListBoxItemModel{Text="货币框",Value=ComponentType.MoneyEdit},
            new ListBoxItemModel{Text="按钮",Value=ComponentType.Button},
            new ListBoxItemModel{Text="链接按钮",Value=ComponentType.LinkButton},
            new ListBoxItemModel{Text="下拉图标框",Value=ComponentType.DDArrow},
            new ListBoxItemModel{Text="普通文本块",Value=ComponentType.TextArea},
            new ListBoxItemModel{Text="Html文本块",Value=ComponentType.HtmlArea},
            new ListBoxItemModel{Text="Html编辑器",Value=ComponentType.HtmlEditor},
            new ListBoxItemModel{Text="多语言框",Value=ComponentType.Language},
            new ListBoxItemModel{Text="复选框",Value=ComponentType.CheckBox},
            new ListBoxItemModel{Text="复选框组",Value=ComponentType.CheckBoxList},
            new ListBoxItemModel{Text="单选框组",Value=ComponentType.RadioButtonList},
            new ListBoxItemModel{Text="分隔线",Value=ComponentType.Splitter},
            new ListBoxItemModel{Text="只读文本",Value=ComponentType.ReadOnlyText},
            new ListBoxItemModel{Text="标签",Value=ComponentType.Lable},
            new ListBoxItemModel{Text="自定义选择框",Value=ComponentType.CudsSelect},
        };

        /// <summary>
        /// Fifteen column kinds for grid columns, kept apart from ComponentType_Source because grid
        /// columns use their own GridColumnType enum.
        /// </summary>
        public static IList<ListBoxItemModel> GridColumnType_Source = new List<ListBoxItemModel>
        {
            new ListBoxItemModel{Text="文本",Value=GridColumnType.TextColumn},
            new ListBoxItemModel{Text="富文本",Value=GridColumnType.RichTextColumn},
            new ListBoxItemModel{Text="数值",Value=GridColumnType.NumberColumn},
            new ListBoxItemModel{Text="日期",Value=GridColumnType.DateColumn},
            new ListBoxItemModel{Text="枚举",Value=GridColumnType.EnumColumn},
            new ListBoxItemModel{Text="字典",Value=GridColumnType.CodetableColumn},
            new ListBoxItemModel{Text="颜色",Value=GridColumnType.ColorColumn},
            new ListBoxItemModel{Text="参照",Value=GridColumnType.ReferenceColumn},
            new ListBoxItemModel{Text="复选框",Value=GridColumnType.CheckBoxColumn},
            new ListBoxItemModel{Text="多语言",Value=GridColumnType.LangColumn},
            new ListBoxItemModel{Text="表达式",Value=GridColumnType.ExpressionColumn},
            new ListBoxItemModel{Text="命令",Value=GridColumnType.CommandColumn},
            new ListBoxItemModel{Text="布尔",Value=GridColumnType.BoolColumn},
            new ListBoxItemModel{Text="进度",Value=GridColumnType.ProgressBarColumn},
            new ListBoxItemModel{Text="图标",Value=GridColumnType.IconColumn}
        };
    }
}
