/*
 * Defines the contract shared by the data-rule editors and the dialog that hosts them. The dialog
 * picks the editor that matches the rule type and hands it the data item its fields come from
 * before loading the rule. On OK it validates the editor and writes the input back into the rule.
 * Referenced rules open read-only and are never written back.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model.UI.Rules;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.Page.Rule
{
    /// <summary>
    /// 数据规则编辑器的基类: 先以 InitFields 给出规则所在的数据项, 再 ModelToEditor(规则);
    /// 确定时 ValidateInput 通过后 SetRuleInfo 把界面写回规则
    /// </summary>
    public abstract class RuleEditorBase : StudioModelEditorBaseCtrl
    {
        /// <summary>
        /// Set by InitFields; subclasses read their field types from it.
        /// </summary>
        public IDataItem DataItem { get; protected set; }

        public abstract void InitFields(IDataItem dataItem);

        public abstract bool ValidateInput();

        public abstract void SetRuleInfo(IDataRuleInfo rule);
    }

    /// <summary>
    /// 规则名称生成
    /// </summary>
    internal static class RuleInfoHelper
    {
        /// <summary>
        /// baseName 加最小的未用序号, 如 key1, key2
        /// </summary>
        public static string GetUniqueName(string[] names, string baseName)
        {
            // Tries suffixes from 1 upward and returns the first unused one. With names {key1,
            // key2}, "key" gives key3; with {key2} it gives key1. Matching is exact and
            // case-sensitive.
            int i = 1;
            while (names.Contains(baseName + i)) i++;
            return baseName + i;
        }
    }

    /// <summary>
    /// 规则编辑窗口: 按规则类型放入对应的编辑器
    /// </summary>
    public class RuleEditDialog : Form
    {
        private readonly RuleEditorBase _editor;
        private readonly IDataRuleInfo _rule;
        private readonly string _dataSource;

        public RuleEditDialog(IPageInfo pageInfo, string dataSource, StudioContext context, IDataRuleInfo rule, bool isEdit)
        {
            _rule = rule;
            _dataSource = dataSource;
            Text = (isEdit ? "编辑规则: " : "添加规则: ") + rule.RuleTypeName;
            Size = new System.Drawing.Size(560, 420);
            StartPosition = FormStartPosition.CenterParent;
            _editor = RuleHelper.GetEditorByRule(rule);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            var btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            var btnOk = new Button { Text = "确定" };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);
            _editor.Dock = DockStyle.Fill;
            _editor.Context = context;
            Controls.Add(_editor);
            Controls.Add(buttons);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            // The field list must be loaded before the rule, so that the rule's field can be
            // selected.
            _editor.InitFields(DataItem.Find(pageInfo, dataSource));
            // A referenced rule is shown read-only.
            _editor.IsReadOnlyMode = rule.IsRef;
            _editor.ModelToEditor(rule);
            // The OK button has no DialogResult, so clicking it runs Confirm and closes nothing by
            // itself.
            btnOk.Click += (s, e) => Confirm();
        }

        /// <summary>
        /// 校验不过时窗口留着显示错误; 通过后才给出 OK(Mono 上按钮的 DialogResult 一经设置窗口即关)
        /// </summary>
        private void Confirm()
        {
            // A referenced rule skips validation and writing and simply closes with OK.
            if (!_rule.IsRef)
            {
                if (!_editor.ValidateInput()) return;
                _editor.SetRuleInfo(_rule);
                // Records which data source the rule was edited against.
                _rule.DataSource = _dataSource;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
