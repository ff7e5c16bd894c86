namespace CalmeVik.BRIMETEC.Model
{
    /// <summary>
    /// 出库权限
    /// </summary>
    public class OutStoragePermission
    {
        /// <summary>
        /// 出库权限（全部没有）
        /// </summary>
        public OutStoragePermission()
        {
        }

        /// <summary>
        /// 出库权限（全部设为同一值）
        /// </summary>
        /// <param name="all">是否拥有全部权限</param>
        public OutStoragePermission(bool all)
        {
            View = OutStorage = Find = ViewInPrice = all;
        }

        /// <summary>
        /// 查看
        /// </summary>
        public bool View { get; set; }

        /// <summary>
        /// 出库
        /// </summary>
        public bool OutStorage { get; set; }

        /// <summary>
        /// 搜索
        /// </summary>
        public bool Find { get; set; }

        /// <summary>
        /// 查看进价
        /// </summary>
        public bool ViewInPrice { get; set; }
    }
}
