/*
 * Base for editors that host a grid. While the derived class's GridView has a cell editor open,
 * Delete is not handled as a command key. Committing this control to the model also closes that
 * cell editor, so its pending value is written.
 */
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Tree;

namespace VALRELIO.Studio.Controls.Common.GridContainer
{
    public partial class GridContainerBaseCtrl : StudioModelEditorBaseCtrl
    {
        protected GridView GridView { get; set; }

        public GridContainerBaseCtrl()
        {
            InitializeComponent();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (this.GridView != null && this.GridView.IsEditing == true)
            {
                // Returning false skips base command handling, so the key goes on to the open cell
                // editor.
                if (keyData == Keys.Delete)
                    return false;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void UIToModel()
        {
            base.UIToModel();
            if (this.GridView != null)
                this.GridView.CloseEditor();
        }
    }
}
