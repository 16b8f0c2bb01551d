/*
 * Pairs each LinkPropertyType with the text a list shows for it. ToString returns that text, which
 * is what a ListBox displays. The private constructor makes All the only source of instances.
 */
namespace VALRELIO.Studio.Controls.Editor.Entity.Properties.PresentationModel
{
    /// <summary>
    /// 列表中显示的连接属性关系类型
    /// </summary>
    public class LinkPropertyTypeItem
    {
        /// <summary>
        /// Order matters: the selection dialog preselects index 0, so ManyToOne is the default
        /// choice.
        /// </summary>
        public static readonly LinkPropertyTypeItem[] All =
        {
            new LinkPropertyTypeItem(LinkPropertyType.ManyToOne, "多对一"),
            new LinkPropertyTypeItem(LinkPropertyType.ManyToOneBid, "多对一(双向, 目标实体包含本实体的集合)"),
            new LinkPropertyTypeItem(LinkPropertyType.OneToManyBid, "一对多(双向, 本实体包含目标实体的集合)"),
            new LinkPropertyTypeItem(LinkPropertyType.OneToOne, "一对一")
        };

        private LinkPropertyTypeItem(LinkPropertyType type, string text)
        {
            Type = type;
            Text = text;
        }

        public LinkPropertyType Type { get; private set; }

        public string Text { get; private set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
