/*
 * Shows customers without an email address and lets the user enter addresses one at a time, by the
 * edit button or a double-click on the list. Each edit goes through EmailPossible, which opens a
 * CustomerEmailAddressForm and saves the customer through the data access object when that dialog
 * returns OK. A saved customer is removed from the shared list and the list box is rebuilt, which
 * ends in an all-entered state once no customers remain. The alias lets callers reach
 * EmailPossible under the name CInvoiceEmailer.
 */
global using CInvoiceEmailer = DalnoTra.FormMissingCustomerEmailAddresses;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TaskPanelLibrary;

namespace DalnoTra
{
    public class FormMissingCustomerEmailAddresses : Form
    {
        /// <summary>
        /// This is the caller's list, not a copy, so customers removed here are also gone from the
        /// caller's list.
        /// </summary>
        private List<CCustomerData> oCustomers;
        /// <summary>
        /// Used only to save customers whose address was entered in the edit dialog.
        /// </summary>
        private CDataAccess oDataAccess;

        private IContainer components;
        private Button buttonOK;
        private Label labelErrorMessage;
        private RoundPanel roundPanel2;
        private Button buttonCancel;
        private ListBox listBoxCustomers;
        private Button buttonEdit;

        public FormMissingCustomerEmailAddresses(CDataAccess DataAccess, List<CCustomerData> Customers)
        {
            InitializeComponent();
            oDataAccess = DataAccess;
            oCustomers = Customers;
            UpdateForm();
        }

        /// <summary>
        /// Called once from the constructor and again after each removal, so the list box always
        /// mirrors oCustomers in the same order.
        /// </summary>
        private void UpdateForm()
        {
            listBoxCustomers.Items.Clear();

            // Are there any customers left?
            if (oCustomers.Count == 0)
            {
                // With no customers left, only OK and Cancel stay usable, and OK is relabelled to
                // continue.
                buttonEdit.Enabled = false;
                listBoxCustomers.Enabled = false;
                buttonOK.Text = Properties.Resources.CONTINUE;
                labelErrorMessage.Text = Properties.Resources.ALL_EMAIL_ADDRESSES_ENTERED;
                return;
            }

            buttonEdit.Enabled = true;
            listBoxCustomers.Enabled = true;
            foreach (CCustomerData customer in oCustomers)
            {
                listBoxCustomers.Items.Add(customer.CompanyName);
            }
            // Only reached with at least one item in the list box, so index 0 exists and the first
            // customer starts selected.
            listBoxCustomers.SelectedIndex = 0;
        }

        /// <summary>
        /// Returns true without showing a dialog for a null customer or one that already has an
        /// address. Returns false only when the dialog is cancelled.
        /// </summary>
        public static bool EmailPossible(CCustomerData Customer, CDataAccess DataAccess)
        {
            // Check to see if the customer has an email address
            if (Customer != null && Customer.EmailAddress == "")
            {
                // The dialog is given the customer object itself, and Save is called on that same
                // object once the dialog returns OK.
                CustomerEmailAddressForm oEmailAddressForm = new CustomerEmailAddressForm(Customer);
                if (oEmailAddressForm.ShowDialog() == DialogResult.OK)
                {
                    // Save the email address
                    DataAccess.Save(Customer);
                }
                else
                    return false;
            }
            return true;
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            int index;

            // The selected index is read when the handler runs, so a double-click acts on whatever
            // item is currently selected.
            index = listBoxCustomers.SelectedIndex;

            // If the index is -1 or bigger than the number of customers we have a problem.
            if (index < 0 || index >= listBoxCustomers.Items.Count)
                return;

            // The list box index is used directly as an index into oCustomers, so the list box
            // items must stay in the same order as oCustomers.
            if (CInvoiceEmailer.EmailPossible(oCustomers[index], oDataAccess))
            {
                // Make sure that we take them off the list.
                oCustomers.RemoveAt(index);
                // Rebuilding resets the selection to the first customer, or switches to the
                // all-entered state once the list is empty.
                UpdateForm();
            }
        }

