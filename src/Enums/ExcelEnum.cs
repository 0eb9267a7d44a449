/*
 * Enum with one member, tagged through the Excel attribute with a header text.
 */
using ELSANOR.Windows.SAAS.ExcelTool.Attributes;
using ELSANOR.Windows.SAAS.ExcelTool.TemplateModel;

namespace ELSANOR.Windows.SAAS.ExcelTool.Enums
{
    public enum ExcelEnum
    {
        /// <summary>
        /// 商品基本信息
        /// </summary>
        [Excel("商品基本信息")]
        ProductBaseinfoTModel
    }
}
