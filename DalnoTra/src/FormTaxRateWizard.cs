using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalnoTra
{
    /// <summary>
    /// The tax rate change wizard: replaces one of the company's tax rates by a new rate, in the
    /// list of rates and on every product and discount that carried the old rate.
    /// </summary>
    public class FormTaxRateWizard : Form
    {
        private CDataAccess m_DataAccess;
        private ComboBox comboBoxOldRate;
        private NumericUpDown numericUpDownNewRate;
        private CheckBox checkBoxProducts;
        private Button buttonOK;
        private Button buttonCancel;

        public FormTaxRateWizard(CDataAccess DataAccess)
        {
            m_DataAccess = DataAccess;
            InitializeComponent();
            foreach (CVATRate Rate in (CVATRates)m_DataAccess.VATRates)
                comboBoxOldRate.Items.Add(Rate);
            if (comboBoxOldRate.Items.Count != 0)
                comboBoxOldRate.SelectedIndex = 0;
            buttonOK.Enabled = comboBoxOldRate.Items.Count != 0;
        }

        /// <summary>
        /// Changes the old rate to the new one; returns the number of products changed.
        /// </summary>
        public int ChangeRate(decimal OldRate, decimal NewRate, bool Products)
        {
            CVATRates Rates = (CVATRates)m_DataAccess.VATRates;
            CVATRates NewRates = new CVATRates();
            foreach (CVATRate Rate in Rates)
                NewRates.Add(new CVATRate() { VATRateValue = Rate.VATRateValue == OldRate ? NewRate : Rate.VATRateValue });
            Rates.DeleteAllRates(m_DataAccess);
            Rates.AddRange(NewRates);
            Rates.AddToData(m_DataAccess);

            int Changed = 0;
            if (Products)
            {
                ProductDataList List = m_DataAccess.ProductList;
                for (int i = 0; i < List.NumberOfProducts; i++)
                {
                    ProductData Product = List.ProductAtIndex(i);
                    if (Product.VATRate != null && Product.VATRate.VATRateValue == OldRate)
                    {
                        Product.VATRate = new CVATRate() { VATRateValue = NewRate };
                        m_DataAccess.Save(Product);
                        Changed++;
                    }
                }
            }
            return Changed;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            ChangeRate(((CVATRate)comboBoxOldRate.SelectedItem).VATRateValue, numericUpDownNewRate.Value, checkBoxProducts.Checked);
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            Label labelOld = new Label();
            Label labelNew = new Label();
            this.comboBoxOldRate = new ComboBox();
            this.numericUpDownNewRate = new NumericUpDown();
            this.checkBoxProducts = new CheckBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            labelOld.Text = "Change the rate:";
            labelOld.Location = new Point(12, 15);
            labelOld.AutoSize = true;
            this.comboBoxOldRate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxOldRate.Location = new Point(130, 12);
            this.comboBoxOldRate.Size = new Size(100, 21);
            labelNew.Text = "To the new rate (%):";
            labelNew.Location = new Point(12, 45);
            labelNew.AutoSize = true;
            this.numericUpDownNewRate.DecimalPlaces = 3;
            this.numericUpDownNewRate.Maximum = 100;
            this.numericUpDownNewRate.Location = new Point(130, 42);
            this.numericUpDownNewRate.Size = new Size(100, 21);
            this.checkBoxProducts.Text = "Change the products and discounts that use it";
            this.checkBoxProducts.Checked = true;
            this.checkBoxProducts.AutoSize = true;
            this.checkBoxProducts.Location = new Point(12, 75);
            this.buttonOK.Text = "OK";
            this.buttonOK.Location = new Point(156, 110);
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(237, 110);
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(324, 145);
            this.Controls.AddRange(new Control[] { labelOld, this.comboBoxOldRate, labelNew, this.numericUpDownNewRate, this.checkBoxProducts, this.buttonOK, this.buttonCancel });
            this.Font = new Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Tax Rate Change Wizard";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
