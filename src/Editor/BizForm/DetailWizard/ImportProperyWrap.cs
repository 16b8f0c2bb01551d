/*
 * Wraps one entity property as an importable field, keyed by a field path that falls back to the
 * property name, and formats the checklist text from the property's alias.
 */
using VALRELIO.Runtime.Metadata.Model.Entity;

namespace VALRELIO.Studio.Controls.Editor.BizForm.DetailWizard
{
    /// <summary>
    /// 可导入的字段: 实体(或查询)的一个属性, 以字段路径绑定(不给路径时为属性名)
    /// </summary>
    public class ImportProperyWrap
    {
        public ImportProperyWrap(IEntityInfo entity, IPropertyInfo property, string fieldName)
        {
            Entity = entity;
            Property = property;
            FieldName = string.IsNullOrEmpty(fieldName) ? property.Name : fieldName;
        }

        public IEntityInfo Entity { get; private set; }

        public IPropertyInfo Property { get; private set; }

        public string FieldName { get; private set; }

        /// <summary>
        /// 显示为属性的标题(没有时为字段路径)
        /// </summary>
        public override string ToString()
        {
            string alias = Property.Alias == null ? null : Property.Alias.ToString();
            // Example: alias Amount with path Order.Amount shows as "Amount (Order.Amount)"; a
            // null or empty alias shows just Order.Amount.
            return string.IsNullOrEmpty(alias) ? FieldName : alias + " (" + FieldName + ")";
        }
    }
}
