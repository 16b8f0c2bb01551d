using System;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.BizForm.Page.EditorPages
{
    /// <summary>
    /// 选中组件在页面各状态下是否只读、禁用、隐藏; 状态项以组件名称引用, 全为继承时去掉
    /// </summary>
    public partial class PageStateSelectCtrl : StudioModelEditorBaseCtrl
    {
        private IMetadataObject _component;

        public PageStateSelectCtrl()
        {
            InitializeComponent();
            foreach (DataGridViewComboBoxColumn column in new[] { colReadOnly, colDisabled, colHidden })
                column.DataSource = Enum.GetValues(typeof(StateItemType));
        }

        protected override void ModelToUI(object editorModel)
        {
            EditorObject = editorModel;
            // 填表时不写回: 载入完才设置当前组件
            _component = null;
            var component = (IMetadataObject)editorModel;
            IPageInfo page = component.GetParent<IPageInfo>();
            grdStates.Rows.Clear();
            if (page == null) return;
            foreach (IStateInfo state in page.States)
            {
                IStateItemInfo item = state.Items.FirstOrDefault(i => i.ReferenceName == component.Name);
                int row = grdStates.Rows.Add(state.Name,
                    item == null ? StateItemType.Inherited : item.ReadOnly,
                    item == null ? StateItemType.Inherited : item.Disabled,
                    item == null ? StateItemType.Inherited : item.Hidden);
                grdStates.Rows[row].Tag = state;
            }
            _component = component;
        }

        private void grdStates_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 1 || _component == null) return;
            DataGridViewRow row = grdStates.Rows[e.RowIndex];
            var state = (IStateInfo)row.Tag;
            var values = new[] { 1, 2, 3 }.Select(i => (StateItemType)row.Cells[i].Value).ToArray();
            IStateItemInfo item = state.Items.FirstOrDefault(i => i.ReferenceName == _component.Name);
            if (values.All(v => v == StateItemType.Inherited))
            {
                if (item != null) state.Items.Remove(item);
                return;
            }
            if (item == null)
            {
                item = new StateItemInfo { ReferenceName = _component.Name };
                state.Items.Add(item);
            }
            item.ReadOnly = values[0];
            item.Disabled = values[1];
            item.Hidden = values[2];
        }

        private void grdStates_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (grdStates.IsCurrentCellDirty) grdStates.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
    }
}
