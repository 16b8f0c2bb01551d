/*
 * Edits the header rows of a GridViewInfo. A tree on the left lists its columns, and a Syncfusion
 * grid on the right shows each header row as a grid row, with merged header cells held as covered
 * ranges. ModelToUI stores the model in _gridViewInfo, and InitSheet turns each HeaderColumnInfo
 * into a cell value plus a covered range for its spans. Save does the reverse: it clears Header
 * and rebuilds one HeaderRowInfo per grid row. Cell values are MultilingualField objects, set
 * through the cell button dialog or by dropping a tree node onto a cell, and toolbar and menu
 * commands arrive through ExecuteCommand and GetCommandState.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Drawing;
using Syncfusion.GridHelperClasses;

using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Common;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Controls.Common.Commands.CommonCommands;
using VALRELIO.Studio.Controls.Editor.Page.Grid.Commands;
using VALRELIO.Studio.Controls.Common.Tree;
using VALRELIO.Studio.Controls.TreeProvider;
namespace VALRELIO.Studio.Controls.Editor.Page.Grid


{
    public partial class GridHeaderCtrl : TreeContainerBaseCtrl, IStudioCommandTarget
    {
        /// <summary>
        /// Set on every ModelToUI call; InitSheet and Save both read and write its Header list, so
        /// neither may run before a model has been loaded.
        /// </summary>
        GridViewInfo _gridViewInfo;
        /// <summary>
        /// Decides what the next SplitMergedCells call does: false means merge the active
        /// selection, true means split it. Each call flips it.
        /// </summary>
        bool canCellMerge = false;
        private bool _canListChanged = true;

        #region Initializes

        public GridHeaderCtrl()
        {
            InitializeComponent();
            var gridColumnTreeProvider = new GridColumnTreeProvider();
            tvwColumns.DragDropSupport = new DragSupport();
            tvwColumns.TreeProvider = gridColumnTreeProvider;
            // The custom header cell type is registered with the grid before TableStyle names it
            // as the default cell type, so every cell uses it.
            Syncfusion.GridHelperClasses.RegisterCellModel.GridCellType(gridHeader, CustomCellTypes.GridHeaderCellType);
            gridHeader.TableStyle.CellType = System.Enum.GetName(typeof(CustomCellTypes), CustomCellTypes.GridHeaderCellType);
            gridHeader.TableStyle.ShowButtons = GridShowButtons.Show;

            // Cells are read-only, so values reach them only through the cell button dialog and
            // drag and drop, both of which assign CellValue directly.
            gridHeader.TableStyle.ReadOnly = true;
            gridHeader.CellButtonClicked += this.gridHeader_CellButtonClicked;
            
            gridHeader.ControllerOptions = GridControllerOptions.CellDragging | GridControllerOptions.CellSelecting;

            InitStudioCommandContainer();
        }
        /// <summary>
        /// Builds two command sets that both target this control. Move up and move down go to the
        /// tree's context menu and the tsColumns strip, while the row, undo, merge and save
        /// commands go only to the tsGrid strip.
        /// </summary>
        private void InitStudioCommandContainer()
        {
            StudioCommandContainer fieldMenuCtnr = new StudioCommandContainer();
            fieldMenuCtnr.Target = this;
            fieldMenuCtnr.AddCommand(new MoveUpCmd());
            fieldMenuCtnr.AddCommand(new MoveDownCmd());
            tvwColumns.ContextMenuStrip = fieldMenuCtnr.BuildContextMenu();
            fieldMenuCtnr.BuildToolStrip(tsColumns);

            
            StudioCommandContainer ctnr = new StudioCommandContainer();
            ctnr.Target = this;
            ctnr.AddCommand(new AddRowCmd());
            ctnr.AddCommand(new DeleteCmd());
            ctnr.AddCommand(new UnDoCmd());
            ctnr.AddCommand(new ReDoCmd());
            ctnr.AddCommand(new SplitMergedCellsCmd());
            ctnr.AddCommand(new SaveCmd());
            ctnr.BuildToolStrip(tsGrid);
        }
        #region IStudioCommandTarget 成员

        public void ExecuteCommand(StudioCmdID commandId)
        {
            // Runs before the command is dispatched. Commands whose id is not listed fall through
            // the switch and do nothing.
            UIUtils.EndCurrentEdit(this);
            switch (commandId)
            {
                case StudioCmdID.cmdidAddRow:
                    AddRow();
                    break;
                case StudioCmdID.cmdidDelete:
                    Delete();
                    break;
                case StudioCmdID.cmdidUnDo:
                    UnDo();
                    break;
                case StudioCmdID.cmdidReDo:
                    ReDo();
                    break;
                case StudioCmdID.cmdidSplitMergedCells:
                    SplitMergedCells();
                    break;
                case StudioCmdID.cmdidSave:
                    Save();
                    break;
                case StudioCmdID.cmdidMoveUp:
                    MoveUp();
                    break;
                case StudioCmdID.cmdidMoveDown:
                    MoveDown();
                    break;
                
            }
        }


        /// <summary>
        /// The move commands depend on the tree having nodes, the grid commands are always enabled,
        /// and any other id is reported as disabled.
        /// </summary>
        public CommandState GetCommandState(StudioCmdID commandId)
        {
            switch (commandId)
            {
                case StudioCmdID.cmdidMoveUp:
                case StudioCmdID.cmdidMoveDown:
                    return MoveState;
                case StudioCmdID.cmdidAddRow:
                case StudioCmdID.cmdidDelete:
                case StudioCmdID.cmdidUnDo:
                case StudioCmdID.cmdidReDo:
                case StudioCmdID.cmdidSave:
                case StudioCmdID.cmdidSplitMergedCells:
                    return CommandState.Enabled;
                default:
                    return CommandState.Disabled;
            }
        }

        #endregion

        CommandState MoveState
        {
            get
            {
                if (tvwColumns.Nodes.Length > 0)
                {
                    return CommandState.Enabled;
                }
                else
                {
                    return CommandState.Disabled;
                }
            }
        }
        void MoveUp()
        {
            tvwColumns.MoveUpSelectedNodes();
        }

        void MoveDown()
        {
            tvwColumns.MoveDownSelectedNodes();
        }

        /// <summary>
        /// With a selection, one row is inserted at the index of the bottom row of the first
        /// selected range. Without one, a row is appended at the end.
        /// </summary>
        void AddRow()
        {
            if (gridHeader.Selections.Ranges.Count > 0)
            {
                int insertRow = gridHeader.Selections.Ranges[0].Bottom;
                gridHeader.Model.Rows.InsertRange(insertRow, 1);
            }
            else
            {
                gridHeader.RowCount += 1;
            }
        }

        /// <summary>
        /// Only the first selected range is used. Rows from its Top through its Bottom are removed,
        /// and nothing happens when there is no selection.
        /// </summary>
        void Delete()
        {
            if (gridHeader.Selections.Ranges.Count > 0)
            {
                GridRangeInfo range = gridHeader.Selections.Ranges[0];
                gridHeader.Model.Rows.RemoveRange(range.Top, range.Bottom);
            }
        }
        void ReDo()
        {
            gridHeader.Model.CommandStack.Redo();
        }

        void UnDo()
        {
            gridHeader.Model.CommandStack.Undo();
        }
        /// <summary>
        /// Alternates between merging and splitting. The merge branch adds the active selection as
        /// a covered range. The split branch first widens a non-empty active range through
        /// CoveredRanges.Merge and then removes that range.
        /// </summary>
        void SplitMergedCells()
        {
            if (canCellMerge)
            {
                GridRangeInfoList selectedRangeInfoList;
                if (this.gridHeader.Selections.GetSelectedRanges(out selectedRangeInfoList, true))
                {
                    GridRangeInfo rg = selectedRangeInfoList.ActiveRange;
                    if (!rg.IsEmpty)
                        rg = this.gridHeader.Model.CoveredRanges.Merge(rg);
                    this.gridHeader.Model.CoveredRanges.Remove(rg);
                }
            }
            else
            {
                GridRangeInfo gr = this.gridHeader.Model.Selections.Ranges.ActiveRange;

                this.gridHeader.Model.CoveredRanges.Add(gr);

            }
            // Flips even when the split branch found no selected ranges, so the next call still
            // merges.
            canCellMerge = !canCellMerge;
        }
        #endregion
        /// <summary>
        /// Header is cleared first and then refilled with one HeaderRowInfo per grid row, from row
        /// 1 to RowCount in order. Row order in the grid therefore becomes row order in the model.
        /// </summary>
        internal void Save()
        {
            _gridViewInfo.Header.Clear();
            for (int i = 1; i <= gridHeader.Model.RowCount; i++)
            {
                writeHeaderRow(i);
            }
        }

        #region ObjectModel2UI

        protected override void MetadataListChanged(object sender, VALRELIO.Runtime.Metadata.Listener.ListChangedEventArgs e)
        {
            base.MetadataListChanged(sender, e);
            
        }
        /// <summary>
        /// The column tree is re-initialised only when a different model object arrives, so its
        /// current node is kept when the same model is pushed again. The grid is rebuilt on every
        /// call.
        /// </summary>
        protected override void ModelToUI(object editorModel)
        {
            object lastModel = EditorObject;
            EditorObject = editorModel;
            _gridViewInfo = (GridViewInfo)editorModel;

            if (lastModel != editorModel)
            {
                tvwColumns.InitInput(editorModel, false);
                if (tvwColumns.Nodes.Length > 0)
                {
                    tvwColumns.CurrentNode = tvwColumns.Nodes[0];
                }
            }

            ResetValueChangedHandler(editorModel);

            InitSheet();
        }

        /// <summary>
        /// Rebuilds the grid so that it has one column per model column and one row per header row.
        /// Each HeaderColumnInfo is placed in the next cell of its row that is not covered, and a
        /// covered range is added when either span is above 1.
        /// </summary>
        protected void InitSheet()
        {
            int columnCount = _gridViewInfo.Columns.Count;
            gridHeader.Model.CommandStack.Enabled = false;
            gridHeader.Cols.RemoveRange(0, gridHeader.ColCount - 1);
            gridHeader.Rows.RemoveRange(0, gridHeader.RowCount - 1);
            gridHeader.ColCount = columnCount;
            NoKeyNotifierList<HeaderRowInfo> header = _gridViewInfo.Header;
            gridHeader.RowCount = header.Count;
            for (int i = 0; i < header.Count; i++)
            {
                HeaderRowInfo row = header[i];
                int col = 1;
                for (int j = 0; j < row.Count; j++)
                {

                    HeaderColumnInfo column = row[j];
                    // GetAvailableCell skips cells already covered by a row span from an earlier
                    // row. Example: if row 1 col 1 has RowSpan 2, then the first entry of row 2
                    // starts at col 1, finds it covered by (1,1)-(2,1), and lands on col 2.
                    GridStyleInfo cell = GetAvailableCell(i + 1, col);
                    col = cell.CellIdentity.ColIndex;
                    cell.CellValue = column.Text;
                    if (column.ColSpan > 1 || column.RowSpan > 1)
                    {
                        // With row i+1 = 2, col = 3, RowSpan 1 and ColSpan 2, the covered range is
                        // (2,3)-(2,4). The next entry is then placed from col 5.
                        GridRangeInfo range = GridRangeInfo.Cells(i + 1, col, i + 1 + column.RowSpan - 1, col + column.ColSpan - 1);
                        gridHeader.Model.CoveredRanges.Add(range);
                    }
                    col += column.ColSpan;
                }
            }

            // Undo recording is turned on only after the sheet has been filled; what was recorded
            // for the previous view goes.
            gridHeader.Model.CommandStack.Clear();
            gridHeader.Model.CommandStack.Enabled = true;
        }

        /// <summary>
        /// An empty or null cell starts from a new MultilingualField. Otherwise the cell's value is
        /// cast to MultilingualField and passed to the dialog. The cell's value is replaced only
        /// when the dialog returns true.
        /// </summary>
        private void gridHeader_CellButtonClicked(object sender, GridCellButtonClickedEventArgs e)
        {

            GridStyleInfo cell = gridHeader[e.RowIndex, e.ColIndex];
            MultilingualField field = null;
            if (cell.CellValue == null || cell.CellValue.Equals(string.Empty))
            {
                field = new MultilingualField();
            }
            else
            {
                field = (MultilingualField)cell.CellValue;
            }
            
            if (MultiLanguageInputDialog.Execute(field, false, Context.SupportCultures))
            {
                cell.CellValue = field;
            }
        }

        /// <summary>
        /// Walks the grid row from left to right. A cell that is not covered becomes a 1x1 entry. A
        /// covered cell is written only at the top-left of its range, with spans taken from the
        /// range size, and the other cells of that range are skipped. Example: a range (1,2)-(2,3)
        /// gives rows = 1 and cols = 1 at (1,2), so RowSpan is 2 and ColSpan is 2, while (1,3),
        /// (2,2) and (2,3) add nothing.
        /// </summary>
        private void writeHeaderRow(int row)
        {
            
            int rows = 0;
            int cols = 0;
            GridRangeInfo range = null;
            HeaderRowInfo rowInfo = new HeaderRowInfo(_gridViewInfo.Header);
            for (int col = 1; col <= gridHeader.Model.ColCount; col++)
            {
                GridStyleInfo cell = gridHeader[row, col];
                range = GridRangeInfo.Cell(row, col);
                if (!gridHeader.Model.CoveredRanges.Ranges.AnyRangeContains(range))
                {
                    WriteTableData(rowInfo, row, col, 0, 0);
                   
                }
                else if (cell != null)
                {
                    range = gridHeader.Model.CoveredRanges.FindRange(row, col);
                    if (row == range.Top && col == range.Left)
                    {

                        rows = range.Height - 1;
                        cols = range.Width - 1;
                        if (rows != 0 || cols != 0)
                        {
                            WriteTableData(rowInfo, row, col, rows, cols);
                        }
                    }
                }
            }
            _gridViewInfo.Header.Add(rowInfo);
            
        }
        /// <summary>
        /// Spans are stored as size: a merge count of 0 means a span of 1. The entry is added to
        /// the row only when the cell holds a MultilingualField, so empty cells and other values
        /// leave no entry.
        /// </summary>
        private void WriteTableData(HeaderRowInfo rowInfo, int row, int col, int mergeDown, int mergeAcross)
        {
            HeaderColumnInfo colInfo = new HeaderColumnInfo();
            colInfo.ColSpan = mergeAcross + 1;
            colInfo.RowSpan = mergeDown + 1;
            if (gridHeader[row, col].CellValue is MultilingualField)
            {
                colInfo.Text = (MultilingualField)gridHeader[row, col].CellValue;
                rowInfo.Add(colInfo);
            }
        }
        #endregion

        #region MouseDrag
        private void gridHeader_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = tvwColumns.DragDropSupport.Effects;
        }

        /// <summary>
        /// Only the first dragged node is used. Its target model must be a GridColumnInfo whose
        /// Alias casts to MultilingualField. The drop point arrives in screen coordinates, so it is
        /// converted to grid client coordinates before it is mapped to a row and column.
        /// </summary>
        private void gridHeader_DragDrop(object sender, DragEventArgs e)
        {
            INodeModel[] dragNodes = e.Data.GetData(typeof(INodeModel[])) as INodeModel[];

            if (dragNodes == null || dragNodes.Length == 0)
                return;

            MultilingualField field = (MultilingualField)((GridColumnInfo)dragNodes[0].TargetModel).Alias;

            MultilingualField valueField = new MultilingualField();
            // The cell gets a new MultilingualField instance, filled by Assign, rather than the
            // column's Alias object itself.
            valueField.Assign(field);

            Point pt = gridHeader.PointToClient(new Point(e.X, e.Y));
            int row, col;
            gridHeader.PointToRowCol(pt, out row, out col);
            GridStyleInfo cell = gridHeader[row, col];
            cell.CellValue = valueField;

        }
        private void gridHeader_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = tvwColumns.DragDropSupport.Effects;
        }

        #endregion

        /// <summary>
        /// If the cell lies inside a covered range, the search restarts just right of that range's
        /// right edge and repeats until it reaches a cell that is not covered. That cell is then
        /// returned.
        /// </summary>
        GridStyleInfo GetAvailableCell(int row, int col)
        {
            GridRangeInfo range = GridRangeInfo.Cell(row,col);
            if (gridHeader.Model.CoveredRanges.Ranges.AnyRangeContains(range))
            {
                GridRangeInfo outerRange = gridHeader.Model.CoveredRanges.Ranges.GetOuterRange(range);
                col = outerRange.Right + 1;
                return GetAvailableCell(row, col);
            }
            else
            {
                return gridHeader[row, col];
            }
            
        }

        private void gridHeader_SelectionChanged(object sender, GridSelectionChangedEventArgs e)
        {
            GridRangeInfo range = e.Range;
            GridCellCoveredRanges ranges = gridHeader.Model.CoveredRanges.Ranges;
        }

        private void gridHeader_CurrentCellMoved(object sender, GridCurrentCellMovedEventArgs e)
        {
            GridCellCoveredRanges ranges = gridHeader.Model.CoveredRanges.Ranges;
        }

        /// <summary>
        /// Gives the base class the column tree as the tree it works with.
        /// </summary>
        protected override TreeViewCtrl TreeView
        {
            get { return tvwColumns; }
        }
    }
}
