/*
 * Builds two sample product records, exports them to a workbook at the path given as the first
 * argument (or products.xlsx in the working directory), then imports the same file back as
 * ProductBaseinfoTModel objects. It prints the export result, the import's success flag and
 * message, and each imported record's Pref and CommonName, so a matching round trip shows both
 * products again.
 */
using System;
using System.Collections.Generic;
using ELSANOR.Windows.SAAS.ExcelTool;
using ELSANOR.Windows.SAAS.ExcelTool.TemplateModel;

namespace ELSANOR.Windows.SAAS.ExcelTool.Example
{
    /// <summary>
    /// 导出两条商品基本信息到指定文件，再从该文件导入并打印
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            var path = args.Length > 0 ? args[0] : "products.xlsx";
            var excel = ExcelOperator.GetInstance();
            var products = new List<ProductBaseinfoTModel> { Product("P001", "阿莫西林胶囊"), Product("P002", "布洛芬片") };
            // The second argument becomes the worksheet name; the tests read an export back as a
            // table named after it with a trailing "$".
            Console.WriteLine("导出: {0}", excel.SaveModelToExcel(path, "商品基本信息", products));

            var result = excel.GetModelByExcel<ProductBaseinfoTModel>(path);
            Console.WriteLine("导入: {0} {1}", result.Item1, result.Item2);
            result.Item3.ForEach(p => Console.WriteLine("{0} {1}", p.Pref, p.CommonName));
        }

        /// <summary>
        /// Only Pref and CommonName vary between records; every other field gets the same fixed
        /// sample text, so each property is a string here.
        /// </summary>
        private static ProductBaseinfoTModel Product(string pref, string commonName)
        {
            return new ProductBaseinfoTModel
            {
                Pref = pref, CommonName = commonName, AttributeSpecification = "0.25g*24粒", Unit = "盒",
                ProductType = "药品", Dosage = "胶囊剂", Manufacturer = "示例药业", ApprovalNumber = "国药准字H00000000",
                StorageCondition = "常温", IncomeTaxRate = "13", OuputTaxRate = "13", ContainingHempYn = "否",
                RetailPrice = "12.50", VipPrice = "11.00", ScoreProductYn = "否", CreateType = "是", PrescriptionYn = "否"
            };
        }
    }
}
