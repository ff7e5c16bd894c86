/*
 * Checks two behaviours of the form's controls: which typed characters the number boxes accept,
 * and which arrow keys move focus to linked boxes. Keys reach each control through its own
 * OnKeyPress or OnKeyDown, called by reflection. The result is read from the event's Handled flag.
 */
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Ctrl;
using Xunit;

namespace OutStorage.Tests
{
    /// <summary>The number boxes and arrow-key moves, on the controls as the form's designer sets them up.</summary>
    public class ControlTests : FormTest
    {
        /// <summary>Whether the box lets a key through, typed at the caret.</summary>
        private static bool Accepts(EditNumBox box, string text, int caret, char key)
        {
            // Text and caret are set first because the box judges a key by where it would land.
            box.Text = text;
            box.SelectionStart = caret;
            box.SelectionLength = 0;
            KeyPressEventArgs e = new KeyPressEventArgs(key);
            Call(box, "OnKeyPress", e);
            // Handled means the key was refused, so the result is its negation.
            return !e.Handled;
        }

        [Fact]
        public void NumberBoxesLetThroughDigitsOneLeadingMinusAndTheirDecimalsOnly()
        {
            var form = Open();
            var count = Get<EditNumBox>(form, "nebSellCount");
            var price = Get<EditNumBox>(form, "txtOutPrice");
            var chsPrice = Get<EditNumBox>(form, "txtChsOutPrice");

            Assert.True(Accepts(count, "12", 2, '3'));
            Assert.True(Accepts(count, "12", 2, '\b'));
            Assert.True(Accepts(count, "12", 0, '-'));
            // A minus is accepted only at caret 0, and only when the text has none yet.
            Assert.False(Accepts(count, "12", 1, '-'));
            Assert.False(Accepts(count, "-12", 0, '-'));
            // The count box takes no decimal point, so it holds whole numbers only.
            Assert.False(Accepts(count, "12", 2, '.'));
            Assert.False(Accepts(count, "12", 2, 'a'));

            Assert.True(Accepts(price, "12", 2, '.'));
            // The price box allows one point and two decimals: "1.25" refuses a digit at the end
            // but still takes one at caret 0.
            Assert.False(Accepts(price, "1.2", 3, '.'));
            Assert.True(Accepts(price, "1.2", 3, '5'));
            Assert.False(Accepts(price, "1.25", 4, '5'));
            Assert.True(Accepts(price, "1.25", 0, '9'));
            // The Chinese price box allows four decimals: "1.250" takes one more digit, while
            // "1.2500" does not.
            Assert.True(Accepts(chsPrice, "1.250", 5, '5'));
            Assert.False(Accepts(chsPrice, "1.2500", 6, '5'));
        }

        [Fact]
        public void ArrowKeysMoveToTheLinkedBoxesOnlyWhereTheCaretAllows()
        {
            var form = Open();
            var barCode = Get<TextBoxComm>(form, "txtBarCode");
            var search = Get<ComboBox>(form, "cboChsCode");
            // A barcode entry is made first, so the form has a row whose boxes can be moved
            // between.
            Enter(barCode, A);
            var count = Get<EditNumBox>(form, "nebSellCount");
            var price = Get<EditNumBox>(form, "txtOutPrice");

            count.Focus();
            Assert.True(Key(count, Keys.Down));
            Assert.True(price.Focused);
            price.SelectionStart = 1;
            // Left moves on only with the caret at 0; at 1 the key is not handled and focus stays.
            Assert.False(Key(price, Keys.Left));
            Assert.True(price.Focused);
            price.SelectionStart = 0;
            Assert.True(Key(price, Keys.Left));
            Assert.True(barCode.Focused);

            barCode.Text = "69";
            barCode.SelectionStart = 1;
            // Right moves from the barcode box to the search combo only when the caret is after
            // the last character, 2 in "69".
            Assert.False(Key(barCode, Keys.Right));
            barCode.SelectionStart = 2;
            Assert.True(Key(barCode, Keys.Right));
            Assert.True(search.Focused);

            // Up is not handled in the barcode box, so focus stays on the combo.
            Assert.False(Key(barCode, Keys.Up));
            Assert.True(search.Focused);
        }
    }
}
