namespace VALRELIO.Runtime.Metadata.Model.UI
{
    /// <summary>
    /// 组件类型; 同一控件的各种叫法取同一个值
    /// </summary>
    public enum ComponentType
    {
        TextField, TextBox = TextField, Text, StringField = TextField, TEXT_FIELD = TextField,
        TriggerField, CustomTriggerField = TriggerField,
        TextArea, Memo = TextArea, Multilines = TextArea, TextEditorField,
        HtmlEditor, HtmlArea, BtmlEditor = HtmlEditor, Html = HtmlEditor, WebEditor,
        NumberField, NumberBox = NumberField, IntBox = NumberField, Number = NumberField, NUMBER_FIELD = NumberField, NUMBER = NumberField,
        DecimalField, Display_Decimal,
        CurrencyField, Money = CurrencyField, MoneyEdit = CurrencyField,
        DateField, DateBox = DateField, DATE_FIELD = DateField, DateTime, DateTimeField = DateTime, Display_Date,
        TimeField, TimeBox = TimeField, MonthField, QuarterField, WeekField, YearField,
        EnumField, EnumBox = EnumField, EnumSelect = EnumField, Enum = EnumField, ENUM_FIELD = EnumField, Display_Enum, ENUM_MULTISEL_FIELD,
        DictField, DictBox = DictField, Dict = DictField, DictControl = DictField, DictionaryField = DictField, CodeTableSelect = DictField,
        LookupField, Lookup = LookupField, LookupControl, LOOKUP_FIELD = LookupField, LOOKUP = LookupField, ReferenceSelect = LookupField, LookupList,
        ComboBox, COMBOBOX = ComboBox, ComboBoxField = ComboBox, DropDown, Dropdown = DropDown, DropdownItem, MasterDropdownField,
        CheckBox, Check = CheckBox, Checkbox = CheckBox, CHECKBOX = CheckBox, CheckboxField = CheckBox, CHECKBOX_FIELD = CheckBox, Selection_Checkbox,
        CheckBoxGroup, CheckboxGroup = CheckBoxGroup, CheckBoxList = CheckBoxGroup,
        RadioGroup, RadioButtonList = RadioGroup, Selection_RadioGroup, Radio, BoxGroup, OptionButton,
        I18nField, I18nTextBox = I18nField, MLStringBox = I18nField, Language = I18nField, MultiLanguageField = I18nField, MultilingualText = I18nField,
        ColorField, ColorEdit = ColorField, Color = ColorField,
        ImageField, Image = ImageField, Picture = ImageField, ImageControl, IconCombo, IconField = IconCombo,
        DisplayField, Display = DisplayField, DisplayTextField = DisplayField, DisplayHtmlField, ReadOnlyText = DisplayField, Display_Output, Display_ByteArray,
        FormLabel, LabelControl = FormLabel, Lable = FormLabel, LABEL = FormLabel, FieldLabel,
        FormSeparator, Separator = FormSeparator, Splitter = FormSeparator,
        Hidden, File, Rating, HyperLink, EmailField, GenCertificate, Editor_IDRef, PopupClassify, ModelSelect, ModelNodeSelect, EntityTreeField,
        SingleObjectField, ComponentField, CudsSelect, DDArrow, NavigateButton, StudioCtrl, ColumnSet, ColumnContainer, FormGrid, GridField,
        AssociateField, ButtonField, FormButton,
        Button, BUTTON = Button, ToolButton = Button, IMAGE_BUTTON, LinkButton, ToolLinkButton = LinkButton, MenuButton, SplitButton,
        ToolBarSeparator, SEPARATOR = ToolBarSeparator, ToolbarSeparator = ToolBarSeparator, MENU_SEPARATOR,
        ToolBarSpacer, Spacer = ToolBarSpacer, SPACER = ToolBarSpacer, Space = ToolBarSpacer,
        ToolBarFill, Fill = ToolBarFill, FILL = ToolBarFill,
        ToolBarText, ToolbarTextItem = ToolBarText, STATIC_TEXT = ToolBarText, TEXT = ToolBarText, TEXT_MENU_ITEM,
        EntityView, FormPanel, DetailView, GridView, GridPanel, QueryView, TreeView, TreePanel, TreeGridView, TreeGrid,
        TabControlView, TabPanel, TemplateView, ToolbarView, ChartView, WindowView, Window, ContainerView, CustomView, Panel, Manager
    }

    /// <summary>
    /// 视图类型(视图的组件类型)
    /// </summary>
    public static class ViewType
    {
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
        TextColumn, Text = TextColumn, Data = TextColumn, NumberColumn, Number = NumberColumn, DecimalColumn,
        DateColumn, Date = DateColumn, TimeColumn, DateTime = TimeColumn, Tree_DateColumn,
        EnumColumn, DropDown = EnumColumn, Modify_EnumColumn, DictColumn, Dictionary = DictColumn, CodetableColumn = DictColumn,
        ComboxColumn, Modify_ComboxColumn, LinkColumn, Lookup = LinkColumn, ReferenceColumn,
        CheckBoxColumn, CheckBox = CheckBoxColumn, Checked = CheckBoxColumn, BoolColumn,
        ImageColumn, Image = ImageColumn, IconColumn, ColorColumn, LangColumn, I18n = LangColumn,
        RichTextColumn, Html = RichTextColumn, Memo, Textarea, ExpressionColumn, TemplateColumn,
        CommandColumn, Button = CommandColumn, ActionColumn, Action = ActionColumn, ButtonGrid, StateColumn,
        ProgressBarColumn, Rating, AttachmentsColumn, File = AttachmentsColumn
    }

    /// <summary>
    /// 字段编辑方式
    /// </summary>
    public enum FieldEditMode
    {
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
        Inherited, Yes, No
    }

    /// <summary>
    /// 工具栏分组类型
    /// </summary>
    public enum CategoryType
    {
        Normal, Action, Command, Paging, Fill, WindowsComponent
    }

    public enum AlignType
    {
        Left, Center, Right
    }

    public enum UrlType
    {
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
        Vertical, Horizontal, horizontal = Horizontal
    }
}
