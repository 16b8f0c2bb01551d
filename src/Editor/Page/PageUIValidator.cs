/*
 * Checks a page's settings by running a list of validation delegates in order and returning the
 * first error message found, or an empty string if all pass. The constructor keeps the page and
 * studio context and registers the checks, and Validate passes both to each delegate. The list
 * holds one check, which confirms that the page's layout template file exists.
 */
using System.Collections.Generic;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Common.Context;
using System.IO;
using VALRELIO.Runtime.Metadata.Model.UI.WindowView;

namespace VALRELIO.Studio.Controls.Editor.Page
{
    public class PageUIValidator
    {
        private IPageInfo page;
        private StudioContext studioContext;
      
        private List<Vali> vvs;
        public PageUIValidator (IPageInfo _page, StudioContext _StudioContext)
        {
            page=_page;
            studioContext=_StudioContext;
            vvs = new List<Vali> { this.ValiLayoutTemplate };
        }

        private delegate string Vali(IPageInfo page, StudioContext StudioContext);

		/// <summary>
		/// 校验配置
		/// </summary>
		/// <returns></returns>
		public string Validate ()
        {
            // Returns as soon as a check gives a non-empty message, so a later check runs only if
            // every earlier one passed.
            foreach (Vali vd in vvs)
            {
                var result =vd(page, studioContext);
                if (!string.IsNullOrEmpty(result))
                {
                    return result;
                }
            }
            return "";
        }

        private string ValiLayoutTemplate(IPageInfo page, StudioContext StudioContext)
        {
            // A page with no layout template set passes this check.
            if (!string.IsNullOrEmpty(page.Layout.Template))
            {
                string fileName = StudioContext.SysResourcePath + "\\Templates\\Page\\Layout\\Vm" + PageUtils.ReplaceResPrefix(page.Layout.Template);
                string userFileName = StudioContext.UserResourcePath + "\\Templates\\Page\\Layout\\Vm" + PageUtils.ReplaceResPrefix(page.Layout.Template);
                // The same relative path is tried under the system and the user resource folders.
                // The check fails only if neither file exists, and it then returns a message
                // saying the layout template is missing.
                if (!File.Exists(fileName)&& !File.Exists(userFileName))
                {
                    return "布局模板不存在,请重新设置布局。";
                }
                return "";
            }
            return "";
        }
    }
}
