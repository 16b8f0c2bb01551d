/*
 * Edits the events of a business form: a list on the left and the selected event's name, title and
 * activity on the right. ModelToUI loads the activity choices and fills the list. Selecting an
 * item binds the detail controls to that event and raises BizEventSelectIndexChanged. Add and
 * delete change only _bizForm.Events and mark the form dirty. The list is rebuilt in
 * OnMetadataListChanged.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BizComponent;
using VALRELIO.Runtime.Metadata.Model.BizForm;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Editor.Utils;

namespace VALRELIO.Studio.Controls.Editor.BizForm.BizEvent
{
    /// <summary>
    /// 业务事件编辑器: 左为事件列表(新增、删除), 右为选中事件的名称、标题和触发它的业务活动
    /// </summary>
    public partial class BizEventEditor : StudioModelEditorBaseCtrl
    {
        private IBizFormInfo _bizForm;
        /// <summary>
        /// The event bound to the detail panel; null when the list is empty.
        /// </summary>
        private IBizEventInfo _current;

        public event BizEventSelectIndexChangedEventHandler BizEventSelectIndexChanged;

        public BizEventEditor()
        {
            InitializeComponent();
            lbEvents.DisplayMember = "Name";
        }

        protected override void ModelToUI(object editorModel)
        {
            EditorObject = editorModel;
            _bizForm = (IBizFormInfo)editorModel;
            meAlias.Context = Context;
            cmbActivity.Items.Clear();
            // The empty item stands for no activity and matches a null ActivityName.
            cmbActivity.Items.Add(string.Empty);
            cmbActivity.Items.AddRange(_bizForm.Activities.Select(a => (object)a.Name).ToArray());
            FillEvents(null);
        }

        protected override void OnMetadataListChanged(object sender, ListChangedEventArgs e)
        {
            // Only changes to this form's Events list, compared by reference, trigger a refill,
            // and never after disposal.
            if (_bizForm != null && sender == _bizForm.Events && !IsDisposed)
            {
                // After an add the new event is selected; otherwise the current one is kept, or
                // FillEvents falls back to the first item when it was deleted.
                FillEvents(e.ActionType == ActionType.Add ? e.NewValue as IBizEventInfo : _current);
            }
        }

        private void FillEvents(IBizEventInfo selected)
        {
            lbEvents.BeginUpdate();
            lbEvents.Items.Clear();
            lbEvents.Items.AddRange(_bizForm.Events.Cast<object>().ToArray());
            lbEvents.EndUpdate();
            // If the wanted event is missing, the first item is chosen; with an empty list
            // ShowEvent(null) disables the panel and clears _current.
            if (selected != null && lbEvents.Items.Contains(selected))
            {
                lbEvents.SelectedItem = selected;
            }
            else if (lbEvents.Items.Count > 0)
            {
                lbEvents.SelectedIndex = 0;
            }
            else
            {
                ShowEvent(null);
            }
        }

        private void ShowEvent(IBizEventInfo bizEvent)
        {
            IBizEventInfo old = _current;
            _current = bizEvent;
            pnlDetail.Enabled = bizEvent != null;
            // Old bindings are removed first so the controls stop writing into the previously
            // shown event.
            tbName.DataBindings.Clear();
            cmbActivity.DataBindings.Clear();
            if (bizEvent != null)
            {
                tbName.DataBindings.Add("Text", bizEvent, "Name");
                // OnPropertyChanged writes the activity as soon as the selection changes, not when
                // the control loses focus.
                cmbActivity.DataBindings.Add("SelectedItem", bizEvent, "ActivityName").DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
                meAlias.BindingField = (MultilingualField)bizEvent.Alias;
            }
            // Raised only when the shown event actually changes by reference, so refilling with
            // the same selection is silent.
            if (old != bizEvent && BizEventSelectIndexChanged != null)
            {
                BizEventSelectIndexChanged(this, new BizEventSelectIndexChangedEventArgs(old, bizEvent));
            }
        }

        private void lbEvents_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowEvent(lbEvents.SelectedItem as IBizEventInfo);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The name is made unique against the existing events, based on "Event".
            var bizEvent = new BizEventInfo { Name = EditorUtils.GetUniqueName(_bizForm.Events.ToArray(), "Event") };
            bizEvent.Alias.SetValue(MultilingualField.CurrentCulture, "业务事件");
            IBizActivityInfo activity = _bizForm.Activities.FirstOrDefault(a => a.IsDefaultActivity);
            bizEvent.ActivityName = activity == null ? null : activity.Name;
            // lbEvents is not touched here; OnMetadataListChanged refills it and selects
            // e.NewValue on an Add.
            _bizForm.Events.Add(bizEvent);
            Context.DirtyObjects.Add(_bizForm, null);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Does nothing when no event is selected.
            if (_current != null)
            {
                _bizForm.Events.Remove(_current);
                Context.DirtyObjects.Add(_bizForm, null);
            }
        }
    }
}
