using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalnoTra
{
    /// <summary>
    /// The standard templates' further options (page numbers, tax columns, gross total), kept in
    /// the company's template options and saved with the company record on OK.
    /// </summary>
    public class FormTemplateOptions : Form
    {
        private CDataAccess m_DataAccess;
        private CheckBox checkBoxShowPageNumbers;
        private CheckBox checkBoxPageNumbersAtTop;
        private CheckBox checkBoxShowTaxRateColumn;
        private CheckBox checkBoxShowTaxValueColumn;
        private CheckBox checkBoxShowGrossAmountInTotal;
        private Button buttonOK;
        private Button buttonCancel;

        public FormTemplateOptions(CDataAccess DataAccess)
        {
            m_DataAccess = DataAccess;
            InitializeComponent();
            CDBTemplateOptions Options = m_DataAccess.CompanyData.TemplateOptions;
            checkBoxShowPageNumbers.Checked = Options.ShowPageNumbers;
            checkBoxPageNumbersAtTop.Checked = Options.ShowPageNumbersAtTop;
            checkBoxShowTaxRateColumn.Checked = Options.ShowTaxRateColumn;
            checkBoxShowTaxValueColumn.Checked = Options.ShowTaxValueColumn;
            checkBoxShowGrossAmountInTotal.Checked = Options.ShowGrossAmountInTotal;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            CDBTemplateOptions Options = m_DataAccess.CompanyData.TemplateOptions;
            Options.ShowPageNumbers = checkBoxShowPageNumbers.Checked;
            Options.ShowPageNumbersAtTop = checkBoxPageNumbersAtTop.Checked;
            Options.ShowTaxRateColumn = checkBoxShowTaxRateColumn.Checked;
            Options.ShowTaxValueColumn = checkBoxShowTaxValueColumn.Checked;
            Options.ShowGrossAmountInTotal = checkBoxShowGrossAmountInTotal.Checked;
            m_DataAccess.Save(m_DataAccess.CompanyData);
            DialogResult = DialogResult.OK;
        }

        private CheckBox Option(string Text, int Row)
        {
            CheckBox Box = new CheckBox();
            Box.Text = Text;
            Box.AutoSize = true;
            Box.Location = new Point(12, 12 + Row * 26);
            this.Controls.Add(Box);
            return Box;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.checkBoxShowPageNumbers = Option("Show page numbers", 0);
            this.checkBoxPageNumbersAtTop = Option("Page numbers at the top of the page", 1);
            this.checkBoxShowTaxRateColumn = Option("Show the tax rate column", 2);
            this.checkBoxShowTaxValueColumn = Option("Show the tax value column", 3);
            this.checkBoxShowGrossAmountInTotal = Option("Show the gross amount in the total", 4);
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.buttonOK.Text = "OK";
            this.buttonOK.Location = new Point(126, 150);
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(207, 150);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(294, 185);
            this.Font = new Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Template Options";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
