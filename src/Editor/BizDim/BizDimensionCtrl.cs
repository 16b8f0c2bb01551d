using VALRELIO.Studio.Controls.Editor.BI.Theme.Controls;

namespace VALRELIO.Studio.Controls.Editor.BizDim
{
    /// <summary>
    /// 业务维度的编辑器: 名称、命名空间、版本、别名, 与主题的基本信息相同
    /// </summary>
    public class BizDimensionCtrl : ThemeInfoCtrl
    {
    }
}
