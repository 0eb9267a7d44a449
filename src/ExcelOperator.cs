/*
 * Reads the first sheet of a workbook through the ACE OLE DB provider into a DataSet. It then maps
 * the sheet's columns onto properties of a model type by matching each header to the property's
 * Excel attribute text, checking required cells along the way. Writing goes through Excel COM
 * interop: properties become header cells in row 1, and each record fills one row below. Failures
 * are traced and reported through return values rather than thrown, except while starting Excel in
 * SaveModelToExcel.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Reflection;
using ELSANOR.Windows.SAAS.ExcelTool.Attributes;

namespace ELSANOR.Windows.SAAS.ExcelTool
{
    public class ExcelOperator
    {
        private static readonly object Locker = new object();
        private static ExcelOperator _uniqueInstance;
        /// <summary>
        /// Creates the shared instance on the first call; the lock stops two threads from each
        /// creating one.
        /// </summary>
        public static ExcelOperator GetInstance()
        {
            lock (Locker)
            {
                if (_uniqueInstance == null)
                {
                    _uniqueInstance = new ExcelOperator();
                }
            }

            return _uniqueInstance;
        }

        /// <summary>
        /// 根据Excel文件获取Model
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="path"></param>
        /// <returns></returns>
        public Tuple<bool, string, List<T>> GetModelByExcel<T>(string path)
            where T : new()
        {
            var list = new List<T>();
            try
            {
                // GetDataSetByExcelFile swallows its own errors and can return a DataSet with no
                // tables; Tables[0] then throws, and the catch below returns false.
                var ds = GetDataSetByExcelFile(path);
                var matchedColumns = new List<Tuple<string, string,bool>>();
                foreach (DataColumn item in ds.Tables[0].Columns)
                {
                    foreach (var info in typeof(T).GetProperties())
                    {
                        // Every public property of T must carry an Excel attribute: a null att
                        // throws here, and the whole import returns false.
                        var att = Attribute.GetCustomAttribute(info, typeof(ExcelAttribute)) as ExcelAttribute;
                        if (item.Caption == att.excelAttribute)
                        {
                            matchedColumns.Add(new Tuple<string, string,bool>(info.Name, item.Caption, att.IsNull));
                        }
                    }
                }

                // Rows are built in sheet order; the first required blank cell ends the import, so
                // list holds only the rows before it.
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    var row = ds.Tables[0].Rows[i];
                    T t = new T();
                    // Each matched header reads the cell of its own column, so a sheet column
                    // that matches no property is simply not imported.
                    for (int j = 0; j < matchedColumns.Count; j++)
                    {
                        var cell = row[matchedColumns[j].Item2];
                        // An empty cell arrives as DBNull, whose ToString is empty, so it counts
                        // as blank just like whitespace-only text.
                        var blank = cell == null || string.IsNullOrEmpty(cell.ToString().Trim());
                        if (matchedColumns[j].Item3 && blank)
                        {
                            // The row index i counts from 0 among data rows under the header
                            // (row 1), so the sheet's row number is i + 2.
                            var error = string.Format("第{0}行的{1}列不能为空", i + 2, matchedColumns[j].Item2);
                            return new Tuple<bool, string, List<T>>(false,error,list);
                        }
                        // A blank cell in a column that is not required leaves the default.
                        if (blank) continue;
                        // The property is found again by name for each cell, and its type decides
                        // the conversion; for example, a cell 35 becomes Int32 35 for an Int32
                        // property.
                        var info = typeof(T).GetProperty(matchedColumns[j].Item1);
                        var type = info.PropertyType;
                        // Convert.ChangeType throws on text that does not parse for a
                        // non-string property.
                        info.SetValue(t, Convert.ChangeType(cell, type), null);
                    }
                    list.Add(t);
                }
            }
            catch (Exception e)
            {
                // Errors are traced and returned as false with the rows collected before the
                // failure.
                System.Diagnostics.Trace.TraceError(e.ToString());
                return new Tuple<bool, string, List<T>>(false, e.Message, list);
            }
            return new Tuple<bool, string, List<T>>(true, "成功", list);
            
        }
        /// <summary>
        /// 根据Excel文件获取Model
        /// </summary>
        /// <param name="excelFile"></param>
        /// <returns></returns>
        public DataSet GetDataSetByExcelFile(string excelFile)
        {
            var ds = new DataSet();
            try
            {
                // HDR=Yes makes the first sheet row the column names that GetModelByExcel matches;
                // IMEX=1 has the provider read mixed-type columns as text.
                string strCon = "Provider=Microsoft.Ace.OleDb.12.0;" + "data source=" + excelFile + ";Extended Properties='Excel 12.0; HDR=Yes; IMEX=1'";
                using (OleDbConnection conn = new OleDbConnection(strCon))
                {
                    conn.Open();
                    // Column 2 of the schema rows is TABLE_NAME; only the first table listed is
                    // read, usually a sheet name ending in $.
                    string tableName = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null).Rows[0][2].ToString().Trim();
                    OleDbDataAdapter da = new OleDbDataAdapter(string.Format("select * from [{0}]", tableName), strCon);
                    da.Fill(ds, tableName);
                }
            }
            catch (Exception e)
            {
                // Errors are only traced, so callers receive a DataSet that may have no tables.
                System.Diagnostics.Trace.TraceError(e.ToString());
            }
            return ds;
        }
        /// <summary>
        /// 将Model保存到Excel
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="path"></param>
        /// <param name="ts"></param>
        public bool SaveModelToExcel<T>(string path,string fileName,List<T> ts)
        {
            bool result = false;
            // Starting Excel and adding the workbook happen outside the try, so failures there
            // reach the caller and skip the cleanup.
            var app = new Microsoft.Office.Interop.Excel.Application();
            var workbooks = app.Workbooks;
            var workbook = workbooks.Add(true);
            var sheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Worksheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            try
            {
                // A sheet name that Excel rejects makes this throw, which the catch turns into a
                // false result.
                sheet.Name = fileName;
                // SetDataByModel traces its own errors, so the workbook is still saved with
                // whatever cells were written, and result becomes true.
                SetDataByModel<T>(sheet, ts);
                workbook.SaveAs(path, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, XlSaveAsAccessMode.xlExclusive, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                result = true;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.TraceError(e.ToString());
            }
            finally
            {
                // Closing, quitting, dropping every reference and waiting for the collected
                // objects' finalizers release the Excel process even when writing or saving fails.
                workbook.Close(Type.Missing, Type.Missing, Type.Missing);
                workbooks.Close();
                app.Quit();
                sheet = null;
                workbook = null;
                workbooks = null;
                app = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            return result;
        }

        /// <summary>
        /// Writes one header row and one row per record into the sheet, with one column per public
        /// property of T.
        /// </summary>
        private void SetDataByModel<T>(Microsoft.Office.Interop.Excel.Worksheet s,List<T> ts)
        {
            try
            {
                // A null list writes nothing, not even headers; an empty list writes headers only.
                if (ts == null) return;
                var propertyInfos = typeof(T).GetProperties();
                for (int i = 0; i < propertyInfos.Count(); i++)
                {
                    var ea = Attribute.GetCustomAttribute(propertyInfos[i], typeof(ExcelAttribute)) as ExcelAttribute;
                    // Property i's header text goes in row 1 of column i+1, so the third
                    // property's header lands in column 3.
                    s.Cells[i + 1,Type.Missing][1] = ea.excelAttribute;
                    // Each record goes once into its own row of column i+1.
                    for (int j = 0; j < ts.Count(); j++)
                    {
                        // Record j lands in row j+2 below the header; with five records, a column
                        // fills rows 2 to 6. Convert.ToString turns a null value into an empty
                        // string.
                        s.Cells[i + 1, Type.Missing][j + 2]
                            = Convert.ToString(propertyInfos[i].GetValue(ts[j], null));
                    }
                }
            }
            catch (Exception e)
            {
                // A property without an Excel attribute throws at ea above; tracing here leaves
                // the sheet partly written.
                System.Diagnostics.Trace.TraceError(e.ToString());
            }
        }
        /// <summary>
        /// Writes a workbook with one sheet named 123, holding fixed text in cell A1, to path; it
        /// uses the same Excel cleanup as SaveModelToExcel, and errors are only traced.
        /// </summary>
        public void Save(string path)
        {
            try
            {
                var app = new Microsoft.Office.Interop.Excel.Application();
                var workbooks = app.Workbooks;
                var workbook = workbooks.Add(true);

                var sheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Worksheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                try
                {
                    sheet.Name = "123";

                    sheet.Cells[1, 1] = "adfd";
                    workbook.SaveAs(path, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, XlSaveAsAccessMode.xlExclusive, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                }
                finally
                {
                    workbook.Close(Type.Missing, Type.Missing, Type.Missing);
                    workbooks.Close();
                    app.Quit();
                    sheet = null;
                    workbook = null;
                    workbooks = null;
                    app = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.TraceError(e.ToString());
            }
        }
    }
}
