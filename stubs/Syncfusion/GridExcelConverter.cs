// Stand-in for Syncfusion.GridExcelConverter.GridExcelConverterControl, written from this project's callers:
// copies a worksheet (read through NPOI) into a grid model: size, cell texts as Excel shows them, column
// widths, row heights and merged regions as covered ranges.
using System;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.XlsIO;

namespace Syncfusion.GridExcelConverter
{
    public class GridExcelConverterControl
    {
        public void ExcelToGrid(IWorksheet sheet, GridModel gridModel)
        {
            ISheet source = ((Worksheet)sheet).Sheet;
            var formatter = new DataFormatter();
            IFormulaEvaluator evaluator = source.Workbook.GetCreationHelper().CreateFormulaEvaluator();
            int rowCount = 0, colCount = 0;
            for (int r = source.FirstRowNum; r <= source.LastRowNum; r++)
            {
                IRow row = source.GetRow(r);
                if (row != null && row.LastCellNum > 0)
                {
                    rowCount = r + 1;
                    colCount = Math.Max(colCount, row.LastCellNum);
                }
            }
            for (int i = 0; i < source.NumMergedRegions; i++)
            {
                CellRangeAddress region = source.GetMergedRegion(i);
                rowCount = Math.Max(rowCount, region.LastRow + 1);
                colCount = Math.Max(colCount, region.LastColumn + 1);
            }
            gridModel.RowCount = rowCount;
            gridModel.ColCount = colCount;

            for (int c = 0; c < colCount; c++)
                gridModel.ColWidths[c + 1] = (int)Math.Round(source.GetColumnWidthInPixels(c));
            for (int r = 0; r < rowCount; r++)
            {
                IRow row = source.GetRow(r);
                gridModel.RowHeights[r + 1] = (int)Math.Round((row != null ? row.HeightInPoints : source.DefaultRowHeightInPoints) * 96 / 72);
                if (row == null)
                    continue;
                foreach (ICell cell in row.Cells)
                {
                    // Only the displayed text of each cell is copied here; the fonts, colors,
                    // borders and alignment of the cells are dropped, unlike Syncfusion's
                    // converter, which carries cell formatting over into the grid's styles.
                    string text = formatter.FormatCellValue(cell, evaluator);
                    if (!string.IsNullOrEmpty(text))
                        gridModel[r + 1, cell.ColumnIndex + 1].CellValue = text;
                }
            }
            for (int i = 0; i < source.NumMergedRegions; i++)
            {
                CellRangeAddress region = source.GetMergedRegion(i);
                gridModel.CoveredRanges.Add(GridRangeInfo.Cells(region.FirstRow + 1, region.FirstColumn + 1, region.LastRow + 1, region.LastColumn + 1));
            }
        }
    }
}
