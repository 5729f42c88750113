using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using PelviMexControlTemplates;

namespace DalnoTra
{
	/// <summary>
	/// Records payments against an invoice. Each payment is put on the document as it is added, so
	/// the outstanding amount shown is the document's own; OK stores the documents touched, Cancel
	/// takes the new payments off again. A credit-note payment is allocated through
	/// CreditNoteAllocationForm, which marks the credit notes as well.
	/// </summary>
    public class PartPaymentForm : System.Windows.Forms.Form
    {
        private CDataAccess m_DataAccess;
        private CInvoiceData m_Invoice;
        private decimal m_dclTotal;
        private ArrayList m_Kinds = new ArrayList();
        // For each document touched, how many payments it held before this session.
        private Hashtable m_PaymentCounts = new Hashtable();

        /// <summary>
        /// Documents that received payments, each listed once, in the order first touched; after
        /// OK they are stored.
        /// </summary>
        public ArrayList UpdatedInvoicesAndCreditNotes { get { return m_UpdatedInvoicesAndCreditNotes; } }

        ArrayList m_UpdatedInvoicesAndCreditNotes = new ArrayList();

        private Label labelCustomerName;
        private Label labelInvoiceNumber;
        private Label labelTotalAmount;
        private Label labelBeforePayment;
        private Label labelTotalAmountOutstanding;
        private SimpleDataListView DataListViewPayments;
        private ComboBox comboBoxKind;
        private DateTimePicker dateTimePickerDate;
        private TextBox textBoxReference;
        private CNumericTextBoxWithDecimalPlaces textBoxPayment;
        private Button buttonAddPayment;
        private Button buttonResetPayments;
        private Button buttonOK;
        private Button buttonCancel;

        public PartPaymentForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the invoice with its payments and lets payments be added to it. InvoiceNumber,
        /// Total and Outstanding are shown as passed: the figures before payment.
        /// </summary>
        public DialogResult MakePartPayments(CDataAccess DataAccess, CInvoiceData Invoice, string InvoiceNumber, decimal Total, decimal Outstanding)
        {
            DialogResult theResult;

            m_DataAccess = DataAccess;
            m_Invoice = Invoice;
            m_dclTotal = Total;

            CCustomerData theCustomer = m_Invoice.CustomerData;
            labelCustomerName.Text = theCustomer != null ? theCustomer.CompanyName : "";
            labelInvoiceNumber.Text = InvoiceNumber;
            labelTotalAmount.Text = Total.RoundedString();
            labelBeforePayment.Text = Outstanding.RoundedString();

            // Credit is allocated to invoices only, so a credit note is not offered a credit-note
            // payment.
            foreach (CPayment.T_PAYMENT_KIND theKind in Enum.GetValues(typeof(CPayment.T_PAYMENT_KIND)))
            {
                if (theKind != CPayment.T_PAYMENT_KIND.CreditNote || !m_Invoice.IsCreditNote)
                {
                    m_Kinds.Add(theKind);
                    comboBoxKind.Items.Add(CPayment.PaymentKindToString(theKind, m_Invoice));
                }
            }
            comboBoxKind.SelectedIndex = 0;

            textBoxPayment.DecimalPlaces = Properties.Settings.Default.DecimalPlaces;

            BuildList();

            theResult = ShowDialog();
            if (theResult == DialogResult.OK)
            {
                foreach (CInvoiceData theDocument in m_UpdatedInvoicesAndCreditNotes)
                    theDocument.SaveInvoice(m_DataAccess);
            }
            else
                RemoveNewPayments();

            return theResult;
        }

        private void BuildList()
        {
            DataListViewPayments.Clear();
            DataListViewPayments.AddColumns(new string[] { Properties.Resources.PAYMENT_DATE_COLUMN_TITLE, Properties.Resources.PAYMENT_TYPE_COLUMN_TITLE, Properties.Resources.AMOUNT_COLUMN_TITLE });

            foreach (CPayment thePayment in m_Invoice.Payments)
                DataListViewPayments.AddRow(new string[] { thePayment.Date.ToShortDateString(), CPayment.PaymentNotes(thePayment, m_Invoice, m_DataAccess), thePayment.Amount.RoundedString() }, thePayment);

            // As in CreditNoteAllocationForm, balances are compared as absolute values, so a credit
            // note's negative balance reads as the credit left.
            labelTotalAmountOutstanding.Text = m_Invoice.Outstanding.RoundedString();
            textBoxPayment.ValueAsNumber = Math.Abs(m_Invoice.Outstanding);

            buttonOK.Enabled = m_UpdatedInvoicesAndCreditNotes.Count != 0;
            buttonResetPayments.Enabled = buttonOK.Enabled;
        }

