using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.DataDict
{
    /// <summary>
    /// 数据字典编辑器: 字典项、描述和扩展数据(各子编辑器随 ModelToEditor 加载同一字典)
    /// </summary>
    public partial class DataDictCtrl : StudioModelEditorBaseCtrl
    {
        public DataDictCtrl()
        {
            InitializeComponent();
        }
    }
}
