/*
 * Carries one edit for DefaultRefactorCommand. FullName locates the root, and ModelPath is
 * compared with MetadataValue.ObjectPath. OldValue and NewValue must be non-empty, differing
 * strings, or the command ignores the edit.
 */
using VALRELIO.Runtime.Metadata.Model;

namespace VALRELIO.Studio.Metadata.References.Command
{
    /// <summary>
    /// 一处重构：根元数据全名、类型、被修改值的对象路径，以及原值和新值。
    /// </summary>
    public class MetadataDescription
    {
        public MetadataDescription(string fullName, RootObjectType objectType, string modelPath, object oldValue, object newValue)
        {
            FullName = fullName;
            ObjectType = objectType;
            ModelPath = modelPath;
            OldValue = oldValue;
            NewValue = newValue;
        }

        public string FullName { get; private set; }

        public RootObjectType ObjectType { get; private set; }

        public string ModelPath { get; private set; }

        public object OldValue { get; set; }

        public object NewValue { get; set; }
    }
}