        /// <summary>
        /// Remembers a document as changed in this session, with the number of payments it held
        /// before.
        /// </summary>
        private void Touch(CInvoiceData Document, int PaymentCount)
        {
            if (!m_PaymentCounts.Contains(Document))
            {
                m_PaymentCounts[Document] = PaymentCount;
                m_UpdatedInvoicesAndCreditNotes.Add(Document);
            }
        }

        private void RemoveNewPayments()
        {
            foreach (CInvoiceData theDocument in m_UpdatedInvoicesAndCreditNotes)
            {
                int nCount = (int)m_PaymentCounts[theDocument];
                theDocument.Payments.RemoveRange(nCount, theDocument.Payments.Count - nCount);
            }
            m_PaymentCounts.Clear();
            m_UpdatedInvoicesAndCreditNotes.Clear();
        }

        private void AllocateCredit()
        {
            ArrayList theCredits = m_DataAccess.InvoiceDataList.UnAllocatedCreditNotesForCustomer(m_Invoice.CustomerData);
            Hashtable theCounts = new Hashtable();

            theCounts[m_Invoice] = m_Invoice.Payments.Count;
            foreach (CInvoiceData theCredit in theCredits)
                theCounts[theCredit] = theCredit.Payments.Count;

            using (CreditNoteAllocationForm theForm = new CreditNoteAllocationForm())
            {
                if (theForm.AllocateCredit(m_DataAccess, m_Invoice, theCredits, labelInvoiceNumber.Text, m_dclTotal, m_Invoice.Outstanding) == DialogResult.OK)
                {
                    foreach (CInvoiceData theDocument in theForm.UpdatedInvoicesAndCreditNotes)
                        Touch(theDocument, (int)theCounts[theDocument]);
                }
            }
        }

