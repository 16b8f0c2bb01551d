/*
 * Edits a dimension's levels. When the list raises LevelTreeNodeChanged, ShowLevel rebinds the
 * level fields in grpLevel. For a date level whose ReferencedType is not None, it also adds a
 * control that lists the referenced values. ModelToUI clears the panel before the base loads the
 * new model.
 */
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model.BI;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.BI.Dimension.Controls
{
    /// <summary>
    /// 维度的粒度: 左边为粒度列表, 右边为选中粒度的信息; 参照日期粒度另列出其参照值
    /// </summary>
    public partial class LevelCtrl : StudioModelEditorBaseCtrl
    {
        public LevelCtrl()
        {
            InitializeComponent();
            // The name is bound below but can only be viewed here.
            tbName.ReadOnly = true;
        }

        protected override void ModelToUI(object editorModel)
        {
            ShowLevel(null);
            base.ModelToUI(editorModel);
        }

        private void levelListCtrl1_LevelTreeNodeChanged(object sender, ILevelInfo levelInfo)
        {
            ShowLevel(levelInfo);
        }

        private void ShowLevel(ILevelInfo level)
        {
            // Bindings are cleared on every child, so rebinding the next level does not add a
            // second binding to the same property.
            foreach (Control control in grpLevel.Controls)
                control.DataBindings.Clear();
            // ShowLevel adds at most one child here. Removing it with Clear alone would not
            // dispose it.
            foreach (Control control in pnlRefValues.Controls)
                control.Dispose();
            pnlRefValues.Controls.Clear();
            grpLevel.Visible = level != null;
            if (level == null)
            {
                return;
            }
            tbName.DataBindings.Add("Text", level, "Name");
            tbDwTable.DataBindings.Add("Text", level, "DwTable");
            tbDwKey.DataBindings.Add("Text", level, "DwKey");
            tbDwValue.DataBindings.Add("Text", level, "DwValue");
            chkIsAutoAggregation.DataBindings.Add("Checked", level, "IsAutoAggregation");
            chkVisible.DataBindings.Add("Checked", level, "Visible");
            var dateLevel = level as IDateLevelInfo;
            // A date level with ReferencedType None gets no value list, and the panel stays empty.
            if (dateLevel != null && dateLevel.ReferencedType != ReferencedDateLevelType.None)
            {
                // The control is built anew on each selection, using the current Context and
                // IsReadOnlyMode.
                var refValueCtrl = new DateLevelReferencedValueCtrl { Dock = DockStyle.Fill, Context = Context, IsReadOnlyMode = IsReadOnlyMode };
                pnlRefValues.Controls.Add(refValueCtrl);
                refValueCtrl.ModelToEditor(dateLevel);
            }
        }
    }
}
