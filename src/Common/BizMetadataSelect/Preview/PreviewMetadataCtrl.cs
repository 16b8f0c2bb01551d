/*
 * Base preview control: each subclass overrides LoadData to show one metadata node, and calling
 * this version throws NotImplementedException.
 */
using System;
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Common.BizMetadataSelect.Preview
{
    public partial class PreviewMetadataCtrl : StudioUserControl
    {
        public PreviewMetadataCtrl()
            : base()
        {
        }

        public virtual void LoadData(BizMetadataNode node)
        {
            throw new NotImplementedException("子类必须实现LoadData.");
        }
    }
}
