namespace CalmeVik.BRIMETEC.Common
{
    /// <summary>
    /// 权限代码（角色权限子代码的第2至5位）
    /// </summary>
    public static class PermissionConst
    {
        /// <summary>
        /// 出库
        /// </summary>
        public const int OutStorage_Out = 2101;

        /// <summary>
        /// 出库搜索
        /// </summary>
        public const int OutStorage_Find = 2102;

        /// <summary>
        /// 查看出库进价
        /// </summary>
        public const int OutStorage_InPrice = 2103;
    }
}