        private void listBoxCustomers_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-click shares the edit path, including its index check and the removal on
            // success.
            buttonEdit_Click(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// OK and Cancel carry DialogResult values and are set as AcceptButton and CancelButton, so
        /// Enter, Escape and both buttons close a modal showing with that result.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormMissingCustomerEmailAddresses));
            this.buttonOK = new Button();
            this.labelErrorMessage = new Label();
            this.roundPanel2 = new RoundPanel();
            this.buttonCancel = new Button();
            this.listBoxCustomers = new ListBox();
            this.buttonEdit = new Button();
            this.roundPanel2.SuspendLayout();
            this.SuspendLayout();
            //
            // buttonOK
            //
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.buttonOK.Image = (Image)resources.GetObject("buttonOK.Image");
            this.buttonOK.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonOK.ImeMode = ImeMode.NoControl;
            this.buttonOK.Location = new Point(15, 254);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(222, 28);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "Continue, Skipping the Above";
            this.buttonOK.UseVisualStyleBackColor = true;
            //
            // labelErrorMessage
            //
            this.labelErrorMessage.Dock = DockStyle.Fill;
            this.labelErrorMessage.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.labelErrorMessage.Location = new Point(0, 0);
            this.labelErrorMessage.Margin = new Padding(3);
            this.labelErrorMessage.Name = "labelErrorMessage";
            this.labelErrorMessage.Padding = new Padding(6);
            this.labelErrorMessage.Size = new Size(422, 71);
            this.labelErrorMessage.TabIndex = 60;
            this.labelErrorMessage.Text = "The customers below do not have email addresses. \r\n\r\nYou can either continue and skip emailing these customers, enter email addresses for the customers or cancel emailing.";
            //
            // roundPanel2
            //
            this.roundPanel2.BackColor = Color.Transparent;
            this.roundPanel2.BorderColor = Color.FromArgb(141, 178, 227);
            this.roundPanel2.BorderWidth = 1;
            this.roundPanel2.Controls.Add(this.labelErrorMessage);
            this.roundPanel2.FillColor = Color.White;
            this.roundPanel2.Location = new Point(12, 12);
            this.roundPanel2.Name = "roundPanel2";
            this.roundPanel2.Radius = 3;
            this.roundPanel2.RoundBottom = true;
            this.roundPanel2.Shadow = false;
            this.roundPanel2.ShadowColor = Color.Black;
            this.roundPanel2.ShadowWidth = 10;
            this.roundPanel2.Size = new Size(422, 71);
            this.roundPanel2.TabIndex = 62;
            //
            // buttonCancel
            //
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.buttonCancel.Image = (Image)resources.GetObject("buttonCancel.Image");
            this.buttonCancel.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonCancel.ImeMode = ImeMode.NoControl;
            this.buttonCancel.Location = new Point(352, 254);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(82, 28);
            this.buttonCancel.TabIndex = 63;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            //
            // listBoxCustomers
            //
            this.listBoxCustomers.FormattingEnabled = true;
            this.listBoxCustomers.Location = new Point(12, 90);
            this.listBoxCustomers.Name = "listBoxCustomers";
            this.listBoxCustomers.Size = new Size(335, 147);
            this.listBoxCustomers.TabIndex = 64;
            this.listBoxCustomers.MouseDoubleClick += new MouseEventHandler(this.listBoxCustomers_MouseDoubleClick);
            //
            // buttonEdit
            //
            this.buttonEdit.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.buttonEdit.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonEdit.ImeMode = ImeMode.NoControl;
            this.buttonEdit.Location = new Point(353, 90);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new Size(82, 45);
            this.buttonEdit.TabIndex = 65;
            this.buttonEdit.Text = "Enter Email Address";
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new EventHandler(this.buttonEdit_Click);
            //
            // FormMissingCustomerEmailAddresses
            //
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ControlLight;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(446, 294);
            this.Controls.Add(this.buttonEdit);
            this.Controls.Add(this.listBoxCustomers);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.roundPanel2);
            this.Controls.Add(this.buttonOK);
            this.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMissingCustomerEmailAddresses";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Customers without Email Addresses";
            this.roundPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
