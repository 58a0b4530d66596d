/*
 * Filters typed characters so the box accepts only ASCII digits, one invariant-culture point and
 * one leading minus; any other printable character is marked handled and dropped.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace Components
{
    /// <summary>
    /// Text box for a decimal number: only digits, one decimal point and a leading minus sign can
    /// be typed.
    /// </summary>
    public class DecimalTextBox : TextBox
    {
        public DecimalTextBox()
        {
        }

        public DecimalTextBox(IContainer container)
            : this()
        {
            container.Add(this);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (char.IsControl(e.KeyChar) || ReadOnly) return;
            string point = CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator;
            // Typing replaces the selection, so checks use the text without it; typing "." over a
            // selected "." is allowed.
            string rest = Text.Remove(SelectionStart, SelectionLength);
            // char.IsDigit also accepts non-ASCII digits, which the '9' bound rejects.
            if (char.IsDigit(e.KeyChar) && (e.KeyChar <= '9'))
                return;
            if (e.KeyChar.ToString() == point && !rest.Contains(point))
                return;
            if (e.KeyChar == '-' && SelectionStart == 0 && !rest.Contains("-"))
                return;
            e.Handled = true;
        }
    }
}
