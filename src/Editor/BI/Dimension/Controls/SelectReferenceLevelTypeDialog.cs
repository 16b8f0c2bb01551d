/*
 * Modal picker for a referenced date level type: the constructor fills the combo with every known
 * type except None, and the caller reads RefferencedType after OK.
 */
using System;
using System.Linq;
using VALRELIO.Runtime.Metadata.Model.BI;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.BI.Dimension.Controls
{
    /// <summary>
    /// 选择要添加的注册粒度的参照类型(星期、月中日 ...)
    /// </summary>
    public partial class SelectReferenceLevelTypeDialog : StudioForm
    {
        public SelectReferenceLevelTypeDialog()
        {
            InitializeComponent();
            ListControlHelper.Init(cmbType, BIHelper.REFERRENCEDATELEVELS.Where(p => p.Key != ReferencedDateLevelType.None)
                .ToDictionary(p => p.Key, p => p.Value).ConvertDateLevelType2Model(), 0);
        }

        public ReferencedDateLevelType RefferencedType
        {
            // Yields None when nothing is selected or the selected value isn't a
            // ReferencedDateLevelType.
            get { return cmbType.SelectedValue is ReferencedDateLevelType ? (ReferencedDateLevelType)cmbType.SelectedValue : ReferencedDateLevelType.None; }
        }
    }
}
