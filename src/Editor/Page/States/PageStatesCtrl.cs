/*
 * Edits a page's states. The list on the left picks a state, and the right side edits its name,
 * its default and page-read-only flags, and, for the component selected in the tree, three
 * settings (read-only, disabled, hidden), each inherited, yes or no. Display flows down a chain:
 * RefreshStates rebuilds the list and calls ShowState, which calls ShowStateItem. Each of these
 * sets _loading while it writes controls, so the change handlers that save into the model ignore
 * the loaded values. Adding a state arrives as cmdidAddState through the command container;
 * deleting uses the delete button.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Controls.Editor.BI;
using VALRELIO.Studio.Editor.Utils;

namespace VALRELIO.Studio.Controls.Editor.Page.States
{
    /// <summary>
    /// 页面状态: 状态列表(默认、页面只读), 以及所选状态下各组件的只读、禁用、隐藏
    /// </summary>
    public partial class PageStatesCtrl : StudioModelEditorBaseCtrl, IStudioCommandTarget
    {
        /// <summary>
        /// The page being edited. It is set by ModelToUI and stays null until then.
        /// </summary>
        private IPageInfo _page;
        /// <summary>
        /// True while code, not the user, is filling the controls. Handlers that save to the model
        /// check it and return.
        /// </summary>
        private bool _loading;

        public PageStatesCtrl()
        {
            InitializeComponent();
            // The container targets this control. The AddStateCmd button it builds on the states
            // toolbar is therefore enabled through GetCommandState and run through ExecuteCommand.
            var container = new StudioCommandContainer { Target = this };
            container.AddCommand(new AddStateCmd());
            container.BuildToolStrip(tsStates);
            foreach (var cmb in new[] { cmbReadOnly, cmbDisabled, cmbHidden })
            {
                // All three combos share the same three choices with enum values, so SelectedValue
                // can be read back as a StateItemType.
                ListControlHelper.Init(cmb, new[] {
                    new ListBoxItemModel { Text = "继承", Value = StateItemType.Inherited },
                    new ListBoxItemModel { Text = "是", Value = StateItemType.Yes },
                    new ListBoxItemModel { Text = "否", Value = StateItemType.No } }, false);
                // A change in any one combo saves all three values for the selected component.
                cmb.SelectedIndexChanged += (s, e) => SaveStateItem();
            }
            lbStates.SelectedIndexChanged += (s, e) => ShowState();
            tvComps.AfterSelect += (s, e) => ShowStateItem();
            cbDefault.CheckedChanged += (s, e) => { if (!_loading && CurrentState != null) SetDefault(CurrentState, cbDefault.Checked); };
            cbPageReadOnly.CheckedChanged += (s, e) => { if (!_loading && CurrentState != null) CurrentState.PageReadOnly = cbPageReadOnly.Checked; };
            // Empty text leaves the name unchanged. Otherwise the list is refreshed so it shows
            // the new name.
            tbName.Validated += (s, e) => { if (CurrentState != null && tbName.Text != "") { CurrentState.Name = tbName.Text; RefreshStates(); } };
            btnDelete.Click += (s, e) => DeleteState();
            // 状态页每次显示时按页面当前的视图重建组件树, 编辑器打开后新加的视图也能设状态
            VisibleChanged += (s, e) => { if (Visible && _page != null) LoadComponents(); };
        }

        /// <summary>
        /// The selected list entry. The list is bound to the page's states, so this is null only
        /// when nothing is selected.
        /// </summary>
        private IStateInfo CurrentState
        {
            get { return lbStates.SelectedItem as IStateInfo; }
        }

        protected override void ModelToUI(object editorModel)
        {
            EditorObject = editorModel;
            _page = (IPageInfo)editorModel;
            LoadComponents();
            RefreshStates();
        }

        private void LoadComponents()
        {
            new CompsTreeHelper(_page, tvComps).LoadComponents(_page.Views.ToList());
        }

        private void RefreshStates()
        {
            // The selection is remembered before the data source is reset. It is restored
            // afterwards only if that state still belongs to the page, so after a delete the list
            // keeps its own default selection.
            var selected = CurrentState;
            _loading = true;
            // Clearing the source first forces the list to rebind to the fresh copy of the states.
            lbStates.DataSource = null;
            lbStates.DataSource = _page.States.ToList();
            lbStates.DisplayMember = "Name";
            if (selected != null && _page.States.Contains(selected)) lbStates.SelectedItem = selected;
            _loading = false;
            ShowState();
        }

        private void ShowState()
        {
            var state = CurrentState;
            _loading = true;
            // With no state selected, the whole right side is disabled and shows blanks.
            splitMain.Panel2.Enabled = state != null;
            tbName.Text = state == null ? "" : state.Name;
            cbDefault.Checked = state != null && state.Default;
            cbPageReadOnly.Checked = state != null && state.PageReadOnly;
            _loading = false;
            ShowStateItem();
        }

        private string CurrentCompName
        {
            get
            {
                // A node whose Tag is not a TreeNodelModel, or having no node selected, gives
                // null. That disables item editing.
                var model = tvComps.SelectedNode == null ? null : tvComps.SelectedNode.Tag as TreeNodelModel;
                return model == null ? null : model.CompName;
            }
        }

        private void ShowStateItem()
        {
            var item = FindItem();
            _loading = true;
            pnlItem.Enabled = CurrentState != null && CurrentCompName != null;
            // A component with no item in the state shows all three settings as inherited. This
            // matches SaveStateItem, which drops items that are entirely inherited.
            cmbReadOnly.SelectedValue = item == null ? StateItemType.Inherited : item.ReadOnly;
            cmbDisabled.SelectedValue = item == null ? StateItemType.Inherited : item.Disabled;
            cmbHidden.SelectedValue = item == null ? StateItemType.Inherited : item.Hidden;
            _loading = false;
        }

        private IStateItemInfo FindItem()
        {
            var state = CurrentState;
            string name = CurrentCompName;
            return state == null || name == null ? null : state.Items.FirstOrDefault(i => i.ReferenceName == name);
        }

        /// <summary>
        /// 三项都为继承时不保留状态项
        /// </summary>
        private void SaveStateItem()
        {
            // Skipped during loading, because setting SelectedValue in ShowStateItem raises
            // SelectedIndexChanged.
            if (_loading || CurrentState == null || CurrentCompName == null) return;
            var item = FindItem();
            if (item == null)
            {
                // The item is created on the first change and is identified only by the
                // component's reference name. These are the same names PageStateHelper clears.
                item = new StateItemInfo { ReferenceName = CurrentCompName };
                CurrentState.Items.Add(item);
            }
            item.ReadOnly = (StateItemType)cmbReadOnly.SelectedValue;
            item.Disabled = (StateItemType)cmbDisabled.SelectedValue;
            item.Hidden = (StateItemType)cmbHidden.SelectedValue;
            // For example, if Hidden is set back to inherited while the other two already are, the
            // item is removed. The state keeps only components that differ from the inherited
            // settings.
            if (item.ReadOnly == StateItemType.Inherited && item.Disabled == StateItemType.Inherited && item.Hidden == StateItemType.Inherited)
                CurrentState.Items.Remove(item);
        }

        /// <summary>
        /// 只有一个默认状态
        /// </summary>
        private void SetDefault(IStateInfo state, bool isDefault)
        {
            // Checking one state clears the flag on all the others. Unchecking touches only this
            // state, so a page can end up with no default.
            if (isDefault)
                foreach (var other in _page.States.Where(s => s != state)) other.Default = false;
            state.Default = isDefault;
        }

        private void AddState()
        {
            // The new name is made unique among the existing states, starting from the base
            // "state".
            var state = new StateInfo { Name = EditorUtils.GetUniqueName(_page.States.ToArray(), "state") };
            // The first state added to a page becomes its default.
            state.Default = _page.States.Count == 0;
            _page.States.Add(state);
            RefreshStates();
            // Selecting the new state after the refresh raises SelectedIndexChanged, which shows
            // it.
            lbStates.SelectedItem = state;
        }

        private void DeleteState()
        {
            var state = CurrentState;
            // Inherited states are not removed here.
            if (state == null || state.IsInherited) return;
            _page.States.Remove(state);
            RefreshStates();
        }

        public void ExecuteCommand(StudioCmdID commandId)
        {
            if (commandId == StudioCmdID.cmdidAddState) AddState();
        }

        public CommandState GetCommandState(StudioCmdID commandId)
        {
            // Adding is enabled only once a page has been loaded, because AddState reads _page.
            return commandId == StudioCmdID.cmdidAddState && _page != null ? CommandState.Enabled : CommandState.Disabled;
        }
    }
}
