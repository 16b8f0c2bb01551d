/*
 * Lays out the fields of one entity category on a spreadsheet-style Syncfusion grid, with a field
 * tree on the left and a category combo box above it. Each placed field is held as a
 * SheetCellModel in the top-left cell of its area, and a merged area is a covered range. ModelToUI
 * fills the combo; each selected category is rebuilt through LoadCateFields, ResetCell and
 * InitCell, which place fields by Order, ColSpan and RowSpan. Editing commands change only cell
 * values and field flags until Save, which trims empty edges, fills inner gaps with label fields
 * and writes spans and order back to the category. Column widths go to the category layout through
 * EntityColumnSetting, and the width-changed handler is detached while the code sets widths
 * itself.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Utils;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Tree;
using VALRELIO.Studio.Controls.TreeProvider;
using VALRELIO.Studio.Editor.Utils;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.GridExcelConverter;
using Syncfusion.XlsIO;

#endregion

namespace VALRELIO.Studio.Controls.Editor.Page.Entity
{
    /// <summary>
    /// 窗体编辑器Layout配置面板
    /// </summary>
    public partial class EnityFieldGridCtrl : TreeContainerBaseCtrl
    {
        #region Function Members

        #region Privates

        /// <summary>
        /// Shows the column width while the user drags a column border; the text comes from the
        /// ResizingColumns handler.
        /// </summary>
        private ToolTip toolTip1 = new ToolTip();
        /// <summary>
        /// Mouse-down position in grid coordinates. MouseMove reuses it so the width tooltip stays
        /// where the drag began.
        /// </summary>
        private Point p = Point.Empty;

        /// <summary>
        /// Category picked in the combo box. When it is null, Panel2 (grid and toolbar) is
        /// disabled, so the grid and toolbar handlers that dereference it do not run.
        /// </summary>
        private IEntityCategoryInfo currentCate;
        /// <summary>
        /// Model handed to ModelToUI; its Categories list fills the combo box, and its ListChanged
        /// event is watched.
        /// </summary>
        private EntityViewInfo entityViewInfo;
        /// <summary>
        /// Tooltip text such as "宽度:120 像素", built while a column is being resized.
        /// </summary>
        private string width;
        private Color ctrlBackColor;
        /// <summary>
        /// HTML colour string that SetControlColor writes to the BackColor property of each
        /// selected field; set to an empty string when the colour is cleared.
        /// </summary>
        private string propBackColor;
        /// <summary>
        /// Pixel metrics for the drawing methods: gap before drawn content, width of the left cap
        /// image, width of the right icon, gap after the icon, and height of every drawn input box
        /// or label line.
        /// </summary>
        private int leftPadding = 3;
        private int leftWidth = 3;
        private int rightWidth = 22;
        private int rightPadding = 7;
        private int sizeHeight = 22;
        /// <summary>
        /// Pending value for SetTextAlign, such as "center", "right" or "top". It is set to an
        /// empty string when a toggle button is switched off, and DrawLabel then falls back to left
        /// or middle.
        /// </summary>
        private string textAlign = "";

        /// <summary>
        /// Property key (TextAlign or VerticalAlign) that SetTextAlign writes. It is a field
        /// because the ProcCell callback only receives row and column.
        /// </summary>
        private string targetPropName = "";

        /// <summary>
        /// Range recorded by Cut and moved by Paste. ResetCell sets it back to null so a range cut
        /// in one category cannot be pasted into another.
        /// </summary>
        RangeModel copiedRange;
        #endregion

        #region Publics
        /// <summary>
        /// Sets up the tree's drag source and field provider, then hooks every grid event that this
        /// control handles. The grid's own editing is left to Syncfusion.
        /// </summary>
        public EnityFieldGridCtrl()
        {
            InitializeComponent();
            // Delete row/column stay disabled until SelectionChanged sees a whole-row or
            // whole-column selection.
            SetDelRowColBtnEnabled(false);
            TreeView.DragDropSupport = new DragSupport();
            // Tree nodes get their icons from imageList, whose keys are set in the designer file.
            EntityLayoutGridFieldsProvider provider = new EntityLayoutGridFieldsProvider(TreeView.Font);
            provider.Images = imageList;
            TreeView.TreeProvider = provider;

            //栏目布局
            gridHeader.ControllerOptions = GridControllerOptions.ResizeCells | GridControllerOptions.ExcelLikeSelection;
            // Turns on the grid's undo/redo stack. Each change to it updates the Undo, Redo and
            // Save buttons through Model_CommandStackChanged.
            gridHeader.Model.CommandStack.Enabled = true;
            gridHeader.Model.CommandStackChanged += new EventHandler(Model_CommandStackChanged);
            gridHeader.CellClick += new GridCellClickEventHandler(gridHeader_CellClick);
            gridHeader.SelectionChanged += new GridSelectionChangedEventHandler(gridHeader_SelectionChanged);
            gridHeader.ResizingColumns += new GridResizingColumnsEventHandler(gridHeader_ResizingColumns);

            gridHeader.CellDrawn += new GridDrawCellEventHandler(gridHeader_CellDrawn);
            gridHeader.CurrentCellMoved += new GridCurrentCellMovedEventHandler(gridHeader_CurrentCellMoved);

            gridHeader.ShowContextMenu += new ShowContextMenuEventHandler(gridHeader_ShowContextMenu);

            gridHeader.DragDrop += new DragEventHandler(gridHeader_DragDrop);
            gridHeader.DragEnter += new DragEventHandler(gridHeader_DragEnter);
            gridHeader.DragOver += new DragEventHandler(gridHeader_DragOver);
            gridHeader.MouseDown += new MouseEventHandler(gridHeader_MouseDown);
            gridHeader.MouseMove += new MouseEventHandler(gridHeader_MouseMove);
            gridHeader.MouseUp += new MouseEventHandler(gridHeader_MouseUp);
        }




        /// <summary>
        /// Enables or disables both structural delete buttons together.
        /// </summary>
        private void SetDelRowColBtnEnabled(bool b)
        {
            tsbDelRow.Enabled = b;
            tsbDelCol.Enabled = b;
        }

        void Model_CommandStackChanged(object sender, EventArgs e)
        {
            SetGridCmmdState();
        }

        /// <summary>
        /// Undo and Redo follow their own stacks. Save is enabled whenever either stack holds a
        /// command, so a change that was undone still counts until UpdateMetaDataModel clears the
        /// stack.
        /// </summary>
        private void SetGridCmmdState()
        {
            tsbUndo.Enabled = gridHeader.Model.CommandStack.UndoStack.Count > 0;
            tsbRedo.Enabled = gridHeader.Model.CommandStack.RedoStack.Count > 0;
            tsbSave.Enabled = (gridHeader.Model.CommandStack.UndoStack.Count + gridHeader.Model.CommandStack.RedoStack.Count) > 0;
        }

        #endregion

        #region Overrides


        /// <summary>
        /// Gives the base tree container the field tree on the left.
        /// </summary>
        protected override Common.Tree.TreeViewCtrl TreeView
        {
            get { return tvwFields; }
        }
        //指定UI绑定对象
        protected override void ModelToUI(object editorModel)
        {
            EditorObject = editorModel;
            // The cast assumes the editor model is always an EntityViewInfo; any other type throws
            // InvalidCastException here.
            entityViewInfo = (EntityViewInfo)editorModel;
            //重绘控件
            entityViewInfo.Categories.ListChanged -= new ListChangedEventHandler(Categories_ListChanged);
            InitCBoxCate();
            entityViewInfo.Categories.ListChanged += new ListChangedEventHandler(Categories_ListChanged);
        }

        //字段类别更改后变化
        private void Categories_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Only a category being added or removed rebuilds the combo box. Other list
            // notifications are ignored so the current layout is not reloaded for nothing.
            if (e.OldValue is IEntityCategoryInfo || e.NewValue is IEntityCategoryInfo)
            {
                InitCBoxCate();
            }
        }

        //初始化类别选择框，选择的栏目改变时会产生相应的布局
        private void InitCBoxCate()
        {
            // The selection-changed handler is detached while the items are replaced. Setting
            // SelectedIndex to 0 would otherwise load the fields a second time, because
            // LoadCateFields is called directly below.
            CheckTsb(false);
            cBoxCate.SelectedIndexChanged -= new EventHandler(cBoxCate_SelectedIndexChanged);

            cBoxCate.Items.Clear();
            cBoxCate.Items.AddRange(entityViewInfo.Categories.ToArray());
            if (cBoxCate.Items.Count > 0) { 
                cBoxCate.SelectedIndex = 0;
            }
            // Runs even when the combo is empty; currentCate is then null and the grid panel is
            // disabled.
            LoadCateFields();
            cBoxCate.SelectedIndexChanged += new EventHandler(cBoxCate_SelectedIndexChanged);
        }

        private void cBoxCate_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadCateFields();
        }

        //为selectcate相应布局
        private void LoadCateFields()
        {
            // A null selection (empty combo) disables the grid side and leaves the previous grid
            // contents untouched.
            currentCate = cBoxCate.SelectedItem as IEntityCategoryInfo;
            if (currentCate == null)
            {
                splitContainer.Panel2.Enabled = false;
                return;
            }

            // Nearest ancestor that binds a data source. Its object is set on
            // SheetCellModel.DataItem (a member reached through the type) for every cell model, or
            // cleared when the category has no such ancestor.
            var dsBindingView = MetadataUtils.GetParent<DataSouceBindingView>(currentCate);
            if (dsBindingView != null)
            {
                SheetCellModel.DataItem = dsBindingView.DataSourceObject;
            }
            else
            {
                SheetCellModel.DataItem = null;
            }
    
            splitContainer.Panel2.Enabled = true;
            // Loads the category's fields into the tree and selects the first node when there is
            // one.
            TreeView.InitInput(currentCate, false);
            if (TreeView.Nodes.Length > 0)
                TreeView.CurrentNode = TreeView.Nodes[0];
            SetDelRowColBtnEnabled(false);

            // Syncfusion RemoveRange takes a first and a last index, and InsertRange takes a
            // position and a count. These three calls drop the previous category's rows and
            // columns and insert the layout's column count before the cells are cleared and
            // refilled.
            gridHeader.Cols.RemoveRange(0, gridHeader.ColCount - 1);
            gridHeader.Rows.RemoveRange(0, gridHeader.RowCount);
            gridHeader.Cols.InsertRange(0, currentCate.Layout.ColCount);
            ResetCell();
        }

        //控件重绘
        private void ResetCell()
        {
            // Drops any pending cut so Paste cannot move cells from the previous layout.
            copiedRange = null;
            //Clear Cell Value
            for (int row = 1; row <= gridHeader.RowCount; row++)
            {
                // Every data cell becomes an empty "Image" cell, the form SetEmptyCell gives all
                // empty cells in this control.
                for (int col = 1; col <= gridHeader.ColCount; col++)
                {
                    SetEmptyCell(row, col);
                }
            }

            // Detached so the widths set below are not written back to the layout as user edits by
            // gridHeader_ColWidthsChanged.
            this.gridHeader.ColWidthsChanged -= new Syncfusion.Windows.Forms.Grid.GridRowColSizeChangedEventHandler(this.gridHeader_ColWidthsChanged);
            // Column 0 is the row header and keeps a fixed 30 pixels. It has no entry in the
            // layout.
            gridHeader.ColWidths[0] = 30;
            //Set ColWidth
            List<EntityColumnSetting> wList = EntityColumnSetting.ToList(currentCate.Layout);
            // The layout's width list is 0-based and grid data columns start at 1, so list entry i
            // sizes grid column i + 1.
            for (int i = 0; i < wList.Count; i++)
            {
                gridHeader.ColWidths[i + 1] = wList[i].ColumnWidth;  //0表示表头,width是列宽
            }
            this.gridHeader.ColWidthsChanged += new Syncfusion.Windows.Forms.Grid.GridRowColSizeChangedEventHandler(this.gridHeader_ColWidthsChanged);
           
            // Only fields flagged IsInGrid are placed, in ascending Order. InitCell relies on this
            // order to flow them left to right, top to bottom.
            var fieldArr = currentCate.Fields.Where(x => x.IsInGrid).OrderBy(x=>x.Order).ToList();
            InitCell(fieldArr);
            RefreshNodeStyle();
        }
        //按FormFieldInfo重绘表格 （表格绘制的入口、InitCell对应resetCell）
        private void InitCell(List<FormFieldInfo> fields)
        {
            //坑位占用标记 list
            List<string> placeholder = new List<string>();
            // Cells covered by a span other than its top-left cell, stored as "row,col" strings.
            // The cursor skips them when it looks for the next free cell.
            List<string> pList;

            // Placement cursor (row, column), starting at the first data cell and moving left to
            // right with wrapping. Example with 3 columns: A 2x2, then 1x1 fields B, C and D. A
            // covers (1,1)-(2,2) and reserves 2,1, 1,2 and 2,2; B lands at (1,3); the cursor wraps
            // to row 2, skips 2,1 and 2,2, and places C at (2,3); D goes to (3,1).
            int beforeRow = 1;
            int currentCol = 1;

            for (int i = 0; i < fields.Count; i++)
            {
                var field = fields[i];
                pList = new List<string>();

                //先处理多行多列的
                if (field.ColSpan > 1 || field.RowSpan > 1)
                {
                    //处理换行
                    var endCol = currentCol + field.ColSpan - 1;
                    // A span that would pass the last column starts on the next row. The remaining
                    // cells of the current row stay empty.
                    if (endCol > this.gridHeader.Model.ColCount)
                    {
                        beforeRow = beforeRow + 1;
                        currentCol = 1;
                    }

                    var top = beforeRow;
                    var left = currentCol;
                    var bottom = beforeRow + field.RowSpan - 1;
                    endCol = currentCol + field.ColSpan - 1;
                    //载入单元格范围自动调整布局
                    if (bottom > this.gridHeader.Model.RowCount)
                    {
                        // Adds enough rows below the grid for the span's bottom edge. With 2 rows
                        // and a span ending on row 4, 2 rows are inserted at row 3.
                        this.InsertRows(this.gridHeader.Model.RowCount + 1, bottom - this.gridHeader.Model.RowCount);
                    }
                    GridRangeInfo info = GridRangeInfo.Cells(top, left, bottom, endCol);
                    // The covered range makes the grid draw the span as one cell; the field itself
                    // is stored only in its top-left cell.
                    this.gridHeader.Model.CoveredRanges.Add(info);

                    //加入合并空间的占位符
                    for (int ii = 0; ii < field.ColSpan; ii++)
                    {
                        int tempCol = currentCol + ii;
                        for (int j = 0; j < field.RowSpan; j++)
                        {
                            var tempRow = beforeRow + j;
                            pList.Add(tempRow + "," + tempCol);
                        }
                    }
                    // The first entry is always the top-left cell (column 0, row 0 of the loop).
                    // It is removed because the field itself occupies it and must not be skipped.
                    if (pList.Count > 0)
                        pList.RemoveAt(0);

                    placeholder.AddRange(pList.ToArray());
                }

                //如果已经到最后一列，则转到下一行
                if (currentCol > this.gridHeader.Model.ColCount)
                {
                    currentCol = 1;
                    beforeRow = beforeRow + 1;
                }
                
                //跳过已经占用的单元格
                while (placeholder.Contains(beforeRow + "," + currentCol))
                {
                    currentCol++;
                    if (currentCol > this.gridHeader.Model.ColCount)
                    {
                        currentCol = 1;
                        beforeRow = beforeRow + 1;
                    }

                    continue;
                }
                

                //行数不够则增加
                if (beforeRow > this.gridHeader.Model.RowCount)
                {
                    this.InsertRows(beforeRow, beforeRow - this.gridHeader.Model.RowCount);
                }
                

                var smodel = new SheetCellModel(field, beforeRow, currentCol);

                // The cell value is the SheetCellModel itself. Drawing, saving and the editing
                // commands all find the field through this value.
                gridHeader[beforeRow, currentCol].CellValue = smodel;

                //修改单元格背景颜色
                if (field.Properties.Contains("BackColor") && !string.IsNullOrEmpty(field.Properties["BackColor"].Value.ToString()))
                {
                    string colorStr = field.Properties["BackColor"].Value.ToString();
                    gridHeader[beforeRow, currentCol].BackColor = ColorTranslator.FromHtml(colorStr);
                }

                //加入列占位符
                currentCol = currentCol + field.ColSpan;

                //处理换行
                if (currentCol > this.gridHeader.Model.ColCount)
                {
                    currentCol = 1;
                    beforeRow = beforeRow + 1;
                }

                // After advancing, the cursor again skips any cell reserved by a span from an
                // earlier row.
                while (placeholder.Contains(beforeRow + "," + currentCol))
                {
                    currentCol = currentCol + 1;
                    if (currentCol > this.gridHeader.Model.ColCount)
                    {
                        currentCol = 1;
                        beforeRow = beforeRow + 1;
                    }

                    continue;
                }

                // A new row is added only if another field still follows, so the grid does not end
                // with an empty row.
                if (beforeRow > this.gridHeader.Model.RowCount && i < fields.Count - 1)
                    this.InsertRows(beforeRow, beforeRow - this.gridHeader.Model.RowCount);
            }
        }

        /// <summary>
        /// Returns one SheetCellModel per free cell or span in row-major order, with Order set to
        /// its index in the list and Row, Col, RowSpan and ColSpan taken from the grid. The
        /// existing cell models are updated in place.
        /// </summary>
        private List<SheetCellModel> GetAllCells()
        {
            //cell group info - { cell info, colspan, rowspan, rowindex, colindex }
            var list = new List<SheetCellModel>();
            // Width is passed as the column span and Height as the row span of each range.
            this.ProcGridCells(model =>
            {
                this.AddCellList(list,
                    this.gridHeader[model.Top, model.Left].CellValue,
                    model.Width,
                    model.Height,
                    model.Top,
                    model.Left);
            });
            return list;
        }

        /// <summary>
        /// Calls the action once for each span, on its top-left cell, and once for each uncovered
        /// cell, scanning rows top to bottom and columns left to right.
        /// </summary>
        private void ProcGridCells(Action<RangeModel> action)
        {
            for (int row = 1; row <= this.gridHeader.Model.RowCount; row++)
            {
                for (int col = 1; col <= this.gridHeader.Model.ColCount; col++)
                {
                    RangeModel cell = this.GetNextAvailableCell(row, col);
                    int trow = cell.Top;
                    int tcol = cell.Left;
                    // A single cell has a width plus height of 2, so a larger sum means the range
                    // is a span. Its inner cells are skipped because the span was already reported
                    // at its top-left corner.
                    if (cell.Width + cell.Height > 2)
                    {
                        if (row == trow && col == tcol)
                        {
                            action(cell);
                        }
                    }
                    else
                    {
                        action(cell);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the covered range that contains the cell, or the cell alone if no range covers
        /// it. Callers use Top and Left to reach the cell that holds the span's value.
        /// </summary>
        private RangeModel GetNextAvailableCell(int row, int col)
        {
            var currentCell = GridRangeInfo.Cell(row, col);
            if (this.gridHeader.Model.CoveredRanges.Ranges.AnyRangeContains(currentCell))
            {
                currentCell = this.gridHeader.Model.CoveredRanges.FindRange(row, col);
            }
            return new RangeModel() { Left = currentCell.Left, Top = currentCell.Top, Right = currentCell.Right, Bottom = currentCell.Bottom };
        }

        /// <summary>
        /// A slot with no SheetCellModel gets a new SheetCellModel(true) so that every position
        /// appears in the list and keeps the Order count continuous.
        /// </summary>
        private void AddCellList(List<SheetCellModel> list, object cellValue, int colSpan, int rowSpan, int row, int col)
        {
            SheetCellModel cell;
            if (!(cellValue is SheetCellModel))
            {
                cell = new SheetCellModel(true);
            }
            else
            {
                cell = cellValue as SheetCellModel;
            }
            // Order is the position in the row-major list; Save later copies it to the field.
            cell.Order = list.Count;
            cell.RowSpan = rowSpan;
            cell.ColSpan = colSpan;
            cell.Row = row;
            cell.Col = col;
            list.Add(cell);
        }

        /// <summary>
        /// Per-cell callback for ProcSelectedCells. Any extra input it needs must come from fields
        /// such as textAlign or propBackColor.
        /// </summary>
        private delegate void ProcCell(int row, int col);

        /// <summary>
        /// Calls the action on every cell of every selected range. Ranges are visited from last to
        /// first, and whole rows or columns are widened to the full grid by GetRangeInfo. With no
        /// selection it falls back to the current cell, and with no current cell it does nothing.
        /// </summary>
        private void ProcSelectedCells(ProcCell action)
        {
            if (this.gridHeader.Selections.Ranges.Count > 0)
            {
                for (int i = this.gridHeader.Selections.Ranges.Count - 1; i >= 0; i--)
                {
                    var model = GetRangeInfo(this.gridHeader.Selections.Ranges[i]);
                    
                    for (int j = model.RowStart; j <= model.Bottom; j++)
                    {
                        for (int k = model.ColStart; k <= model.Right; k++)
                        {
                            // Inner cells of spans are visited too; callers act through
                            // ProcCellValue, which ignores cells without a field.
                            action(j, k);
                        }
                    }
                }
            }
            else
            {
                var info = this.gridHeader.Model.CurrentCellInfo;
                if (info == null)
                {
                    return;
                }

                action(info.RowIndex, info.ColIndex);
            }
        }

        /// <summary>
        /// 刷新子节点样式
        /// </summary>
        private void RefreshNodeStyle()
        {
            // Redraws and expands the field tree. Every change to a field's IsInGrid flag is
            // followed by this call so the tree shows the new state.
            TreeView.Refresh();
            TreeView.ExpandAll();
        }

        /// <summary>
        ///  grid里添加控件
        /// </summary>
        /// <param name="field"></param>
        /// <param name="row"></param>
        /// <param name="col"></param>
        private void AddFieldToCell(IFormFieldInfo field, int row, int col, bool needCheckExists = true)
        {
            // Rejects a field whose name is already on the grid, comparing by name against every
            // cell from GetAllCells. Passing false skips the scan.
            if (needCheckExists)
            {
                var cellList = this.GetAllCells();
                foreach (var cell in cellList)
                {
                    if (cell.Field != null && field.Name == cell.FiledName)
                    {
                        UIUtils.ShowPrompt("表格中已存在该项[" + cell.FiledName + ")],不能重复添加。");
                        return;
                    }
                }
            }
            field.IsInGrid = true;
            this.gridHeader[row, col].CellValue = new SheetCellModel(field, row, col);
            RefreshNodeStyle();
        }

        #endregion

        #region Event Handlers

        #region 标签布局设置相关  gridHeader 方法

        /// <summary>
        /// 调整Grid列宽事件：ResetCell() -- 重绘表格时调用
        /// </summary>
        private void gridHeader_ColWidthsChanged(object sender, GridRowColSizeChangedEventArgs e)
        {
            // A width change that ends at column 0 (the row header) is not stored; the layout only
            // holds data columns.
            if (e.To - 1 < 0)
            {
                return;
            }

            // UpdateCol takes a 1-based column index, so grid column e.To is passed as it is.
            EntityColumnSetting.UpdateCol(currentCate.Layout, e.To, gridHeader.ColWidths[e.To]);
        }

        private void gridHeader_DragEnter(object sender, DragEventArgs e)
        {
            // The tree's drag support decides which drop effects the grid accepts, both on enter
            // and while dragging over it.
            e.Effect = TreeView.DragDropSupport.Effects;
        }

        private void gridHeader_DragDrop(object sender, DragEventArgs e)
        {
            // Only the first dragged node is placed. Drops that carry no node array are ignored.
            INodeModel[] nodeModels = e.Data.GetData(typeof (INodeModel[])) as INodeModel[];
            if (nodeModels == null || nodeModels.Length == 0)
            {
                return;
            }

            Point ptView = gridHeader.PointToClient(new Point(e.X, e.Y));
            int row, col;
            // Screen coordinates are converted to a grid cell. Dropping inside a span is moved to
            // the span's top-left cell, which is the only cell that holds a value.
            gridHeader.PointToRowCol(ptView, out row, out col);
            RangeModel rangeModel = GetNextAvailableCell(row, col);
            //表格中子区域（多行多列）也是只算最左上角那个
            row = rangeModel.Top;
            col = rangeModel.Left;
 
            // The node's target model is cast to IFormFieldInfo without a check, so only field
            // nodes are expected to be dragged here.
            IFormFieldInfo field = (IFormFieldInfo)nodeModels[0].TargetModel;
            // The same duplicate-by-name check as AddFieldToCell, done inline before the target
            // cell is cleared.
            var cellList = this.GetAllCells();
            foreach (var cell in cellList)
            {
                if (cell.Field != null && field.Name == cell.FiledName)
                {
                    UIUtils.ShowPrompt("表格中已存在该项[" + cell.FiledName + ")],不能重复添加。");
                    return;
                }
            }

            // Whatever field was in the target cell leaves the grid (IsInGrid false) but stays in
            // the category.
            ClearCellValue(gridHeader[row, col]);  //拖拽时自动清空该位置
            field.IsInGrid = true;
            this.gridHeader[row, col].CellValue = new SheetCellModel(field, row, col);
            RefreshNodeStyle();
        }

        private void gridHeader_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = TreeView.DragDropSupport.Effects;
        }

        /// <summary>
        /// grid选择事件 负责关闭“删除行/列”按钮
        /// </summary>
        private void gridHeader_SelectionChanged(object sender, GridSelectionChangedEventArgs e)
        {
            // Delete row is enabled only for whole-row selections and delete column only for
            // whole-column ones. Label formatting buttons are disabled in both cases, and other
            // selections leave them unchanged.
            GridRangeInfoType rt = e.Range.RangeType;
            tsbDelRow.Enabled = rt == GridRangeInfoType.Rows;//选择时如果存在删除选项则可以删除
            tsbDelCol.Enabled = rt == GridRangeInfoType.Cols;

            bool b = rt == GridRangeInfoType.Rows || rt == GridRangeInfoType.Cols;
            if (b) 
                LabelBtnEnabled(false);
        }

        /// <summary>
        /// 当单击单元格时设置 添加文本框 按钮 和 编辑文本框文本 按钮的状态
        /// </summary>
        private void gridHeader_CellClick(object sender, GridCellClickEventArgs e)
        {
            int row = e.RowIndex;
            int col = e.ColIndex;
            var currentCellModel = gridHeader[row, col].CellValue as SheetCellModel;

            tsmiEditText.Enabled = false;
            // A product of 0 means the click was on the header row or the header column.
            if (row * col == 0)//说明选择了Grid的上方或是左方（一般是0），这时添加、编辑文本框均不可点击
            {
                tsbAddText.Enabled = false;
                CMStsminTextManual.Enabled = false;
                CMStsmiTextFromField.Enabled = false;
            }
            else
            {
                // An empty data cell allows adding a label, and the alignment toggles are cleared
                // because nothing is selected to show.
                if (currentCellModel == null)
                {
                    tsbAddText.Enabled = true;
                    CMStsminTextManual.Enabled = true;
                    CMStsmiTextFromField.Enabled = true;
                    CheckTsb(false);
                }
                else
                {
                    tsbAddText.Enabled = false;
                    CMStsminTextManual.Enabled = false;
                    CMStsmiTextFromField.Enabled = false;
                }

            }

            if (currentCellModel == null)
            {
                return;
            }

            //标签单元格：按其对齐属性设置工具栏按钮状态
            if (currentCellModel.Field.Type == ComponentType.LabelControl)
            {
                string textAlignValue = currentCellModel.Field.Properties["TextAlign"].Value.ToString();
                tsbTextAlignCenter.Checked = textAlignValue == "center";
                tsbTextAlignRight.Checked = textAlignValue == "right";
                string verticalAlignValue = currentCellModel.Field.Properties["VerticalAlign"].Value.ToString();
                tsbVerticalAlignTop.Checked = verticalAlignValue == "top";
                LabelBtnEnabled(true);
                CMStsmiTextFromField.Enabled = true;
                return;
            }

            // A non-label field: the label formatting buttons and the import-from-field menu item
            // are disabled.
            CheckTsb(false);
            LabelBtnEnabled(false);
            CMStsmiTextFromField.Enabled = false;
        }

        /// <summary>
        /// Grid的当前单元格改变后 事件
        /// </summary>
        private void gridHeader_CurrentCellMoved(object sender,GridCurrentCellMovedEventArgs e)
        {
            var ranges = this.gridHeader.Model.CoveredRanges.Ranges;
        }


        private void gridHeader_MouseDown(object sender,MouseEventArgs e)
        {
            // Saves the press point for MouseMove and shows the tooltip there with the tooltip
            // still inactive. ResizingColumns activates it once a column width is actually being
            // dragged.
            p = e.Location;
            toolTip1.Active = false;
            toolTip1.Show(width, gridHeader, p);
        }

        private void gridHeader_MouseUp(object sender, MouseEventArgs e)
        {
            // Deactivates and hides the width tooltip when the button is released.
            toolTip1.Active = false;
            toolTip1.Hide(gridHeader);
        }

        private void gridHeader_MouseMove(object sender, MouseEventArgs e)
        {
            // Keeps the width tooltip at the press point while the left button is held.
            if (e.Button == MouseButtons.Left)
            {
                toolTip1.Show(width, gridHeader, p);
            }
        }

        private void gridHeader_ResizingColumns(object sender, GridResizingColumnsEventArgs e)
        {
            // Ignores events that report no width (-1) and keeps the last text.
            if (e.Width == -1)
            {
                return;
            }

            width = "宽度:" + e.Width + " 像素";
            toolTip1.Active = true;
        }

        private void gridHeader_ShowContextMenu(object sender, ShowContextMenuEventArgs e)
        {
            // The menu position is in screen coordinates and is converted to the cell under the
            // pointer.
            System.Drawing.Point pt = gridHeader.PointToClient(e.Point);
            int row, col;
            gridHeader.PointToRowCol(pt, out row, out col);
            GridRangeInfo info = GridRangeInfo.Cell(row, col);
            bool selectionChanged = false;


            // A right click inside the current selection keeps it, so menu commands apply to the
            // whole selection. A click elsewhere, or away from the current cell, moves the
            // selection to the clicked cell.
            if (gridHeader.Model.SelectedRanges.Count > 0)
            {
                bool containInfo = false;
                foreach (GridRangeInfo info2 in gridHeader.Model.Selections.Ranges)
                {
                    containInfo = info2.Contains(info);
                    if (containInfo)
                    {
                        break;
                    }
                }
                selectionChanged = !containInfo;
            }
            else if (gridHeader.Model.HasCurrentCellInfo)
            {
                selectionChanged =
                    gridHeader.Model.CurrentCellInfo.RowIndex != row ||
                    gridHeader.Model.CurrentCellInfo.ColIndex != col;
            }

            if (selectionChanged)
            {
                // Inside a span, the whole covered range is selected instead of the single inner
                // cell.
                if (gridHeader.Model.CoveredRanges.Ranges.AnyRangeContains(info))
                {
                    info = gridHeader.Model.CoveredRanges.FindRange(row, col);
                }
                gridHeader.Selections.Ranges.Clear();
                gridHeader.Selections.SelectRange(info, true);
                // Processes pending messages so the new selection is applied before the context
                // menu opens and its commands read it.
                Application.DoEvents();
            }
        }

        /// <summary>
        /// 重绘单元格 -- 表格绘制的最终入口
        /// </summary>
        void gridHeader_CellDrawn(object sender, GridDrawCellEventArgs e)
        {
            // Draws each field's preview over the cell after the grid paints it. Header cells and
            // cells without a field are left as Syncfusion drew them.
            if (e.RowIndex>0 && e.ColIndex>0 )
            {
                var styleInfo = gridHeader[e.RowIndex, e.ColIndex];
                //标签布局
                this.ProcCellValue(styleInfo, model => {
                    if (model.Field.Type == ComponentType.LabelControl)
                    {
                        DrawLabel(e, model);
                    }
                    else
                    {
                        DrawInputField(e, model);
                    }
                });
            }
        }

        /// <summary>
        /// Draws the field's text inside the cell bounds using the control's font. labelWidth, when
        /// given, replaces the computed width so input fields get a fixed label column.
        /// </summary>
        private void DrawLabel(GridDrawCellEventArgs e, SheetCellModel model, int labelWidth = -1)
        {
            IFormFieldInfo field = model.Field;

            string textAlignObj = "";
            string verticalAlignValue = "";
            // VerticalAlign is read only when TextAlign exists, and an empty value defaults to
            // left or middle.
            if (field.Properties.Contains("TextAlign"))
            {
                textAlignObj = field.Properties["TextAlign"].Value.ToString();
                verticalAlignValue = field.Properties["VerticalAlign"].Value.ToString();
            }

            if (textAlignObj == "") textAlignObj = "left";
            if (verticalAlignValue == "") verticalAlignValue = "middle";

            String text = EntitySheetUtil.GetText(field);
            SizeF size = e.Graphics.MeasureString(text, this.Font);
            int x = 0;
            int y = 0;
            int width = 0;
            int height = sizeHeight;
            // Left alignment starts 3 pixels in, and the draw width is the measured text width
            // plus 3.
            if (textAlignObj == "left")
            {
                x = e.Bounds.Left + leftPadding;
                width = 3 + (int)size.Width;
            }
            else if (textAlignObj == "right")
            {
                // Right alignment ends 3 pixels before the right edge. Example: right edge 300,
                // text 50 wide: x = 300 - 53 = 247.
                x = e.Bounds.Right - ((int)size.Width + leftPadding);
                width = 3 + (int)size.Width;
            }
            else if (textAlignObj == "center")
            {
                // Centring uses the full cell width. Example: left 100, width 200, text 50 wide: x
                // = 100 + (200 - 50) / 2 = 175.
                x = e.Bounds.Left + ((e.Bounds.Right - e.Bounds.Left - (int)size.Width) / 2);
                width = e.Bounds.Width;
            }

            if (verticalAlignValue == "top")
            {
                // Top alignment sits 2 pixels below the cell top, and the draw height becomes the
                // whole cell height so wrapped text can use it.
                y = e.Bounds.Top + 2;
                height = e.Bounds.Height;
            }

            else if (verticalAlignValue == "middle")
            {
                // Middle alignment centres the measured text height in the cell and keeps the
                // 22-pixel draw height.
                y = e.Bounds.Top + (e.Bounds.Bottom - e.Bounds.Top - (int)size.Height) / 2;
            }

            if (labelWidth != -1)
            {
                width = labelWidth;
            }

            e.Graphics.DrawString(text, this.Font, new SolidBrush(Color.Black), new Rectangle(x,y,width,height));
        }

        private void DrawInputField(GridDrawCellEventArgs e, SheetCellModel model)
        {
            // The label column width comes from the category layout and is shared by every input
            // field in it.
            int labelWidth = currentCate.Layout.LabelWidth;
            Graphics g = e.Graphics;

            // Vertical position that centres a 22-pixel input box in the cell.
            int y = e.Bounds.Top + (e.Bounds.Bottom - e.Bounds.Top - sizeHeight) / 2;
            
            // When the category hides labels, the label width is 0 and the input starts at the
            // cell's left padding. The drawing methods then write the field text inside the box in
            // grey.
            if (!currentCate.HideLabels)
            {
                DrawLabel(e, model, labelWidth);
            }
            else
            {
                labelWidth = 0;
            }

            // Example: cell left 100 with label width 80 gives an input that starts at 100 + 3 +
            // 80 = 183.
            int xLeft = e.Bounds.Left + leftPadding + labelWidth;
            List<ComponentType> types = new List<ComponentType>() {ComponentType.Check, ComponentType.CheckBoxGroup, ComponentType.RadioGroup};
            if (types.Contains(model.Field.Type))
            {
                DrawCheck(e, model, labelWidth, y, xLeft);
            }
            else if (model.Field.Type == ComponentType.HtmlEditor || model.Field.Type == ComponentType.BtmlEditor)
            {
                DrawHtmlInput(e, model, labelWidth, y, xLeft);
            }
            else
            {
                DrawInput(e, model, labelWidth, y, xLeft);
            }
        }

        private void DrawCheck(GridDrawCellEventArgs e, SheetCellModel model, int labelWidth, int y, int xLeft)
        {
            // Group images are at most 124 pixels wide. Example: cell width 200 with label width
            // 100 is below 224, so 200 - 100 - 5 = 95 pixels of the image are drawn.
            int layoutWidth = 124;
            if (e.Bounds.Width < layoutWidth + labelWidth)
            {
                layoutWidth = e.Bounds.Width - labelWidth - 5;
            }
            Rectangle bounds = new Rectangle(xLeft, y, layoutWidth, sizeHeight);
            // The source rectangle crops the image from its left edge instead of scaling it to fit
            // the narrower space.
            Rectangle src = new Rectangle(0, 0, layoutWidth, sizeHeight);

            Graphics g = e.Graphics;
            switch (model.Field.Type)
            {
                case ComponentType.Check:
                    // A single check box is drawn as the fixed-size "check" image, whatever the
                    // cell width.
                    g.DrawImage(imageList1.Images["check"], new Rectangle(xLeft, y, rightWidth, sizeHeight));
                    break;
                case ComponentType.CheckBoxGroup:
                    g.DrawImage(this.imageList2.Images["checkGroup"], bounds, src, GraphicsUnit.Pixel);
                    break;
                case ComponentType.RadioGroup:
                    g.DrawImage(this.imageList2.Images["radioGroup"], bounds, src, GraphicsUnit.Pixel);
                    break;
            }
        }

        private void DrawHtmlInput(GridDrawCellEventArgs e, SheetCellModel model, int labelWidth, int y, int xLeft)
        {
            Graphics g = e.Graphics;
            // HTML editors start 5 pixels below the cell top instead of being centred, because
            // they fill most of the cell height.
            int top = e.Bounds.Top + 5;
            var left = "htmlCenter"; ;
            var rLeft = "htmlLeftFull";
            var color = "#a9bfd3";
            // BtmlEditor uses its own image keys and border colour. Everything else is drawn the
            // same way.
            if (model.Field.Type == ComponentType.BtmlEditor)
            {
                left = "htmlCenter2";
                rLeft = "htmlLeftFull2";
                color = "#3b619c";
            }
            // The background image is stretched across the input width; the resource image drawn
            // next is cropped to that width, not stretched.
            g.DrawImage(imageList2.Images[left], new Rectangle(xLeft, top, e.Bounds.Width - labelWidth - rightPadding - 1, sizeHeight));
            int width = e.Bounds.Width - labelWidth - rightPadding;
            // Widths under 344 pixels lose 3 more pixels so the cropped image ends inside the
            // right border line.
            if (width < 344)
            {
                width = e.Bounds.Width - labelWidth - rightPadding - 3;
            }
            Rectangle bounds = new Rectangle(xLeft, top, width, sizeHeight);
            Rectangle src = new Rectangle(0, 0, width, sizeHeight);
            Image image = VALRELIO.Studio.Controls.Properties.Resources.ResourceManager.GetObject(rLeft) as Image;
            g.DrawImage(image, bounds, src, GraphicsUnit.Pixel);
            //修改为四周都有边框因修改种类过多现直接添加画线
            var right = e.Bounds.Right - rightPadding;
            var pen = new Pen(ColorTranslator.FromHtml(color));
            g.DrawLine(pen, new Point(xLeft, top), new Point(xLeft, e.Bounds.Bottom - rightPadding));
            g.DrawLine(pen, new Point(right, top), new Point(right, e.Bounds.Bottom - rightPadding));
            g.DrawLine(pen, new Point(xLeft, e.Bounds.Bottom - rightPadding), new Point(right, e.Bounds.Bottom - rightPadding));
            if (labelWidth == 0)
            {
                g.DrawString(EntitySheetUtil.GetText(model.Field), this.Font, new SolidBrush(Color.Gray), new Point(xLeft + leftPadding, y + 4));
            }
        }

        private void DrawInput(GridDrawCellEventArgs e, SheetCellModel model, int labelWidth, int y, int xLeft)
        {
            Graphics g = e.Graphics;
            // An input is drawn as a 3-pixel left cap, a stretched middle, and a 22-pixel icon at
            // the right end.
            g.DrawImage(imageList1.Images["left"], new Rectangle(xLeft, y, leftWidth, sizeHeight));

            int midLeft = e.Bounds.Left + leftPadding + labelWidth + leftWidth;
            // The middle runs to 22 pixels before the right edge. Example: width 300, label 100:
            // it starts 106 pixels in and is 300 - 22 - 106 = 172 wide.
            g.DrawImage(imageList1.Images["center"], new Rectangle(midLeft, y, e.Bounds.Width - rightWidth - (leftPadding + labelWidth + leftWidth), sizeHeight));
            if (labelWidth == 0)
            {
                g.DrawString(EntitySheetUtil.GetText(model.Field), this.Font, new SolidBrush(Color.Gray), new Point(midLeft, y + 4));
            }

            //后面两格中的图片标记
            int index = 6;
            switch (model.Field.Type)
            {
                case ComponentType.NumberField:
                case ComponentType.TextArea:
                case ComponentType.Enum:
                case ComponentType.Text:
                case ComponentType.TimeField:
                    index = 6;
                    break;
                case ComponentType.Lookup:
                    index = 7;
                    break;
                case ComponentType.DateField:
                case ComponentType.DateTime:
                case ComponentType.PopupClassify:
                case ComponentType.WeekField:
                case ComponentType.MonthField:
                case ComponentType.QuarterField:
                case ComponentType.YearField:
                    index = 8;
                    break;
                case ComponentType.ModelSelect:
                case ComponentType.ModelNodeSelect:
                case ComponentType.EntityTreeField:
                    index = 4;
                    break;
                default:
                    index = 6;
                    break;
            }

            // The icon ends 7 pixels (rightPadding) before the cell's right edge, so it overlaps
            // the end of the stretched middle by that much.
            int rLeft = e.Bounds.Right - (rightWidth + rightPadding);
            g.DrawImage(imageList1.Images[index], new Rectangle(rLeft, y, rightWidth, sizeHeight));
        }
        #endregion

        #endregion
        #endregion


        #region 导入与保存

        /// <summary>
        /// Reflows the grid in the current row-major cell order. Each field first takes the span it
        /// has on the grid, and labels with empty text are dropped from the grid.
        /// </summary>
        private void tsbAuto_Click(object sender, EventArgs e)
        {
            //表格中的字段按当前顺序重新排布，去掉空白单元格和空白标签
            var fields = new List<FormFieldInfo>();
            foreach (var cell in this.GetAllCells().Where(x => !x.IsEmpty))
            {
                cell.Field.ColSpan = cell.ColSpan;
                cell.Field.RowSpan = cell.RowSpan;
                if (cell.Field.Type == ComponentType.LabelControl && cell.Field.Properties["Text"].Value.ToString() == "")
                    cell.Field.IsInGrid = false;
                else
                    fields.Add((FormFieldInfo)cell.Field);
            }
            // All rows are removed before InitCell places the kept fields again from the first
            // row, so gaps between fields disappear.
            gridHeader.Rows.RemoveRange(0, gridHeader.RowCount);
            InitCell(fields);
            RefreshNodeStyle();
        }

        private void tsbImportExcel_Click(object sender, EventArgs e)
        {
            // Only the first worksheet of the chosen .xls or .xlsx file is read, and its cell
            // texts become label fields.
            openFileDialog1.Filter = "Excel(*.xls;*.xlsx)|*.xls;*.xlsx";
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Detached so the columns created by the import do not write widths into the layout
            // one by one. The layout columns are rebuilt in one pass after the import.
            this.gridHeader.ColWidthsChanged -= new Syncfusion.Windows.Forms.Grid.GridRowColSizeChangedEventHandler(this.gridHeader_ColWidthsChanged);

            //1.清除所有控件定制的内容
            try
            {
                // Label fields on the grid are removed from the category. Other fields stay in the
                // category and only leave the grid.
                this.ProcGridCells(cellInfo =>
                {
                    this.ProcCellValue(gridHeader[cellInfo.Row, cellInfo.Col], model =>
                    {
                        if (model.Field.Type == ComponentType.LabelControl)
                        {
                            this.currentCate.Fields.Remove(model.Field.Name);
                        }
                        else
                        {
                            model.Field.IsInGrid = false;
                        }
                        SetEmptyCell(cellInfo.Row, cellInfo.Col);
                    });
                });
                RefreshNodeStyle();
                // Rows and columns are removed from index 1, so the header row and header column
                // stay while the converter fills the model.
                gridHeader.Rows.RemoveRange(1, gridHeader.RowCount);
                gridHeader.Cols.RemoveRange(1, gridHeader.ColCount);

                //生成导入excel实例
                var excelEngine = new ExcelEngine();
                var application = excelEngine.Excel;
                IWorkbook workbook = null;
                workbook = excelEngine.Excel.Workbooks.Open(openFileDialog1.FileName, ExcelOpenType.Automatic);
                var sheet = workbook.Worksheets[0];
                /* Instantiate the grid converter control for converting Grid 
                 * data as Excel */
                var excelConverter = new GridExcelConverterControl();

                // The converter copies the sheet's values, sizes and merged areas into the grid
                // model.
                excelConverter.ExcelToGrid(sheet, gridHeader.Model);
            }
            catch (Exception ex)
            {
                // Any failure while clearing, opening or converting stops the import after showing
                // the full exception text.
                UIUtils.ShowError("导入excel时出错了:" + ex.ToString());
                return;
            }

            // The layout's column list is rebuilt from the imported widths: grid column i becomes
            // 0-based layout column i - 1.
            EntityColumnSetting.ClearColInfo(this.currentCate.Layout);
            for (var i = 1; i <= this.gridHeader.ColCount; i++)
            {
                EntityColumnSetting.InsertCol(this.currentCate.Layout, i - 1, (int)this.gridHeader.ColWidths[i]);
            }

            // Every imported text is replaced by a new label field whose Text and FieldLabel hold
            // that text in the current culture. Cells without text stay as the converter left
            // them.
            this.ProcGridCells(cellInfo =>
            {
                var styleInfo = this.gridHeader[cellInfo.Row, cellInfo.Col];
                var text = Convert.ToString(styleInfo.CellValue);
                if (!string.IsNullOrEmpty(text))
                {
                    SetEmptyCell(cellInfo.Row, cellInfo.Col);
                    var field = this.GetLabelfield(cellInfo.Row, cellInfo.Col);
                    var fieldText = new MultilingualField();
                    fieldText.SetValue(StudioGlobalContext.CurrentCulture, text);

                    field.Properties["Text"].Value = fieldText;
                    ((MultilingualField)field.Properties["FieldLabel"].Value).Assign(fieldText);

                    var value = new SheetCellModel(field, cellInfo.Row, cellInfo.Col);
                    this.gridHeader[cellInfo.Row, cellInfo.Col].CellValue = value;
                }
            });

            this.gridHeader.ColWidthsChanged += new Syncfusion.Windows.Forms.Grid.GridRowColSizeChangedEventHandler(this.gridHeader_ColWidthsChanged);
        }

        /// <summary>
        /// Order matters: trailing empty rows and columns are cut first so filler labels are not
        /// added to them, then inner gaps get labels, then spans and order are written to the
        /// model.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            CutSpareRowCol();
            AddLableToEmptyCell();
            UpdateMetaDataModel();
            RefreshNodeStyle();
        }

        /// <summary>
        /// 剪掉表格末行末列的多余空格子，保证初次加载时界面显示效果
        /// </summary>
        private void CutSpareRowCol()
        {
            //去掉行
            this.gridHeader.Selections.Clear(false);
            bool flag = true;
            // Rows are scanned from the bottom so a deletion never shifts a row that is still to
            // be checked. Trailing rows with every cell empty are removed through the same path as
            // the delete-row button; scanning stops at the first row that is not empty.
            for (int row = this.gridHeader.RowCount; row > 0; row--)
            {
                for (int col = 1; col <= this.gridHeader.ColCount; col++)
                {
                    flag = IsEmptyCell(row, col);
                    if (!flag)
                        break;
                }
                if (flag)
                {
                    this.gridHeader.Selections.Add(GridRangeInfo.Row(row));
                    this.tsbDelRow_Click(null, null);
                }
                else
                    break;
            }

            //去掉列
            this.gridHeader.Selections.Clear(false);
            flag = true;
            // Same scan as for rows, from the last column leftwards. Deleting a column also
            // removes its layout width through tsbDelCol_Click.
            for (int col = this.gridHeader.ColCount; col > 0; col--)
            {
                for (int row = 1; row <= this.gridHeader.RowCount; row++)
                {
                    flag = IsEmptyCell(row, col);
                    if (!flag)
                        break;
                }
                if (flag)
                {
                    this.gridHeader.Selections.Add(GridRangeInfo.Col(col));
                    this.tsbDelCol_Click(null, null);
                }
                else
                    break;
            }
        }

        /// <summary>
        /// 判断Cell是不是空
        /// </summary>
        private bool IsEmptyCell(int row, int col)
        {
            // A cell inside a span counts as empty exactly when the span's top-left cell has no
            // field or holds an empty model.
            RangeModel cell = GetNextAvailableCell(row, col);
            if (!(this.gridHeader[cell.Top, cell.Left].CellValue is SheetCellModel) ||
                (this.gridHeader[cell.Top, cell.Left].CellValue as SheetCellModel).IsEmpty)//如果单元格中没值
            {
                return true;
            }
            return false;
        }
      
        /// <summary>
        /// 获取标签布局Label
        /// </summary>
        private FormFieldInfo GetLabelfield(int row, int col)
        {
            // Creates a label field and adds it to the category at once, so a caller that ends up
            // not using it must remove it again, as AddTex does on cancel.
            FormFieldInfo field = new FormFieldInfo();
            field.Type = ComponentType.LabelControl;
            // The name starts with the cell position, for example "lbl_R2C3_" for row 2 column 3.
            // Only existing label fields are checked for a clash.
            field.Name = EditorUtils.GetUniqueName(this.currentCate.Fields.Where(x=>x.Type==ComponentType.LabelControl).ToArray(), "lbl_R" + row.ToString() + "C" + col.ToString() + "_");
            field.IsInGrid = true;
            field.Properties["Text"].Value = new MultilingualField();
            field.Properties["FieldLabel"].Value = new MultilingualField();
            this.currentCate.Fields.Add(field);
            return field;
        }

        /// <summary>
        /// 将空白单元格添加上标签属性
        /// 标签中有值，其他空白，使得上传到模型的数据信息更完整
        /// </summary>
        private void AddLableToEmptyCell()
        {
            // Walks the slots backwards. flag turns true at the last filled slot, so only empty
            // slots before it get labels. Example: [A, empty, B, empty] gives a label only in the
            // second slot; the trailing empty slot is left alone.
            var flag = false;
            var cellList = this.GetAllCells();
            for (int i = cellList.Count - 1; i >= 0; i--)
            {
                var cell = cellList[i];
                if (!flag && !cell.IsEmpty)
                {
                    flag = true;
                }

                if (flag && cell.IsEmpty)
                {
                    var field = this.GetLabelfield(cell.Row, cell.Col);
                    var value = new SheetCellModel(field, cell.Row, cell.Col);
                    this.gridHeader[cell.Row, cell.Col].CellValue = value;
                }
            }
        }

        /// <summary>
        /// 修改模型字段属性
        /// </summary>
        private void UpdateMetaDataModel()
        {
            // Fields placed on the grid but missing from the category (matched by name) are added
            // first, so the lookup below always finds them.
            var cellList = this.GetAllCells();
            foreach (var cell in cellList)
            {
                if (cell.Field != null)
                {
                    if (!this.currentCate.Fields.Any(f => f.Name == cell.Field.Name))
                        this.currentCate.Fields.Add((FormFieldInfo)cell.Field);
                }
            }
            // Walks backwards because fields can be removed during the loop. Each field first gets
            // the current field count as Order; fields on the grid overwrite it below. Labels off
            // the grid with empty text are deleted from the category.
            for (int i = this.currentCate.Fields.Count - 1; i >=0 ; i--)
            {
                FormFieldInfo model = this.currentCate.Fields[i];
                model.Order = this.currentCate.Fields.Count;
                if (!model.IsInGrid)
                {
                    if (model.Type == ComponentType.LabelControl && model.Properties["Text"].Value.ToString() == "")
                    {
                        this.currentCate.Fields.Remove(model);
                    }
                }
            }
            // Copies each cell's span, row-major position and grid flag onto the category field
            // with the same name.
            foreach (var cell in cellList)
            {
                if (cell.Field != null)
                {
                    var field = this.currentCate.Fields.First(f => f.Name == cell.Field.Name);
                    field.ColSpan = cell.ColSpan;
                    field.RowSpan = cell.RowSpan;
                    field.Order = cell.Order;
                    field.IsInGrid = true;
                }
            }

            // The saved state becomes the new baseline: the undo history is cleared, which
            // disables Undo, Redo and Save.
            this.gridHeader.Model.CommandStack.Clear();
            SetGridCmmdState();

            this.currentCate.Fields.Where(x=>x.IsInGrid).OrderBy(x => x.Order).ToArray();
        }


        #endregion


        #region 单元格编辑

        #region 标签布局设置相关
        #region 链接 工具栏 的

        private void ClearSelectRangesCellValue()
        {
            // Each selected cell is cleared, and its field leaves the grid but stays in the
            // category.
            ProcSelectedCells((row, col) => { ClearCellValue(gridHeader[row, col]); });
        }


        /// <summary>
        /// 清空单元格的值 shiftDelete 为true直接从模型层删除数据，false则不处理直接清除表格中的值
        /// </summary>
        private void ClearCellValue(GridStyleInfo cell, bool shiftDelete = false)
        {
            // shiftDelete also removes the field from the category by name, not only from the
            // grid.
            ProcCellValue(cell, model =>
            {
                model.Field.IsInGrid = false;
                if (shiftDelete)
                {
                    this.currentCate.Fields.Remove(model.Field.Name);
                }
            });

            cell.CellValue = null;
            cell.CellType = "Image";

            RefreshNodeStyle();
        }

        /// <summary>
        /// Runs the action only when the cell holds a SheetCellModel with a field, so empty cells
        /// and inner span cells are skipped.
        /// </summary>
        private void ProcCellValue(GridStyleInfo cell, Action<SheetCellModel> action)
        {
            var model = cell.CellValue as SheetCellModel;
            if (model != null && model.Field != null)
            {
                action(model);
            }
        }




        /// <summary>
        /// 清除选定的单元格
        /// </summary>
        private void tsbErase_Click(object sender, EventArgs e)
        {
            ClearSelectRangesCellValue();
        }

        private void tsbMerge_Click(object sender, EventArgs e)
        {
            GridRangeInfoList infoSelect;
            // First removes the covered range that overlaps the active selection. Merge returns
            // the range grown to include overlapping spans, and that range is then removed.
            if (gridHeader.Selections.GetSelectedRanges(out infoSelect, true))
            {
                GridRangeInfo selectedRangeInfo = infoSelect.ActiveRange;
                if (!selectedRangeInfo.IsEmpty)
                {
                    selectedRangeInfo = gridHeader.Model.CoveredRanges.Merge(selectedRangeInfo);
                }

                gridHeader.Model.CoveredRanges.Remove(selectedRangeInfo);
            }

            GridRangeInfo newInfo = gridHeader.Model.Selections.Ranges.ActiveRange;
            // The active selection is merged only if it covers more than one cell. Example: a 2x2
            // selection has height plus width 4; the field at the top-left is kept and fields in
            // the other three cells leave the grid.
            if (newInfo.Height + newInfo.Width > 2)
            {
                //将被删除的cell中的编辑器容器提出来
                var pContainerContent = gridHeader[newInfo.Top, newInfo.Left].CellValue;
                // Clearing sets the kept field's IsInGrid to false too, so it is set back to true
                // after the value is restored.
                this.ClearSelectRangesCellValue();
                gridHeader.Model.CoveredRanges.Add(GridRangeInfo.Cells(newInfo.Top, newInfo.Left, newInfo.Bottom, newInfo.Right));
                //将编辑器容器转移到SqureCell上
                gridHeader[newInfo.Top, newInfo.Left].CellValue = pContainerContent;


                this.ProcCellValue(gridHeader[newInfo.Top, newInfo.Left], model => { model.Field.IsInGrid = true; });


                RefreshNodeStyle();
            }
        }


        /// <summary>
        /// 布局操作的撤销
        /// </summary>
        private void tsbUndo_Click(object sender, EventArgs e)
        {
            gridHeader.Model.CommandStack.Undo();
        }


        /// <summary>
        /// 布局操作的重做
        /// </summary>
        private void tsbRedo_Click(object sender, EventArgs e)
        {
            gridHeader.Model.CommandStack.Redo();
        }

        /// <summary>
        /// 工具栏删除行按钮
        /// </summary>
        private void tsbDelRow_Click(object sender, EventArgs e)
        {
            // Rows are removed from the grid only; the layout does not track rows.
            this.RemoveRange(range => gridHeader.Rows.RemoveRange(range.Top, range.Bottom));
        }

        /// <summary>
        /// 工具栏删除列按钮
        /// </summary>
        private void tsbDelCol_Click(object sender, EventArgs e)
        {
            this.RemoveRange(range => {
                // Layout columns are deleted from right to left with 0-based indices, so earlier
                // indices do not shift before their turn.
                for (var i = range.Right; i >= range.Left; i--)
                    EntityColumnSetting.DeleteCol(currentCate.Layout, i - 1);
                gridHeader.Model.Cols.RemoveRange(range.Left, range.Right);
            });
        }

        /// <summary>
        /// 清空选中范围并逐个执行删除操作
        /// </summary>
        private void RemoveRange(Action<RangeModel> action)
        {
            // Fields in the removed area leave the grid first, so their IsInGrid flags match what
            // remains on the grid.
            this.ClearSelectRangesCellValue();
            //获取选择的范围，进行处理
            if (gridHeader.Selections.Ranges.Count > 0)
            {
                List<RangeModel> removeList = new List<RangeModel>();
                //RowCount表示表格的总行数，ColCount表示总列数,Selections.Ranges 表示获取表格cell的范围信息.
                for (int i = gridHeader.Selections.Ranges.Count - 1; i >= 0; i--)
                {
                    var model = GetRangeInfo(gridHeader.Selections.Ranges[i]);
                    if (model == null)
                    {
                        continue;
                    }
                    removeList.Add(model);//真正的起始行位置和结束行位置
                }

                // The second stable sort keeps the first as a tie-break, so ranges go by Top
                // descending, then Left descending; lower and further-right ranges are removed
                // first and earlier indices stay valid.
                var removeRangeArr = removeList.OrderByDescending(x => x.Left).OrderByDescending(x => x.Top).ToArray();
                foreach (var range in removeRangeArr)
                {
                    action(range);
                }

            }
            RefreshNodeStyle();
        }
        #endregion

        private void tsmiAddColor_Click(object sender, EventArgs e)
        {
            // 设置背景颜色
            ColorDialog dlg = new ColorDialog() { };
            // Cancelling the dialog changes nothing.
            if (DialogResult.OK == dlg.ShowDialog())
            {
                ctrlBackColor = dlg.Color;
                // The colour is stored as an HTML string because that is the form InitCell reads
                // back from the BackColor property.
                propBackColor = ColorTranslator.ToHtml(ctrlBackColor);
                ProcSelectedCells(SetControlColor);
            }
        }

        private void tsmiClearColor_Click(object sender, EventArgs e)
        {
            //设置默認背景顔色
            ctrlBackColor = SystemColors.Window;
            propBackColor = string.Empty;
            ProcSelectedCells(SetControlColor);
        }

        /// <summary>
        /// 控件背景颜色设置
        /// </summary>
        private void SetControlColor(int row,int col)
        {
            // Only fields that have a BackColor property are coloured. The property and the cell
            // background are set together so the grid matches the saved model.
            this.ProcCellValue(gridHeader[row, col], model => 
            {
                if (model.Field.Properties.Contains("BackColor"))
                {
                    model.Field.Properties["BackColor"].Value = propBackColor;
                    gridHeader[row, col].BackColor = ColorTranslator.FromHtml(propBackColor);
                }
            });
        }

        private void SetEmptyCell(int row, int col)
        {
            // An empty cell in this control always has a null value and the "Image" cell type.
            gridHeader[row, col].CellValue = null;
            gridHeader[row, col].CellType = "Image";
        }

        private void AddRow(bool after)
        {
            var range = this.GetRangeInfo(this.gridHeader.Model.Selections.Ranges.ActiveRange);
            if (range == null)
            {
                return;
            }
            // The insert position comes from the selection's bottom row. Example: rows 2-4
            // selected inserts at 4 for "before" and at 5 for "after".
            var row = range.Bottom;
            if (after)
            {
                row = range.Bottom + 1;
            }
            this.InsertRows(row, 1);
        }

        /// <summary>
        /// Inserts count rows at rowIndex and resets only the cells of row rowIndex to empty.
        /// </summary>
        private void InsertRows(int rowIndex, int count)
        {
            this.gridHeader.Rows.InsertRange(rowIndex, count);
            for (var j = 1; j <= this.gridHeader.ColCount; j++)
            {
                SetEmptyCell(rowIndex, j);
            }
        }

        /// <summary>
        /// 插入列  
        /// </summary>
        /// <param name="after">在之前还是之后插入列</param>
        private void AddCol(bool after)
        {
            var range = this.GetRangeInfo(this.gridHeader.Model.Selections.Ranges.ActiveRange);
            if (range == null)
            {
                return;
            }

            // The position comes from the selection's left column: before inserts at Left, after
            // at Left + 1.
            var col = 0;
            if (after)
            {
                col = range.Left + 1;
            }
            else
            {
                col = range.Left;
            }

            this.gridHeader.Model.Cols.InsertRange(col, 1);

            //增加后将每行置空为EmptyCeell
            for (int row = 1; row <= this.gridHeader.RowCount; row++)
            {
                SetEmptyCell(row, col);
            }

            // New columns start 100 pixels wide, in the layout (0-based index col - 1) and in the
            // grid.
            int colWidth = 100;
            EntityColumnSetting.InsertCol(this.currentCate.Layout, col - 1, colWidth);
            this.gridHeader.ColWidths[col] = colWidth;
        }


        private void tsmiInsertRowBefore_Click(object sender, EventArgs e)
        {
            AddRow(false);
        }

        private void tsmiInsertRowAfter_Click(object sender, EventArgs e)
        {
            AddRow(true);
        }

        private void tsmiInsetColBefore_Click(object sender, EventArgs e)
        {
            AddCol(false);
        }

        private void tsmiInsetColAfter_Click(object sender, EventArgs e)
        {
            AddCol(true);
        }

        private void tsminTextManual_Click(object sender, EventArgs e)
        {
            AddTex(true);
        }

        private void tsmiTextFromField_Click(object sender, EventArgs e)
        {
            AddTex(false);
        }

        /// <summary>
        /// 添加标签
        /// </summary>
        /// <param name="manual">true为手动或从模型添加  false为 从字段导入</param>
        private void AddTex(bool manual)
        {
            // The label goes into the top-left cell of the active range.
            GridRangeInfoList infoList;
            if (gridHeader.Selections.GetSelectedRanges(out infoList, true))
            {
                GridRangeInfo info = infoList.ActiveRange;//向当前info中添加
                var row = info.Top;
                var col = info.Left;

                // The label field is added to the category before the dialog runs, and removed
                // again below if the dialog returns false.
                var field = this.GetLabelfield(row, col);

                bool b = false;
                if (field.Properties.Contains("Text"))
                {
                    //添加标签（通过控件中的文本框属性添加）
                    if (manual)
                        b = EntitySheetUtil.InputFieldLabel(field);
                    else
                        //添加标签（通过字段导入添加）
                        b = EntitySheetUtil.ImportFieldLabel(field);
                }
                if (b)
                {
                    var value = new SheetCellModel(field, row, col);
                    //清除当前位置已经有的控件并将控件内容转移到新的空间
                    ClearCellValue(gridHeader[row, col]);
                    gridHeader[row, col].CellValue = value;
                }
                else
                {
                    this.currentCate.Fields.Remove(field);
                }

                RefreshNodeStyle();
            }
        }

        /// <summary>
        /// 修改文本框文本
        /// </summary>
        private void EditText()
        {
            GridRangeInfoList infoList;
            if (gridHeader.Selections.GetSelectedRanges(out infoList, true))
            {
                GridRangeInfo info = infoList.ActiveRange;
                // The edit dialog's result is not checked; the label text is changed by the dialog
                // itself.
                this.ProcCellValue(gridHeader[info.Top, info.Left], model => EntitySheetUtil.InputFieldLabel(model.Field));
            }
        }

        private void tsbTextAlignCenter_Click(object sender, EventArgs e)
        {
            // Center and right exclude each other, so each one unchecks the other; top alignment
            // is independent.
            SetCheckedTextAlign((ToolStripButton)sender, "center", "TextAlign", new ToolStripButton[] {tsbTextAlignRight});
        }

        private void tsbTextAlignRight_Click(object sender, EventArgs e)
        {
            SetCheckedTextAlign((ToolStripButton)sender, "right", "TextAlign", new ToolStripButton[] {tsbTextAlignCenter});
        }

        private void tsbVerticalAlignTop_Click(object sender, EventArgs e)
        {
            SetCheckedTextAlign((ToolStripButton)sender, "top", "VerticalAlign", new ToolStripButton[] { });
        }

        /// <summary>
        /// 设置
        /// </summary>
        /// <param name="_tsb">当前确定的button</param>
        /// <param name="_textAlign">textAlign的值</param>
        /// <param name="_targetPropName">要设置的Properties Key, Eg:TextAlign、VerticalAlign</param>
        /// <param name="_unCheckedTsbs">其它不应该被选中的button</param>
        private void SetCheckedTextAlign(ToolStripButton _tsb, string _textAlign, string _targetPropName, ToolStripButton[] _unCheckedTsbs)
        {
            targetPropName = _targetPropName;
            foreach (ToolStripButton tsb in _unCheckedTsbs)
            {
                tsb.Checked = false;
            }
            // Clicking a checked button unchecks it and writes an empty string, which DrawLabel
            // draws as left or middle.
            if (!_tsb.Checked)
            {
                _tsb.Checked = true;
                textAlign = _textAlign;
            }
            else
            {
                _tsb.Checked = false;
                textAlign = "";
            }

            // Writes the chosen value to every selected cell whose field has the target property.
            ProcSelectedCells(SetTextAlign);
        }

        /// <summary>
        /// 设置单元格的对齐属性
        /// </summary>
        private void SetTextAlign(int row, int col)
        {
            this.ProcCellValue(gridHeader[row, col], model =>
            {
                if (model.Field.Properties.Contains(targetPropName))
                {
                    model.Field.Properties[targetPropName].Value = textAlign;
                }
            });
        }

        /// <summary>
        /// 共用部分
        /// </summary>
        private void CheckTsb(bool b)
        {
            // Unchecks all three alignment toggles when false is passed.
            tsbTextAlignCenter.Checked = b;
            tsbTextAlignRight.Checked = b;
            tsbVerticalAlignTop.Checked = b;
        }

        /// <summary>
        /// Enables or disables everything that only applies to a label: edit text, colour and the
        /// three alignment toggles.
        /// </summary>
        private void LabelBtnEnabled(bool b)
        {
            tsmiEditText.Enabled = b;
            tsbColor.Enabled = b;
            tsbTextAlignCenter.Enabled = b;
            tsbTextAlignRight.Enabled = b;
            tsbVerticalAlignTop.Enabled = b;
        }
        #endregion

        #region 链接 右键 的
        private void tsmiCut_Click(object sender, EventArgs e)
        {
            // Cut only records the range. The cells stay in place until Paste moves them, and
            // nothing is copied.
            copiedRange = this.GetRangeInfo(this.gridHeader.Model.Selections.Ranges.ActiveRange);
        }

        /// <summary>
        /// 根据var selectedRange执行操作:
        /// 1如果没有保存数值，则返回null
        /// 2如果Range可正常获取数值，则 表格高度=(终点行号-起始行号)+1 宽度计算方式类似
        /// selectedRange 随鼠标拖动（相当于当前选中范围）而发生变换
        /// </summary>
        private RangeModel GetRangeInfo(GridRangeInfo selectedRange)
        {
            RangeModel rangeModel = null;
            int leftStart = selectedRange.Left;
            int topStart = selectedRange.Top;
            int rightEnd = selectedRange.Right;
            int bottonEnd = selectedRange.Bottom;
            // An empty selection falls back to the current cell as a 1x1 range; with no current
            // cell the result is null.
            if (selectedRange.IsEmpty)//对于GridRangeInfo记录的 CreateRange(int top, int left, int bottom, int right)
            {
                //当前没有满足条件的选择,则从Model.CurrentCellInfo中取当前点为一个格子
                var info = this.gridHeader.Model.CurrentCellInfo;
                if (info == null)
                {
                    return rangeModel;
                }
                leftStart = info.ColIndex;
                topStart = info.RowIndex;
                bottonEnd = topStart;
                rightEnd = leftStart;
            }
            else if (selectedRange.IsRows)//GridRangeInfo中的 GridRangeInfoType.Row
            {
                // Whole-row selections are widened to the last column, and whole-column selections
                // to the last row, so callers can loop over concrete cells.
                rightEnd = gridHeader.ColCount;
            }
            else if (selectedRange.IsCols)//GridRangeInfo中的 GridRangeInfoType.Col
            {
                bottonEnd = gridHeader.RowCount;
            }

            rangeModel = new RangeModel() { Left = leftStart, Right = rightEnd, Bottom = bottonEnd, Top = topStart };
            return rangeModel;
        }


        /// <summary>
        /// 保留原剪切数据，将选定范围的起始范围替换为被剪切的部分
        /// </summary>
        private void tsmiPaste_Click(object sender, EventArgs e)
        {
            if (this.copiedRange == null)
            {
                return;
            }

            var pasteRange = this.GetRangeInfo(this.gridHeader.Model.Selections.Ranges.ActiveRange);
            // Offset from the cut range's top-left to the paste range's top-left. Example: cut
            // (1,1)-(1,2) pasted at (3,2) gives row offset 2 and column offset 1, so the cells
            // move to (3,2) and (3,3).
            int tcol = pasteRange.Left - copiedRange.Left;
            int trow = pasteRange.Top - copiedRange.Top;
            for (int row = copiedRange.RowStart; row <= copiedRange.Bottom; row++)
            {
                for (int col = copiedRange.ColStart; col <= copiedRange.Right; col++)
                {
                    int tt_row = row + trow;
                    int tt_col = col + tcol;
                    // Targets beyond the last row or column are skipped, so part of the cut range
                    // may stay where it was.
                    if (tt_row <= this.gridHeader.RowCount && tt_col <= this.gridHeader.ColCount)//检测用来粘贴的位置是否存在单元格
                    {
                        if (this.gridHeader[row, col].CellValue is SheetCellModel)
                        {
                            var modeol = this.gridHeader[tt_row, tt_col].CellValue as SheetCellModel;
                            if (modeol != null)
                            {
                                // A field already at the target leaves the grid but stays in the
                                // category before it is overwritten.
                                this.ClearCellValue(this.gridHeader[tt_row, tt_col], false);
                            }
                            // The cell model itself is moved; its Row and Col are corrected the
                            // next time GetAllCells runs.
                            this.gridHeader[tt_row, tt_col].CellValue = this.gridHeader[row, col].CellValue;
                            this.SetEmptyCell(row, col);
                        }
                    }
                }
            }
        }

        private void tsmiDel_Click(object sender, EventArgs e)
        {
            // Delete only takes fields off the grid, while Shift+Delete also removes them from the
            // category.
            ClearSelectRangesCellValue();
        }

        private void tsmiShiftDel_Click(object sender, EventArgs e)
        {
            //删除时考虑是不是只想从当前表格中删除
            ProcSelectedCells((row, col) =>
            {
                ClearCellValue(gridHeader[row, col], true);
            });
        }

        /// <summary>
        /// 设置表格的列宽
        /// </summary>
        private void tsmiColWidth_Click(object sender, EventArgs e)
        {
            // Needs a whole-column selection. The dialog starts with the width of the first
            // selected range's left column.
            if ((gridHeader.Selections.Ranges.Count > 0) && gridHeader.Selections.Ranges[0].IsCols)
            {
                EntityGridWidthSettingDialog dialog =
                    new EntityGridWidthSettingDialog(gridHeader.ColWidths[gridHeader.Selections.Ranges[0].Left]);
                if (DialogResult.OK == dialog.ShowDialog())
                {
                    var width = dialog.ColWidth;
                    // Each selected column range sets only its Left column. The change reaches the
                    // layout through gridHeader_ColWidthsChanged.
                    foreach (GridRangeInfo item in gridHeader.Selections.Ranges)
                    {
                        if (item.IsCols)
                        {
                            gridHeader.ColWidths[item.Left] = width;
                        }
                    }
                }
            }
            else
            {
                UIUtils.ShowPrompt("请先选中某列");
            }
        }

        #region Grid 右键 的

        /// <summary>
        /// The context-menu items call the same label actions as the toolbar.
        /// </summary>
        private void CMStsmiEditText_Click(object sender, EventArgs e)
        {
            EditText();
        }

        private void CMStsminTextManual_Click(object sender, EventArgs e)
        {
            AddTex(true);
        }

        private void CMStsmiTextFromField_Click(object sender, EventArgs e)
        {
            AddTex(false);
        }
        #endregion
        #endregion
        #endregion
    }
}
