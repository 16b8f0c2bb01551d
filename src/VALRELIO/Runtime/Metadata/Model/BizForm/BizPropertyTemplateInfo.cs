/*
 * Root metadata object for a reusable business field definition, reported as the BizDataType root
 * type.
 */
namespace VALRELIO.Runtime.Metadata.Model.BizForm
{
    /// <summary>
    /// 业务数据模型类型: 可复用的业务字段定义
    /// </summary>
    public class BizPropertyTemplateInfo : AbstractRootMetadataObject
    {
        public override RootObjectType ObjectType
        {
            get { return RootObjectType.BizDataType; }
        }
    }
}
