/*
 * Modal dialog that edits one authorization binding of a business form. cmbType picks the kind of
 * binding: 0 for page states, 1 for page actions, 2 for the master entity's service operations.
 * cmbPage picks the page and clbItems lists what can be checked. The constructor seeds the three
 * controls from an existing binding and FillItems rebuilds the list. btnOK_Click turns the checked
 * items into a new binding through AuthItemHelper and stores it in _result for Exec to return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BizComponent;
using VALRELIO.Runtime.Metadata.Model.BizForm;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Service;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.BizForm.AuthItem
{
    /// <summary>
    /// 新增或修改权限绑定: 界面(可选界面状态)、界面功能或后台功能(主实体的服务操作)
    /// </summary>
    public partial class AddBindInfoDialog : StudioForm
    {
        private readonly StudioContext _context;
        private readonly IBizFormInfo _bizForm;
        /// <summary>
        /// Stays null unless OK passes validation; Exec reads it only after DialogResult.OK.
        /// </summary>
        private AuthBindingInfoForDisplay _result;

        private AddBindInfoDialog(StudioContext context, IBizFormInfo bizForm, AuthBindingInfo binding)
        {
            InitializeComponent();
            _context = context;
            _bizForm = bizForm;
            cmbType.Items.AddRange(new object[] { AuthItemHelper.PAGENAME, AuthItemHelper.PAGEACTIONNAME, AuthItemHelper.SERVICEOPERATIONPAGENAME });
            cmbPage.DisplayMember = "Name";
            // Only pages with a TargetPage are offered, since states and actions are read from the
            // target page.
            cmbPage.Items.AddRange(bizForm.Pages.OfType<IBizPageInfo>().Where(p => p.TargetPage != null).Cast<object>().ToArray());
            var selectedPage = bizForm.Pages.OfType<IBizPageInfo>().FirstOrDefault(p => p.FullName == binding.MetadataObjectName);
            // Any binding type other than PageAction or ServiceOperationOfPage opens as kind 0;
            // setting the index raises SelectedIndexChanged.
            cmbType.SelectedIndex = binding.BindingType == AuthBindingType.PageAction ? 1 : binding.BindingType == AuthBindingType.ServiceOperationOfPage ? 2 : 0;
            if (selectedPage != null)
            {
                cmbPage.SelectedItem = selectedPage;
            }
            else if (cmbPage.Items.Count > 0)
            {
                cmbPage.SelectedIndex = 0;
            }
            string selected = binding.BindingType == AuthBindingType.PageAction ? binding.PageAction
                : binding.BindingType == AuthBindingType.ServiceOperationOfPage ? binding.ServiceOperation : binding.PageState;
            // The stored value is a comma-separated name list: "Save,Delete" splits into two
            // names, while a null value becomes one empty name that matches only an item whose
            // Name is empty.
            var names = (selected ?? string.Empty).Split(',');
            // Checks only the items clbItems holds at this point, comparing each item's Name
            // exactly with the stored names.
            for (int i = 0; i < clbItems.Items.Count; i++)
            {
                clbItems.SetItemChecked(i, names.Contains(((IMetadataObject)clbItems.Items[i]).Name));
            }
        }

        private IPersistentEntityInfo MasterEntity
        {
            // Null both when the form has no master entity reference and when that reference has
            // no target entity.
            get { return _bizForm.MasterEntity == null ? null : _bizForm.MasterEntity.TargetEntity; }
        }

        private void FillItems()
        {
            clbItems.Items.Clear();
            var page = cmbPage.SelectedItem as IBizPageInfo;
            // Service operations come from the master entity, not a page, so the page choice is
            // disabled for kind 2.
            cmbPage.Enabled = cmbType.SelectedIndex != 2;
            IEnumerable<IMetadataObject> items;
            if (cmbType.SelectedIndex == 2)
            {
                items = MasterEntity == null ? new IMetadataObject[0] : MasterEntity.GetAllOperations().Cast<IMetadataObject>();
            }
            else if (page == null || page.TargetPage == null)
            {
                items = new IMetadataObject[0];
            }
            else
            {
                items = cmbType.SelectedIndex == 0 ? page.TargetPage.States.Cast<IMetadataObject>() : page.TargetPage.Actions.Cast<IMetadataObject>();
            }
            clbItems.DisplayMember = "Name";
            clbItems.Items.AddRange(items.Cast<object>().ToArray());
        }

        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillItems();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            var page = cmbPage.SelectedItem as IBizPageInfo;
            AuthBindingInfo binding;
            // Each branch filters CheckedItems with OfType to the metadata type its kind lists, so
            // checking nothing yields an empty collection rather than an error.
            if (cmbType.SelectedIndex == 2)
            {
                if (MasterEntity == null)
                {
                    // Returning without setting DialogResult keeps the dialog open for correction.
                    UIUtils.ShowPrompt("业务表单没有主实体！");
                    return;
                }
                binding = AuthItemHelper.CreateBindingInfoOfServiceOperation(MasterEntity.FullName, clbItems.CheckedItems.OfType<IOperationInfo>().ToArray());
            }
            else if (page == null)
            {
                UIUtils.ShowPrompt("请选择界面！");
                return;
            }
            else if (cmbType.SelectedIndex == 0)
            {
                binding = AuthItemHelper.CreateBindingInfoOfPage(page, clbItems.CheckedItems.OfType<IStateInfo>().ToList());
            }
            else
            {
                binding = AuthItemHelper.CreateBindingInfoOfPageAction(page, clbItems.CheckedItems.OfType<IActionInfo>().ToList());
            }
            _result = new AuthBindingInfoForDisplay(_context, binding, _bizForm);
            // Setting DialogResult on a modal form closes it, ending ShowDialog in Exec.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 以 displayBind 的绑定为初值打开对话框, 确定时返回新的绑定, 取消时返回 null
        /// </summary>
        public static AuthBindingInfoForDisplay Exec(StudioContext context, IBizFormInfo bizForm, AuthBindingInfoForDisplay displayBind)
        {
            // using disposes the dialog once ShowDialog returns; _result was built before closing,
            // so it is still readable.
            using (var dlg = new AddBindInfoDialog(context, bizForm, displayBind.AuthBindingInfo))
            {
                return dlg.ShowDialog() == DialogResult.OK ? dlg._result : null;
            }
        }
    }
}
