using System.ComponentModel;

namespace VALRELIO.Studio.Controls.Common.Wizard
{
    /// <summary>
    /// 向导翻页事件的参数: Cancel 为true时不翻页; NewPage 为要转到的页的名称, 为空时转到相邻页
    /// </summary>
    public class WizardPageEventArgs : CancelEventArgs
    {
        public string NewPage { get; set; }
    }
}
