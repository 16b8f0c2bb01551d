/*
 * Builds the navigation tree of the form editor over a single BizFormInfo. The constructor creates
 * fixed group nodes once. GetChildren then walks from the form to those groups, from each group to
 * its stored child list, and from a master entity to its detail entities. GetLabel and GetImageKey
 * choose text and icon keys by node type and defer to the base provider for anything unknown. The
 * group titles serve both as display labels and as lookup keys here and in BizFormEditorFactory,
 * so changing a title constant changes both.
 */
using System.Collections.Generic;
using System.Linq;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Tree;

namespace VALRELIO.Studio.Controls.Editor.BizForm
{
    public class BizFormEditorTreeProvider : AbstractTreeProvider
    {
        #region 常量
        /// <summary>
        /// These strings are compared by value against BizFormEditorNode.Name. Each one must stay
        /// unique so that every group resolves to a single icon and editor.
        /// </summary>
        public const string TITLE_BASE = "基本信息";
        public const string TITLE_ENTITY = "业务实体";
        public const string TITLE_PAGE = "业务界面";
        public const string TITLE_ACTIVITY = "业务活动";
        public const string TITLE_EVENT = "业务事件";
        public const string TITLE_AUTH = "权限项";
        #endregion

        #region 私有变量
        private VALRELIO.Runtime.Metadata.Model.BizForm.BizFormInfo _bizForm;
        private BizFormEditorNode[] _roots;
        #endregion

        #region 构造函数
        public BizFormEditorTreeProvider(VALRELIO.Runtime.Metadata.Model.BizForm.BizFormInfo bizForm)
        {
            _bizForm = bizForm;
            // _bizForm must be assigned before this call because CreateRootNodes reads the field.
            // If the field were still null, the detail template test would be false, and a detail
            // template would wrongly get all six groups.
            _roots = CreateRootNodes(bizForm);
        }
        #endregion

        #region 属性
        internal BizFormEditorNode[] Roots { get { return _roots; } }
        #endregion

        #region 公开的方法
        /// <summary>
        /// A group node is keyed by its title. Entities, pages and custom pages get fixed keys.
        /// Anything else, including a group node with an unrecognised name, uses the base key.
        /// </summary>
        public override string GetImageKey(object nodeElement)
        {
            if (nodeElement is BizFormEditorNode)
            {
                if (((BizFormEditorNode)nodeElement).Name == TITLE_BASE)
                {
                    return "BizForm";
                }
                else if (((BizFormEditorNode)nodeElement).Name == TITLE_ENTITY)
                {
                    return "Diagram";
                }
                else if (((BizFormEditorNode)nodeElement).Name == TITLE_PAGE)
                {
                    return "Pages";
                }

                else if (((BizFormEditorNode)nodeElement).Name == TITLE_ACTIVITY)
                {
                    return "Activity";
                }

                else if (((BizFormEditorNode)nodeElement).Name == TITLE_EVENT)
                {
                    return "Event";
                }

                else if (((BizFormEditorNode)nodeElement).Name == TITLE_AUTH)
                {
                    return "Auth";
                }

            }
            else if (nodeElement is VALRELIO.Runtime.Metadata.Model.BizForm.IBizEntityInfo)
            {
                return "Entity";
            }
            else if (nodeElement is VALRELIO.Runtime.Metadata.Model.BizForm.IBizPageInfo)
            {
                return "Page";
            }
            else if (nodeElement is VALRELIO.Runtime.Metadata.Model.BizForm.IBizCustomPageInfo)
            {
                return "CPage";
            }

            return base.GetImageKey(nodeElement);
        }

