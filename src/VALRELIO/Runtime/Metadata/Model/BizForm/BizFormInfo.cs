/*
 * Defines business forms and their template variants. A form keeps a master entity node, created
 * in the constructor, and an owned list of pages. Its diagram and template are stored as full
 * names and resolved through Engine on every read; the result is null when the name is empty,
 * Engine is null or nothing matches. The template classes differ from BizFormInfo only in the
 * ObjectType they report.
 */
using System.Xml.Serialization;
using VALRELIO.Runtime.Metadata.Model.BizComponent;
using VALRELIO.Runtime.Metadata.Model.Diagram;

namespace VALRELIO.Runtime.Metadata.Model.BizForm
{
    /// <summary>
    /// 业务表单类型
    /// </summary>
    public enum BizFormType
    {
        Master,
        Business,
        Custom
    }

    /// <summary>
    /// 业务表单: 主实体(及其从实体)、业务界面、实体关系图, 以及业务构件的活动、事件和权限项
    /// </summary>
    public interface IBizFormInfo : IBizComponentInfo
    {
        BizFormType FormType { get; set; }
        string MasterEntityName { get; set; }
        IBizEntityInfo MasterEntity { get; }
        string DiagramName { get; set; }
        string TemplateName { get; set; }
        IBizFormTemplateInfo Template { get; }
        NoKeyNotifierList<IBizPageBaseInfo> Pages { get; }
    }

    public class BizFormInfo : BizComponentInfo, IBizFormInfo
    {
        private BizFormType _formType;
        private string _diagramName;
        private string _templateName;
        private IBizEntityInfo _masterEntity;
        private readonly NoKeyNotifierList<IBizPageBaseInfo> _pages;

        public BizFormInfo()
        {
            // The master node exists from construction, so MasterEntityName can always read
            // through it. The node is built without a form argument, so it finds its form through
            // the owner chain.
            _masterEntity = Adopt(new BizEntityInfo(), "MasterEntity");
            _pages = new NoKeyNotifierList<IBizPageBaseInfo>(this, "Pages");
        }

        public override RootObjectType ObjectType
        {
            get { return RootObjectType.BizForm; }
        }

        public BizFormType FormType
        {
            get { return _formType; }
            set { SetValue(ref _formType, value); }
        }

        /// <summary>
        /// 主实体全名(即主实体节点的目标)
        /// </summary>
        [XmlIgnore]
        public string MasterEntityName
        {
            get { return _masterEntity.TargetEntityName; }
            // The setter casts to BizEntityInfo, so the current master node must be that concrete
            // class. The name is stored on the node, not on the form.
            set { ((BizEntityInfo)_masterEntity).TargetEntityName = value; }
        }

        /// <summary>
        /// 主实体节点, 其下为从实体节点
        /// </summary>
        public IBizEntityInfo MasterEntity
        {
            get { return _masterEntity; }
            // A null assignment is replaced by a new empty node, which keeps _masterEntity
            // non-null for MasterEntityName.
            set { SetValue(ref _masterEntity, value ?? new BizEntityInfo()); }
        }

        public string DiagramName
        {
            get { return _diagramName; }
            set { SetValue(ref _diagramName, value); }
        }

        /// <summary>
        /// 实体关系图, 按 DiagramName 从引擎中取
        /// </summary>
        [XmlIgnore]
        public EntityDiagram Diagram
        {
            get { return string.IsNullOrEmpty(_diagramName) || Engine == null ? null : Engine.TryGetObject<EntityDiagram>(_diagramName); }
        }

        /// <summary>
        /// 创建本表单所用模板的全名
        /// </summary>
        public string TemplateName
        {
            get { return _templateName; }
            set { SetValue(ref _templateName, value); }
        }

        [XmlIgnore]
        public IBizFormTemplateInfo Template
        {
            get { return string.IsNullOrEmpty(_templateName) || Engine == null ? null : Engine.TryGetObject<IBizFormTemplateInfo>(_templateName); }
        }

        public NoKeyNotifierList<IBizPageBaseInfo> Pages
        {
            get { return _pages; }
        }
    }

    /// <summary>
    /// 业务表单模板
    /// </summary>
    public interface IBizFormTemplateInfo : IBizFormInfo
    {
    }

    public class BizFormTemplateInfo : BizFormInfo, IBizFormTemplateInfo
    {
        public override RootObjectType ObjectType
        {
            // Inherits the master entity, pages, diagram and template handling unchanged and only
            // reports a different root type.
            get { return RootObjectType.BizFormTemplate; }
        }
    }

    /// <summary>
    /// 明细模板: 只有实体和界面, 用于导入从表
    /// </summary>
    public interface IBizFormDetailTemplateInfo : IBizFormTemplateInfo
    {
    }

    public class BizFormDetailTemplateInfo : BizFormTemplateInfo, IBizFormDetailTemplateInfo
    {
        public override RootObjectType ObjectType
        {
            // Derives from BizFormTemplateInfo, so it can be used wherever an IBizFormTemplateInfo
            // or IBizFormInfo is expected.
            get { return RootObjectType.BizFormDetailTemplate; }
        }
    }
}
