/*
 * Exposes a business form's custom URL and its comment as properties stored in the form's ExtData
 * under fixed keys; BizForm must be set before either property is read or written.
 */
using VALRELIO.Runtime.Metadata.Model.BizForm;

namespace VALRELIO.Studio.Controls.Editor.BizForm.Page
{
    public class CustomBizFormWrappeer
    {
        public BizFormInfo BizForm;

        public string Url
        {
            get { return BizForm.ExtData.GetValue("CustomUrl"); }
            set { BizForm.ExtData.SetValue("CustomUrl", value); }
        }

        public string UrlComment
        {
            get { return BizForm.ExtData.GetValue("CustomUrlComment"); }
            set { BizForm.ExtData.SetValue("CustomUrlComment", value); }
        }
    }
}
