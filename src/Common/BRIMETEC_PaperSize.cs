namespace CalmeVik.BRIMETEC.Common
{
    /// <summary>
    /// 报表纸张
    /// </summary>
    public enum BRIMETEC_PaperSize
    {
        /// <summary>
        /// 241mm x 140mm 连续纸（出库单）
        /// </summary>
        Ct
    }
}
