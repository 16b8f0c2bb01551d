using VALRELIO.Studio.Controls.Editor.Entity;

namespace VALRELIO.Studio.Controls.Editor.Poco
{
    /// <summary>
    /// POCO 属性编辑器: POCO 的属性即实体的非持久化属性(名称、别名、类型、多语言), 编辑方式相同
    /// </summary>
    public class PocoPropertyCtrl : NonPersistentPropertyCtrl
    {
    }
}
