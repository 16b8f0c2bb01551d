using System.Collections.Generic;
using VALRELIO.Runtime.Metadata.Model.UI;

namespace VALRELIO.Studio.Controls.Editor.Page.PropertyGrid
{
    /// <summary>
    /// 各组件类型在属性配置(CompProperties.xml)中声明的属性及默认值
    /// </summary>
    public static class CompPropertyRegistry
    {
        public static readonly Dictionary<ComponentType, IList<ComponentPropertyInfo>> PropertyRegisted = new Dictionary<ComponentType, IList<ComponentPropertyInfo>>();
    }
}
