/*
 * Multiline editor for a render function's body. Every text change is written straight into a
 * named property of an owner object through reflection. BindData must run before edits take
 * effect; until then Write does nothing.
 */
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model.UI;

namespace VALRELIO.Studio.Controls.Editor.Page.Fields.SubCtrl.FormatDisplay
{
    /// <summary>
    /// 渲染(格式化)函数: 函数体文本; 编辑时把函数写回所有者的给定属性, 清空时写回 null
    /// </summary>
    public class FormatDisplayCtrl : VALRELIO.Studio.Controls.Common.StudioModelEditorBaseCtrl
    {
        private readonly TextBox tbBody = new TextBox { Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Vertical };
        private object _owner;
        private string _propertyName;

        public FormatDisplayCtrl()
        {
            Controls.Add(tbBody);
            Height = 60;
            tbBody.TextChanged += (s, e) => Write();
        }

        public void BindData(FunctionInfo function, object owner, string propertyName)
        {
            // Cleared first so the TextChanged raised by loading the body returns early in Write
            // instead of writing into the old or the new owner.
            _owner = null;
            tbBody.Text = function == null ? "" : function.Body;
            _owner = owner;
            _propertyName = propertyName;
        }

        private void Write()
        {
            if (_owner == null) return;
            var property = _owner.GetType().GetProperty(_propertyName);
            var function = property.GetValue(_owner, null) as FunctionInfo;
            // Blank or whitespace-only text stores null. Otherwise the existing FunctionInfo is
            // updated in place, or a new one is created when the property was still null.
            if (tbBody.Text.Trim().Length == 0)
                property.SetValue(_owner, null, null);
            else if (function == null)
                property.SetValue(_owner, new FunctionInfo { Body = tbBody.Text }, null);
            else
                function.Body = tbBody.Text;
        }
    }
}
