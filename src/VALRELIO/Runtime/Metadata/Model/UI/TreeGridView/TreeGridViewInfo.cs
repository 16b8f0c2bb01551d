/*
 * Tree grid view metadata that inherits everything from GridViewInfo and only sets its component
 * type to TreeGridView.
 */
namespace VALRELIO.Runtime.Metadata.Model.UI.TreeGridView
{
    public interface ITreeGridViewInfo : IBaseView
    {
        string DataSource { get; set; }
        MetadataList<IGridColumnInfo> Columns { get; }
    }

    /// <summary>
    /// 树形表格视图: 表格视图(列, 表头)加树的层次
    /// </summary>
    public class TreeGridViewInfo : GridViewInfo, ITreeGridViewInfo
    {
        public TreeGridViewInfo()
        {
            Type = ComponentType.TreeGridView;
        }
    }
}
