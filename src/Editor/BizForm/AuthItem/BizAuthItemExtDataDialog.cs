/*
 * Dialog that edits the extension data of one metadata object through ExtDataCtrl; on closing it
 * writes the edits back and marks the object's root owner as modified.
 */
using System;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.BizForm.AuthItem
{
    /// <summary>
    /// 编辑权限项或业务活动的扩展数据; 修改直接写入对象, 其所属的业务表单记为已修改
    /// </summary>
    public partial class BizAuthItemExtDataDialog : StudioForm
    {
        private readonly StudioContext _context;
        private readonly IMetadataObject _item;

        public BizAuthItemExtDataDialog(StudioContext context, IMetadataObject item)
        {
            InitializeComponent();
            _context = context;
            _item = item;
            extDataCtrl1.Context = context;
            extDataCtrl1.ModelToEditor(item);
            Text = string.Format("扩展数据 - {0}", item.Name);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // btnClose is also the CancelButton, so pressing Escape commits the edits as well.
            extDataCtrl1.EditorToModel();
            IRootMetadataObject owner = _item.GetParent<IRootMetadataObject>();
            // An object with no root ancestor is still written, but nothing is marked dirty.
            if (owner != null)
            {
                _context.DirtyObjects.Add(owner, null);
            }
            Close();
        }
    }
}
