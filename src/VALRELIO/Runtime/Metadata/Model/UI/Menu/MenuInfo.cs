/*
 * Models a button's drop-down menu as a tree. MenuInfo owns the top-level item list, and each
 * MenuItemInfo owns a child list of the same type, so menus can nest to any depth. Every list is
 * created in the constructor, bound to its owner under the name Items, and is never replaced
 * afterwards.
 */
namespace VALRELIO.Runtime.Metadata.Model.UI.Menu
{
    /// <summary>
    /// 按钮的下拉菜单
    /// </summary>
    public interface IMenuInfo
    {
        MetadataList<IMenuItemInfo> Items { get; }
    }

    public class MenuInfo : Listener.ValueChangeNotifier, IMenuInfo
    {
        private readonly MetadataList<IMenuItemInfo> _items;

        public MenuInfo()
        {
            _items = new MetadataList<IMenuItemInfo>(this, "Items");
        }

        public MetadataList<IMenuItemInfo> Items { get { return _items; } }
    }

    /// <summary>
    /// 菜单项: 标题(Alias), 触发的动作与子菜单项
    /// </summary>
    public interface IMenuItemInfo : IMetadataObject
    {
        string Action { get; set; }
        MetadataList<IMenuItemInfo> Items { get; }
    }

    public class MenuItemInfo : AbstractMetadataObject, IMenuItemInfo
    {
        private string _action;
        private readonly MetadataList<IMenuItemInfo> _items;

        public MenuItemInfo()
        {
            _items = new MetadataList<IMenuItemInfo>(this, "Items");
        }

        public string Action
        {
            get { return _action; }
            // Goes through the inherited SetValue, as every setter in these models does, instead
            // of writing the field directly.
            set { SetValue(ref _action, value); }
        }

        public MetadataList<IMenuItemInfo> Items { get { return _items; } }
    }
}
