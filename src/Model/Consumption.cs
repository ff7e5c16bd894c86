using System;

namespace CalmeVik.BRIMETEC.Model
{
    /// <summary>
    /// 出库单（挂号）
    /// </summary>
    public class Consumption
    {
        /// <summary>
        /// 出库单号
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 药品种数
        /// </summary>
        public short Amount { get; set; }

        /// <summary>
        /// 成本
        /// </summary>
        public float Cost { get; set; }

        /// <summary>
        /// 出库日期
        /// </summary>
        public DateTime PayDate { get; set; }

        /// <summary>
        /// 金额
        /// </summary>
        public float RealPay { get; set; }

        /// <summary>
        /// 经手人
        /// </summary>
        public string Worker { get; set; }
    }
}
