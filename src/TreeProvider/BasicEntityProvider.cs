/*
 * Supplies children and icon keys for an entity tree: an object array given as the root becomes
 * the list of top-level items, an entity yields its Properties, and anything else has no children.
 * Entities get the "Entity" icon, properties get "Property", all else an empty key.
 */
using System.Collections;
using System.Linq;
using System.Collections.Generic;

using VALRELIO.Runtime.Metadata.Model;

using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Controls.Resources;
using VALRELIO.Studio.Controls.Common.Tree;

namespace VALRELIO.Studio.Controls.TreeProvider {
    /// <summary>
    /// 数据实体树提供程序</summary>
    public class BasicEntityProvider: AbstractTreeProvider {
        /// <summary>
        /// 获取子项列表</summary>
        /// <param name="parent">父项</param>
        /// <returns>子项列表</returns>
        public override IList GetChildren(object parent) {
            // The array is copied into a List so the root returns an IList of its elements.
            if (parent is object[]) {
                return ((object[])parent).ToList();
            }
            IEntityInfo entity = parent as IEntityInfo;
            if (entity != null) {
                return entity.Properties;
            }
            // Properties and any other objects are leaves.
            return null;
        }

        /// <summary>
        /// 重写获取图像关键字方法，根据不同的项类型，返回不同的图标关键字
        /// </summary>
        /// <param name="element">树项</param>
        /// <returns>图标的关键字</returns>
        public override string GetImageKey(object element) {
            if (element is IEntityInfo) {
                return "Entity";
            } else if (element is IPropertyInfo) {
                return "Property";
            }
            return "";
        }
    }
}
