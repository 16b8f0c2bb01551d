/*
 * Declares the enums and constant tables that name component kinds, grid column kinds, edit modes,
 * parameter kinds and layout options in the UI metadata. ComponentType and GridColumnType list
 * each kind once and then map alternative spellings onto those members, so parsing an alias yields
 * the same value as the canonical name. ViewType and WebComponentType expose some of those values
 * under other names. ComponentPropertyType holds common property names as string constants.
 */
namespace VALRELIO.Runtime.Metadata.Model.UI
{
    /// <summary>
    /// 组件类型; 同一控件的各种叫法取同一个值
    /// </summary>
    public enum ComponentType
    {
        /// <summary>
        /// Members without an initializer are numbered from 0 in order: TextField is 0, Text is 1
        /// and TriggerField is 2. The aliases below reuse these numbers and add no new values.
        /// </summary>
        TextField, Text, TriggerField, TextArea, TextEditorField, HtmlEditor, HtmlArea, WebEditor, NumberField,
        Display_Decimal, CurrencyField, DateField, DateTime, Display_Date, TimeField, MonthField, QuarterField, WeekField, YearField,
        EnumField, Display_Enum, ENUM_MULTISEL_FIELD, DictField, LookupField, LookupControl, LookupList, ComboBox, DropDown, DropdownItem,
        MasterDropdownField, CheckBox, Selection_Checkbox, CheckBoxGroup, RadioGroup, Selection_RadioGroup, Radio, BoxGroup, OptionButton, I18nField,
        ColorField, ImageField, ImageControl, IconCombo, DisplayField, DisplayHtmlField, Display_Output, Display_ByteArray, FormLabel, FieldLabel,
        FormSeparator, Hidden, File, Rating, HyperLink, EmailField, GenCertificate, Editor_IDRef, PopupClassify, ModelSelect,
        ModelNodeSelect, EntityTreeField, SingleObjectField, ComponentField, CudsSelect, DDArrow, NavigateButton, StudioCtrl, ColumnSet, ColumnContainer,
        FormGrid, GridField, AssociateField, ButtonField, Button, IMAGE_BUTTON, LinkButton, MenuButton, SplitButton,
        ToolBarSeparator, MENU_SEPARATOR, ToolBarSpacer, ToolBarFill, ToolBarText, TEXT_MENU_ITEM, EntityView, FormPanel, DetailView, GridView,
        GridPanel, QueryView, TreeView, TreePanel, TreeGridView, TreeGrid, TabControlView, TabPanel, TemplateView, ToolbarView,
        ChartView, WindowView, Window, ContainerView, CustomView, Panel, Manager,
        /// <summary>
        /// Every alias equals an existing member, so Enum.Parse of "Memo" or "Multilines" gives the
        /// TextArea value, and Memo == TextArea is true. Several names share one value, so
        /// Enum.ToString and Enum.GetName are not guaranteed to return the canonical name; compare
        /// values rather than names.
        /// </summary>
        TextBox = TextField, StringField = TextField, TEXT_FIELD = TextField, CustomTriggerField = TriggerField, Memo = TextArea, Multilines = TextArea,
        BtmlEditor = HtmlEditor, Html = HtmlEditor, NumberBox = NumberField, IntBox = NumberField, Number = NumberField, NUMBER_FIELD = NumberField,
        NUMBER = NumberField, DecimalField = NumberField, Money = CurrencyField, MoneyEdit = CurrencyField, DateBox = DateField, DATE_FIELD = DateField, DateTimeField = DateTime,
        TimeBox = TimeField, EnumBox = EnumField, EnumSelect = EnumField, Enum = EnumField, ENUM_FIELD = EnumField, DictBox = DictField,
        Dict = DictField, DictControl = DictField, DictionaryField = DictField, CodeTableSelect = DictField, Lookup = LookupField, LOOKUP_FIELD = LookupField,
        LOOKUP = LookupField, ReferenceSelect = LookupField, COMBOBOX = ComboBox, ComboBoxField = ComboBox, Dropdown = DropDown, Check = CheckBox,
        Checkbox = CheckBox, CHECKBOX = CheckBox, CheckboxField = CheckBox, CHECKBOX_FIELD = CheckBox, CheckboxGroup = CheckBoxGroup, CheckBoxList = CheckBoxGroup,
        RadioButtonList = RadioGroup, I18nTextBox = I18nField, MLStringBox = I18nField, Language = I18nField, MultiLanguageField = I18nField, MultilingualText = I18nField,
        ColorEdit = ColorField, Color = ColorField, Image = ImageField, Picture = ImageField, IconField = IconCombo, Display = DisplayField,
        DisplayTextField = DisplayField, ReadOnlyText = DisplayField, LabelControl = FormLabel, Lable = FormLabel, LABEL = FormLabel, Separator = FormSeparator,
        Splitter = FormSeparator, BUTTON = Button, ToolButton = Button, FormButton = Button, ToolLinkButton = LinkButton, SEPARATOR = ToolBarSeparator, ToolbarSeparator = ToolBarSeparator,
        Spacer = ToolBarSpacer, SPACER = ToolBarSpacer, Space = ToolBarSpacer, Fill = ToolBarFill, FILL = ToolBarFill, ToolbarTextItem = ToolBarText,
        STATIC_TEXT = ToolBarText, TEXT = ToolBarText
    }

