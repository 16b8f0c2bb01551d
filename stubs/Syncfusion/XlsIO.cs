// Stand-in for Syncfusion.XlsIO (ExcelEngine, workbooks and worksheets), written from this project's callers:
// opening an .xls or .xlsx file is handed on to the NPOI package.
using NPOI.SS.UserModel;

namespace Syncfusion.XlsIO
{
    public enum ExcelOpenType
    {
        Automatic
    }

    public interface IApplication
    {
        IWorkbooks Workbooks { get; }
    }

    public interface IWorkbooks
    {
        IWorkbook Open(string fileName, ExcelOpenType openType);
    }

    public interface IWorkbook
    {
        IWorksheets Worksheets { get; }
    }

    public interface IWorksheets
    {
        IWorksheet this[int index] { get; }
    }

    /// <summary>A sheet of an opened workbook; GridExcelConverterControl reads it.</summary>
    public interface IWorksheet
    {
    }

    public class ExcelEngine
    {
        public ExcelEngine()
        {
            Excel = new Application();
        }

        public IApplication Excel { get; private set; }

        private class Application : IApplication, IWorkbooks
        {
            public IWorkbooks Workbooks
            {
                get { return this; }
            }

            /// <summary>The file format (.xls or .xlsx) is taken from the file's content.</summary>
            public IWorkbook Open(string fileName, ExcelOpenType openType)
            {
                return new Workbook(WorkbookFactory.Create(fileName, null, true));
            }
        }

        private class Workbook : IWorkbook, IWorksheets
        {
            private readonly NPOI.SS.UserModel.IWorkbook _book;

            public Workbook(NPOI.SS.UserModel.IWorkbook book)
            {
                _book = book;
            }

            public IWorksheets Worksheets
            {
                get { return this; }
            }

            public IWorksheet this[int index]
            {
                get { return new Worksheet(_book.GetSheetAt(index)); }
            }
        }
    }

    internal class Worksheet : IWorksheet
    {
        public Worksheet(ISheet sheet)
        {
            Sheet = sheet;
        }

        public ISheet Sheet { get; private set; }
    }
}
