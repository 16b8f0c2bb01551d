/*
 * Supplies a tree with a dimension's hierarchies as the children of the dimension node. The
 * constructor captures the hierarchy list. Icons are chosen from the parent dimension's type and
 * the hierarchy's level count. Labels show the alias, falling back to the name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BI;
using VALRELIO.Runtime.Metadata.Utils;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Service;
using VALRELIO.Studio.Controls.Common.Tree;

namespace VALRELIO.Studio.Controls.Editor.BI
{
    public class BIHiesTreeProvider : AbstractTreeProvider
    {
        /// <summary>
        /// Stays null when the provider is built without a dimension; GetChildren then returns null
        /// for dimension nodes.
        /// </summary>
        private MetadataList<IHieInfo> _hieInfos;
        public BIHiesTreeProvider(IDimInfo dimInfo)
        {
            if (dimInfo != null)
            {
                _hieInfos = dimInfo.HieInfos;
            } 
        }

        /// <summary>
        /// A parent-child dimension takes precedence over the level count. Otherwise 0 or 1 level
        /// references gives "singleHierarchy" and 2 or more gives "multiHierarchy". Non-hierarchy
        /// nodes use the base key.
        /// </summary>
        public override string GetImageKey(object nodeElement)
        {
            IHieInfo hieInfo = nodeElement as IHieInfo;
            if (hieInfo != null )
            {
                IDimInfo dimInfo = hieInfo.GetParent<IDimInfo>();
                //父ID
                if (dimInfo != null && dimInfo.DimType == DimType.PaternityHierarchy)
                {
                    return "PaternityHierarchy";
                }
                //是单层还是多层
                if (hieInfo.LevelRefs.Count <= 1)
                {
                    return "singleHierarchy";
                }
                else
                {
                    return "multiHierarchy";
                }
            }
            return base.GetImageKey(nodeElement);
        }

        /// <summary>
        /// Reports Name and Alias as the properties the label is built from. An empty alias falls
        /// back to Name, so an object with alias "" and name "Region" shows "Region".
        /// </summary>
        public override string GetLabel(object nodeElement, out string[] refProperties)
        {
            if (nodeElement is IMetadataObject)
            {
                refProperties = new string[] { "Name", "Alias" };
                IMetadataObject item = nodeElement as IMetadataObject;
                if (item == null)
                {
                    return base.GetLabel(nodeElement, out refProperties);
                }
                string result = item.Alias.ToString();
                if (string.IsNullOrEmpty(result))
                {
                    result = item.Name;
                }
                return result;
            }
            return base.GetLabel(nodeElement, out refProperties);
        }

        /// <summary>
        /// Every dimension node receives the list captured at construction, not the HieInfos of the
        /// node passed in. Any other node gets an empty array, so hierarchies show as leaves.
        /// </summary>
        public override IList GetChildren(object parentElement)
        {
            if (parentElement is IDimInfo)
            {
                return this._hieInfos;
            }
            return new object[0];
        }
    }
}
