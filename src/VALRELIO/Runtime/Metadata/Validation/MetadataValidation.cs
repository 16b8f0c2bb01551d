/*
 * The key creator for ValidationFactory.KeyCreator: owner-aware targets get their ObjectPath
 * combined with the member name, and any other target keeps the member name unchanged.
 */
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Validation;

namespace VALRELIO.Runtime.Metadata.Validation
{
    /// <summary>
    /// 以元数据路径(目标对象的 ObjectPath 加成员名)作为校验结果的键
    /// </summary>
    public class MetadataValidationResultKeyCreator : IValidationResultKeyCreator
    {
        public string CreateKey(object target, string key)
        {
            var aware = target as IOwnerAware;
            return aware == null ? key : MetadataPath.Combine(aware.ObjectPath, key);
        }
    }
}
