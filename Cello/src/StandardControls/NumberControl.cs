/*
 * Turns the text control into a right-aligned decimal entry field. Keystrokes are filtered to
 * digits, separators, a single dot, a single minus and backspace. Value parses the text, clamps it
 * to MinValue..MaxValue and gives 0 when the text is blank or cannot be parsed. On leaving the
 * field the text is rewritten from Value with DecimalPlaces fixed decimals.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Cello.StandardControls
{
    public class NumberControl : TextControl
    {
        [Description("The number of decimal places to round the number to")]
        [Category("Data")]
        public int DecimalPlaces { get; set; } = 2;

        public bool ShouldSerializeDecimalPlaces()
        {
            return DecimalPlaces != 2;
        }

        [Description("Format string")]
        [Category("Data")]
        public string FormatString
        {
            get
            {
                if (DecimalPlaces <= 0) return "0";
                // Gives one zero for each decimal place; for example, DecimalPlaces 2 pads "0." to
                // length 4, which is "0.00".
                return "0.".PadRight(2+DecimalPlaces,'0');
            }
        }

        public bool ShouldSerializeFormatString()
        {
            return false;
        }

        [Description("The minimum number allowed in the control")]
        [Category("Data")]
        public int MinValue { get; set; } = int.MinValue;

        public bool ShouldSerializeMinValue()
        {
            return MinValue != int.MinValue;
        }

        [Description("The maximum number allowed in the control")]
        [Category("Data")]
        public int MaxValue { get; set; } = int.MaxValue;

        public bool ShouldSerializeMaxValue()
        {
            return MaxValue != int.MaxValue;
        }

        public override object Binding
        {
            get { return Value; }
            set
            {
                decimal newValue;
                // Text that does not parse as a decimal is ignored, and the current value is kept.
                if (decimal.TryParse(value.ToString(), out newValue))
                    Value = newValue;
            }
        }

        [Description("The decimal representation of the number entered")]
        [Category("Data")]
        public decimal Value
        {
            get
            {
                if (string.IsNullOrWhiteSpace(Text)) return 0;

                var valueText = Text;
                // A minus sign anywhere but at the start is removed, so "12-3" reads as 123 while
                // "-5" keeps its sign.
                if (!valueText.StartsWith("-"))
                {
                    if (valueText.Contains("-"))
                        valueText = valueText.Replace("-", "");
                }

                decimal value;
                if (!decimal.TryParse(valueText, out value)) return 0;
                // Clamping happens on read, so with MaxValue 100 the text "150.5" reads as 100
                // while the text itself stays unchanged until Leave.
                if (value > MaxValue) return MaxValue;
                if (value < MinValue) return MinValue;

                return value;
            }
            set
            {
                // Rounds first, then formats with fixed decimals; 3.14159 with 2 places becomes
                // "3.14".
                Text = Math.Round(value, DecimalPlaces).ToString("0.".PadRight(DecimalPlaces + 2, '0'));
            }
        }

        public bool ShouldSerializeValue()
        {
            return false;
        }


        public NumberControl()
        {
            TypedControl.KeyPress += TypedControl_KeyPress;
            TypedControl.Leave += TypedControl_Leave;
            TypedControl.TextAlign = HorizontalAlignment.Right;
        }

        protected override void PositionsChecked()
        {
            if (Inline)
            {
                // The height difference is divided as integers before the cast, so the rounding
                // has nothing to round; Height 25 with a font height of 15 gives 5.
                var topPadding = (int)Math.Round((decimal)((Height - TextLabel.Font.Height) / 2));
                if (Height >= 31)
                {
                    ValuePanel.Padding = new Padding(3, topPadding, 3, 3);
                    return;
                }

                // Below 31 pixels, an even height takes one pixel off: Height 24 with a font
                // height of 15 gives (9/2)-1 = 3.
                if (Height % 2 == 0)
                    ValuePanel.Padding = new Padding(3, topPadding - 1, 3, 3);
                else
                    ValuePanel.Padding = new Padding(3, topPadding, 3, 3);
            }
            else
            {
                ValuePanel.Padding = Height == 45 ? new Padding(3, 3, 3, 3) : new Padding(3, 1, 3, 3);
            }
        }

        private void TypedControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Each flag is false only when the key is a dot or minus that the text does not yet
            // contain, which is what lets that first dot or minus through.
            var isADot = Text.Contains(".") || e.KeyChar != '.';
            var isAMinus = Text.Contains("-") || e.KeyChar != '-';
            //Only accept valid entries
            if (!char.IsNumber(e.KeyChar) & isADot & isAMinus && e.KeyChar != ',' && e.KeyChar != (char)Keys.Back)
            {
                e.Handled = true;
            }
        }

        private void TypedControl_Leave(object sender, EventArgs e)
        {
            // Rewrites the text in its clamped, fixed-decimal form, so "7" becomes "7.00" with 2
            // decimal places.
            Text = Value.ToString(FormatString);
        }

    }
}
