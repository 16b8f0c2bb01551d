/*
 * Builds a tree out of the flat filter list given to the constructor, handing TableList that list
 * together with the property names Name and Parent to produce each level. A filter's label joins
 * its alias, its name in parentheses, a "(Not)" mark, its group value and the display text of its
 * operator. The property names placed in refProperties tell the tree which filter properties its
 * label and icon depend on, so the node can be rebound when they change.
 */
using System.Collections;
using System.Collections.Generic;
using VALRELIO.Runtime.Metadata.Model;

using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Controls.Resources;
using VALRELIO.Studio.Controls.Common.Tree;

namespace VALRELIO.Studio.Controls.TreeProvider {
    /// <summary>
    /// 真实数据源过滤器树提供程序</summary>
    public class CriteriaFiltersProvider :AbstractTreeProvider {

        // 数据源过滤列表
        private MetadataList<IComponentFilterInfo> _filters;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="filters">数据源过滤列表</param>
        public CriteriaFiltersProvider(MetadataList<IComponentFilterInfo> filters) {
            // This stored list is what GetChildren uses for every level; the list passed as parent
            // is only checked for its type.
            _filters = filters;
        }

        /// <summary>
        /// 重写获取显示文本方法</summary>
        /// <param name="element">树项</param>
        /// <param name="refProperties">绑定显示标签的属性名称</param>
        /// <returns>树项要显示的文本</returns>
        public override string GetLabel(object element, out string[] refProperties) {
            // 远程属性字段为一空数组
            refProperties = new string[] { };
            // 判断指定的树项是否为真实的数据项过滤接口类
            if (!(element is IComponentFilterInfo)) {
                // Objects that are not filters get empty text and no dependent properties.
                return "";
            }
            // 要求获取如下属性值，并在外部事件发生时，重新绑定相应的树项
            refProperties = new string[] { "Value", "IsNot", "Operation", "Name", "Alias" };
            // 数据源过滤信息
            IComponentFilterInfo filter = element as IComponentFilterInfo;
            // 确定是否为非（“Not”）
            string isNot = filter.IsNot ? "(Not)" : "";
            // 所前的操作符及语句
            string text = "";
            // 如果是组，将文本更改为组语句
            if (filter.IsGroup) {
                // Example: Alias "A", Name "B", IsNot true, not a group and no Operation gives
                // "A(B)(Not)"; a group adds its Value in parentheses.
                text += "(" + filter.Value + ")";
            }
            // 如果指定操作不为空
            if (!string.IsNullOrEmpty(filter.Operation)) {
                // The stored Operation is a key into PropertyOperator.PropertyOperations, and the
                // label shows the looked-up value rather than the key.
                text += "(" + PropertyOperator.PropertyOperations[filter.Operation] + ")";
            }
            // 组合为最终文本
            string itemText = (filter.Alias) + "(" + filter.Name + ")" + isNot + text;
            return itemText;
        }
        /// <summary>
        /// 重写获取图象关键字方法</summary>
        /// <param name="element">树项</param>
        /// <param name="refProperties">远程属性</param>
        /// <returns>显示图像关键字</returns>
        /// <remarks>显示对应的项类型的图标</remarks>
        public override string GetImageKey(object element, out string[] refProperties) {
            // 远程属性字段
            refProperties = new string[] { "IsGroup" };
            // 如果显示项为数据源过滤接口类
            if (element is IComponentFilterInfo) {
                // The icon depends on IsGroup, which is why IsGroup is named in refProperties: a
                // filter turned into a group changes from "Leaf" to "Group".
                IComponentFilterInfo filter = element as IComponentFilterInfo;
                // 如果是组则返回组的图标
                if (filter.IsGroup) { return "Group"; }
                // 几全部不是则返回数据源过滤的图标
                return "Leaf";
            }
            // 全部不是，返回空字符
            return "";
        }

        /// <summary>
        /// 重写获取子项列表方法</summary>
        /// <param name="parent">子项列表的父项</param>
        /// <returns>返回指定项的子项列表</returns>
        public override IList GetChildren(object parent) {
            // 如果父项就是数据源过滤列表
            if (parent is MetadataList<IComponentFilterInfo>) {
                // 返回数据过滤表填充的Tree列表
                TableList list = new TableList(_filters, null, "Name", "Parent");
                // For the root the stored list goes to TableList with a null parent; for a filter
                // node the filter itself is passed as the parent.
                return list;
            }
            // 如果父项为数据过滤接口项类
            if (parent is IComponentFilterInfo) {
                // 返回与当前数据过滤关联的Tree列表
                TableList list = new TableList(_filters, parent, "Name", "Parent");
                return list;
            }
            // 全部不是返回空
            return null;
        }

    }
}
