/*
 * Text box that filters typed characters so the text can only become an optionally negative number
 * with at most DecimalLength fractional digits; focus moves on arrow and Enter keys come from
 * TextBoxComm.
 */
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace CalmeVik.BRIMETEC.Ctrl
{
    /// <summary>
    /// 数字输入框
    /// </summary>
    public class EditNumBox : TextBoxComm
    {
        /// <summary>
        /// 小数位数
        /// </summary>
        public int DecimalLength { get; set; }

        /// <summary>
        /// 只允许输入数字、开头的负号和限定位数的小数
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar))
            {
                // Builds the text as it would read after the key replaces the current selection,
                // so the check judges the result and not the key alone.
                string text = Text.Substring(0, SelectionStart) + e.KeyChar + Text.Substring(SelectionStart + SelectionLength);
                // With DecimalLength 2, "-12.3" passes and "12.345" is refused; with 0 any dot is
                // refused. Control keys such as Backspace skip the check entirely.
                string pattern = DecimalLength > 0 ? @"^-?[0-9]*(\.[0-9]{0," + DecimalLength + "})?$" : @"^-?[0-9]*$";
                e.Handled = !Regex.IsMatch(text, pattern);
            }
            base.OnKeyPress(e);
        }
    }
}
