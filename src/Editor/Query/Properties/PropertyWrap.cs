/*
 * Represents one property of an entity in the same tree. It reuses EntityJoinWrap with no node and
 * no join of its own, and takes its join lazily from the parent wrapper.
 */
using DevExpress.XtraTreeList.Nodes;
using VALRELIO.Runtime.Metadata.Model.Query;
using VALRELIO.Runtime.Metadata.Model.Entity;

namespace VALRELIO.Studio.Controls.Editor.Query.Properties
{
    /// <summary>
    /// 属性包装类
    /// </summary>
    public class PropertyWrap : EntityJoinWrap
    {
        public PropertyWrap(IPropertyInfo propertyInfo, EntityJoinWrap parent)
            : base(null,null,parent)
        {
            PropertyInfo = propertyInfo;
        }
        /// <summary>
        /// 属性信息
        /// </summary>
        public IPropertyInfo PropertyInfo { get; set; }

        public override IJoinInfo JoinInfo
        {
            get
            {
                // On the first read, this copies the parent's join and keeps it. Later changes to
                // the parent's join are not seen once a non-null value has been kept.
                if (base.JoinInfo == null && Parent!=null)
                {
                    base.JoinInfo = Parent.JoinInfo;
                }
                return base.JoinInfo;
            }
            set
            {
                base.JoinInfo = value;
            }
        }

        public override string Name
        {
            get
            {
                // PropertyInfo must be non-null here, because it is dereferenced without a check.
                return PropertyInfo.Name;
            }
        }
    }
}
