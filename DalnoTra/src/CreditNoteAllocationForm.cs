/*
 * Runs a modal dialog that spreads the balances of one or more credit notes across a single
 * invoice. AllocateCredit stores the invoice and credit notes, fills the header labels, then calls
 * BuildForm, which rebuilds the list with one AllocationItem per credit note at zero allocated.
 * Each Add Credit checks the typed amount against the selected note's remaining credit and the
 * invoice's remaining balance, then AddCredit adds it to the item and to m_dclTotalCredits. No
 * payment is recorded on any invoice until OK, which writes paired payments and collects the
 * changed objects in UpdatedInvoicesAndCreditNotes for the caller; Reset discards all allocations
 * by rebuilding the form.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PelviMexControlTemplates;

namespace DalnoTra
{
	/// <summary>
	/// Allocates credit notes against an invoice.
	/// </summary>
    public class CreditNoteAllocationForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Outstanding amount given by the caller; only BuildForm displays it, while AddCredit and
        /// UpdateDisplay work from m_Invoice.Outstanding.
        /// </summary>
        private decimal m_dclOutstanding;
        private CDataAccess m_DataAccess;

        private CInvoiceData m_Invoice;
        /// <summary>
        /// Credit notes held as CInvoiceData; when null, the list is built with columns but no
        /// rows.
        /// </summary>
        private ArrayList m_Credits = null;
        /// <summary>
        /// Filled only by buttonOK_Click, so it stays empty unless OK was clicked; each object
        /// appears at most once.
        /// </summary>
        public ArrayList UpdatedInvoicesAndCreditNotes { get { return m_UpdatedInvoicesAndCreditNotes; } }
        /// <summary>
        /// Running sum of the credit allocated in this session; BuildForm sets it back to zero.
        /// </summary>
        decimal m_dclTotalCredits = 0.0m;

        ArrayList m_UpdatedInvoicesAndCreditNotes = new ArrayList();

		private System.Windows.Forms.Label labelTotalAmountOutstanding;
        private System.Windows.Forms.Label labelTotalAmount;
        private System.Windows.Forms.Label labelCustomerName;
        private System.Windows.Forms.Label labelInvoiceNumber;
        private System.Windows.Forms.Label labelAmountOutstanding;
        private System.Windows.Forms.GroupBox groupBoxInvoiceDetails;
        private CNumericTextBoxWithDecimalPlaces textBoxPayment;
        private System.Windows.Forms.Label labelPaymentAmount;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private TaskPanelLibrary.RoundPanel roundPanel4;
        private System.Windows.Forms.Label labelCustomerNameTitle;
        private System.Windows.Forms.Label labelTotalTitle;
        private System.Windows.Forms.Label labelInvoiceNumberTitle;
        private System.Windows.Forms.Button buttonAddCredit;
        private SimpleDataListView DataListViewCredits;
        private System.Windows.Forms.Label labelTotalCredit;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonResetCredit;
        private System.Windows.Forms.Label label1;

        #region Constructors / Destructors

        public CreditNoteAllocationForm()
        {


            InitializeComponent();



        }



        #endregion
        /// <summary>
        /// Returns the total credit allocated, not the value in the text box.
        /// </summary>
        public decimal Payment { get { return m_dclTotalCredits; } }

        /// <summary>
        /// Each call creates fresh AllocationItem tags at zero allocated, so rebuilding the list
        /// also throws away every allocation. Amounts go through Math.Abs, so a credit note stored
        /// as -50 shows as 50.
        /// </summary>
        private void BuildList()
        {
            DataListViewCredits.Clear();

            PelviMexListView.GLColumn.T_SORT_COMPARE_KIND[] arrKinds = new PelviMexListView.GLColumn.T_SORT_COMPARE_KIND[3];
            arrKinds[0] = PelviMexListView.GLColumn.T_SORT_COMPARE_KIND.SORT_AS_NUMBER;
            arrKinds[1] = PelviMexListView.GLColumn.T_SORT_COMPARE_KIND.SORT_AS_NUMBER;
            arrKinds[2] = PelviMexListView.GLColumn.T_SORT_COMPARE_KIND.SORT_AS_NUMBER;

            string[] arrColumns = new string[3];
            arrColumns[0] = Properties.Resources.CREDIT_NOTE_NUMBER_COLUMN;
            arrColumns[1] = Properties.Resources.TOTAL_CREDIT_AMOUNT_COLUMN;
            arrColumns[2] = Properties.Resources.REMAINING_CREDIT_COLUMN;

            DataListViewCredits.AddColumns(arrColumns, arrKinds);

            if (m_Credits != null)
            {
                foreach (CInvoiceData theCreditNote in m_Credits)
                {
                    AllocationItem theItem = new AllocationItem();

                    theItem.AmountAllocated = 0.0m;
                    theItem.Invoice = theCreditNote;

                    arrColumns = new string[3];
                    arrColumns[0] = theCreditNote.InvoiceID;
                    arrColumns[1] = Math.Abs(theCreditNote.TotalIncVAT).RoundedString();
                    arrColumns[2] = Math.Abs(theCreditNote.Outstanding).RoundedString();

                    DataListViewCredits.AddRow(arrColumns, theItem);
                }
            }
        }

        /// <summary>
        /// Resets the session: OK stays disabled until AddCredit runs, and the first row, if any,
        /// is selected and used to suggest an amount.
        /// </summary>
        private void BuildForm()
        {
            BuildList();

            m_dclTotalCredits = 0.0m;
            textBoxPayment.Value = "0.0";

            labelTotalAmountOutstanding.Text = m_dclOutstanding.RoundedString();
            labelTotalCredit.Text = m_dclTotalCredits.RoundedString();

            buttonResetCredit.Enabled = false;

            if (DataListViewCredits.Count != 0)
            {
                // Select the first item in the list.
                DataListViewCredits.SelectedIndex = 0;
                // Replaces the "0.0" set above with the suggested amount for the first credit
                // note.
                UpdateDisplay(DataListViewCredits.TagforIndex(0) as AllocationItem);
                buttonAddCredit.Enabled = true;
            }
            else
                buttonAddCredit.Enabled = false;

            buttonOK.Enabled = false;
        }

        /// <summary>
        /// Set up the Invoice to allocate Credits against.
        /// </summary>
        public DialogResult AllocateCredit(CDataAccess DataAccess, CInvoiceData Invoice, ArrayList Credits, string InvoiceNumber, decimal Total, decimal Outstanding)
        {
            m_DataAccess = DataAccess;
            m_Invoice = Invoice;

            m_Credits = Credits;

            // A missing customer leaves the name label blank rather than failing.
            CCustomerData theCustomer = m_Invoice.CustomerData;
            if (theCustomer != null)
                labelCustomerName.Text = theCustomer.CompanyName;
            else
                labelCustomerName.Text = "";

            labelInvoiceNumber.Text = InvoiceNumber;
            labelTotalAmount.Text = Total.RoundedString();

            m_dclOutstanding = Outstanding;

            textBoxPayment.DecimalPlaces = Properties.Settings.Default.DecimalPlaces;
            textBoxPayment.Value = Outstanding.RoundedString();

            BuildForm();

            // Blocks until the dialog closes; OK comes only from buttonOK_Click, and the Cancel
            // button returns Cancel through its DialogResult property.
            return ShowDialog();
        }
        /// <summary>
        /// For each item with a non-zero allocation, records two payments dated today of kind
        /// CreditNote: one on the invoice pointing at the credit note's UniqueID, and one on the
        /// credit note pointing at the invoice's UniqueID.
        /// </summary>
        private void buttonOK_Click(object sender, System.EventArgs e)
        {

            // convert the credits to payments
            m_UpdatedInvoicesAndCreditNotes.Clear();

            // for each credit in the list
            // add a payment of the amount allocated
            for (int nIndex = 0; nIndex < DataListViewCredits.Count; nIndex++)
            {
                AllocationItem theItem = DataListViewCredits.TagforIndex(nIndex) as AllocationItem;

                if (theItem.AmountAllocated != 0.0m)
                {
                    m_Invoice.AddPayment(theItem.AmountAllocated, DateTime.Today, CPayment.T_PAYMENT_KIND.CreditNote, theItem.Invoice.UniqueID);

                    // The Contains checks keep each object once, so three used credit notes give
                    // four entries: the invoice plus the three notes.
                    if (!(m_UpdatedInvoicesAndCreditNotes.Contains(m_Invoice)))
                        m_UpdatedInvoicesAndCreditNotes.Add(m_Invoice);

                    //mark off the amount allocated against the credit.
                    theItem.Invoice.AddPayment(theItem.AmountAllocated, DateTime.Today, CPayment.T_PAYMENT_KIND.CreditNote, m_Invoice.UniqueID);

                    if (!(m_UpdatedInvoicesAndCreditNotes.Contains(theItem.Invoice)))
                        m_UpdatedInvoicesAndCreditNotes.Add(theItem.Invoice);
                }

            }


            // Setting DialogResult closes the modal dialog and makes ShowDialog return OK.
            this.DialogResult = DialogResult.OK;


        }
        #region Event Handlers



        /// <summary>
        /// A null tag is ignored; otherwise the clicked row's allocation drives the suggested
        /// amount.
        /// </summary>
        private void RowClicked(object e, int Clicks, object tag)
        {
            if (tag != null)
            {
                AllocationItem theItem = tag as AllocationItem;
                UpdateDisplay(theItem);
            }

        }



        /// <summary>
        /// Suggests the smaller of what the invoice still needs and what the note has left.
        /// Example: invoice outstanding 100 with 30 already allocated gives 70 available; a note
        /// with 50 outstanding and nothing allocated has 50 remaining, so the box shows 50.
        /// </summary>
        private void UpdateDisplay(AllocationItem e)
        {
            decimal dclAvailable = Math.Abs(m_Invoice.Outstanding) - m_dclTotalCredits;
            decimal dclRemaining = Math.Abs(e.Invoice.Outstanding) - e.AmountAllocated;

            if (dclRemaining > dclAvailable)
                textBoxPayment.ValueAsNumber = dclAvailable;
            else
                textBoxPayment.ValueAsNumber = dclRemaining;

            // Once a note is fully used, Add Credit is disabled for it.
            if (dclRemaining == 0.0m)
                buttonAddCredit.Enabled = false;
            else
                buttonAddCredit.Enabled = true;

            buttonResetCredit.Enabled = true;
        }

        /// <summary>
        /// Applies the amount to the selected row only and does nothing when no row is selected.
        /// </summary>
        private void AddCredit(decimal Amount)
        {
            object objTag = DataListViewCredits.SelectedTag;

            if (objTag != null)
            {
                AllocationItem theItem = objTag as AllocationItem;

                m_dclTotalCredits = m_dclTotalCredits + Amount;

                buttonOK.Enabled = true;

                // Unlike UpdateDisplay, this uses the invoice's signed Outstanding without
                // Math.Abs.
                labelTotalAmountOutstanding.Text = (m_Invoice.Outstanding - m_dclTotalCredits).RoundedString();
                labelTotalCredit.Text = m_dclTotalCredits.RoundedString();

                theItem.AmountAllocated = theItem.AmountAllocated + Amount;

                string[] arrColumns = new string[3];
                arrColumns[0] = theItem.Invoice.InvoiceID;
                arrColumns[1] = Math.Abs(theItem.Invoice.TotalIncVAT).RoundedString();
                arrColumns[2] = (Math.Abs(theItem.Invoice.Outstanding) - theItem.AmountAllocated).RoundedString();

                // Only the remaining-credit column changes; the note's total stays as it was.
                DataListViewCredits.UpdateRow(arrColumns, objTag);

                // Recalculates the suggestion so the next Add Credit offers what is left.
                UpdateDisplay(theItem);
            }
        }

        /// <summary>
        /// Two checks run in order. An amount above the note's remaining credit is rejected with a
        /// warning. An amount above the invoice's remaining balance asks first; Yes caps it at that
        /// balance and No adds nothing. Example: 70 left on the invoice and a note with 80
        /// remaining; typing 90 is rejected, and typing 75 becomes 70 on Yes.
        /// </summary>
        private void buttonAddCredit_Click(object sender, System.EventArgs e)
        {
            decimal dclAmount, dclTotal;
            object objTag;
            AllocationItem theItem;
            DialogResult theResult;

            dclAmount = textBoxPayment.ValueAsNumber;

            dclTotal = Math.Abs(m_Invoice.Outstanding) - m_dclTotalCredits;

            objTag = DataListViewCredits.SelectedTag;

            if (objTag != null)
            {
                theItem = objTag as AllocationItem;

                if (dclAmount > Math.Abs(theItem.Invoice.Outstanding) - theItem.AmountAllocated)
                {
                    MessageBox.Show(Properties.Resources.CREDIT_AMOUNT_MORE_THAN_CREDIT_NOTE, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                if (dclAmount > dclTotal)
                {
                    theResult = MessageBox.Show(Properties.Resources.CREDIT_AMOUNT_MORE_THAN_OUTSTANDING, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (theResult == DialogResult.Yes)
                        AddCredit(dclTotal);
                }
                else
                    AddCredit(dclAmount);
            }

        }

        /// <summary>
        /// BuildForm creates new zeroed items, so every allocation not yet confirmed with OK is
        /// lost.
        /// </summary>
        private void buttonResetCredit_Click(object sender, System.EventArgs e)
        {
            //return the value to the original
            BuildForm();
        }

        private void ShowHelpTopic(object sender, System.EventArgs e)
        {
            // Opens a fixed topic in the compiled help file.
            Help.ShowHelp(null, "sliqhelp.chm", HelpNavigator.TopicId, "1716");
        }
        #endregion

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are disposed, and only when called from Dispose rather than
            // the finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }


            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Besides layout, wires the handlers for OK, Add Credit, Reset and row clicks; Cancel has
        /// no handler and closes through its DialogResult.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreditNoteAllocationForm));
            this.labelTotalAmountOutstanding = new System.Windows.Forms.Label();
            this.labelTotalAmount = new System.Windows.Forms.Label();
            this.labelTotalTitle = new System.Windows.Forms.Label();
            this.labelAmountOutstanding = new System.Windows.Forms.Label();
            this.labelInvoiceNumber = new System.Windows.Forms.Label();
            this.labelInvoiceNumberTitle = new System.Windows.Forms.Label();
            this.groupBoxInvoiceDetails = new System.Windows.Forms.GroupBox();
            this.labelCustomerNameTitle = new System.Windows.Forms.Label();
            this.labelCustomerName = new System.Windows.Forms.Label();
            this.labelPaymentAmount = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.roundPanel4 = new TaskPanelLibrary.RoundPanel();
            this.buttonResetCredit = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.DataListViewCredits = new SimpleDataListView();
            this.labelTotalCredit = new System.Windows.Forms.Label();
            this.textBoxPayment = new CNumericTextBoxWithDecimalPlaces();
            this.buttonAddCredit = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxInvoiceDetails.SuspendLayout();
            this.roundPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTotalAmountOutstanding
            // 
            this.labelTotalAmountOutstanding.AutoSize = true;
            this.labelTotalAmountOutstanding.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTotalAmountOutstanding.ForeColor = System.Drawing.Color.Red;
            this.labelTotalAmountOutstanding.Location = new System.Drawing.Point(140, 78);
            this.labelTotalAmountOutstanding.Name = "labelTotalAmountOutstanding";
            this.labelTotalAmountOutstanding.Size = new System.Drawing.Size(35, 13);
            this.labelTotalAmountOutstanding.TabIndex = 53;
            this.labelTotalAmountOutstanding.Text = "label1";
            // 
            // labelTotalAmount
            // 
            this.labelTotalAmount.AutoSize = true;
            this.labelTotalAmount.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTotalAmount.Location = new System.Drawing.Point(140, 59);
            this.labelTotalAmount.Name = "labelTotalAmount";
            this.labelTotalAmount.Size = new System.Drawing.Size(35, 13);
            this.labelTotalAmount.TabIndex = 52;
            this.labelTotalAmount.Text = "label1";
            // 
            // labelTotalTitle
            // 
            this.labelTotalTitle.AutoSize = true;
            this.labelTotalTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTotalTitle.Location = new System.Drawing.Point(9, 59);
            this.labelTotalTitle.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelTotalTitle.Name = "labelTotalTitle";
            this.labelTotalTitle.Size = new System.Drawing.Size(87, 13);
            this.labelTotalTitle.TabIndex = 51;
            this.labelTotalTitle.Text = "Total Amount:";
            // 
            // labelAmountOutstanding
            // 
            this.labelAmountOutstanding.AutoSize = true;
            this.labelAmountOutstanding.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAmountOutstanding.ForeColor = System.Drawing.Color.Red;
            this.labelAmountOutstanding.Location = new System.Drawing.Point(9, 78);
            this.labelAmountOutstanding.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelAmountOutstanding.Name = "labelAmountOutstanding";
            this.labelAmountOutstanding.Size = new System.Drawing.Size(127, 13);
            this.labelAmountOutstanding.TabIndex = 50;
            this.labelAmountOutstanding.Text = "Amount Outstanding:";
            // 
            // labelInvoiceNumber
            // 
            this.labelInvoiceNumber.AutoSize = true;
            this.labelInvoiceNumber.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInvoiceNumber.Location = new System.Drawing.Point(140, 40);
            this.labelInvoiceNumber.Name = "labelInvoiceNumber";
            this.labelInvoiceNumber.Size = new System.Drawing.Size(35, 13);
            this.labelInvoiceNumber.TabIndex = 55;
            this.labelInvoiceNumber.Text = "label1";
            // 
            // labelInvoiceNumberTitle
            // 
            this.labelInvoiceNumberTitle.AutoSize = true;
            this.labelInvoiceNumberTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInvoiceNumberTitle.Location = new System.Drawing.Point(9, 40);
            this.labelInvoiceNumberTitle.Name = "labelInvoiceNumberTitle";
            this.labelInvoiceNumberTitle.Size = new System.Drawing.Size(99, 13);
            this.labelInvoiceNumberTitle.TabIndex = 54;
            this.labelInvoiceNumberTitle.Text = "Invoice Number:";
            // 
            // groupBoxInvoiceDetails
            // 
            this.groupBoxInvoiceDetails.Controls.Add(this.labelCustomerNameTitle);
            this.groupBoxInvoiceDetails.Controls.Add(this.labelCustomerName);
            this.groupBoxInvoiceDetails.Controls.Add(this.labelInvoiceNumber);
            this.groupBoxInvoiceDetails.Controls.Add(this.labelInvoiceNumberTitle);
            this.groupBoxInvoiceDetails.Controls.Add(this.labelAmountOutstanding);
            this.groupBoxInvoiceDetails.Controls.Add(this.labelTotalAmountOutstanding);
            this.groupBoxInvoiceDetails.Controls.Add(this.labelTotalTitle);
            this.groupBoxInvoiceDetails.Controls.Add(this.labelTotalAmount);
            this.groupBoxInvoiceDetails.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxInvoiceDetails.ForeColor = System.Drawing.Color.Black;
            this.groupBoxInvoiceDetails.Location = new System.Drawing.Point(12, 8);
            this.groupBoxInvoiceDetails.Name = "groupBoxInvoiceDetails";
            this.groupBoxInvoiceDetails.Size = new System.Drawing.Size(607, 104);
            this.groupBoxInvoiceDetails.TabIndex = 56;
            this.groupBoxInvoiceDetails.TabStop = false;
            this.groupBoxInvoiceDetails.Text = "Invoice Details";
            // 
            // labelCustomerNameTitle
            // 
            this.labelCustomerNameTitle.AutoSize = true;
            this.labelCustomerNameTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCustomerNameTitle.Location = new System.Drawing.Point(9, 22);
            this.labelCustomerNameTitle.Name = "label8";
            this.labelCustomerNameTitle.Size = new System.Drawing.Size(65, 13);
            this.labelCustomerNameTitle.TabIndex = 56;
            this.labelCustomerNameTitle.Text = "Customer:";
            // 
            // labelCustomerName
            // 
            this.labelCustomerName.AutoSize = true;
            this.labelCustomerName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCustomerName.Location = new System.Drawing.Point(140, 22);
            this.labelCustomerName.Name = "labelCustomerName";
            this.labelCustomerName.Size = new System.Drawing.Size(35, 13);
            this.labelCustomerName.TabIndex = 57;
            this.labelCustomerName.Text = "label1";
            // 
            // labelPaymentAmount
            // 
            this.labelPaymentAmount.AutoSize = true;
            this.labelPaymentAmount.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPaymentAmount.Location = new System.Drawing.Point(12, 267);
            this.labelPaymentAmount.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelPaymentAmount.Name = "labelPaymentAmount";
            this.labelPaymentAmount.Size = new System.Drawing.Size(184, 13);
            this.labelPaymentAmount.TabIndex = 58;
            this.labelPaymentAmount.Text = "Enter/ Check Credit to Allocate:";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCancel.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancel.Image")));
            this.buttonCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonCancel.Location = new System.Drawing.Point(559, 349);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(82, 28);
            this.buttonCancel.TabIndex = 88;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonOK.Image = ((System.Drawing.Image)(resources.GetObject("buttonOK.Image")));
            this.buttonOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonOK.Location = new System.Drawing.Point(471, 349);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(82, 28);
            this.buttonOK.TabIndex = 87;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // roundPanel4
            // 
            this.roundPanel4.BackColor = System.Drawing.Color.Transparent;
            this.roundPanel4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(178)))), ((int)(((byte)(227)))));
            this.roundPanel4.BorderWidth = 1;
            this.roundPanel4.Controls.Add(this.groupBoxInvoiceDetails);
            this.roundPanel4.Controls.Add(this.buttonResetCredit);
            this.roundPanel4.Controls.Add(this.label2);
            this.roundPanel4.Controls.Add(this.DataListViewCredits);
            this.roundPanel4.Controls.Add(this.labelTotalCredit);
            this.roundPanel4.Controls.Add(this.textBoxPayment);
            this.roundPanel4.Controls.Add(this.labelPaymentAmount);
            this.roundPanel4.Controls.Add(this.buttonAddCredit);
            this.roundPanel4.Controls.Add(this.label1);
            this.roundPanel4.FillColor = System.Drawing.Color.White;
            this.roundPanel4.Location = new System.Drawing.Point(8, 9);
            this.roundPanel4.Name = "roundPanel4";
            this.roundPanel4.Radius = 3;
            this.roundPanel4.RoundBottom = true;
            this.roundPanel4.Shadow = false;
            this.roundPanel4.ShadowColor = System.Drawing.Color.Black;
            this.roundPanel4.ShadowWidth = 10;
            this.roundPanel4.Size = new System.Drawing.Size(633, 334);
            this.roundPanel4.TabIndex = 99;
            // 
            // buttonResetCredit
            // 
            this.buttonResetCredit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonResetCredit.Image = Properties.Resources.reload_24_hot;
            this.buttonResetCredit.Location = new System.Drawing.Point(530, 267);
            this.buttonResetCredit.Name = "buttonResetCredit";
            this.buttonResetCredit.Size = new System.Drawing.Size(89, 55);
            this.buttonResetCredit.TabIndex = 98;
            this.buttonResetCredit.Text = "Reset Credit";
            this.buttonResetCredit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonResetCredit.UseVisualStyleBackColor = true;
            this.buttonResetCredit.Click += new System.EventHandler(this.buttonResetCredit_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(309, 289);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(132, 13);
            this.label2.TabIndex = 99;
            this.label2.Text = "Total Credit Allocated:";
            // 
            // DataListViewCredits
            // 
            this.DataListViewCredits.AllowMultiSelect = false;
            this.DataListViewCredits.BackColor = System.Drawing.Color.White;
            this.DataListViewCredits.BlockEvents = false;
            this.DataListViewCredits.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DataListViewCredits.Location = new System.Drawing.Point(15, 152);
            this.DataListViewCredits.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.DataListViewCredits.Name = "DataListViewCredits";
            this.DataListViewCredits.SelectedIndex = -1;
            this.DataListViewCredits.Size = new System.Drawing.Size(604, 109);
            this.DataListViewCredits.TabIndex = 10;
            this.DataListViewCredits.RowClickedEvent += new SimpleDataListView.RowClicked(this.RowClicked);
            // 
            // labelTotalCredit
            // 
            this.labelTotalCredit.AutoSize = true;
            this.labelTotalCredit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTotalCredit.Location = new System.Drawing.Point(439, 289);
            this.labelTotalCredit.Name = "labelTotalCredit";
            this.labelTotalCredit.Size = new System.Drawing.Size(35, 13);
            this.labelTotalCredit.TabIndex = 100;
            this.labelTotalCredit.Text = "label1";
            // 
            // textBoxPayment
            // 
            this.textBoxPayment.AllowPercentages = false;
            this.textBoxPayment.DecimalPlaces = 2;
            this.textBoxPayment.DefaultValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.textBoxPayment.DesiredMinDPs = -1;
            this.textBoxPayment.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxPayment.InnerBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBoxPayment.Location = new System.Drawing.Point(15, 289);
            this.textBoxPayment.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxPayment.MaxValue = 2000000000D;
            this.textBoxPayment.MinValue = 0D;
            this.textBoxPayment.Name = "textBoxPayment";
            this.textBoxPayment.ReadOnly = false;
            this.textBoxPayment.Signed = false;
            this.textBoxPayment.Size = new System.Drawing.Size(121, 22);
            this.textBoxPayment.TabIndex = 0;
            this.textBoxPayment.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.textBoxPayment.TheBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBoxPayment.Value = "1.00";
            this.textBoxPayment.ValueAsNumber = new decimal(new int[] {
            100,
            0,
            0,
            131072});
            // 
            // buttonAddCredit
            // 
            this.buttonAddCredit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAddCredit.Image = ((System.Drawing.Image)(resources.GetObject("buttonAddCredit.Image")));
            this.buttonAddCredit.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonAddCredit.Location = new System.Drawing.Point(204, 267);
            this.buttonAddCredit.Name = "buttonAddCredit";
            this.buttonAddCredit.Size = new System.Drawing.Size(75, 55);
            this.buttonAddCredit.TabIndex = 97;
            this.buttonAddCredit.Text = "Add Credit";
            this.buttonAddCredit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonAddCredit.UseVisualStyleBackColor = true;
            this.buttonAddCredit.Click += new System.EventHandler(this.buttonAddCredit_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 119);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(607, 30);
            this.label1.TabIndex = 55;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // CreditNoteAllocationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(652, 384);
            this.Controls.Add(this.roundPanel4);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreditNoteAllocationForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Allocate Credit Payments to an Invoice";
            this.groupBoxInvoiceDetails.ResumeLayout(false);
            this.groupBoxInvoiceDetails.PerformLayout();
            this.roundPanel4.ResumeLayout(false);
            this.roundPanel4.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Row tag that pairs a credit note with the amount allocated from it in this session; it
        /// lives only until BuildList runs again.
        /// </summary>
        private class AllocationItem
        {
            CInvoiceData m_Invoice;
            decimal m_dclAmountAllocated;

            public AllocationItem() { }

            public decimal AmountAllocated { get { return m_dclAmountAllocated; } set { m_dclAmountAllocated = value; } }
            public CInvoiceData Invoice { get { return m_Invoice; } set { m_Invoice = value; } }
        }

    }
}
