/*
 * Shows a page's resource references on six tabs, each holding a PageResourceItemCtrl. The
 * constructor sets each tab's column caption and field name and wires its OnAdd event. ModelToUI
 * then stores the page and its Resx resource, creating an empty ResourceResx when the property is
 * null, and binds each tab to its page property. The Action, Function and Resx add handlers read
 * the stored page or resx fields, so they depend on ModelToUI having run first. Resx items are
 * added here after a metadata selection dialog; the CSS, JavaScript, Action and Function tabs hand
 * adding to the item control.
 */
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Common;

namespace VALRELIO.Studio.Controls.Editor.Page
{
    /// <summary>
    /// 显示报表页面编辑项的资源引用。
    /// </summary>
    public partial class PageResourceEditCtrl : StudioModelEditorBaseCtrl
    {
        /// <summary>
        /// Set by ModelToUI and passed to AddLibItem by the Action and Function add handlers.
        /// </summary>
        PageInfo page;
        /// <summary>
        /// The page's ResourceResx value, never null after ModelToUI because a missing one is
        /// created there; the Resx add handler appends to its Items.
        /// </summary>
        ResourceResx resx;

        public PageResourceEditCtrl()
        {
            this.InitializeComponent();

            this.ResItem_Css.ColCaption = "文件名";
            this.ResItem_Css.ColFieldName = "FileName";
            this.ResItem_Css.OnAdd += new PageResourceItemCtrl.Add(ResItem_Css_OnAdd);

            this.ResItem_Js.ColCaption = "文件名";
            this.ResItem_Js.ColFieldName = "FileName";
            this.ResItem_Js.OnAdd += new PageResourceItemCtrl.Add(ResItem_Js_OnAdd);

            this.ResItem_Resx.ColCaption = "资源名称";
            this.ResItem_Resx.ColFieldName = "ResourceFullName";
            this.ResItem_Resx.OnAdd += new PageResourceItemCtrl.Add(ResItem_Resx_OnAdd);

            this.ResItem_Action.ColCaption = "库名称";
            this.ResItem_Action.ColFieldName = "LibraryName";
            // The three library tabs set ColEdit to false, while the CSS, JavaScript and Resx tabs
            // leave it unchanged.
            this.ResItem_Action.ColEdit = false;
            this.ResItem_Action.OnAdd += new PageResourceItemCtrl.Add(ResItem_Action_OnAdd);

            this.ResItem_Rules.ColCaption = "库名称";
            this.ResItem_Rules.ColFieldName = "LibraryName";
            this.ResItem_Rules.ColEdit = false;
            this.ResItem_Rules.OnAdd += new PageResourceItemCtrl.Add(ResItem_Rules_OnAdd);

            this.ResItem_Functions.ColCaption = "库名称";
            this.ResItem_Functions.ColFieldName = "LibraryName";
            this.ResItem_Functions.ColEdit = false;
            this.ResItem_Functions.OnAdd += new PageResourceItemCtrl.Add(ResItem_Functions_OnAdd);
        }

        void ResItem_Rules_OnAdd()
        {

        }

        void ResItem_Functions_OnAdd()
        {
            ResItem_Functions.AddLibItem<ResourceFunction>(page, "Functions", typeof(ResourceFunctionItem));
        }

        void ResItem_Action_OnAdd()
        {
            ResItem_Action.AddLibItem<ResourceAction>(page, "Actions", typeof(ResourceActionItem));
        }

        void ResItem_Js_OnAdd()
        {
            ResItem_Js.AddFileItem<ResourceJs>("YourJsFileName", typeof(ResourceJsItem));
        }

        void ResItem_Css_OnAdd()
        {
            ResItem_Css.AddFileItem<ResourceCss>("YourCssFileName", typeof(ResourceCssItem));
        }

        void ResItem_Resx_OnAdd()
        {
            // Only Resx metadata is offered, and any result other than OK leaves the list
            // unchanged.
            MetadataSelectDialog dialog = new MetadataSelectDialog(this.Context.Engine, false, false);
            dialog.MetadataType = new RootObjectType[] { RootObjectType.Resx };
            if (dialog.ShowDialog() != DialogResult.OK)
                return;

            // Names are compared exactly, so choosing a resource already listed only shows a
            // prompt and adds nothing.
            if (resx.Items.Any(x => x.ResourceFullName == dialog.Result))
            {
                UIUtils.ShowPrompt("已添加过同名资源。");
                return;
            }
            ResourceResxItem item = new ResourceResxItem
            {
                ResourceFullName = dialog.Result
            };

            resx.Items.Add(item);
            // The grid is rebuilt from the updated list so the new item appears.
            ResItem_Resx.InitGrid(resx.Items);
        }

        protected override void ModelToUI(object editorModel)
        {
            this.page = (PageInfo)editorModel;
            // A page without a Resx resource gets an empty one here, so resx is never null for the
            // add handler.
            if (page.Properties["ResourceResx"].Value == null)
                page.Properties["ResourceResx"].Value = new ResourceResx();

            this.resx = (ResourceResx)page.Properties["ResourceResx"].Value;

            // Resx receives its Items list directly, whereas the other five tabs are bound to
            // their page property's Value through BindRes.
            ResItem_Resx.ModelToEditor(this.resx.Items);
            ResItem_Css.BindRes<ResourceCss>(page.Properties["ResourceCss"], "Value");
            ResItem_Js.BindRes<ResourceJs>(page.Properties["ResourceJs"], "Value");
            ResItem_Action.BindRes<ResourceAction>(page.Properties["ResourceAction"], "Value");
            ResItem_Rules.BindRes<ResourceRule>(page.Properties["ResourceRule"], "Value");
            ResItem_Functions.BindRes<ResourceFunction>(page.Properties["ResourceFunction"], "Value");
        }
    }
}
