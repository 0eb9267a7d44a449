// Stand-in for Microsoft.Office.Interop.Excel: the interop package is not served here, and Excel
// is a Windows host program that cannot run on these machines. Only the members ExcelOperator
// calls are here; the workbook itself is kept and written by ClosedXML.
using System;
using System.Collections.Generic;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlSaveAsAccessMode
    {
        xlExclusive = 3
    }

    public class Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();

        public void Quit()
        {
            Workbooks.Close();
        }
    }

    public class Workbooks
    {
        private readonly List<Workbook> _open = new List<Workbook>();

        public Workbook Add(object Template)
        {
            var workbook = new Workbook();
            _open.Add(workbook);
            return workbook;
        }

        public void Close()
        {
            _open.ForEach(w => w.Close(Type.Missing, Type.Missing, Type.Missing));
            _open.Clear();
        }
    }

    public class Workbook
    {
        private readonly XLWorkbook _book = new XLWorkbook();

        public Sheets Worksheets { get { return new Sheets(_book); } }

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution,
            object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            _book.SaveAs(Convert.ToString(Filename));
        }

        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            _book.Dispose();
        }
    }

    public class Sheets
    {
        private readonly XLWorkbook _book;

        internal Sheets(XLWorkbook book)
        {
            _book = book;
        }

        /// <summary>
        /// As in Excel, the new sheet goes before the others and is named Sheet1, Sheet2, ….
        /// </summary>
        public object Add(object Before, object After, object Count, object Type)
        {
            return new Worksheet(_book.Worksheets.Add("Sheet" + (_book.Worksheets.Count + 1), 1));
        }
    }

    public class Worksheet
    {
        private readonly IXLWorksheet _sheet;

        internal Worksheet(IXLWorksheet sheet)
        {
            _sheet = sheet;
        }

        public string Name
        {
            get { return _sheet.Name; }
            set { _sheet.Name = value; }
        }

        public Range Cells { get { return new Range(_sheet, 1, 1, XLHelper.MaxColumnNumber); } }
    }

    /// <summary>
    /// A block of cells from (row, column), columns wide. Cells[row, column] is that cell; a single
    /// index counts the block's cells along each row in turn, as Excel's Range.Item does.
    /// </summary>
    public class Range
    {
        private readonly IXLWorksheet _sheet;
        private readonly int _row;
        private readonly int _column;
        private readonly int _columns;

        internal Range(IXLWorksheet sheet, int row, int column, int columns)
        {
            _sheet = sheet;
            _row = row;
            _column = column;
            _columns = columns;
        }

        public dynamic this[object RowIndex, object ColumnIndex]
        {
            get { return Cell(RowIndex, ColumnIndex); }
            set { Cell(RowIndex, ColumnIndex).Write(value); }
        }

        public dynamic this[object RowIndex]
        {
            get { return Cell(RowIndex, Type.Missing); }
            set { Cell(RowIndex, Type.Missing).Write(value); }
        }

        private void Write(object value)
        {
            _sheet.Cell(_row, _column).Value = XLCellValue.FromObject(value);
        }

        private Range Cell(object rowIndex, object columnIndex)
        {
            int row = Convert.ToInt32(rowIndex) - 1, column;
            if (columnIndex == Type.Missing)
            {
                column = row % _columns;
                row /= _columns;
            }
            else
            {
                column = Convert.ToInt32(columnIndex) - 1;
            }
            return new Range(_sheet, _row + row, _column + column, 1);
        }
    }
}
