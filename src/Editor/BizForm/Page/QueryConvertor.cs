using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using VALRELIO.Runtime.Metadata.Model.UI;
namespace VALRELIO.Studio.Controls.Editor.BizForm.Page
{
    /// <summary>
    /// A query view previews as the field groups of its criteria, like an entity view.
    /// </summary>
    public class QueryConvertor : EntityConvertor
    {
        protected override Control ConvertoControl(BaseView view)
        {
            Panel rootPanel = new Panel { Dock = DockStyle.Top, Padding = new Padding(10) };
            foreach (IEntityCategoryInfo category in ((QueryViewInfo)view).Categories)
                rootPanel.Controls.Add(ToFieldGroup(category));
            if (rootPanel.Controls.Count > 0)
                rootPanel.Controls[0].Dock = DockStyle.Fill;
            return rootPanel;
        }
    }
}
