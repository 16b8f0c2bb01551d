/*
 * Shows a query plan's sort entries as a flat list of leaves, each labeled by its Name and shown
 * with the "Order" icon. Other objects get an empty label, an empty icon key and no children.
 */
using System.Collections;

using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Controls.Resources;
using VALRELIO.Studio.Controls.Common.Tree;

namespace VALRELIO.Studio.Controls.TreeProvider {
    /// <summary>
    /// 查询排序树提供程序
    /// </summary>
    class CriteriaOrdersProvider:AbstractTreeProvider {
        /// <summary>
        /// 重写获取树项标签
        /// </summary>
        /// <param name="element">需要处理的树项树</param>
        /// <param name="refProperties">需要关联的实体属性</param>
        /// <returns>返回给树项</returns>
        public override string GetLabel(object element, out string[] refProperties) {
            // Name is named as the dependent property even for non-order objects, so a renamed
            // order gets its label rebound.
            refProperties = new string[] { "Name" };
            string label = string.Empty;
            if (element is IComponentOrderInfo) {
                IComponentOrderInfo order = element as IComponentOrderInfo;
                label = order.Name;
            }
            return label;
        }
        /// <summary>
        /// 重写树项图像
        /// </summary>
        /// <param name="element">需要处理的树项树</param>
        /// <returns>返回给树项的显示图像</returns>
        public override string GetImageKey(object element) {
            if (element is IComponentOrderInfo) {
                return "Order";
            }
            return "";
        }

        /// <summary>
        /// 重写获取子树项
        /// </summary>
        /// <param name="parent">需要添加到树的父节点</param>
        /// <returns>返回给树的子项集合</returns>
        public override IList GetChildren(object parent) {
            // Only a QueryPlan has children; the sort entries themselves are leaves.
            if (parent != null && parent is QueryPlan) {
                return ((QueryPlan)parent).Orders;
            }
            return null;
        }
    }
}
