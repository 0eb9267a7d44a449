/*
 * Tests ExcelOperator by round trips and by hand-built input. Some tests export model lists and
 * read the file back either as a raw DataSet or as typed models, checking header texts, cell text
 * and Int32 and DateTime conversion. Others write small workbooks directly with ClosedXML and
 * import them, checking the failure flag and message, blank optional cells and columns that match
 * no property. Each test writes to its own new temp file, so tests share no files.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using ELSANOR.Windows.SAAS.ExcelTool.TemplateModel;
using Xunit;

namespace ELSANOR.Windows.SAAS.ExcelTool.Tests
{
    public class ExcelOperatorTests
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so this field is fetched again for
        /// every test.
        /// </summary>
        private readonly ExcelOperator _excel = ExcelOperator.GetInstance();

        private static string NewPath()
        {
            // A GUID name keeps files from different tests or runs apart; the files are left in
            // the temp folder afterwards.
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
        }

        /// <summary>
        /// Besides strings, these records carry an int (ProviderType) and a DateTime
        /// (RegisteredDate), which the import test checks are converted back from cell text.
        /// </summary>
        private static List<ProviderTModel> Providers()
        {
            return new List<ProviderTModel>
            {
                new ProviderTModel { Pref = "G001", ProviderName = "华东医药", LegalRepresentative = "张三", ProviderType = 2, RegisteredAddress = "杭州", BusinessLicense = "L1", LicenceAuthority = "杭州工商", RegisteredDate = new DateTime(2020, 5, 1) },
                new ProviderTModel { Pref = "G002", ProviderName = "九州通", LegalRepresentative = "李四", ProviderType = 3, RegisteredAddress = "武汉", BusinessLicense = "L2", LicenceAuthority = "武汉工商", RegisteredDate = new DateTime(2021, 6, 2) }
            };
        }

        /// <summary>
        /// Header texts for the member import, in this column order; the seventh, 年龄, fills Age.
        /// </summary>
        private static readonly string[] MemberHeader = { "会员姓名", "会员卡号", "会员等级", "性别", "可用积分", "累计积分", "年龄" };

        /// <summary>
        /// A workbook whose first sheet holds these rows as text; a null cell stays blank.
        /// </summary>
        private static string Book(params string[][] rows)
        {
            var path = NewPath();
            using (var book = new XLWorkbook())
            {
                var sheet = book.AddWorksheet("会员");
                // rows[0] lands on sheet row 1 as the header, so the first data row is sheet row
                // 2, which the row numbers in import messages refer to.
                for (int r = 0; r < rows.Length; r++)
                    for (int c = 0; c < rows[r].Length; c++)
                        if (rows[r][c] != null) sheet.Cell(r + 1, c + 1).Value = rows[r][c];
                book.SaveAs(path);
            }
            return path;
        }

        [Fact]
        public void ExportWritesHeaderRowThenOneRowPerRecord()
        {
            var path = NewPath();
            Assert.True(_excel.SaveModelToExcel(path, "供应商", Providers()));

            var table = _excel.GetDataSetByExcelFile(path).Tables[0];
            Assert.Equal("供应商$", table.TableName);
            Assert.Equal(new[] { "供应商编号", "供应商名称", "法人代表", "供应商类别", "地址", "营业执照", "发证机关（营业执照）", "注册日期" },
                table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(2, table.Rows.Count);
            // Take(7) compares every column except the registration date; ProviderType 2 comes
            // back as the text "2".
            Assert.Equal(new object[] { "G001", "华东医药", "张三", "2", "杭州", "L1", "杭州工商" }, table.Rows[0].ItemArray.Take(7));
            Assert.Equal(new object[] { "G002", "九州通", "李四", "3", "武汉", "L2", "武汉工商" }, table.Rows[1].ItemArray.Take(7));
        }

        [Fact]
        public void ImportConvertsInt32AndDateTimeColumns()
        {
            var path = NewPath();
            _excel.SaveModelToExcel(path, "供应商", Providers());

            var result = _excel.GetModelByExcel<ProviderTModel>(path);
            // Item2 is passed as the assertion message, so a failed import shows its reason.
            Assert.True(result.Item1, result.Item2);
            Assert.Equal(new[] { "G001", "G002" }, result.Item3.Select(p => p.Pref));
            Assert.Equal(new[] { 2, 3 }, result.Item3.Select(p => p.ProviderType));
            Assert.Equal(new[] { new DateTime(2020, 5, 1), new DateTime(2021, 6, 2) }, result.Item3.Select(p => p.RegisteredDate));
        }

        [Fact]
        public void ImportAnswersFalseWithMessageOnBadInput()
        {
            // The blank required name sits on sheet row 2 under 会员姓名, giving exactly this message.
            var blank = _excel.GetModelByExcel<MemberBaseTModel>(Book(MemberHeader, new[] { null, "C1", "1", "1", "0", "0", "30" }));
            Assert.False(blank.Item1);
            Assert.Equal("第2行的会员姓名列不能为空", blank.Item2);

            // "abc" in the 会员等级 column cannot be converted, and the message quotes the offending
            // text.
            var unconvertible = _excel.GetModelByExcel<MemberBaseTModel>(Book(MemberHeader, new[] { "王五", "C1", "abc", "1", "0", "0", "30" }));
            Assert.False(unconvertible.Item1);
            Assert.Contains("abc", unconvertible.Item2);

            // NewPath only names a file without creating it, so this imports a file that does not
            // exist.
            var missing = _excel.GetModelByExcel<MemberBaseTModel>(NewPath());
            Assert.False(missing.Item1);
            Assert.NotEmpty(missing.Item2);
        }

        [Fact]
        public void ImportLeavesBlankOptionalNumberAtDefault()
        {
            // The second member's age cell is blank, so Age keeps the int default 0 instead of
            // failing.
            var result = _excel.GetModelByExcel<MemberBaseTModel>(Book(MemberHeader, new[] { "王五", "C1", "1", "1", "0", "0", "30" }, new[] { "赵六", "C2", "2", "0", "5", "9", null }));
            Assert.True(result.Item1, result.Item2);
            Assert.Equal(new[] { 30, 0 }, result.Item3.Select(m => m.Age));
        }

        [Fact]
        public void ImportSkipsColumnThatMatchesNoProperty()
        {
            // 序号 matches no MemberBaseTModel property and is skipped, while the other two columns
            // still fill Name and CartNo.
            var result = _excel.GetModelByExcel<MemberBaseTModel>(Book(new[] { "序号", "会员姓名", "会员卡号" }, new[] { "1", "王五", "C1" }));
            Assert.True(result.Item1, result.Item2);
            Assert.Equal("王五", result.Item3.Single().Name);
            Assert.Equal("C1", result.Item3.Single().CartNo);
        }

        [Fact]
        public void SaveWritesSampleSheet()
        {
            var path = NewPath();
            // Save takes only a path and writes a fixed sheet, named 123 with adfd as its first
            // header.
            _excel.Save(path);

            var table = _excel.GetDataSetByExcelFile(path).Tables[0];
            Assert.Equal("123$", table.TableName);
            Assert.Equal("adfd", table.Columns[0].ColumnName);
        }
    }
}
