using ELSANOR.Windows.SAAS.ExcelTool.Attributes;

namespace ELSANOR.Windows.SAAS.ExcelTool.TemplateModel
{
    /// <summary>
    /// 商品基本信息
    /// </summary>
    [Excel("商品基本信息", false)]
    public class ProductBaseinfoTModel
    {
        /// <summary>
        /// 商品编号
        /// </summary>
        [Excel("商品编号", true)]
        public string Pref { get; set; }

        /// <summary>
        /// 通用名
        /// </summary>
        [Excel("通用名", true)]
        public string CommonName { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        [Excel("商品名称")]
        public string ProductName { get; set; }

        /// <summary>
        /// 规格描述Excel
        /// </summary>
        [Excel("规格", true)]
        public string AttributeSpecification { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        [Excel("单位", true)]
        public string Unit { get; set; }

        /// <summary>
        /// 商品类别
        /// </summary>
        [Excel("商品类别", true)]
        public string ProductType { get; set; }

        /// <summary>
        /// 剂型
        /// </summary>
        [Excel("剂型", true)]
        public string Dosage { get; set; }

        /// <summary>
        /// 生产厂家
        /// </summary>
        [Excel("生产厂家", true)]
        public string Manufacturer { get; set; }

        /// <summary>
        /// 产地
        /// </summary>
        [Excel("产地")]
        public string ProducingArea { get; set; }

        /// <summary>
        /// 批准文号
        /// </summary>
        [Excel("批准文号", true)]
        public string ApprovalNumber { get; set; }

        /// <summary>
        /// 商品条码
        /// </summary>
        [Excel("商品条码")]
        public string BarCode { get; set; }

        /// <summary>
        /// 存储条件
        /// </summary>
        [Excel("存储条件", true)]
        public string StorageCondition { get; set; }

        /// <summary>
        /// 进项税率
        /// </summary>
        [Excel("进项税率", true)]
        public string IncomeTaxRate { get; set; }

        /// <summary>
        /// 销项税率
        /// </summary>
        [Excel("销项税率", true)]
        public string OuputTaxRate { get; set; }

        /// <summary>
        /// 处方分类
        /// </summary>
        [Excel("处方分类")]
        public string PrescriptionClassification { get; set; }

        /// <summary>
        /// 是否含麻
        /// </summary>
        [Excel("是否含麻", true)]
        public string ContainingHempYn { get; set; }

        /// <summary>
        /// ABC分类
        /// </summary>
        [Excel("ABC分类")]
        public string AbcDividing { get; set; }

        /// <summary>
        /// 零售价
        /// </summary>
        [Excel("零售价", true)]
        public string RetailPrice { get; set; }

        /// <summary>
        /// 会员价
        /// </summary>
        [Excel("会员价", true)]
        public string VipPrice { get; set; }

        /// <summary>
        /// 架位
        /// </summary>
        [Excel("架位")]
        public string ShelfPosition { get; set; }

        /// <summary>
        /// 库存上限
        /// </summary>
        [Excel("库存上限")]
        public string StoreMaxLimit { get; set; }

        /// <summary>
        /// 库存下限
        /// </summary>
        [Excel("库存下限")]
        public string StoreMinLimit { get; set; }

        /// <summary>
        /// 积分商品
        /// </summary>
        [Excel("积分商品", true)]
        public string ScoreProductYn { get; set; }

        /// <summary>
        /// 首营状态
        /// </summary>
        [Excel("是否首营", true)]
        public string CreateType { get; set; }

        /// <summary>
        /// 登记处方
        /// </summary>
        [Excel("登记处方", true)]
        public string PrescriptionYn { get; set; }

        /// <summary>
        /// 标准库ID
        /// </summary>
        [Excel("标准库ID")]
        public string StandardLibraryId { get; set; }

        /// <summary>
        /// 养护类型
        /// </summary>
        [Excel("养护类型")]
        public string MaintenanceType { get; set; }
    }
}
