/*
 * Detail editor for one business activity. ModelToUI rebinds the shared header fields to the given
 * activity. It then fills pnlActivity with a reused BizUIActivityInfo for UI activities, or with
 * the service panel whose combo lists the master entity's operation names. Checking the default
 * box makes this activity the form's only default, marks the form modified and raises
 * DefaultActivityChanged with the old and new defaults.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BizComponent;
using VALRELIO.Runtime.Metadata.Model.BizForm;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.BizForm.BizActivity
{
    /// <summary>
    /// 业务活动明细: 名称、标题、是否默认; 界面活动显示页面信息, 后台活动选择主实体的服务操作
    /// </summary>
    public partial class BizActivityDetailCtrl : StudioModelEditorBaseCtrl
    {
        private readonly IBizFormInfo _bizForm;
        private IBizActivityInfo _activity;
        /// <summary>
        /// Created on the first UI activity and reused for later ones.
        /// </summary>
        private BizUIActivityInfo _uiActivityCtrl;

        public event DefaultActivityChanged DefaultActivityChanged;

        public BizActivityDetailCtrl(IBizFormInfo bizForm)
        {
            InitializeComponent();
            _bizForm = bizForm;
        }

        protected override void ModelToUI(object editorModel)
        {
            EditorObject = editorModel;
            _activity = (IBizActivityInfo)editorModel;
            meAlias.Context = Context;
            meAlias.BindingField = (MultilingualField)_activity.Alias;
            // Old bindings are cleared first because WinForms rejects a second binding on the same
            // property.
            tbName.DataBindings.Clear();
            tbName.DataBindings.Add("Text", _activity, "Name");
            tbType.Text = _activity.ActivityType == BizActivityType.UIActivity ? "界面" : "后台";
            // The handler is detached while Checked is set, so loading an activity never triggers
            // a default switch.
            cbDefault.CheckedChanged -= cbDefault_CheckedChanged;
            cbDefault.Checked = _activity.IsDefaultActivity;
            // 默认活动只能由另一活动设为默认来取消
            cbDefault.Enabled = !_activity.IsDefaultActivity;
            cbDefault.CheckedChanged += cbDefault_CheckedChanged;

            pnlActivity.Controls.Clear();
            if (_activity.ActivityType == BizActivityType.UIActivity)
            {
                if (_uiActivityCtrl == null)
                {
                    _uiActivityCtrl = new BizUIActivityInfo(_bizForm) { Dock = DockStyle.Fill };
                }
                pnlActivity.Controls.Add(_uiActivityCtrl);
                _uiActivityCtrl.ModelToEditor(_activity);
            }
            else
            {
                pnlActivity.Controls.Add(pnlService);
                var entity = _bizForm.MasterEntity == null ? null : _bizForm.MasterEntity.TargetEntity;
                // Bindings are removed before the items so that emptying the list cannot write
                // back into the previously bound activity.
                cmbOperation.DataBindings.Clear();
                cmbOperation.Items.Clear();
                if (entity != null)
                {
                    cmbOperation.Items.AddRange(entity.GetAllOperations().Select(o => (object)o.Name).ToArray());
                }
                // Items are plain names, so SelectedItem binds directly to the OperationName
                // string, and OnPropertyChanged writes each choice at once; with no master entity
                // the list is empty.
                cmbOperation.DataBindings.Add("SelectedItem", _activity, "OperationName").DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            }
        }

        private void cbDefault_CheckedChanged(object sender, EventArgs e)
        {
            if (!cbDefault.Checked || _activity == null)
            {
                return;
            }
            // The old default must be found before the loop, because the loop leaves only this
            // activity flagged. With A as default and B checked, oldDefault is A, then A becomes
            // false and B true. It is null when no other activity was default.
            IBizActivityInfo oldDefault = _bizForm.Activities.FirstOrDefault(a => a.IsDefaultActivity && a != _activity);
            foreach (IBizActivityInfo activity in _bizForm.Activities)
            {
                activity.IsDefaultActivity = activity == _activity;
            }
            cbDefault.Enabled = false;
            Context.DirtyObjects.Add(_bizForm, null);
            if (DefaultActivityChanged != null)
            {
                DefaultActivityChanged(oldDefault, _activity);
            }
        }
    }
}
