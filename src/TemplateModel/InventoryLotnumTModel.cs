using ELSANOR.Windows.SAAS.ExcelTool.Attributes;

namespace ELSANOR.Windows.SAAS.ExcelTool.TemplateModel
{
    /// <summary>
    /// 商品结存初装
    /// </summary>
    [Excel("商品结存初装",false)]
    public class InventoryLotnumTModel
    {
        /// <summary>
        /// 商品编号
        /// </summary>
        [Excel("商品编号", true)]
        public string ProductPref { get; set; }

        /// <summary>
        /// 通用名
        /// </summary>
        [Excel("通用名", true)]
        public string CommonName { get; set; }

        /// <summary>
        /// 批号
        /// </summary>
        [Excel("批号", true)]
        public string LotNumber { get; set; }

        /// <summary>
        /// 生产日期
        /// </summary>
        [Excel("生产日期", true)]
        public string ProducedDate { get; set; }

        /// <summary>
        /// 有效期至
        /// </summary>
        [Excel("有效期至", true)]
        public string ExpirationDate { get; set; }

        /// <summary>
        /// 库存状态
        /// </summary>
        [Excel("库存状态", true)]
        public string Status { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        [Excel("数量", true)]
        public string StockNumber { get; set; }

        /// <summary>
        /// 单价
        /// </summary>
        [Excel("单价", true)]
        public string CostPrice { get; set; }

        /// <summary>
        /// 最后进货单位编号
        /// </summary>
        [Excel("最后进货单位编号")]
        public string LastProvidePref { get; set; }

        /// <summary>
        /// 最后进货单位名称
        /// </summary>
        [Excel("最后进货单位名称")]
        public string LastProviderName { get; set; }
    }
}
