/*
 * Depends only on entity metadata; a single method decides for each entity and property-name pair.
 */
using VALRELIO.Runtime.Metadata.Model.Entity;

namespace VALRELIO.Studio.Controls.Editor.EntityRule.Common
{
    /// <summary>
    /// 分配实体属性过滤器的抽象,根据实体和属性名,判断属性是否能被选择
    /// </summary>
    public interface IEntityRulePropertyFilter
    {
        bool Accept(IPersistentEntityInfo entity, string propertyName);
    }
}
