/*
 * Describes one sheet cell: a form field, its 1-based row and column, spans, display order and a
 * free-form value. Cells made with the bool constructor are placeholders with no field. The other
 * constructor binds a field and a position.
 */
using VALRELIO.Runtime.Metadata.Model.UI;

namespace VALRELIO.Studio.Controls.Editor.Page.Entity
{
    class SheetCellModel
    {
        /// <summary>
        /// Static, so one value is shared by every cell.
        /// </summary>
        public static IDataItem DataItem;
        private IFormFieldInfo field;

        public IFormFieldInfo Field
        {
            get { return this.field; }
            set { this.field = value; }
        }

        private bool isEmpty = false;

        /// <summary>
        /// Returns an empty string, so anything that shows the cell through ToString shows a blank.
        /// </summary>
        public override string ToString()
        {
            return "";
        }
        public string Text
        {
            get
            {
                // For placeholder cells the field is null and is passed on as is.
                return EntitySheetUtil.GetText(this.field);
            }
        }
        public bool IsEmpty
        {
            get
            {
                return isEmpty;
            }
        }

        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        private object cellValue = "";

        /// <summary>
        /// Placeholder constructor: field stays null and Row and Col stay 0.
        /// </summary>
        public SheetCellModel(bool _isEmpty)
        {
            isEmpty = _isEmpty;
        }
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="_row">行号（从1开始）</param>
        /// <param name="_col">列号（从1开始）</param>
        public SheetCellModel(IFormFieldInfo _field, int _row, int _col)
        {
            // isEmpty keeps its default of false.
            field = _field;
            Col = _col;
            Row = _row;

        }

        public string FiledName
        {
            get
            {
                // Reads field.Name directly, so it throws NullReferenceException on placeholder
                // cells.
                return this.field.Name;
            }
        }





        public object CellValue
        {
            get { return cellValue; }
            set { cellValue = value; }
        }

        /// <summary>
        /// 行(1开始)
        /// </summary>
        public int Row { get; set; }
        /// <summary>
        /// 列(1开始)
        /// </summary>
        public int Col { get; set; }
        /// <summary>
        /// 显示排序 控制显示按照这个排序，实际保存时写入column中
        /// </summary>
        public int Order { get; set; }
        /// <summary>
        /// 列合并
        /// </summary>
        public int ColSpan { get; set; }
        /// <summary>
        /// 行合并
        /// </summary>
        public int RowSpan { get; set; }

    }
}
