/*
 * Text box grid column whose cells show numbers with a fixed count of decimals; setting
 * DecimalLength stores the count and rewrites the default cell format to match.
 */
using System.Windows.Forms;

namespace CalmeVik.CSharp.Ctrl
{
    /// <summary>
    /// 数字列
    /// </summary>
    public class NumEditDataGridViewColumn : DataGridViewTextBoxColumn
    {
        /// <summary>
        /// 小数位数
        /// </summary>
        private int decimalLength;

        /// <summary>
        /// 小数位数（单元格按此位数显示）
        /// </summary>
        public int DecimalLength
        {
            get { return decimalLength; }
            set
            {
                decimalLength = value;
                // Standard fixed-point format: a value of 2 gives "F2", so a cell holding 3.14159
                // displays as 3.14 while the stored value is unchanged.
                DefaultCellStyle.Format = "F" + value;
            }
        }
    }
}
