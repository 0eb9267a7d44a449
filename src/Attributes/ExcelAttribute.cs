/*
 * Attribute that ties a property to a column header text and marks whether that column's cells
 * must be non-blank.
 */
using System;

namespace ELSANOR.Windows.SAAS.ExcelTool.Attributes
{
    public class ExcelAttribute : Attribute
    {
        public string excelAttribute { get; private set; }
        public bool IsNull { get; private set; }
        public ExcelAttribute(string excelAttribute,bool isNull = false)
        {
            this.excelAttribute = excelAttribute;
            this.IsNull = isNull;
        }
    }
}
