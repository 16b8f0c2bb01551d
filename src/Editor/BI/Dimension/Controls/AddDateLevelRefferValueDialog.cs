/*
 * Edits one referenced value of a date level on a copy, so cancelling leaves the level unchanged.
 * The constructor clones the target, or starts a new value when the target is null. It fills the
 * name and current-culture alias boxes and hands the copy to a value control built for the level's
 * ReferencedType. On OK the input is checked, the name and alias are written into the copy, and
 * the copy is then added to the level's list or put in place of the target.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BI;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.BI.Dimension.Controls
{
    /// <summary>
    /// 新建或修改日期粒度的参照值: 名称、显示值, 以及勾选的日期部分取值. 在副本上编辑, 确定时写回粒度.
    /// </summary>
    public partial class AddDateLevelRefferValueDialog : StudioForm
    {
        private readonly IDateLevelInfo levelInfo;
        /// <summary>
        /// Null means a new value. Kept by reference for the duplicate-name check and for finding
        /// the slot to replace.
        /// </summary>
        private readonly IReferencedDateLevelValue editTarget;
        private readonly IReferencedDateLevelValue editCopy;

        public AddDateLevelRefferValueDialog(IDateLevelInfo levelInfo, IReferencedDateLevelValue editTarget, StudioContext context)
        {
            InitializeComponent();
            this.levelInfo = levelInfo;
            this.editTarget = editTarget;
            editCopy = editTarget != null ? editTarget.DeepClone() : new ReferencedDateLevelValue();
            tbName.Text = editCopy.Name;
            tbValue.Text = editCopy.Alias.GetValue(CultureInfo.CurrentCulture);
            var valueCtrl = new SimpleTypeReferValueCtrl(levelInfo.ReferencedType) { Dock = DockStyle.Fill, Context = context };
            grpValues.Controls.Add(valueCtrl);
            valueCtrl.ModelToEditor(editCopy);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string name = tbName.Text.Trim();
            if (string.IsNullOrEmpty(name))
            {
                UIUtils.ShowError("名称不能为空");
                return;
            }
            // Other values are matched by reference to editTarget, so keeping the value's own name
            // passes. Example: with "Q1" and "Q2", editing Q1 and keeping "Q1" is allowed, but
            // renaming it to "Q2" is rejected; the match is case-sensitive.
            if (levelInfo.ReferencedValue.Any(v => v != editTarget && v.Name == name))
            {
                UIUtils.ShowError("名称已经存在");
                return;
            }
            if (!editCopy.ValueCollection.Keys.Any())
            {
                UIUtils.ShowError("请选择参照值");
                return;
            }
            editCopy.Name = name;
            // A blank alias is stored as null for the current culture; otherwise the alias is
            // trimmed.
            editCopy.Alias.SetValue(CultureInfo.CurrentCulture, string.IsNullOrWhiteSpace(tbValue.Text) ? null : tbValue.Text.Trim());
            // If the target is no longer in the list, IndexOf gives -1 and the copy is appended
            // instead of replacing it.
            int index = editTarget == null ? -1 : levelInfo.ReferencedValue.IndexOf(editTarget);
            if (index < 0)
                levelInfo.ReferencedValue.Add(editCopy);
            else
                levelInfo.ReferencedValue[index] = editCopy;
            // Each failed check returns before this line, so the dialog stays open.
            DialogResult = DialogResult.OK;
        }
    }
}