    /// <summary>
    /// 视图类型(视图的组件类型)
    /// </summary>
    public static class ViewType
    {
        /// <summary>
        /// This is a const alias, not an enum member, so ViewType.TabView is the TabControlView
        /// value itself and compares equal to it.
        /// </summary>
        public const ComponentType TabView = ComponentType.TabControlView;
    }

    /// <summary>
    /// 网页组件类型(组件类型的网页叫法)
    /// </summary>
    public static class WebComponentType
    {
        public const ComponentType Label = ComponentType.FormLabel;
    }

    /// <summary>
    /// 表格列类型
    /// </summary>
    public enum GridColumnType
    {
        /// <summary>
        /// As in ComponentType, the unnumbered members count from 0 and the aliases that follow map
        /// onto them. Memo and Textarea are separate members here, not aliases of each other or of
        /// TextColumn.
        /// </summary>
        TextColumn, NumberColumn, DateColumn, TimeColumn, Tree_DateColumn, EnumColumn, Modify_EnumColumn, DictColumn, ComboxColumn,
        Modify_ComboxColumn, LinkColumn, ReferenceColumn, CheckBoxColumn, BoolColumn, ImageColumn, IconColumn, ColorColumn, LangColumn, RichTextColumn,
        Memo, Textarea, ExpressionColumn, TemplateColumn, CommandColumn, ActionColumn, ButtonGrid, StateColumn, ProgressBarColumn, Rating,
        AttachmentsColumn,
        /// <summary>
        /// DateTime maps to TimeColumn and DropDown maps to EnumColumn, so a column declared with
        /// either spelling carries that value.
        /// </summary>
        Text = TextColumn, Data = TextColumn, Number = NumberColumn, DecimalColumn = NumberColumn, Date = DateColumn, DateTime = TimeColumn, DropDown = EnumColumn,
        Dictionary = DictColumn, CodetableColumn = DictColumn, Lookup = LinkColumn, CheckBox = CheckBoxColumn, Checked = CheckBoxColumn, Image = ImageColumn,
        I18n = LangColumn, Html = RichTextColumn, Button = CommandColumn, Action = ActionColumn, File = AttachmentsColumn
    }

    /// <summary>
    /// 字段编辑方式
    /// </summary>
    public enum FieldEditMode
    {
        /// <summary>
        /// None is 0, so it is the value of a FieldEditMode field that was never set.
        /// </summary>
        None, Normal, ReadOnly, WriteAndSave, Static, Hidden
    }

    /// <summary>
    /// 参数类型
    /// </summary>
    public enum ParameterType
    {
        String, Object, Entity, DataItem, DataObject, InParam
    }

    /// <summary>
    /// 状态项的取值: 继承页面状态, 是, 否
    /// </summary>
    public enum StateItemType
    {
        /// <summary>
        /// Inherited is 0, so a state item that is never assigned takes the page state.
        /// </summary>
        Inherited, Yes, No
    }

    /// <summary>
    /// 工具栏分组类型
    /// </summary>
    public enum CategoryType
    {
        /// <summary>
        /// Normal is 0, so it is the type of a new toolbar category.
        /// </summary>
        Normal, Action, Command, Paging, Fill, WindowsComponent
    }

    public enum AlignType
    {
        /// <summary>
        /// Left is 0, so it is the alignment of a new grid column.
        /// </summary>
        Left, Center, Right
    }

    public enum UrlType
    {
        /// <summary>
        /// Selects whether a hyperlink's Url names a page model or is a plain address. PageModel is
        /// 0.
        /// </summary>
        PageModel, UrlAddress
    }

    /// <summary>
    /// 实体视图分组的显示样式
    /// </summary>
    public enum CategoryStyle
    {
        Expander, Tab
    }

    /// <summary>
    /// 常用组件属性名
    /// </summary>
    public static class ComponentPropertyType
    {
        /// <summary>
        /// These are property names kept as string constants, so callers share one spelling instead
        /// of repeating literals.
        /// </summary>
        public const string I18n = "I18n";
        public const string Editable = "Editable";
        public const string KeyField = "KeyField";
        public const string DisplayField = "DisplayField";
        public const string RefPage = "RefPage";
        public const string RefPageInput = "RefPageInput";
        public const string RefPageOutput = "RefPageOutput";
        public const string DialogWidth = "DialogWidth";
        public const string DialogHeight = "DialogHeight";
    }
}

namespace VALRELIO.Runtime.Metadata.Model.UI
{
    public enum LayoutStyle
    {
        /// <summary>
        /// Because of the lowercase alias, case-sensitive Enum.Parse accepts "horizontal" as well
        /// as "Horizontal", and both give 1. Vertical, which is 0, is the default.
        /// </summary>
        Vertical, Horizontal, horizontal = Horizontal
    }
}