        public override string GetLabel(object nodeElement, out string[] refProperties)
        {
            // The out parameter is assigned up front so that every branch has a value. Group nodes
            // and reference objects report no properties.
            refProperties = new string[0];
            if (nodeElement is BizFormEditorNode)
            {
                var node = (BizFormEditorNode)nodeElement;
                return node.Name;
            }
            else if (nodeElement is VALRELIO.Runtime.Metadata.Model.BizComponent.RefMetadataObject)
            {
                var refMetadataObject = (VALRELIO.Runtime.Metadata.Model.BizComponent.RefMetadataObject)nodeElement;
                var targetObjectName = refMetadataObject.MetadataObjectName;
                // The referenced object is looked up by name through the form's engine each time
                // the label is built.
                var targetObject = _bizForm.Engine.TryGetObject(targetObjectName);
                // Appending "" turns a null Alias into an empty string, so the Name fallback below
                // covers both null and empty. A missing target shows its full name.
                if (targetObject == null)
                    return targetObjectName;
                var name = targetObject.Alias + "";
                if (string.IsNullOrEmpty(name))
                    name = targetObject.Name;
                return name;
            }
            else if (nodeElement is VALRELIO.Runtime.Metadata.Model.BizForm.IBizEntityInfo)
            {
                var entity = (VALRELIO.Runtime.Metadata.Model.BizForm.IBizEntityInfo)nodeElement;
                // The label comes from Alias and falls back to Name. For example, a null Alias
                // with the Name "Order" gives "Order". refProperties lists those two property
                // paths.
                refProperties = new string[] { "Name", "/Alias" };
                var name = entity.Alias + "";
                if (string.IsNullOrEmpty(name))
                    name = entity.Name;
                return name;
            }
            else if (nodeElement is VALRELIO.Runtime.Metadata.Model.BizForm.IBizPageInfo)
            {
                var page = (VALRELIO.Runtime.Metadata.Model.BizForm.IBizPageInfo)nodeElement;
                refProperties = new string[] { "Name", "/Alias" };
                var name = page.Alias + "";
                if (string.IsNullOrEmpty(name))
                    name = page.Name;
                return name;
            }
            else if (nodeElement is VALRELIO.Runtime.Metadata.Model.BizForm.IBizCustomPageInfo)
            {
                var page = (VALRELIO.Runtime.Metadata.Model.BizForm.IBizCustomPageInfo)nodeElement;
                // Unlike entities and pages, a custom page reports its alias path built from its
                // own ObjectPath instead of "/Alias".
                var aliasPath = page.ObjectPath;
                aliasPath = VALRELIO.Runtime.Metadata.Model.MetadataPath.Combine(aliasPath, "Alias");
                refProperties = new string[] { "Name", aliasPath };
                var name = page.Alias + "";
                if (string.IsNullOrEmpty(name))
                    name = page.Name;
                return name;
            }
            else
            {
                // Types that are not handled here fall through to the base provider, which also
                // assigns refProperties.
                return base.GetLabel(nodeElement, out refProperties);
            }
        }

        public override System.Collections.IList GetChildren(object parentElement)
        {
            // The form itself is the tree's root element. It always yields the same array that the
            // constructor built.
            if (parentElement is VALRELIO.Runtime.Metadata.Model.BizForm.BizFormInfo)
            {
                return _roots;
            }
            else if (parentElement is BizFormEditorNode)
            {
                var node = (BizFormEditorNode)parentElement;
                return node.Children;
            }
            else if (parentElement is VALRELIO.Runtime.Metadata.Model.BizForm.IBizEntityInfo)
            {
                var entity = (VALRELIO.Runtime.Metadata.Model.BizForm.IBizEntityInfo)parentElement;
                // Only a master entity expands, into its DetailEntities. A detail entity gets the
                // empty array, so the entity group is at most two levels deep.
                if (entity.IsMasterEntity)
                {
                    return entity.DetailEntities;
                }
            }

            // Leaves and unknown types get an empty array rather than null. Unlike the other
            // overrides, this one never defers to the base provider.
            return new object[0];
        }

        #endregion

        #region 私有的方法
        internal BizFormEditorNode[] CreateRootNodes(VALRELIO.Runtime.Metadata.Model.BizForm.BizFormInfo bizForm)
        {
            List<BizFormEditorNode> lstRootNodes = new List<BizFormEditorNode>();
            // The base-info group has a fixed empty child list, so it is always a leaf.
            lstRootNodes.Add(new BizFormEditorNode(TITLE_BASE, bizForm, new object[0]));

            // The entity group's child list is built here and holds only the master entity. Detail
            // entities appear beneath it through GetChildren.
            BindingListEx<VALRELIO.Runtime.Metadata.Model.BizForm.IBizEntityInfo> entities = new BindingListEx<VALRELIO.Runtime.Metadata.Model.BizForm.IBizEntityInfo>();
            entities.Add(bizForm.MasterEntity);

            lstRootNodes.Add(new BizFormEditorNode(TITLE_ENTITY, bizForm, entities));
            // Whatever list bizForm.Pages returns is stored as the page group's children.
            lstRootNodes.Add(new BizFormEditorNode(TITLE_PAGE, bizForm, bizForm.Pages));
            // A detail template gets only the base, entity and page groups. Every other form also
            // gets the activity, event and authority groups, each with no children.
            if (!(_bizForm is VALRELIO.Runtime.Metadata.Model.BizForm.IBizFormDetailTemplateInfo))
            {
                lstRootNodes.Add(new BizFormEditorNode(TITLE_ACTIVITY, bizForm, new object[0]));
                lstRootNodes.Add(new BizFormEditorNode(TITLE_EVENT, bizForm, new object[0]));
                lstRootNodes.Add(new BizFormEditorNode(TITLE_AUTH, bizForm, new object[0]));
            }

            return lstRootNodes.ToArray();
        }
        #endregion
    }
}
