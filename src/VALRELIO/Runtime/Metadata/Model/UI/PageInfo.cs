/*
 * Defines the page metadata model and the parts it holds: parameters, layout, states, state items
 * and actions. A PageInfo creates every child list and adopted sub-object in its constructor. The
 * list fields are readonly and never replaced, while Params and Layout start non-null but can be
 * reassigned. Rules merges the page's own data rules with references built from the rules of
 * entities bound in the data context. Those references reflect only the last call to
 * ReLoadEnityRules. CreateChildPage deep-clones the page, renames the clone and walks it by
 * reflection, flagging each inheritable part as inherited.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using VALRELIO.Runtime.Metadata.Model.UI.Rules;

namespace VALRELIO.Runtime.Metadata.Model.UI
{
    /// <summary>
    /// 页面: 视图, 数据上下文, 查询方案, 动作, 规则, 状态, 参数与布局
    /// </summary>
    public interface IPageInfo : IRootMetadataObject
    {
        MetadataList<IBaseView> Views { get; }
        MetadataList<IDataItem> DataContext { get; }
        MetadataList<IQueryPlan> QueryPlans { get; }
        MetadataList<IActionInfo> Actions { get; }
        MetadataList<IDataRuleInfo> DataRules { get; }
        IEnumerable<IDataRuleInfo> Rules { get; }
        MetadataList<IViewRuleInfo> ViewRules { get; }
        MetadataList<IStateInfo> States { get; }
        ParamsInfo Params { get; }
        LayoutInfo Layout { get; set; }
        ComponentPropertyList Properties { get; }
        bool IsAbstracted { get; set; }
        /// <summary>
        /// CreateChildPage sets this on the child to the parent's FullName.
        /// </summary>
        string ParentPageName { get; set; }
    }

    public class PageInfo : AbstractRootMetadataObject, IPageInfo
    {
        private readonly MetadataList<IBaseView> _views;
        private readonly MetadataList<IDataItem> _dataContext;
        private readonly MetadataList<IQueryPlan> _queryPlans;
        private readonly MetadataList<IActionInfo> _actions;
        private readonly MetadataList<IDataRuleInfo> _dataRules;
        private readonly MetadataList<IViewRuleInfo> _viewRules;
        private readonly MetadataList<IStateInfo> _states;
        private ParamsInfo _params;
        private readonly ComponentPropertyList _properties;
        /// <summary>
        /// Filled only by ReLoadEnityRules. It has no public property of its own, and Rules is
        /// XmlIgnore, so these references never reach the XML. A freshly created or loaded page has
        /// none until that method runs.
        /// </summary>
        private readonly List<IDataRuleInfo> _entityRules = new List<IDataRuleInfo>();
        private LayoutInfo _layout;
        private bool _isAbstracted;
        private string _parentPageName;

        public PageInfo()
        {
            _views = new MetadataList<IBaseView>(this, "Views");
            _dataContext = new MetadataList<IDataItem>(this, "DataContext");
            _queryPlans = new MetadataList<IQueryPlan>(this, "QueryPlans");
            _actions = new MetadataList<IActionInfo>(this, "Actions");
            _dataRules = new MetadataList<IDataRuleInfo>(this, "DataRules");
            _viewRules = new MetadataList<IViewRuleInfo>(this, "ViewRules");
            _states = new MetadataList<IStateInfo>(this, "States");
            // Params, Properties and Layout are created up front and registered through Adopt
            // under their property names. Callers can therefore use them immediately without null
            // checks.
            _params = Adopt(new ParamsInfo(), "Params");
            _properties = Adopt(new ComponentPropertyList(), "Properties");
            _layout = Adopt(new LayoutInfo(), "Layout");
        }

        /// <summary>
        /// Identifies this root object as a page for code that switches on RootObjectType.
        /// </summary>
        public override RootObjectType ObjectType
        {
            get { return RootObjectType.Page; }
        }

        public MetadataList<IBaseView> Views { get { return _views; } }
        public MetadataList<IDataItem> DataContext { get { return _dataContext; } }
        public MetadataList<IQueryPlan> QueryPlans { get { return _queryPlans; } }
        public MetadataList<IActionInfo> Actions { get { return _actions; } }
        public MetadataList<IDataRuleInfo> DataRules { get { return _dataRules; } }
        public MetadataList<IViewRuleInfo> ViewRules { get { return _viewRules; } }
        public MetadataList<IStateInfo> States { get { return _states; } }
        public ParamsInfo Params { get { return _params; } set { SetValue(ref _params, value); } }
        public ComponentPropertyList Properties { get { return _properties; } }

        /// <summary>
        /// 页面的全部数据规则: 自身的规则加上由实体规则载入的引用规则(见 ReLoadEnityRules)
        /// </summary>
        [XmlIgnore]
        public IEnumerable<IDataRuleInfo> Rules
        {
            // Concat is lazy, so each enumeration reads both lists at that moment, own rules
            // first. Enumerating while ReLoadEnityRules clears or refills _entityRules throws, as
            // List<T> does when it is modified during enumeration.
            get { return _dataRules.Concat(_entityRules); }
        }

        public LayoutInfo Layout
        {
            get { return _layout; }
            set { SetValue(ref _layout, value); }
        }

        /// <summary>全名: 设置时拆成命名空间和名称</summary>
        [XmlIgnore]
        public new string FullName
        {
            // Because of new, only callers holding a PageInfo reach the splitting setter. Reads
            // always return base.FullName.
            get { return base.FullName; }
            set
            {
                // Splits at the last dot, so "a.b.Page1" gives Namespace "a.b" and Name "Page1".
                // With no dot, i is -1: Namespace becomes null and Substring(0) keeps the whole
                // value as Name. A trailing dot leaves Name empty.
                int i = value.LastIndexOf('.');
                Namespace = i < 0 ? null : value.Substring(0, i);
                Name = value.Substring(i + 1);
            }
        }

        public bool IsAbstracted
        {
            get { return _isAbstracted; }
            set { SetValue(ref _isAbstracted, value); }
        }

        public string ParentPageName
        {
            get { return _parentPageName; }
            set { SetValue(ref _parentPageName, value); }
        }

        /// <summary>
        /// 重新载入数据项所绑定实体的规则, 作为引用规则(IsRef)并入 Rules
        /// </summary>
        public void ReLoadEnityRules()
        {
            // Clears first so that repeated calls do not pile up duplicate references. Without an
            // Engine the list stays empty and Rules equals DataRules.
            _entityRules.Clear();
            if (Engine == null) return;
            // Each top-level data item starts its path with its own name.
            foreach (var item in _dataContext)
                LoadEntityRules(item, item.Name);
        }

        private void LoadEntityRules(IDataItem item, string path)
        {
            // Items with no full type name skip the lookup. An item whose lookup finds nothing
            // contributes no rules, but its sub-items are still visited below.
            var entity = string.IsNullOrEmpty(item.DataType.FullTypeName) ? null
                : Engine.TryGetObject<Entity.IPersistentEntityInfo>(item.DataType.FullTypeName);
            if (entity != null)
                foreach (var rule in entity.Rules)
                    _entityRules.Add(new EntityRuleReference(rule) { DataSource = path });
            // Recurses through item.Items to any depth, appending each sub-item's name with a dot.
            foreach (var sub in item.Items)
                LoadEntityRules(sub, path + "." + sub.Name);
        }

        /// <summary>
        /// 建继承本页的子页: 复制本页内容, 各项标为继承
        /// </summary>
        public PageInfo CreateChildPage(string fullName)
        {
            // The renaming and flagging below act on the clone, not on this page.
            var child = this.DeepClone();
            // Uses the same last-dot split as the FullName setter: "x.Child" gives Namespace "x"
            // and Name "Child", and a name without a dot gives a null Namespace.
            int dot = fullName.LastIndexOf('.');
            child.Name = fullName.Substring(dot + 1);
            child.Namespace = dot < 0 ? null : fullName.Substring(0, dot);
            // The child records its parent by full name. It is always made concrete, even when the
            // parent is abstract.
            child.ParentPageName = FullName;
            child.IsAbstracted = false;
            MarkInherited(child);
            return child;
        }

        /// <summary>
        /// Walks an object graph by reflection. It flags the object if it supports inheritance,
        /// then reads each eligible property. If the value is a metadata list, every element is
        /// visited; if it is an IInheritSupport, it is visited. Any other value ends the walk on
        /// that branch.
        /// </summary>
        private static void MarkInherited(object obj)
        {
            if (obj is IInheritSupport) ((IInheritSupport)obj).IsInherited = true;
            // The null test comes after the flag step, which is harmless because an is-test is
            // false for null. Strings are cut off because they have nothing to walk.
            if (obj is string || obj == null) return;
            foreach (var property in obj.GetType().GetProperties())
            {
                // Skips indexers, whose GetValue would need arguments, XmlIgnore properties such
                // as Rules and FullName, and any property named Owner. Skipping Rules keeps entity
                // rule references unflagged, while DataRules is still walked.
                if (property.GetIndexParameters().Length > 0 || property.IsDefined(typeof(XmlIgnoreAttribute), true)
                    || property.Name == "Owner") continue;
                // Every remaining getter is invoked, including computed ones not marked XmlIgnore.
                object value = property.GetValue(obj, null);
                if (value is IMetadataList)
                    foreach (object item in (IMetadataList)value) MarkInherited(item);
                else if (value is IInheritSupport) MarkInherited(value);
            }
        }
    }

    /// <summary>
    /// 页面的输入、输出参数
    /// </summary>
    public class ParamsInfo : Listener.ValueChangeNotifier
    {
        private readonly MetadataList<ParameterInfo> _inputParams;
        private readonly MetadataList<ParameterInfo> _outputParams;

        public ParamsInfo()
        {
            // Both lists are fixed at construction; callers change only their contents.
            _inputParams = new MetadataList<ParameterInfo>(this, "InputParams");
            _outputParams = new MetadataList<ParameterInfo>(this, "OutputParams");
        }

        public MetadataList<ParameterInfo> InputParams { get { return _inputParams; } }
        public MetadataList<ParameterInfo> OutputParams { get { return _outputParams; } }
    }

    public interface IParameterInfo : IMetadataObject, IInheritSupport
    {
        ParameterType Type { get; set; }
        string Value { get; set; }
        bool IsCollection { get; set; }
    }

    public class ParameterInfo : AbstractMetadataObject, IParameterInfo
    {
        private ParameterType _type;
        private string _value;
        private bool _isCollection;
        private bool _isInherited;

        public ParameterType Type
        {
            get { return _type; }
            set { SetValue(ref _type, value); }
        }

        public string Value
        {
            get { return _value; }
            set { SetValue(ref _value, value); }
        }

        public bool IsCollection
        {
            get { return _isCollection; }
            set { SetValue(ref _isCollection, value); }
        }

        /// <summary>
        /// PageInfo.MarkInherited sets this to true when its walk reaches this parameter.
        /// </summary>
        public bool IsInherited
        {
            get { return _isInherited; }
            set { SetValue(ref _isInherited, value); }
        }
    }

    /// <summary>
    /// 页面布局: 模板名与各区域(区域中放置的视图)
    /// </summary>
    public class LayoutInfo : Listener.ValueChangeNotifier
    {
        private string _template;
        private readonly MetadataList<PartInfo> _parts;

        public LayoutInfo()
        {
            _parts = new MetadataList<PartInfo>(this, "Parts");
        }

        public string Template
        {
            get { return _template; }
            set { SetValue(ref _template, value); }
        }

        public MetadataList<PartInfo> Parts { get { return _parts; } }

        /// <summary>
        /// Returns the template name, which is null until one is set.
        /// </summary>
        public override string ToString()
        {
            return _template;
        }
    }

    /// <summary>
    /// 布局区域: 属性(如 Height)与其中的视图名
    /// </summary>
    public class PartInfo : BaseComponent
    {
        /// <summary>
        /// Refers to views by name rather than by object reference.
        /// </summary>
        private readonly NoKeyNotifierList<string> _viewNames;

        public PartInfo()
        {
            _viewNames = new NoKeyNotifierList<string>(this, "ViewNames");
        }

        public NoKeyNotifierList<string> ViewNames { get { return _viewNames; } }
    }

    /// <summary>
    /// 页面状态: 各组件在此状态下的只读、禁用、隐藏
    /// </summary>
    public interface IStateInfo : IMetadataObject, IInheritSupport
    {
        bool Default { get; set; }
        bool PageReadOnly { get; set; }
        NoKeyNotifierList<IStateItemInfo> Items { get; }
    }

    public class StateInfo : AbstractMetadataObject, IStateInfo
    {
        private bool _default;
        private bool _pageReadOnly;
        private bool _isInherited;
        private readonly NoKeyNotifierList<IStateItemInfo> _items;

        public StateInfo()
        {
            // The item list is keyless because state items derive from ValueChangeNotifier, not
            // AbstractMetadataObject.
            _items = new NoKeyNotifierList<IStateItemInfo>(this, "Items");
        }

        public bool Default
        {
            get { return _default; }
            set { SetValue(ref _default, value); }
        }

        public bool PageReadOnly
        {
            get { return _pageReadOnly; }
            set { SetValue(ref _pageReadOnly, value); }
        }

        public bool IsInherited
        {
            get { return _isInherited; }
            set { SetValue(ref _isInherited, value); }
        }

        public NoKeyNotifierList<IStateItemInfo> Items { get { return _items; } }
    }

    public interface IStateItemInfo
    {
        string ReferenceName { get; set; }
        StateItemType ReadOnly { get; set; }
        StateItemType Disabled { get; set; }
        StateItemType Hidden { get; set; }
    }

    /// <summary>
    /// Each entry gives one component, named by ReferenceName, its read-only, disabled and hidden
    /// settings for the owning state.
    /// </summary>
    public class StateItemInfo : Listener.ValueChangeNotifier, IStateItemInfo
    {
        private string _referenceName;
        private StateItemType _readOnly;
        private StateItemType _disabled;
        private StateItemType _hidden;

        public string ReferenceName
        {
            get { return _referenceName; }
            set { SetValue(ref _referenceName, value); }
        }

        public StateItemType ReadOnly
        {
            get { return _readOnly; }
            set { SetValue(ref _readOnly, value); }
        }

        public StateItemType Disabled
        {
            get { return _disabled; }
            set { SetValue(ref _disabled, value); }
        }

        public StateItemType Hidden
        {
            get { return _hidden; }
            set { SetValue(ref _hidden, value); }
        }
    }

    /// <summary>
    /// 页面动作(按钮等触发的脚本函数)
    /// </summary>
    public interface IActionInfo : IMetadataObject, IInheritSupport
    {
        IMultilingualField Text { get; set; }
        IMultilingualField Tooltip { get; set; }
        string Icon { get; set; }
        bool Disabled { get; set; }
        bool Hidden { get; set; }
        bool IsImported { get; set; }
        IExtendDataList ExtData { get; }
    }

    public class ActionInfo : AbstractMetadataObject, IActionInfo
    {
        private IMultilingualField _text;
        private IMultilingualField _tooltip;
        private string _icon;
        private bool _disabled;
        private bool _hidden;
        private bool _isImported;
        private bool _isInherited;

        public ActionInfo()
        {
            // Text and Tooltip start as new adopted MultilingualField instances, so they are
            // non-null until a setter replaces them.
            _text = Adopt(new MultilingualField(), "Text");
            _tooltip = Adopt(new MultilingualField(), "Tooltip");
        }

        public IMultilingualField Text
        {
            get { return _text; }
            set { SetValue(ref _text, value); }
        }

        public IMultilingualField Tooltip
        {
            get { return _tooltip; }
            set { SetValue(ref _tooltip, value); }
        }

        public string Icon
        {
            get { return _icon; }
            set { SetValue(ref _icon, value); }
        }

        public bool Disabled
        {
            get { return _disabled; }
            set { SetValue(ref _disabled, value); }
        }

        public bool Hidden
        {
            get { return _hidden; }
            set { SetValue(ref _hidden, value); }
        }

        public bool IsImported
        {
            get { return _isImported; }
            set { SetValue(ref _isImported, value); }
        }

        public bool IsInherited
        {
            get { return _isInherited; }
            set { SetValue(ref _isInherited, value); }
        }

    }
}
