/*
 * A WinForms control for entering a discount as either a percentage or a currency amount, with a
 * free-text description. Both radio buttons feed one shared handler that resets the allowed range
 * of the value box. The Discount property converts between the on-screen state and a CDiscount in
 * both directions. WarnIfValueOutOfRange checks the entry and asks the user to confirm a blank
 * description.
 */
namespace DalnoTra
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class DiscountSpecifierControl : UserControl
    {
        private IContainer components = null;
        /// <summary>
        /// Stays null until DataAccess is set; it is passed into every CDiscount that the Discount
        /// getter builds.
        /// </summary>
        private CDataAccess m_DataAccess;
        private RadioButton radioButtonPercent;
        private RadioButton radioButtonAmount;
        private CNumericTextBoxWithDecimalPlaces textBoxValue;
        private TextBox textBoxDescription;
        private Label labelDiscountDescription;

        public DiscountSpecifierControl()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.radioButtonPercent = new RadioButton();
            this.radioButtonAmount = new RadioButton();
            this.textBoxValue = new CNumericTextBoxWithDecimalPlaces();
            this.textBoxDescription = new TextBox();
            this.labelDiscountDescription = new Label();
            this.SuspendLayout();
            this.radioButtonPercent.AutoSize = true;
            this.radioButtonPercent.Location = new Point(4, 0);
            this.radioButtonPercent.Name = "radioButtonPercent";
            this.radioButtonPercent.Size = new Size(33, 0x11);
            this.radioButtonPercent.TabIndex = 0;
            this.radioButtonPercent.TabStop = true;
            this.radioButtonPercent.Text = "%";
            this.radioButtonPercent.UseVisualStyleBackColor = true;
            this.radioButtonPercent.CheckedChanged += new EventHandler(this.radioButtonPercent_CheckedChanged);
            this.radioButtonAmount.AutoSize = true;
            this.radioButtonAmount.Location = new Point(0x2b, 0);
            this.radioButtonAmount.Name = "radioButtonAmount";
            this.radioButtonAmount.Size = new Size(0x1f, 0x11);
            this.radioButtonAmount.TabIndex = 1;
            this.radioButtonAmount.TabStop = true;
            this.radioButtonAmount.Text = "£";
            this.radioButtonAmount.UseVisualStyleBackColor = true;
            this.radioButtonAmount.CheckedChanged += new EventHandler(this.radioButtonAmount_CheckedChanged);
            this.textBoxValue.DecimalPlaces = 2;
            this.textBoxValue.DefaultValue = 1M;
            this.textBoxValue.DesiredMinDPs = -1;
            this.textBoxValue.InnerBorderStyle = BorderStyle.Fixed3D;
            this.textBoxValue.Location = new Point(0x4d, 0);
            this.textBoxValue.Margin = new Padding(0);
            this.textBoxValue.MaxValue = 1E+09;
            this.textBoxValue.MinValue = 0.0;
            this.textBoxValue.Name = "textBoxValue";
            this.textBoxValue.ReadOnly = false;
            this.textBoxValue.Signed = false;
            this.textBoxValue.Size = new Size(60, 0x15);
            this.textBoxValue.TabIndex = 2;
            this.textBoxValue.TextAlign = HorizontalAlignment.Left;
            this.textBoxValue.TheBorderStyle = BorderStyle.Fixed3D;
            this.textBoxValue.Value = "1.00";
            this.textBoxValue.ValueAsNumber = 1M;
            this.textBoxDescription.Font = new Font("Tahoma", 8.25f);
            this.textBoxDescription.Location = new Point(4, 0x29);
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.Size = new Size(0x100, 0x15);
            this.textBoxDescription.TabIndex = 111;
            this.labelDiscountDescription.AutoSize = true;
            this.labelDiscountDescription.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
            this.labelDiscountDescription.Location = new Point(1, 0x19);
            this.labelDiscountDescription.Name = "labelDiscountDescription";
            this.labelDiscountDescription.Size = new Size(0x4a, 13);
            this.labelDiscountDescription.TabIndex = 112;
            this.labelDiscountDescription.Text = "Description:";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            base.Controls.Add(this.textBoxDescription);
            base.Controls.Add(this.labelDiscountDescription);
            base.Controls.Add(this.textBoxValue);
            base.Controls.Add(this.radioButtonAmount);
            base.Controls.Add(this.radioButtonPercent);
            base.Name = "DiscountSpecifierControl";
            base.Size = new Size(0x10c, 0x45);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Write-only. Setting it, even to null, resets the value to 1.00. The designer's "£" label
        /// is replaced by the currency symbol only when the value is non-null.
        /// </summary>
        public CDataAccess DataAccess
        {
            set
            {
                this.m_DataAccess = value;
                if (this.m_DataAccess != null)
                {
                    this.radioButtonAmount.Text = this.m_DataAccess.ControlData.CurrencySymbol;
                }
                this.textBoxValue.ValueAsNumber = 1.0M;
            }
        }

        /// <summary>
        /// Percent limits the value to 0–100 and amount to 0–2147483647. Until a radio button
        /// becomes checked, the designer's 0–1E+09 range stays in force.
        /// </summary>
        private void PercentAmount_CheckedChanged()
        {
            if (this.radioButtonPercent.Checked)
            {
                this.textBoxValue.MinValue = 0.0;
                this.textBoxValue.MaxValue = 100.0;
            }
            else
            {
                this.textBoxValue.MinValue = 0.0;
                this.textBoxValue.MaxValue = 2147483647.0;
            }
        }

        /// <summary>
        /// The getter builds a new CDiscount on each read; if neither button is checked it yields
        /// AMOUNT. In the setter, checking a button fires its handler, so the range is updated
        /// before the value is assigned.
        /// </summary>
        public CDiscount Discount
        {
            get
            {
                CDiscount discount = new CDiscount(this.m_DataAccess);
                if (this.radioButtonPercent.Checked)
                {
                    discount.DiscountType = CDiscount.T_DISCOUNT.PERCENTAGE;
                }
                else
                {
                    discount.DiscountType = CDiscount.T_DISCOUNT.AMOUNT;
                }
                discount.Value = this.textBoxValue.ValueAsNumber;
                discount.DiscountDescription = this.textBoxDescription.Text.Trim();
                return discount;
            }
            set
            {
                if (value.DiscountType == CDiscount.T_DISCOUNT.PERCENTAGE)
                {
                    this.radioButtonPercent.Checked = true;
                }
                else
                {
                    this.radioButtonAmount.Checked = true;
                }
                this.textBoxValue.ValueAsNumber = value.Value;
                this.textBoxDescription.Text = value.DiscountDescription;
            }
        }

        /// <summary>
        /// Unchecking the other button also raises CheckedChanged, so each handler acts only when
        /// its own button becomes checked, keeping the update to one run per switch.
        /// </summary>
        private void radioButtonAmount_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButtonAmount.Checked)
            {
                this.PercentAmount_CheckedChanged();
            }
        }

        private void radioButtonPercent_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButtonPercent.Checked)
            {
                this.PercentAmount_CheckedChanged();
            }
        }

        /// <summary>
        /// Returns false on an out-of-range value without asking about the description. A
        /// whitespace-only description prompts Yes/No, and the answer decides the result.
        /// </summary>
        public bool WarnIfValueOutOfRange()
        {
            bool flag = true;
            if (!this.textBoxValue.ValueIsInRange)
            {
                MessageBox.Show(Properties.Resources.DISCOUNT_OUT_OF_RANGE, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                flag = false;
            }
            if (flag && (this.textBoxDescription.Text.Trim() == ""))
            {
                DialogResult result = MessageBox.Show(Properties.Resources.DISCOUNT_DESCRIPTION_BLANK, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                flag = result == DialogResult.Yes;
            }
            return flag;
        }
    }
}
