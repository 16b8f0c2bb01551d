// Stand-in for Syncfusion.GridHelperClasses (RegisterCellModel and CustomCellTypes), written from this
// project's callers: registers a custom cell type on a grid. GridHeaderCellType cells show their value's
// text with a "…" button (where ShowButtons is Show) that raises the grid's CellButtonClicked.
using Syncfusion.Windows.Forms.Grid;

namespace Syncfusion.GridHelperClasses
{
    public enum CustomCellTypes
    {
        GridHeaderCellType
    }

    public static class RegisterCellModel
    {
        /// <summary>Makes the cell type, named as the enum member, known to the grid.</summary>
        public static void GridCellType(GridControl grid, CustomCellTypes cellType)
        {
            grid.Model.ButtonCellTypes.Add(cellType.ToString());
        }
    }
}