        #region Event Handlers
        private void buttonAddPayment_Click(object sender, System.EventArgs e)
        {
            CPayment.T_PAYMENT_KIND theKind = (CPayment.T_PAYMENT_KIND)m_Kinds[comboBoxKind.SelectedIndex];

            if (theKind == CPayment.T_PAYMENT_KIND.CreditNote)
                AllocateCredit();
            else
            {
                // A payment larger than what is still outstanding is cut down to it, and told.
                textBoxPayment.MaxValue = (double)Math.Abs(m_Invoice.Outstanding);
                if (!textBoxPayment.ValueIsInRange)
                {
                    MessageBox.Show(Properties.Resources.PAYMENT_TOO_MUCH + " " + Properties.Resources.PAYMENT_ADJUSTED_AUTOMATICALLY_MESSAGE, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    textBoxPayment.ClipAmount();
                }

                if (textBoxPayment.ValueAsNumber == 0.0m)
                {
                    MessageBox.Show(Properties.Resources.ZERO_PAYMENT_MESSAGE, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                Touch(m_Invoice, m_Invoice.Payments.Count);
                m_Invoice.AddPayment(textBoxPayment.ValueAsNumber, dateTimePickerDate.Value.Date, theKind, textBoxReference.Text);
            }

            BuildList();
        }

        private void buttonResetPayments_Click(object sender, System.EventArgs e)
        {
            RemoveNewPayments();
            BuildList();
        }
        #endregion

        #region Windows Form Designer generated code
        private Label AddLabel(string Text, int X, int Y, bool Bold)
        {
            Label theLabel = new Label();
            theLabel.AutoSize = true;
            theLabel.Location = new Point(X, Y);
            theLabel.Text = Text;
            if (Bold)
                theLabel.Font = new Font(this.Font, FontStyle.Bold);
            this.Controls.Add(theLabel);
            return theLabel;
        }

        private Button AddButton(string Name, string Text, Image TheImage, int X, int Y, EventHandler Click)
        {
            Button theButton = new Button();
            theButton.Name = Name;
            theButton.Text = Text;
            theButton.Image = TheImage;
            theButton.ImageAlign = ContentAlignment.MiddleLeft;
            theButton.TextAlign = ContentAlignment.MiddleRight;
            theButton.Location = new Point(X, Y);
            theButton.Size = new Size(100, 30);
            if (Click != null)
                theButton.Click += Click;
            this.Controls.Add(theButton);
            return theButton;
        }

        private void InitializeComponent()
        {
            this.Font = new Font("Tahoma", 8.25F);
            this.BackColor = SystemColors.ControlLight;
            this.ClientSize = new Size(560, 400);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "PartPaymentForm";
            this.Text = "Record Payments against an Invoice";

            AddLabel("Customer:", 12, 12, true);
            this.labelCustomerName = AddLabel("", 160, 12, false);
            AddLabel("Invoice Number:", 12, 30, true);
            this.labelInvoiceNumber = AddLabel("", 160, 30, false);
            AddLabel("Total:", 12, 48, true);
            this.labelTotalAmount = AddLabel("", 160, 48, false);
            AddLabel(Properties.Resources.BEFORE_PAYMENT + ":", 300, 30, true);
            this.labelBeforePayment = AddLabel("", 440, 30, false);
            AddLabel(Properties.Resources.OUTSTANDING + ":", 300, 48, true);
            this.labelTotalAmountOutstanding = AddLabel("", 440, 48, false);

            this.DataListViewPayments = new SimpleDataListView();
            this.DataListViewPayments.Name = "DataListViewPayments";
            this.DataListViewPayments.Location = new Point(12, 72);
            this.DataListViewPayments.Size = new Size(536, 170);
            this.Controls.Add(this.DataListViewPayments);

            AddLabel(Properties.Resources.PAYMENT_TYPE_COLUMN_TITLE + ":", 12, 256, true);
            this.comboBoxKind = new ComboBox();
            this.comboBoxKind.Name = "comboBoxKind";
            this.comboBoxKind.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxKind.Location = new Point(140, 252);
            this.comboBoxKind.Size = new Size(180, 21);
            this.Controls.Add(this.comboBoxKind);

            AddLabel(Properties.Resources.PAYMENT_DATE_COLUMN_TITLE + ":", 12, 284, true);
            this.dateTimePickerDate = new DateTimePicker();
            this.dateTimePickerDate.Name = "dateTimePickerDate";
            this.dateTimePickerDate.Format = DateTimePickerFormat.Short;
            this.dateTimePickerDate.Location = new Point(140, 280);
            this.dateTimePickerDate.Size = new Size(180, 21);
            this.Controls.Add(this.dateTimePickerDate);

            AddLabel(Properties.Resources.PAYMENT_INFO_COLUMN + ":", 12, 312, true);
            this.textBoxReference = new TextBox();
            this.textBoxReference.Name = "textBoxReference";
            this.textBoxReference.Location = new Point(140, 308);
            this.textBoxReference.Size = new Size(180, 21);
            this.Controls.Add(this.textBoxReference);

            AddLabel(Properties.Resources.AMOUNT_COLUMN_TITLE + ":", 12, 340, true);
            this.textBoxPayment = new CNumericTextBoxWithDecimalPlaces();
            this.textBoxPayment.Name = "textBoxPayment";
            this.textBoxPayment.Location = new Point(140, 336);
            this.textBoxPayment.Size = new Size(121, 22);
            this.textBoxPayment.MinValue = 0D;
            this.textBoxPayment.Signed = false;
            this.Controls.Add(this.textBoxPayment);

            this.buttonAddPayment = AddButton("buttonAddPayment", "Add Payment", Properties.Resources.coin_add_24_hot, 340, 252, this.buttonAddPayment_Click);
            this.buttonResetPayments = AddButton("buttonResetPayments", "Reset", Properties.Resources.reload_24_hot, 340, 290, this.buttonResetPayments_Click);
            this.buttonOK = AddButton("buttonOK", "OK", Properties.Resources.ok_24_hot, 340, 362, null);
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonCancel = AddButton("buttonCancel", "Cancel", Properties.Resources.cancel_24_hot, 448, 362, null);
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.buttonAddPayment;
            this.CancelButton = this.buttonCancel;
        }
        #endregion
    }
}

namespace PelviMexControlTemplates
{
    public static class DecimalFormatting
    {
        /// <summary>An amount rounded to the decimal places set for the program, with no currency sign.</summary>
        public static string RoundedString(this decimal Amount)
        {
            int nPlaces = DalnoTra.Properties.Settings.Default.DecimalPlaces;
            return Math.Round(Amount, nPlaces, MidpointRounding.AwayFromZero).ToString("F" + nPlaces);
        }
    }
}
