/*
 * Holds the state shared by the field, action and detail-table import dialogs: AllProperties is
 * the input they offer, while Cols and Actions are overwritten with the user's choices when a
 * dialog is confirmed.
 */
using System.Collections.Generic;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Common.Context;

namespace VALRELIO.Studio.Controls.Editor.BizForm.DetailWizard
{
    /// <summary>
    /// 导入字段、动作或明细表的对话框共用的数据: 可选的字段, 选中的字段(Cols)、动作和动作库
    /// </summary>
    public class DetailContext
    {
        /// <summary>
        /// The lists are created once here and their setters are private, so dialogs fill them in
        /// place and every holder of the context sees the same instances.
        /// </summary>
        public DetailContext()
        {
            AllProperties = new List<ImportProperyWrap>();
            Cols = new List<ImportProperyWrap>();
            Actions = new List<ActionInfo>();
            ActionLibs = new List<string>();
        }

        public ImportType ImportType { get; set; }

        public StudioContext StudioContext { get; set; }

        public List<ImportProperyWrap> AllProperties { get; private set; }

        public List<ImportProperyWrap> Cols { get; private set; }

        public List<ActionInfo> Actions { get; private set; }

        public List<string> ActionLibs { get; private set; }
    }
}
