/*
 * Text box that moves focus to a control set for each key. Up, Down and Enter jump whenever a
 * target is set, while Left and Right jump only when the caret is at the matching edge of the
 * text, so ordinary caret movement inside the text still works. The base handler runs first, and
 * the key is marked handled only when a jump happens.
 */
using System.Windows.Forms;

namespace CalmeVik.BRIMETEC.Ctrl
{
    /// <summary>
    /// 可用方向键和回车键切换焦点的文本框
    /// </summary>
    public class TextBoxComm : TextBox
    {
        /// <summary>
        /// 上键焦点控件
        /// </summary>
        public Control FoucUpContrl { get; set; }

        /// <summary>
        /// 下键焦点控件
        /// </summary>
        public Control FoucDownContrl { get; set; }

        /// <summary>
        /// 左键焦点控件（光标在开头时）
        /// </summary>
        public Control FoucLeftContrl { get; set; }

        /// <summary>
        /// 右键焦点控件（光标在末尾时）
        /// </summary>
        public Control FoucRightContrl { get; set; }

        /// <summary>
        /// 回车键焦点控件
        /// </summary>
        public Control FoucEnterContrl { get; set; }

        /// <summary>
        /// 按键时切换焦点
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            Control target = null;
            switch (e.KeyCode)
            {
                case Keys.Up:
                    target = FoucUpContrl;
                    break;
                case Keys.Down:
                    target = FoucDownContrl;
                    break;
                case Keys.Left:
                    // Jumps only with the caret at the very start and nothing selected; otherwise
                    // Left just moves the caret.
                    if (SelectionStart == 0 && SelectionLength == 0)
                    {
                        target = FoucLeftContrl;
                    }
                    break;
                case Keys.Right:
                    // A selection cannot start at TextLength unless it is empty, so this means the
                    // caret sits past the last character.
                    if (SelectionStart == TextLength)
                    {
                        target = FoucRightContrl;
                    }
                    break;
                case Keys.Enter:
                    target = FoucEnterContrl;
                    break;
            }
            // A null target (property unset, or caret not at the edge) leaves the key to the text
            // box's normal handling.
            if (target != null)
            {
                target.Focus();
                e.Handled = true;
            }
        }
    }
}
