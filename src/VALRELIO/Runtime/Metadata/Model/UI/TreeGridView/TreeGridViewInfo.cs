namespace VALRELIO.Runtime.Metadata.Model.UI.TreeGridView
{
    public interface ITreeGridViewInfo : IBaseView
    {
        string DataSource { get; set; }
        MetadataList<IGridColumnInfo> Columns { get; }
    }

    /// <summary>
    /// 树形表格视图
    /// </summary>
    public class TreeGridViewInfo : DataSouceBindingView, ITreeGridViewInfo
    {
        private readonly MetadataList<IGridColumnInfo> _columns;

        public TreeGridViewInfo()
        {
            Type = ComponentType.TreeGridView;
            _columns = new MetadataList<IGridColumnInfo>(this, "Columns");
        }

        public MetadataList<IGridColumnInfo> Columns { get { return _columns; } }
    }
}
