namespace VALRELIO.Studio.Controls.Editor.Entity
{
    /// <summary>
    /// 多对一双向连接属性编辑控件: 关系为一对多, 本实体为目标端(多的一端), 源实体有集合属性指回本实体
    /// </summary>
    public class ManyToOneBidCtrl : ManyToOneLinkCtrl
    {
        protected override bool IsSourceEnd
        {
            get { return false; }
        }

        protected override bool IsBidirectional
        {
            get { return true; }
        }
    }

    /// <summary>
    /// 一对多双向连接属性编辑控件: 本实体为源端, 属性为目标实体的集合, 无外键列
    /// </summary>
    public class OneToManyBidCtrl : ManyToOneLinkCtrl
    {
        protected override bool HasColumn
        {
            get { return false; }
        }

        protected override bool IsBidirectional
        {
            get { return true; }
        }
    }

    /// <summary>
    /// 一对一(单向)连接属性编辑控件: 外键列为目标实体的主键列
    /// </summary>
    public class OneToOneLinkCtrl : ManyToOneLinkCtrl
    {
        protected override bool ColumnEditable
        {
            get { return false; }
        }
    }
}
