using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace DalnoTra
{
    /// <summary>
    /// A text box for numbers: takes digits, one decimal separator and (when Signed) a minus sign,
    /// and shows the value with between DesiredMinDPs (-1: all of DecimalPlaces) and DecimalPlaces
    /// decimals once focus leaves it. MinValue/MaxValue are only checked by ValueIsInRange and
    /// ClipAmount; the callers decide what to do with a value out of range.
    /// </summary>
    public class CNumericTextBoxWithDecimalPlaces : UserControl
    {
        public delegate void ValueChangedEventHandler(object value);
        public event ValueChangedEventHandler ValueChanged;

        private TextBox textBox;
        private int decimalPlaces = 2;
        private int desiredMinDPs = -1;

        public CNumericTextBoxWithDecimalPlaces()
        {
            this.textBox = new TextBox();
            this.textBox.Dock = DockStyle.Fill;
            this.textBox.KeyPress += new KeyPressEventHandler(this.textBox_KeyPress);
            this.textBox.TextChanged += new EventHandler(this.textBox_TextChanged);
            this.textBox.Leave += new EventHandler(this.textBox_Leave);
            this.Controls.Add(this.textBox);
            this.Height = this.textBox.PreferredHeight;
        }

        [DefaultValue(2)]
        public int DecimalPlaces
        {
            get { return this.decimalPlaces; }
            set { this.decimalPlaces = value; }
        }

        [DefaultValue(-1)]
        public int DesiredMinDPs
        {
            get { return this.desiredMinDPs; }
            set { this.desiredMinDPs = value; }
        }

        public double MinValue { get; set; }
        public double MaxValue { get; set; } = 1E+09;
        public bool Signed { get; set; }
        public bool AllowPercentages { get; set; }
        public decimal DefaultValue { get; set; }

        public bool ReadOnly
        {
            get { return this.textBox.ReadOnly; }
            set { this.textBox.ReadOnly = value; }
        }

        public BorderStyle InnerBorderStyle
        {
            get { return this.textBox.BorderStyle; }
            set { this.textBox.BorderStyle = value; }
        }

        public BorderStyle TheBorderStyle
        {
            get { return this.BorderStyle; }
            set { this.BorderStyle = value; }
        }

        public HorizontalAlignment TextAlign
        {
            get { return this.textBox.TextAlign; }
            set { this.textBox.TextAlign = value; }
        }

        /// <summary>The text as typed; setting it shows the number it holds, formatted (with its % sign where percentages are allowed).</summary>
        public string Value
        {
            get { return this.textBox.Text; }
            set
            {
                decimal number;
                this.textBox.Text = this.TryParse(value, out number) ? this.Format(number) + (this.AllowPercentages && value.Trim().EndsWith("%") ? "%" : "") : value;
            }
        }

        /// <summary>The number shown; DefaultValue when the text holds none.</summary>
        public decimal ValueAsNumber
        {
            get
            {
                decimal number;
                return this.TryParse(this.textBox.Text, out number) ? number : this.DefaultValue;
            }
            set { this.textBox.Text = this.Format(value); }
        }

        public bool ValueIsInRange
        {
            get
            {
                decimal number = this.ValueAsNumber;
                return number >= (decimal)this.MinValue && number <= (decimal)this.MaxValue;
            }
        }

        /// <summary>Brings the value inside MinValue..MaxValue.</summary>
        public void ClipAmount()
        {
            decimal number = this.ValueAsNumber;
            if (number < (decimal)this.MinValue)
            {
                this.ValueAsNumber = (decimal)this.MinValue;
            }
            else if (number > (decimal)this.MaxValue)
            {
                this.ValueAsNumber = (decimal)this.MaxValue;
            }
        }

        private bool TryParse(string text, out decimal number)
        {
            text = (text ?? "").Trim();
            if (this.AllowPercentages)
            {
                text = text.TrimEnd('%');
            }
            return decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out number);
        }

        private string Format(decimal number)
        {
            int minDPs = (this.desiredMinDPs < 0) ? this.decimalPlaces : Math.Min(this.desiredMinDPs, this.decimalPlaces);
            string format = "0." + new string('0', minDPs) + new string('#', this.decimalPlaces - minDPs);
            return Math.Round(number, this.decimalPlaces, MidpointRounding.AwayFromZero).ToString(format.TrimEnd('.'), CultureInfo.CurrentCulture);
        }

        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            char c = e.KeyChar;
            bool ok = char.IsDigit(c) || char.IsControl(c)
                || (this.decimalPlaces > 0 && separator.IndexOf(c) >= 0 && this.textBox.Text.IndexOf(separator) < 0)
                || (this.Signed && c == '-' && this.textBox.SelectionStart == 0)
                || (this.AllowPercentages && c == '%');
            e.Handled = !ok;
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            if (this.ValueChanged != null)
            {
                this.ValueChanged(this);
            }
        }

        private void textBox_Leave(object sender, EventArgs e)
        {
            string text = this.Format(this.ValueAsNumber);
            if (text != this.textBox.Text)
            {
                this.textBox.Text = text;
            }
        }
    }
}
