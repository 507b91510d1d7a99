// Stand-in for Syncfusion.XlsIO (a paid spreadsheet library, not used here): only the members the
// program calls, handing the work to ClosedXML so that SaveAs writes a real .xlsx workbook.
using System;
using System.Data;
using System.IO;
using ClosedXML.Excel;

namespace Syncfusion.XlsIO
{
    public enum ExcelVersion
    {
        Excel2013
    }

    public interface IApplication
    {
        ExcelVersion DefaultVersion { get; set; }
        IWorkbooks Workbooks { get; }
    }

    public interface IWorkbooks
    {
        IWorkbook Create(int worksheetCount);
    }

    public interface IWorkbook
    {
        IWorksheets Worksheets { get; }
        void SaveAs(string fileName);
    }

    public interface IWorksheets
    {
        IWorksheet this[int index] { get; }
    }

    public interface IWorksheet
    {
        IRange UsedRange { get; }
        void ImportDataTable(DataTable dataTable, int firstRow, int firstColumn, bool isFieldNameShown, bool importOnSave);
    }

    public interface IRange
    {
        void AutofitColumns();
        void AutofitRows();
    }

    public class ExcelEngine : IDisposable
    {
        private readonly Application excel = new Application();

        public IApplication Excel => excel;

        public void Dispose() => excel.Dispose();

        private sealed class Application : IApplication, IWorkbooks, IDisposable
        {
            private readonly System.Collections.Generic.List<XLWorkbook> opened = new System.Collections.Generic.List<XLWorkbook>();

            /// <summary>
            /// Kept but never read: whatever version is set, SaveAs writes the .xlsx format.
            /// </summary>
            public ExcelVersion DefaultVersion { get; set; } = ExcelVersion.Excel2013;
            public IWorkbooks Workbooks => this;

            public IWorkbook Create(int worksheetCount)
            {
                if (worksheetCount < 1) throw new ArgumentOutOfRangeException(nameof(worksheetCount));
                var book = new XLWorkbook();
                for (int i = 1; i <= worksheetCount; i++) book.Worksheets.Add("Sheet" + i);
                opened.Add(book);
                return new Workbook(book);
            }

            public void Dispose()
            {
                foreach (var book in opened) book.Dispose();
                opened.Clear();
            }
        }

        private sealed class Workbook : IWorkbook, IWorksheets
        {
            private readonly XLWorkbook book;
            public Workbook(XLWorkbook book) { this.book = book; }

            public IWorksheets Worksheets => this;
            public IWorksheet this[int index] => new Worksheet(book.Worksheet(index + 1));

            // Always writes the .xlsx format, whatever the file name's extension.
            public void SaveAs(string fileName)
            {
                using (var stream = File.Create(fileName)) book.SaveAs(stream);
            }
        }

        private sealed class Worksheet : IWorksheet
        {
            private readonly IXLWorksheet sheet;
            public Worksheet(IXLWorksheet sheet) { this.sheet = sheet; }

            public IRange UsedRange => new Range(sheet);

            // Writes the table at once (importOnSave makes no difference here); DBNull gives an empty cell.
            public void ImportDataTable(DataTable dataTable, int firstRow, int firstColumn, bool isFieldNameShown, bool importOnSave)
            {
                int row = firstRow;
                if (isFieldNameShown)
                {
                    for (int c = 0; c < dataTable.Columns.Count; c++)
                        sheet.Cell(row, firstColumn + c).Value = dataTable.Columns[c].ColumnName;
                    row++;
                }
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    if (dataRow.RowState == DataRowState.Deleted) continue;
                    for (int c = 0; c < dataTable.Columns.Count; c++)
                    {
                        object value = dataRow[c];
                        sheet.Cell(row, firstColumn + c).Value =
                            value == null || value is DBNull ? Blank.Value : XLCellValue.FromObject(value);
                    }
                    row++;
                }
            }
        }

        private sealed class Range : IRange
        {
            private readonly IXLWorksheet sheet;
            public Range(IXLWorksheet sheet) { this.sheet = sheet; }

            public void AutofitColumns()
            {
                var used = sheet.RangeUsed();
                if (used != null)
                    sheet.Columns(used.FirstColumn().ColumnNumber(), used.LastColumn().ColumnNumber()).AdjustToContents();
            }

            public void AutofitRows()
            {
                var used = sheet.RangeUsed();
                if (used != null)
                    sheet.Rows(used.FirstRow().RowNumber(), used.LastRow().RowNumber()).AdjustToContents();
            }
        }
    }
}
