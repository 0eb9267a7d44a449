using System;
using ELSANOR.Windows.SAAS.ExcelTool.Attributes;

namespace ELSANOR.Windows.SAAS.ExcelTool.TemplateModel
{
    /// <summary>
    /// 商品供应商基本信息
    /// </summary>
    [Excel("商品供应商基本信息", false)]
    public class ProviderTModel
    {
        /// <summary>
        /// 供应商编号
        /// </summary>
        [Excel("供应商编号", true)]
        public string Pref { get; set; }

        /// <summary>
        /// 供应商名称
        /// </summary>
        [Excel("供应商名称", true)]
        public string ProviderName { get; set; }

        /// <summary>
        /// 法人代表
        /// </summary>
        [Excel("法人代表", true)]
        public string LegalRepresentative { get; set; }

        /// <summary>
        /// 供应商类别
        /// </summary>
        [Excel("供应商类别", true)]
        public Int32 ProviderType { get; set; }

        /// <summary>
        /// 地址
        /// </summary>
        [Excel("地址", true)]
        public string RegisteredAddress { get; set; }

        /// <summary>
        /// 营业执照
        /// </summary>
        [Excel("营业执照", true)]
        public string BusinessLicense { get; set; }

        /// <summary>
        /// 发证机关（营业执照）
        /// </summary>
        [Excel("发证机关（营业执照）", true)]
        public string LicenceAuthority { get; set; }

        /// <summary>
        /// 注册日期
        /// </summary>
        [Excel("注册日期", true)]
        public DateTime RegisteredDate { get; set; }
    }
}
