/*
 * Adds nothing to GridConvertor, so tree grids convert exactly as grids do.
 */
using DevExpress.XtraGrid;

namespace VALRELIO.Studio.Controls.Editor.BizForm.Page
{
    public class TreeGridViewConvertor : GridConvertor
    {
    }
}
