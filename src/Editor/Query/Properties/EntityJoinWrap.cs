/*
 * Wraps one join in the query's entity tree, holding together the TreeList node, its IJoinInfo and
 * the parent wrapper. Name and Entity are derived from JoinInfo whenever one is set.
 */
using DevExpress.XtraTreeList.Nodes;
using VALRELIO.Runtime.Metadata.Model.Query;
using VALRELIO.Runtime.Metadata.Model.Entity;

namespace VALRELIO.Studio.Controls.Editor.Query.Properties
{
    /// <summary>
    /// 独立出来实体类
    /// </summary>
    public class EntityJoinWrap
    {
        public EntityJoinWrap(TreeListNode treeNode, IJoinInfo joinInfo, EntityJoinWrap parent)
        {
            TreeNode = treeNode;
            JoinInfo = joinInfo;
            Parent = parent;
        }
        /// <summary>
        /// 对象名
        /// </summary>
        public virtual string Name
        {
            get
            {
                if (JoinInfo == null)
                    return null;
                // Uses the alias if there is one. Otherwise it uses the entity name plus "-()", so
                // an entity "Order" with no alias shows as "Order-()".
                return string.IsNullOrEmpty(JoinInfo.JoinAlias) ? (JoinInfo.Entity.Name + "-()") : JoinInfo.JoinAlias;
            }
        }
        private IEntityInfo _entity = null;
        /// <summary>
        /// 实体
        /// </summary>
        public IEntityInfo Entity
        {
            get
            {
                // Whenever JoinInfo is set, its entity replaces the stored value on every read.
                // The setter therefore only lasts while JoinInfo is null.
                if (JoinInfo != null)
                    _entity = JoinInfo.Entity;
                return _entity;
            }
            set
            {
                _entity = value;
            }
        }
        /// <summary>
        /// 节点
        /// </summary>
        public TreeListNode TreeNode { get; set; }
        /// <summary>
        /// 关联对象
        /// </summary>
        public virtual IJoinInfo JoinInfo { get; set; }
        /// <summary>
        /// 父类
        /// </summary>
        public EntityJoinWrap Parent { get; set; }
    }
}
