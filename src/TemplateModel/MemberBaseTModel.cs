using System;
using ELSANOR.Windows.SAAS.ExcelTool.Attributes;

namespace ELSANOR.Windows.SAAS.ExcelTool.TemplateModel
{
    /// <summary>
    /// 会员基本信息
    /// </summary>
    [Excel("会员基本信息", false)]
    public class MemberBaseTModel
    {
        /// <summary>
        /// 会员姓名
        /// </summary>
        [Excel("会员姓名", true)]
        public string Name { get; set; }

        /// <summary>
        /// 会员卡号
        /// </summary>
        [Excel("会员卡号", true)]
        public string CartNo { get; set; }

        /// <summary>
        /// 会员等级
        /// </summary>
        [Excel("会员等级", true)]
        public Int32 VipLevelId { get; set; }

        /// <summary>
        /// 性别
        /// </summary>
        [Excel("性别", true)]
        public Int32 Sex { get; set; }

        /// <summary>
        /// 年龄
        /// </summary>
        [Excel("年龄")]
        public Int32 Age { get; set; }

        /// <summary>
        /// 身份证号
        /// </summary>
        [Excel("身份证号")]
        public string IdCard { get; set; }

        /// <summary>
        /// 手机号
        /// </summary>
        [Excel("手机号")]
        public string Telephone { get; set; }

        /// <summary>
        /// 可用积分
        /// </summary>
        [Excel("可用积分", true)]
        public Int32 Point { get; set; }

        /// <summary>
        /// 累计积分
        /// </summary>
        [Excel("累计积分", true)]
        public Int32 AllPoint { get; set; }

        /// <summary>
        /// 地址
        /// </summary>
        [Excel("地址")]
        public string Address { get; set; }

        /// <summary>
        /// QQ
        /// </summary>
        [Excel("QQ")]
        public string QQ { get; set; }

        /// <summary>
        /// 微信
        /// </summary>
        [Excel("微信")]
        public string Wechat { get; set; }

        /// <summary>
        /// 激活时间
        /// </summary>
        [Excel("激活时间")]
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 失效日期
        /// </summary>
        [Excel("失效日期")]
        public DateTime ExpriedTime { get; set; }
    }
}
