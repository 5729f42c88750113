using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalnoTra
{
    /// <summary>
    /// Asks for a customer's e-mail address; OK puts it on the customer (the caller saves it).
    /// </summary>
    public class CustomerEmailAddressForm : Form
    {
        private CCustomerData oCustomer;
        private Label labelCustomer;
        private TextBox textBoxEmailAddress;
        private Button buttonOK;
        private Button buttonCancel;

        public CustomerEmailAddressForm(CCustomerData Customer)
        {
            InitializeComponent();
            oCustomer = Customer;
            labelCustomer.Text = Customer.CompanyName;
            textBoxEmailAddress.Text = Customer.EmailAddress;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (textBoxEmailAddress.Text.Trim() == "")
            {
                MessageBox.Show(Properties.Resources.DEFINE_EMAIL_ADDRESS, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            oCustomer.EmailAddress = textBoxEmailAddress.Text.Trim();
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.labelCustomer = new Label();
            this.textBoxEmailAddress = new TextBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            //
            // labelCustomer
            //
            this.labelCustomer.Location = new Point(12, 12);
            this.labelCustomer.Name = "labelCustomer";
            this.labelCustomer.Size = new Size(310, 16);
            //
            // textBoxEmailAddress
            //
            this.textBoxEmailAddress.Location = new Point(12, 34);
            this.textBoxEmailAddress.Name = "textBoxEmailAddress";
            this.textBoxEmailAddress.Size = new Size(310, 21);
            //
            // buttonOK
            //
            this.buttonOK.Location = new Point(152, 66);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(82, 28);
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            //
            // buttonCancel
            //
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(240, 66);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(82, 28);
            this.buttonCancel.Text = "Cancel";
            //
            // CustomerEmailAddressForm
            //
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(334, 106);
            this.Controls.Add(this.labelCustomer);
            this.Controls.Add(this.textBoxEmailAddress);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Font = new Font("Tahoma", 8.25f);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomerEmailAddressForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Properties.Resources.EMAIL_ADDRESS_COLUMN;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
