/*
 * Gives a MetadataSelectEditor a tooltip that shows the alias of the selected metadata, for
 * CultureInfo.CurrentCulture, next to its full name. A ConditionalWeakTable ties one ToolTip to
 * each editor without keeping the editor alive, and a repeat call returns early so no second
 * handler is attached.
 */
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Common
{
    public static class MetadataSelectEditorExtension
    {
        private static readonly ConditionalWeakTable<MetadataSelectEditor, ToolTip> AliasTips = new ConditionalWeakTable<MetadataSelectEditor, ToolTip>();

        /// <summary>
        /// 选择元数据后以提示显示其别名和全名, 如 "客户(Demo.Customer)"; 文本仍为全名
        /// </summary>
        public static void SetMetadataDisplayModeWithAlias(this MetadataSelectEditor editor)
        {
            ToolTip tip;
            if (AliasTips.TryGetValue(editor, out tip)) return;
            tip = new ToolTip();
            AliasTips.Add(editor, tip);
            // The tip is refreshed only on SelectedMetadataChanged, so it changes after a dialog
            // choice but not after text typed into the box.
            editor.SelectedMetadataChanged += (s, e) =>
            {
                var metadata = editor.SelectedmetadataObject;
                string alias = metadata == null ? null : metadata.Alias.GetValue(CultureInfo.CurrentCulture);
                // If no metadata is found or its alias is empty, the tip is just the text.
                tip.SetToolTip(editor, string.IsNullOrEmpty(alias) ? editor.Text : string.Format("{0}({1})", alias, editor.Text));
            };
        }
    }
}
