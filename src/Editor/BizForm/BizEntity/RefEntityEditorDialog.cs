/*
 * Adds, edits or shows one reference object of a business entity through the static ExcuteAdd,
 * ExuteModify and ExuteView entry points, each of which runs the dialog modally. The constructor
 * copies the object's values into the controls, and the alias goes into a separate working copy.
 * btnOK_Click validates the input and only then writes every field back, so a cancelled or
 * rejected dialog leaves the object unchanged. ExcuteAdd attaches the new object to the business
 * entity and marks the form dirty only after OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BizForm;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.BizForm.BizEntity
{
    /// <summary>
    /// 参照对象的新增、修改和查看
    /// </summary>
    public partial class RefEntityEditorDialog : StudioForm
    {
        /// <summary>
        /// Used only by the duplicate-name check in btnOK_Click.
        /// </summary>
        private readonly BizEntityInfo _bizEntity;
        private readonly RefEntityInfo _refEntity;
        /// <summary>
        /// Working copy that meAlias edits; it is copied into the reference object only on OK, so
        /// cancelling leaves refEntity.Alias as it was.
        /// </summary>
        private readonly MultilingualField _alias = new MultilingualField();

        private RefEntityEditorDialog(StudioContext context, BizEntityInfo bizEntity, RefEntityInfo refEntity, bool readOnly)
        {
            InitializeComponent();
            _bizEntity = bizEntity;
            _refEntity = refEntity;
            _alias.Assign(refEntity.Alias);
            meAlias.Context = context;
            meAlias.BindingField = _alias;
            cmbEntity.Items.AddRange(context.Engine.GetFullNames(RootObjectType.Entity).OrderBy(n => n).ToArray());
            // The empty first item lets the user pick no business dimension; btnOK_Click stores
            // that as null.
            cmbBizDim.Items.Add(string.Empty);
            cmbBizDim.Items.AddRange(context.Engine.GetFullNames(RootObjectType.BizDimension).OrderBy(n => n).ToArray());
            tbName.Text = refEntity.Name;
            cmbEntity.Text = refEntity.TargetEntityName;
            cmbBizDim.Text = refEntity.BizDimName;
            cbAuthControl.Checked = refEntity.IsAuthControl;
            // 已有的参照对象不可改名, 名称与实体上同名的链接属性对应
            tbName.ReadOnly = readOnly || refEntity.Owner != null;
            // In view mode OK is hidden, so the dialog can only be closed without a result.
            cmbEntity.Enabled = cmbBizDim.Enabled = cbAuthControl.Enabled = btnOK.Visible = !readOnly;
            meAlias.SetReadOnly(readOnly);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The name is trimmed before validation and storage, so " Code " is checked and saved
            // as "Code".
            string name = tbName.Text.Trim();
            string message;
            // On any failed check the prompt is shown and DialogResult is not set, so the dialog
            // stays open for correction.
            if (!MetaNameValidatorUtils.ValidateMetadataName(name, out message, 30, null))
            {
                UIUtils.ShowPrompt(message);
                return;
            }
            // Only objects without an Owner are checked against the entity's existing names; owned
            // objects cannot be renamed here.
            if (_refEntity.Owner == null && _bizEntity.RefEntities.ContainsKey(name))
            {
                UIUtils.ShowPrompt(string.Format("参照对象[{0}]已存在", name));
                return;
            }
            if (string.IsNullOrEmpty(cmbEntity.Text))
            {
                UIUtils.ShowPrompt("参照实体不能为空！");
                return;
            }
            // Write-back starts only after every check has passed.
            _refEntity.Name = name;
            _refEntity.Alias.Assign(_alias);
            _refEntity.TargetEntityName = cmbEntity.Text;
            _refEntity.BizDimName = string.IsNullOrEmpty(cmbBizDim.Text) ? null : cmbBizDim.Text;
            _refEntity.IsAuthControl = cbAuthControl.Checked;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 新增参照对象到业务实体, 取消时返回 null
        /// </summary>
        public static IRefEntityInfo ExcuteAdd(StudioContext context, BizEntityInfo bizEntity)
        {
            // The new object is not yet part of bizEntity, so cancelling simply discards it.
            var refEntity = new RefEntityInfo { IsUserDefine = true };
            using (var dlg = new RefEntityEditorDialog(context, bizEntity, refEntity, false) { Text = "新增参照对象" })
            {
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return null;
                }
            }
            // Runs after the dialog is disposed and only on OK; cancel returns null before this
            // point.
            bizEntity.RefEntities.Add(refEntity);
            if (bizEntity.BizForm != null)
            {
                // The form is marked dirty only when the entity belongs to a form.
                context.DirtyObjects.Add(bizEntity.BizForm, null);
            }
            return refEntity;
        }

        public static bool ExuteModify(StudioContext context, RefEntityInfo refEntity)
        {
            // Unlike ExcuteAdd, this adds nothing to DirtyObjects; it only reports whether the
            // user confirmed.
            using (var dlg = new RefEntityEditorDialog(context, refEntity.GetParent<BizEntityInfo>(), refEntity, false) { Text = "修改参照对象" })
            {
                return dlg.ShowDialog() == DialogResult.OK;
            }
        }

        public static void ExuteView(StudioContext context, RefEntityInfo refEntity)
        {
            using (var dlg = new RefEntityEditorDialog(context, refEntity.GetParent<BizEntityInfo>(), refEntity, true) { Text = "查看参照对象" })
            {
                dlg.ShowDialog();
            }
        }
    }
}
