using System.Drawing;

namespace CalmeVik.BRIMETEC.Common
{
    /// <summary>
    /// 系统颜色
    /// </summary>
    public static class BRIMETECColor
    {
        /// <summary>
        /// 列表隔行底色（浅黄）
        /// </summary>
        public static readonly Color Info = Color.FromArgb(255, 255, 225);
    }
}
