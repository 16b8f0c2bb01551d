/*
 * Tree view metadata: TreeViewInfo binds to a data source, chooses how node icons are picked and
 * owns a multilingual root node text created with it. NodeTypeIconInfo and NodeIconItem derive
 * from Listener.ValueChangeNotifier rather than the metadata base classes, and keep pairs of node
 * type and icon in a NoKeyNotifierList.
 */
namespace VALRELIO.Runtime.Metadata.Model.UI.TreeView
{
    /// <summary>
    /// 节点图标方式: 分支/叶子各一个图标, 或按节点类型取图标
    /// </summary>
    public enum NodeIconMode
    {
        /// <summary>
        /// BranchAndLeafIcon is the first member, so it is the mode of a new TreeViewInfo, whose
        /// constructor never sets the field.
        /// </summary>
        BranchAndLeafIcon, NodeTypeIcon
    }

    public interface ITreeViewInfo : IBaseView
    {
        string DataSource { get; set; }
        NodeIconMode NodeIconMode { get; set; }
    }

    /// <summary>
    /// 树视图
    /// </summary>
    public class TreeViewInfo : DataSouceBindingView, ITreeViewInfo
    {
        private NodeIconMode _nodeIconMode;
        /// <summary>
        /// Created in the constructor, so a new view never starts with a null root text.
        /// </summary>
        private MultilingualField _rootNodeText;

        public TreeViewInfo()
        {
            Type = ComponentType.TreeView;
            _rootNodeText = Adopt(new MultilingualField(), "RootNodeText");
        }

        public NodeIconMode NodeIconMode
        {
            get { return _nodeIconMode; }
            set { SetValue(ref _nodeIconMode, value); }
        }

        public MultilingualField RootNodeText
        {
            get { return _rootNodeText; }
            set { SetValue(ref _rootNodeText, value); }
        }
    }

    /// <summary>
    /// 按节点类型的图标设置(NodeIcon 属性的值)
    /// </summary>
    public class NodeTypeIconInfo : Listener.ValueChangeNotifier
    {
        private readonly NoKeyNotifierList<NodeIconItem> _items;

        public NodeTypeIconInfo()
        {
            _items = new NoKeyNotifierList<NodeIconItem>(this, "Items");
        }

        public NoKeyNotifierList<NodeIconItem> Items { get { return _items; } }
    }

    public class NodeIconItem : Listener.ValueChangeNotifier
    {
        private string _nodeType;
        private string _nodeIcon;

        public string NodeType
        {
            get { return _nodeType; }
            set { SetValue(ref _nodeType, value); }
        }

        public string NodeIcon
        {
            get { return _nodeIcon; }
            set { SetValue(ref _nodeIcon, value); }
        }
    }
}
