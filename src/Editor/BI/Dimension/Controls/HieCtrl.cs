/*
 * Edits a dimension's hierarchies. When the list raises HieTreeNodeChanged, ShowHie binds the name
 * and lists the chosen hierarchy's level references. Picking a reference then binds the enabled
 * checkbox and the foreign key to that reference. ModelToUI hides the detail panel before the base
 * loads the new model.
 */
using System;
using System.Linq;
using VALRELIO.Runtime.Metadata.Model.BI;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.BI.Dimension.Controls
{
    /// <summary>
    /// 维度的层次: 左边为层次列表, 右边为选中层次的名称和由粗到细引用的粒度
    /// </summary>
    public partial class HieCtrl : StudioModelEditorBaseCtrl
    {
        public HieCtrl()
        {
            InitializeComponent();
        }

        protected override void ModelToUI(object editorModel)
        {
            // This stops a hierarchy from the previous model staying visible and bound.
            ShowHie(null);
            base.ModelToUI(editorModel);
        }

        private void hieListCtrl1_HieTreeNodeChanged(object sender, IHieInfo hieInfo)
        {
            ShowHie(hieInfo);
        }

        private void ShowHie(IHieInfo hie)
        {
            tbName.DataBindings.Clear();
            lstLevels.Items.Clear();
            grpHie.Visible = hie != null;
            if (hie == null)
            {
                return;
            }
            tbName.DataBindings.Add("Text", hie, "Name");
            // Sorted by Index descending: refs with Index 0, 1, 2 are listed as 2, 1, 0.
            lstLevels.Items.AddRange(hie.LevelRefs.OrderByDescending(r => r.Index).Select(r => new ListBoxItemModel(r)).ToArray());
            if (lstLevels.Items.Count > 0)
            {
                // Selecting the first item raises SelectedIndexChanged, which binds its details.
                lstLevels.SelectedIndex = 0;
            }
        }

        private void lstLevels_SelectedIndexChanged(object sender, EventArgs e)
        {
            chkEnabledInHierarchy.DataBindings.Clear();
            tbForeignKey.DataBindings.Clear();
            var item = lstLevels.SelectedItem as ListBoxItemModel;
            var levelRef = item == null ? null : item.Value as ILevelRefInfo;
            // With no reference selected, both detail controls are disabled and left unbound.
            chkEnabledInHierarchy.Enabled = tbForeignKey.Enabled = levelRef != null;
            if (levelRef == null)
            {
                return;
            }
            chkEnabledInHierarchy.DataBindings.Add("Checked", levelRef, "EnabledInHierarchy");
            tbForeignKey.DataBindings.Add("Text", levelRef, "ForeignKey");
        }
    }
}
