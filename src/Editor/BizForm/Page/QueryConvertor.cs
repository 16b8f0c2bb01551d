using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model.AppView;
namespace VALRELIO.Studio.Controls.Editor.BizForm.Page
{
    /// <summary>
    /// Adds no behaviour of its own beyond the base convertor.
    /// </summary>
    public class QueryConvertor : ViewConvertor
    {
    }
}
