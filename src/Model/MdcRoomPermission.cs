namespace CalmeVik.BRIMETEC.Model
{
    /// <summary>
    /// 药品权限
    /// </summary>
    public class MdcRoomPermission
    {
        /// <summary>
        /// 药品权限
        /// </summary>
        /// <param name="viewOutPrice">能否查看出库价</param>
        public MdcRoomPermission(bool viewOutPrice)
        {
            ViewOutPrice = viewOutPrice;
        }

        /// <summary>
        /// 查看出库价
        /// </summary>
        public bool ViewOutPrice { get; set; }
    }
}
