// Stand-in for System.Data.OleDb with the ACE OLE DB provider: both are Windows-only, so on these
// machines the workbook named in the connection string is read through ClosedXML instead. Only
// what ExcelOperator.GetDataSetByExcelFile calls is here; each sheet is a table named "Name$".
using System.Data.Common;
using System.Text.RegularExpressions;
using ClosedXML.Excel;

namespace System.Data.OleDb
{
    public static class OleDbSchemaGuid
    {
        public static readonly Guid Tables = Guid.NewGuid();
    }

    public class OleDbConnection : IDisposable
    {
        private readonly string _file;

        internal XLWorkbook Workbook { get; private set; }

        public OleDbConnection(string connectionString)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            _file = Convert.ToString(builder["data source"]);
        }

        public void Open()
        {
            Workbook = new XLWorkbook(_file);
        }

        /// <summary>
        /// Lists the sheets in workbook order; column 2 (TABLE_NAME) holds "Name$".
        /// </summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            var table = new DataTable("Tables");
            table.Columns.Add("TABLE_CATALOG");
            table.Columns.Add("TABLE_SCHEMA");
            table.Columns.Add("TABLE_NAME");
            foreach (var sheet in Workbook.Worksheets)
            {
                table.Rows.Add(DBNull.Value, DBNull.Value, sheet.Name + "$");
            }
            return table;
        }

        public void Dispose()
        {
            Workbook?.Dispose();
        }
    }

    public class OleDbDataAdapter
    {
        private readonly string _selectCommandText;
        private readonly string _connectionString;

        public OleDbDataAdapter(string selectCommandText, string selectConnectionString)
        {
            _selectCommandText = selectCommandText;
            _connectionString = selectConnectionString;
        }

        /// <summary>
        /// Reads the sheet of "select * from [Name$]" as HDR=Yes; IMEX=1 asks: the first row names
        /// the columns, every cell comes as its text and a blank cell as DBNull.
        /// </summary>
        public int Fill(DataSet dataSet, string srcTable)
        {
            var sheetName = Regex.Match(_selectCommandText, @"\[(.*)\$\]").Groups[1].Value;
            var table = dataSet.Tables.Add(srcTable);
            using (var conn = new OleDbConnection(_connectionString))
            {
                conn.Open();
                var sheet = conn.Workbook.Worksheet(sheetName);
                var last = sheet.LastCellUsed();
                if (last == null) return 0;
                int rows = last.Address.RowNumber, columns = last.Address.ColumnNumber;
                for (int c = 1; c <= columns; c++)
                {
                    table.Columns.Add(sheet.Cell(1, c).GetFormattedString());
                }
                for (int r = 2; r <= rows; r++)
                {
                    var values = new object[columns];
                    for (int c = 1; c <= columns; c++)
                    {
                        var cell = sheet.Cell(r, c);
                        values[c - 1] = cell.Value.IsBlank ? DBNull.Value : (object)cell.GetFormattedString();
                    }
                    table.Rows.Add(values);
                }
                return rows - 1;
            }
        }
    }
}
