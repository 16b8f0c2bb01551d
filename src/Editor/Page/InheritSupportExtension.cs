/*
 * Adds an IsInherited property to every IMetadataObject. It is true only when the object
 * implements IInheritSupport and reports itself inherited, and false otherwise.
 */
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;

namespace VALRELIO.Studio.Controls.Editor.Page
{
    /// <summary>
    /// 任一元数据对象是否继承自父页面(不支持继承的对象为否)
    /// </summary>
    public static class InheritSupportExtension
    {
        extension(IMetadataObject metadata)
        {
            public bool IsInherited
            {
                get { return metadata is IInheritSupport && ((IInheritSupport)metadata).IsInherited; }
            }
        }
    }
}
