/*
 * A Windows Forms control that loads one customer record into editable fields, writes edits back
 * into that same record, checks that the company name and account number are unique, and lists the
 * customer's unpaid invoices and credit notes as of a chosen statement date. A caller assigns
 * Data. The setter fills the fields with _suppress set, so the fill does not count as an edit,
 * then builds the statement list. Later typing sets Updated. Leaving the name or account box runs
 * FieldsOK and may raise CustomerUpdated. Reading Data copies the fields into the record and
 * clears Updated. The statement's selected invoice lives in _SelectedInvoiceData and is announced
 * through InvoiceSelectionChanged.
 */
namespace DalnoTra
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using TaskPanelLibrary;

    /// <summary>
    /// Edits one customer's details and shows an unpaid-invoice statement up to a chosen date. Set
    /// DataAccess and Statements before assigning Data.
    /// </summary>
    public class CustomerEditControl : UserControl
    {
        /// <summary>
        /// Raised through InvokeCustomerUpdated only when a Validating handler accepts a name or
        /// account number that differs from the loaded one. Ordinary typing in other fields never
        /// raises it.
        /// </summary>
        public event CustomerUpdatedHandler CustomerUpdated;

        /// <summary>
        /// Raised at the end of every ShowInvoices call, on every row click and on every tab
        /// change. It carries no arguments, so handlers read SelectedInvoice, Invoice or
        /// InvoicesVisible themselves.
        /// </summary>
        public event InvoiceSelectionChangedHandler InvoiceSelectionChanged;

        /// <summary>
        /// Raised from the list's row double-click only, and only when the row has an invoice tag.
        /// </summary>
        public event InvoiceDoubleClickedHandler InvoiceDoubleClicked;

        public event InvoiceUpdatedHandler InvoiceUpdated;

        public delegate void CustomerUpdatedHandler();

        public delegate void InvoiceDoubleClickedHandler();

        public delegate void InvoiceSelectionChangedHandler();

        public delegate void InvoiceUpdatedHandler(CInvoiceData Invoice);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CustomerEditControl()
        {
            // The designer fills several boxes with placeholder text here. Those changes do not
            // set Updated because _suppress starts true.
            this.InitializeComponent();
        }

        /// <summary>
        /// Set to true by OnDataChanged, by a payment-term selection and by InvokeCustomerUpdated.
        /// Cleared by both the Data getter and the Data setter. Setting it here raises no event.
        /// </summary>
        public bool Updated
        {
            get
            {
                return this._Updated;
            }
            set
            {
                this._Updated = value;
            }
        }

        /// <summary>
        /// When this is null, the Data setter leaves the fields untouched and both Validating
        /// handlers skip their checks. FieldsOK and the title save in the Data getter use it
        /// directly, so they need it set.
        /// </summary>
        public CDataAccess DataAccess
        {
            get
            {
                return this._DataAccess;
            }
            set
            {
                this._DataAccess = value;
            }
        }

        /// <summary>
        /// When this is null, ShowInvoices only clears the list. It adds no columns, leaves the
        /// balance labels as they were and selects no invoice.
        /// </summary>
        public CCustomerStatementData Statements
        {
            get
            {
                return this._CustomerStatements;
            }
            set
            {
                this._CustomerStatements = value;
            }
        }

        /// <summary>
        /// Compares the stored name with the trimmed text using culture-sensitive comparison. It
        /// needs a customer to have been loaded through Data.
        /// </summary>
        public bool NameDifferent
        {
            get
            {
                // The stored name is compared untrimmed with the trimmed text. For example, a
                // stored "Acme " loads into the box, EditedName returns "Acme", and the result is
                // true even though the user changed nothing.
                return this._CurrentCustomerData.CompanyName.CompareTo(this.EditedName) != 0;
            }
        }

        public string EditedName
        {
            get
            {
                return this.textBoxCompanyName.Text.Trim();
            }
        }

        public CInvoiceData Invoice
        {
            get
            {
                // Reads the list's current selection. SelectedInvoice instead returns the invoice
                // tracked from row clicks and the last refresh.
                return this.UnpaidInvoicesList.SelectedTag as CInvoiceData;
            }
            set
            {
                // This only selects the matching row. The setter itself neither changes
                // SelectedInvoice nor raises InvoiceSelectionChanged.
                this.UnpaidInvoicesList.SelectItemWithTag(value);
            }
        }

        public CCustomerData Data
        {
            // This getter has side effects. It writes the trimmed field values into the same
            // customer object that was passed to the setter, saves the title list if it was
            // edited, and clears Updated, even when no customer is loaded.
            get
            {
                if (this._CurrentCustomerData != null)
                {
                    this._CurrentCustomerData.AccountNumber = this.textBoxCustomerNumber.Text.Trim();
                    this._CurrentCustomerData.CompanyName = this.textBoxCompanyName.Text.Trim();
                    this._CurrentCustomerData.Address = this.textBoxAddress.Text.Trim();
                    this._CurrentCustomerData.DeliveryAddress = this.textBoxDeliveryAddress.Text.Trim();
                    // Payment term and title come from their selector controls, not from text
                    // boxes, so they are not trimmed.
                    this._CurrentCustomerData.PaymentTerm = this.paymentTermSelectorControl.Value;
                    this._CurrentCustomerData.Title = this.listValuesTitle.Value;
                    List<string> titles = this.listValuesTitle.ValuesHaveBeenUpdated();
                    if (titles != null)
                    {
                        CListValues listValues = new CListValues(this._DataAccess, "ListValues", "Titles");
                        // The title drop-down's values are written back only when the user changed
                        // the list.
                        listValues.SetValues(titles);
                    }
                    this._CurrentCustomerData.FirstName = this.textBoxFirstName.Text.Trim();
                    this._CurrentCustomerData.LastName = this.textBoxLastName.Text.Trim();
                    this._CurrentCustomerData.PhoneNumber = this.textBoxPhoneNumber.Text.Trim();
                    this._CurrentCustomerData.FaxNumber = this.textBoxFaxNumber.Text.Trim();
                    this._CurrentCustomerData.EmailAddress = this.textBoxEmailAddress.Text.Trim();
                    this._CurrentCustomerData.Website = this.textBoxWebsite.Text.Trim();
                    // Notes are the only text stored without trimming, so leading and trailing
                    // blank lines survive.
                    this._CurrentCustomerData.Notes = this.textBoxNotes.Text;
                    this._CurrentCustomerData.TaxNumber = this.textBoxTaxNumber.Text.Trim();
                }
                // Every read clears the flag. A caller that reads Data only to inspect it also
                // loses the record of unsaved edits.
                this._Updated = false;
                return this._CurrentCustomerData;
            }
            set
            {
                // While this is true, the TextChanged and ValueChanged handlers fired by filling
                // the fields do not mark the customer as updated. It must be reset at the end, or
                // later edits are ignored.
                this._suppress = true;
                // Cleared before the DataAccess check. SelectedInvoice is therefore null after any
                // load that skips ShowInvoices.
                this._SelectedInvoiceData = null;
                bool newCustomer = false;
                // A null value starts a blank customer and disables the whole control until a real
                // customer is loaded.
                if (value == null)
                {
                    // The blank record is created with whatever _DataAccess currently holds, which
                    // may be null.
                    this._CurrentCustomerData = new CCustomerData(this._DataAccess);
                    newCustomer = true;
                }
                else
                {
                    this._CurrentCustomerData = value;
                }
                // Without a data access object the fields keep their previous contents and the
                // invoice list is not refreshed.
                if (this._DataAccess != null)
                {
                    this.textBoxCompanyName.Text = this._CurrentCustomerData.CompanyName;
                    // OldName and OldAccountNumber are the values FieldsOK restores when a check
                    // fails. They are also the values the Validating handlers compare against to
                    // decide whether to raise CustomerUpdated.
                    this.OldName = this.textBoxCompanyName.Text;
                    this.textBoxAddress.Text = this._CurrentCustomerData.Address;
                    this.textBoxDeliveryAddress.Text = this._CurrentCustomerData.DeliveryAddress;
                    CListValues listValues = new CListValues(this._DataAccess, "ListValues", "Titles");
                    // The title drop-down is refilled from the stored title list on every load,
                    // with the customer's current title chosen.
                    this.listValuesTitle.SetItems(listValues.Values, this._CurrentCustomerData.Title);
                    this.textBoxCustomerNumber.Text = this._CurrentCustomerData.AccountNumber;
                    this.OldAccountNumber = this._CurrentCustomerData.AccountNumber;
                    this.textBoxFirstName.Text = this._CurrentCustomerData.FirstName;
                    this.textBoxLastName.Text = this._CurrentCustomerData.LastName;
                    // The payment-term choices are reloaded from the data access object on every
                    // load, and the customer's own term is preselected.
                    this.paymentTermSelectorControl.SetItems(this._DataAccess, this._CurrentCustomerData.PaymentTerm);
                    this.textBoxPhoneNumber.Text = this._CurrentCustomerData.PhoneNumber;
                    this.textBoxFaxNumber.Text = this._CurrentCustomerData.FaxNumber;
                    this.textBoxEmailAddress.Text = this._CurrentCustomerData.EmailAddress;
                    this.textBoxWebsite.Text = this._CurrentCustomerData.Website;
                    this.textBoxNotes.Text = this._CurrentCustomerData.Notes;
                    // The handler is detached while the stored date is loaded. Otherwise it would
                    // write the date back and run ShowInvoices once here, and ShowInvoices runs
                    // again below after the other fields are filled.
                    this.dateTimePickerStatement.ValueChanged -= new EventHandler(this.Statement_DateChanged);
                    this.dateTimePickerStatement.Value = this._CurrentCustomerData.StatementDate;
                    this.dateTimePickerStatement.ValueChanged += new EventHandler(this.Statement_DateChanged);
                    this.textBoxTaxNumber.Text = this._CurrentCustomerData.TaxNumber;
                    // The label becomes the configured tax name, a space and the NUMBER resource
                    // text. This replaces the designer text shown before the first load.
                    this.labelTaxNumberTitle.Text = this._DataAccess.ControlData.TaxName + " " + Properties.Resources.NUMBER;
                    // The picker already holds the customer's StatementDate here, so the list
                    // reflects that date and not the picker's previous value.
                    this.ShowInvoices();
                }
                // This runs even when DataAccess is null and the fields were not refilled.
                this.Enabled = !newCustomer;
                this._Updated = false;
                this._suppress = false;
            }
        }

        /// <summary>
        /// Null until a statement with at least one invoice is shown, or after a click on a row
        /// with no tag.
        /// </summary>
        public CInvoiceData SelectedInvoice
        {
            get
            {
                return this._SelectedInvoiceData;
            }
        }

        /// <summary>
        /// True only when the statement tab is in front and the list has at least one row.
        /// </summary>
        public bool InvoicesVisible
        {
            get
            {
                return (this.flatTabControlCustomer.SelectedTab == this.tabPageInvoices) && (this.UnpaidInvoicesList.Count > 0);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three tabs: customer details, the statement with its date picker and list, and
        /// notes. Every text box's TextChanged and the title's ValueChanged go to OnDataChanged,
        /// and the payment term goes to its own handler. Only the name and account boxes get
        /// Validating handlers. The picker's ValueChanged is wired here, and the Data setter
        /// detaches and reattaches it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CustomerEditControl));
            this.imageList1 = new ImageList(this.components);
            this.toolTip = new C1.Win.C1SuperTooltip.C1SuperTooltip(this.components);
            this.pictureBox7 = new PictureBox();
            this.flatTabControlCustomer = new FlatTabControl();
            this.tabPageDetails = new TabPage();
            this.roundPanel3 = new RoundPanel();
            this.listValuesTitle = new ListValuesControl();
            this.label6 = new Label();
            this.textBoxCustomerNumber = new TextBox();
            this.textBoxFirstName = new TextBox();
            this.label4 = new Label();
            this.label3 = new Label();
            this.textBoxTaxNumber = new TextBox();
            this.labelTaxNumberTitle = new Label();
            this.labelCustomerName = new Label();
            this.labelDeliveryAddress = new Label();
            this.textBoxWebsite = new TextBox();
            this.textBoxAddress = new TextBox();
            this.labelEmailAddress = new Label();
            this.textBoxFaxNumber = new TextBox();
            this.textBoxLastName = new TextBox();
            this.textBoxCompanyName = new TextBox();
            this.labelWeb = new Label();
            this.labelContactName = new Label();
            this.labelAddress = new Label();
            this.textBoxPhoneNumber = new TextBox();
            this.textBoxEmailAddress = new TextBox();
            this.labelPaymentTerm = new Label();
            this.labelPhoneNumber = new Label();
            this.labelFaxNumber = new Label();
            this.paymentTermSelectorControl = new PaymentTermSelectorControl();
            this.textBoxDeliveryAddress = new TextBox();
            this.tabPageInvoices = new TabPage();
            this.UnpaidInvoicesList = new SimpleDataListView();
            this.roundPanel2 = new RoundPanel();
            this.labelDue = new Label();
            this.label1 = new Label();
            this.label5 = new Label();
            this.labelOutstanding = new Label();
            this.dateTimePickerStatement = new DateTimePicker();
            this.label2 = new Label();
            this.tabPageCustomer = new TabPage();
            this.splitContainer1 = new SplitContainer();
            this.textBoxNotes = new TextBox();
            ((ISupportInitialize)this.pictureBox7).BeginInit();
            this.flatTabControlCustomer.SuspendLayout();
            this.tabPageDetails.SuspendLayout();
            this.roundPanel3.SuspendLayout();
            this.tabPageInvoices.SuspendLayout();
            this.roundPanel2.SuspendLayout();
            this.tabPageCustomer.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            base.SuspendLayout();
            this.imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "activity_16_hot.png");
            this.imageList1.Images.SetKeyName(1, "accounting_book_16_hot.png");
            this.toolTip.AutoPopDelay = 10000;
            this.toolTip.Font = new Font("Tahoma", 8f);
            this.toolTip.IsBalloon = true;
            this.pictureBox7.Image = Properties.Resources.info_16;
            this.pictureBox7.Location = new Point(3, 5);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new Size(21, 22);
            this.pictureBox7.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBox7.TabIndex = 115;
            this.pictureBox7.TabStop = false;
            this.toolTip.SetToolTip(this.pictureBox7, resources.GetString("pictureBox7.ToolTip"));
            this.flatTabControlCustomer.Controls.Add(this.tabPageDetails);
            this.flatTabControlCustomer.Controls.Add(this.tabPageInvoices);
            this.flatTabControlCustomer.Controls.Add(this.tabPageCustomer);
            this.flatTabControlCustomer.Dock = DockStyle.Fill;
            this.flatTabControlCustomer.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.flatTabControlCustomer.Location = new Point(0, 0);
            this.flatTabControlCustomer.myBackColor = Color.FromArgb(136, 170, 215);
            this.flatTabControlCustomer.Name = "flatTabControlCustomer";
            this.flatTabControlCustomer.SelectedIndex = 0;
            this.flatTabControlCustomer.Size = new Size(819, 256);
            this.flatTabControlCustomer.TabIndex = 83;
            this.flatTabControlCustomer.Enter += new EventHandler(this.FlatTabControlCustomer_Enter);
            this.flatTabControlCustomer.SelectedIndexChanged += new EventHandler(this.FlatTabControlCustomer_SelectedIndexChanged);
            this.tabPageDetails.BackColor = Color.FromArgb(0xd4, 0xe4, 0xf3);
            this.tabPageDetails.Controls.Add(this.roundPanel3);
            this.tabPageDetails.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.tabPageDetails.Location = new Point(4, 0x19);
            this.tabPageDetails.Name = "tabPageDetails";
            this.tabPageDetails.Padding = new Padding(5);
            this.tabPageDetails.Size = new Size(811, 227);
            this.tabPageDetails.TabIndex = 0;
            this.tabPageDetails.Text = "Customer Details";
            this.roundPanel3.BackColor = Color.Transparent;
            this.roundPanel3.BorderColor = Color.FromArgb(0x8d, 0xb2, 0xe3);
            this.roundPanel3.BorderWidth = 1;
            this.roundPanel3.Controls.Add(this.listValuesTitle);
            this.roundPanel3.Controls.Add(this.label6);
            this.roundPanel3.Controls.Add(this.textBoxCustomerNumber);
            this.roundPanel3.Controls.Add(this.textBoxFirstName);
            this.roundPanel3.Controls.Add(this.label4);
            this.roundPanel3.Controls.Add(this.label3);
            this.roundPanel3.Controls.Add(this.textBoxTaxNumber);
            this.roundPanel3.Controls.Add(this.labelTaxNumberTitle);
            this.roundPanel3.Controls.Add(this.labelCustomerName);
            this.roundPanel3.Controls.Add(this.labelDeliveryAddress);
            this.roundPanel3.Controls.Add(this.textBoxWebsite);
            this.roundPanel3.Controls.Add(this.textBoxAddress);
            this.roundPanel3.Controls.Add(this.labelEmailAddress);
            this.roundPanel3.Controls.Add(this.textBoxFaxNumber);
            this.roundPanel3.Controls.Add(this.textBoxLastName);
            this.roundPanel3.Controls.Add(this.textBoxCompanyName);
            this.roundPanel3.Controls.Add(this.labelWeb);
            this.roundPanel3.Controls.Add(this.labelContactName);
            this.roundPanel3.Controls.Add(this.labelAddress);
            this.roundPanel3.Controls.Add(this.textBoxPhoneNumber);
            this.roundPanel3.Controls.Add(this.textBoxEmailAddress);
            this.roundPanel3.Controls.Add(this.labelPaymentTerm);
            this.roundPanel3.Controls.Add(this.labelPhoneNumber);
            this.roundPanel3.Controls.Add(this.labelFaxNumber);
            this.roundPanel3.Controls.Add(this.paymentTermSelectorControl);
            this.roundPanel3.Controls.Add(this.textBoxDeliveryAddress);
            this.roundPanel3.Dock = DockStyle.Fill;
            this.roundPanel3.FillColor = Color.White;
            this.roundPanel3.Location = new Point(5, 5);
            this.roundPanel3.Name = "roundPanel3";
            this.roundPanel3.Radius = 3;
            this.roundPanel3.RoundBottom = true;
            this.roundPanel3.Shadow = false;
            this.roundPanel3.ShadowColor = Color.Black;
            this.roundPanel3.ShadowWidth = 10;
            this.roundPanel3.Size = new Size(801, 217);
            this.roundPanel3.TabIndex = 93;
            this.listValuesTitle.Location = new Point(14, 106);
            this.listValuesTitle.Margin = new Padding(0);
            this.listValuesTitle.MaxLength = 50;
            this.listValuesTitle.Name = "listValuesTitle";
            this.listValuesTitle.Size = new Size(87, 21);
            this.listValuesTitle.TabIndex = 1;
            this.listValuesTitle.ValueChanged += new ListValuesControl.ValueChangedHandler(this.OnDataChanged);
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.label6.Location = new Point(11, 10);
            this.label6.Name = "label6";
            this.label6.Size = new Size(103, 13);
            this.label6.TabIndex = 40;
            this.label6.Text = "Account Number:";
            this.textBoxCustomerNumber.BackColor = Color.White;
            this.textBoxCustomerNumber.Font = new Font("Tahoma", 8.25f);
            this.textBoxCustomerNumber.ForeColor = Color.Black;
            this.textBoxCustomerNumber.Location = new Point(12, 26);
            this.textBoxCustomerNumber.MaxLength = 50;
            this.textBoxCustomerNumber.Name = "textBoxCustomerNumber";
            this.textBoxCustomerNumber.Size = new Size(166, 21);
            this.textBoxCustomerNumber.TabIndex = 39;
            this.textBoxCustomerNumber.TextChanged += new EventHandler(this.OnDataChanged);
            this.textBoxCustomerNumber.Validating += new CancelEventHandler(this.TextBoxCustomerNumber_Validating);
            this.textBoxFirstName.BackColor = Color.White;
            this.textBoxFirstName.Font = new Font("Tahoma", 8.25f);
            this.textBoxFirstName.ForeColor = Color.Black;
            this.textBoxFirstName.Location = new Point(114, 106);
            this.textBoxFirstName.MaxLength = 250;
            this.textBoxFirstName.Name = "textBoxFirstName";
            this.textBoxFirstName.Size = new Size(167, 21);
            this.textBoxFirstName.TabIndex = 2;
            this.textBoxFirstName.TextChanged += new EventHandler(this.OnDataChanged);
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
            this.label4.Location = new Point(111, 90);
            this.label4.Name = "label4";
            this.label4.Size = new Size(70, 13);
            this.label4.TabIndex = 38;
            this.label4.Text = "First Name:";
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
            this.label3.Location = new Point(9, 90);
            this.label3.Name = "label3";
            this.label3.Size = new Size(35, 13);
            this.label3.TabIndex = 36;
            this.label3.Text = "Title:";
            this.textBoxTaxNumber.BackColor = Color.White;
            this.textBoxTaxNumber.Font = new Font("Tahoma", 8.25f);
            this.textBoxTaxNumber.ForeColor = Color.Black;
            this.textBoxTaxNumber.Location = new Point(569, 188);
            this.textBoxTaxNumber.MaxLength = 0x28;
            this.textBoxTaxNumber.Name = "textBoxTaxNumber";
            this.textBoxTaxNumber.Size = new Size(0xdb, 0x15);
            this.textBoxTaxNumber.TabIndex = 11;
            this.textBoxTaxNumber.TextChanged += new EventHandler(this.OnDataChanged);
            this.labelTaxNumberTitle.AutoSize = true;
            this.labelTaxNumberTitle.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
            this.labelTaxNumberTitle.Location = new Point(566, 172);
            this.labelTaxNumberTitle.Name = "labelTaxNumberTitle";
            this.labelTaxNumberTitle.Size = new Size(79, 13);
            this.labelTaxNumberTitle.TabIndex = 34;
            this.labelTaxNumberTitle.Text = "VAT Number:";
            this.labelCustomerName.AutoSize = true;
            this.labelCustomerName.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.labelCustomerName.Location = new Point(9, 50);
            this.labelCustomerName.Name = "labelCustomerName";
            this.labelCustomerName.Size = new Size(100, 13);
            this.labelCustomerName.TabIndex = 1;
            this.labelCustomerName.Text = "Customer Name:";
            this.labelDeliveryAddress.AutoSize = true;
            this.labelDeliveryAddress.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
            this.labelDeliveryAddress.Location = new Point(566, 13);
            this.labelDeliveryAddress.Name = "labelDeliveryAddress";
            this.labelDeliveryAddress.Size = new Size(106, 13);
            this.labelDeliveryAddress.TabIndex = 32;
            this.labelDeliveryAddress.Text = "Delivery Address:";
            this.textBoxWebsite.BackColor = Color.White;
            this.textBoxWebsite.Font = new Font("Tahoma", 8.25f);
            this.textBoxWebsite.ForeColor = Color.Black;
            this.textBoxWebsite.Location = new Point(333, 188);
            this.textBoxWebsite.MaxLength = 250;
            this.textBoxWebsite.Name = "textBoxWebsite";
            this.textBoxWebsite.Size = new Size(0xdb, 0x15);
            this.textBoxWebsite.TabIndex = 8;
            this.textBoxWebsite.TextChanged += new EventHandler(this.OnDataChanged);
            this.textBoxAddress.AcceptsReturn = true;
            this.textBoxAddress.BackColor = Color.White;
            this.textBoxAddress.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.textBoxAddress.ForeColor = Color.Black;
            this.textBoxAddress.Location = new Point(333, 30);
            this.textBoxAddress.Multiline = true;
            this.textBoxAddress.Name = "textBoxAddress";
            this.textBoxAddress.Size = new Size(219, 98);
            this.textBoxAddress.TabIndex = 6;
            this.textBoxAddress.Text = "Building Name/ Number\r\nStreet Name\r\nTown\r\nCounty\r\nPostCode";
            this.textBoxAddress.TextChanged += new EventHandler(this.OnDataChanged);
            this.labelEmailAddress.AutoSize = true;
            this.labelEmailAddress.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
            this.labelEmailAddress.Location = new Point(332, 130);
            this.labelEmailAddress.Name = "labelEmailAddress";
            this.labelEmailAddress.Size = new Size(40, 13);
            this.labelEmailAddress.TabIndex = 23;
            this.labelEmailAddress.Text = "Email:";
            this.textBoxFaxNumber.BackColor = Color.White;
            this.textBoxFaxNumber.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.textBoxFaxNumber.ForeColor = Color.Black;
            this.textBoxFaxNumber.Location = new Point(151, 188);
            this.textBoxFaxNumber.MaxLength = 0x48;
            this.textBoxFaxNumber.Name = "textBoxFaxNumber";
            this.textBoxFaxNumber.Size = new Size(130, 0x15);
            this.textBoxFaxNumber.TabIndex = 5;
            this.textBoxFaxNumber.TextChanged += new EventHandler(this.OnDataChanged);
            this.textBoxLastName.BackColor = Color.White;
            this.textBoxLastName.Font = new Font("Tahoma", 8.25f);
            this.textBoxLastName.ForeColor = Color.Black;
            this.textBoxLastName.Location = new Point(12, 147);
            this.textBoxLastName.MaxLength = 250;
            this.textBoxLastName.Name = "textBoxLastName";
            this.textBoxLastName.Size = new Size(269, 21);
            this.textBoxLastName.TabIndex = 3;
            this.textBoxLastName.TextChanged += new EventHandler(this.OnDataChanged);
            this.textBoxCompanyName.BackColor = Color.White;
            this.textBoxCompanyName.Font = new Font("Tahoma", 8.25f);
            this.textBoxCompanyName.ForeColor = Color.Black;
            this.textBoxCompanyName.Location = new Point(12, 66);
            this.textBoxCompanyName.MaxLength = 250;
            this.textBoxCompanyName.Name = "textBoxCompanyName";
            this.textBoxCompanyName.Size = new Size(303, 21);
            this.textBoxCompanyName.TabIndex = 0;
            this.textBoxCompanyName.TextChanged += new EventHandler(this.OnDataChanged);
            this.textBoxCompanyName.Validating += new CancelEventHandler(this.TextBoxCompanyName_Validating);
            this.labelWeb.AutoSize = true;
            this.labelWeb.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
            this.labelWeb.Location = new Point(330, 171);
            this.labelWeb.Name = "labelWeb";
            this.labelWeb.Size = new Size(0x38, 13);
            this.labelWeb.TabIndex = 31;
            this.labelWeb.Text = "Website:";
            this.labelContactName.AutoSize = true;
            this.labelContactName.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
            this.labelContactName.Location = new Point(11, 130);
            this.labelContactName.Name = "labelContactName";
            this.labelContactName.Size = new Size(69, 13);
            this.labelContactName.TabIndex = 13;
            this.labelContactName.Text = "Last Name:";
            this.labelAddress.AutoSize = true;
            this.labelAddress.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
            this.labelAddress.Location = new Point(330, 14);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Size = new Size(101, 13);
            this.labelAddress.TabIndex = 9;
            this.labelAddress.Text = "Invoice Address:";
            this.textBoxPhoneNumber.BackColor = Color.White;
            this.textBoxPhoneNumber.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.textBoxPhoneNumber.ForeColor = Color.Black;
            this.textBoxPhoneNumber.Location = new Point(12, 188);
            this.textBoxPhoneNumber.MaxLength = 0x48;
            this.textBoxPhoneNumber.Name = "textBoxPhoneNumber";
            this.textBoxPhoneNumber.Size = new Size(130, 0x15);
            this.textBoxPhoneNumber.TabIndex = 4;
            this.textBoxPhoneNumber.TextChanged += new EventHandler(this.OnDataChanged);
            this.textBoxEmailAddress.BackColor = Color.White;
            this.textBoxEmailAddress.Font = new Font("Tahoma", 8.25f);
            this.textBoxEmailAddress.ForeColor = Color.Black;
            this.textBoxEmailAddress.Location = new Point(333, 147);
            this.textBoxEmailAddress.MaxLength = 250;
            this.textBoxEmailAddress.Name = "textBoxEmailAddress";
            this.textBoxEmailAddress.Size = new Size(219, 21);
            this.textBoxEmailAddress.TabIndex = 7;
            this.textBoxEmailAddress.TextChanged += new EventHandler(this.OnDataChanged);
            this.labelPaymentTerm.AutoSize = true;
            this.labelPaymentTerm.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
            this.labelPaymentTerm.Location = new Point(566, 131);
            this.labelPaymentTerm.Name = "labelPaymentTerm";
            this.labelPaymentTerm.Size = new Size(101, 13);
            this.labelPaymentTerm.TabIndex = 28;
            this.labelPaymentTerm.Text = "Standard Terms:";
            this.labelPhoneNumber.AutoSize = true;
            this.labelPhoneNumber.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
            this.labelPhoneNumber.Location = new Point(9, 0xac);
            this.labelPhoneNumber.Name = "labelPhoneNumber";
            this.labelPhoneNumber.Size = new Size(0x1b, 13);
            this.labelPhoneNumber.TabIndex = 19;
            this.labelPhoneNumber.Text = "Tel:";
            this.labelFaxNumber.AutoSize = true;
            this.labelFaxNumber.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.labelFaxNumber.Location = new Point(148, 172);
            this.labelFaxNumber.Name = "labelFaxNumber";
            this.labelFaxNumber.Size = new Size(30, 13);
            this.labelFaxNumber.TabIndex = 21;
            this.labelFaxNumber.Text = "Fax:";
            this.paymentTermSelectorControl.Font = new Font("Tahoma", 8.25f);
            this.paymentTermSelectorControl.Location = new Point(569, 147);
            this.paymentTermSelectorControl.Margin = new Padding(0);
            this.paymentTermSelectorControl.Name = "paymentTermSelectorControl";
            this.paymentTermSelectorControl.Size = new Size(219, 25);
            this.paymentTermSelectorControl.TabIndex = 10;
            this.paymentTermSelectorControl.PaymentTermSelected += new PaymentTermSelectorControl.PaymentTermSelectedHandler(this.paymentTermSelectorControl_PaymentTermSelected);
            this.textBoxDeliveryAddress.AcceptsReturn = true;
            this.textBoxDeliveryAddress.BackColor = Color.White;
            this.textBoxDeliveryAddress.Font = new Font("Tahoma", 8.25f);
            this.textBoxDeliveryAddress.ForeColor = Color.Black;
            this.textBoxDeliveryAddress.Location = new Point(569, 30);
            this.textBoxDeliveryAddress.Multiline = true;
            this.textBoxDeliveryAddress.Name = "textBoxDeliveryAddress";
            this.textBoxDeliveryAddress.Size = new Size(219, 98);
            this.textBoxDeliveryAddress.TabIndex = 9;
            this.textBoxDeliveryAddress.Text = "Sample House,\r\nExampleton,\r\nCounty\r\nUK\r\nZZ1 1ZZ";
            this.textBoxDeliveryAddress.TextChanged += new EventHandler(this.OnDataChanged);
            this.tabPageInvoices.BackColor = Color.FromArgb(0xd4, 0xe4, 0xf3);
            this.tabPageInvoices.Controls.Add(this.UnpaidInvoicesList);
            this.tabPageInvoices.Controls.Add(this.roundPanel2);
            this.tabPageInvoices.Location = new Point(4, 0x19);
            this.tabPageInvoices.Name = "tabPageInvoices";
            this.tabPageInvoices.Padding = new Padding(5);
            this.tabPageInvoices.Size = new Size(192, 71);
            this.tabPageInvoices.TabIndex = 2;
            this.tabPageInvoices.Text = "Statement";
            this.UnpaidInvoicesList.AllowMultiSelect = false;
            this.UnpaidInvoicesList.BackColor = Color.Transparent;
            this.UnpaidInvoicesList.BlockEvents = false;
            this.UnpaidInvoicesList.Dock = DockStyle.Fill;
            this.UnpaidInvoicesList.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.UnpaidInvoicesList.Location = new Point(5, 0x2b);
            this.UnpaidInvoicesList.Margin = new Padding(4, 3, 4, 3);
            this.UnpaidInvoicesList.Name = "UnpaidInvoicesList";
            this.UnpaidInvoicesList.Padding = new Padding(0, 5, 0, 0);
            this.UnpaidInvoicesList.SelectedIndex = -1;
            this.UnpaidInvoicesList.Size = new Size(182, 23);
            this.UnpaidInvoicesList.TabIndex = 1;
            this.UnpaidInvoicesList.RowDoubleClickedEvent += new SimpleDataListView.RowDoubleClicked(this.UnpaidInvoicesList_RowDoubleClicked);
            this.UnpaidInvoicesList.RowClickedEvent += new SimpleDataListView.RowClicked(this.UnpaidInvoicesList_RowClicked);
            this.roundPanel2.BackColor = Color.Transparent;
            this.roundPanel2.BorderColor = Color.FromArgb(0x8d, 0xb2, 0xe3);
            this.roundPanel2.BorderWidth = 1;
            this.roundPanel2.Controls.Add(this.labelDue);
            this.roundPanel2.Controls.Add(this.label1);
            this.roundPanel2.Controls.Add(this.label5);
            this.roundPanel2.Controls.Add(this.labelOutstanding);
            this.roundPanel2.Controls.Add(this.dateTimePickerStatement);
            this.roundPanel2.Controls.Add(this.label2);
            this.roundPanel2.Dock = DockStyle.Top;
            this.roundPanel2.FillColor = Color.White;
            this.roundPanel2.Location = new Point(5, 5);
            this.roundPanel2.Margin = new Padding(0);
            this.roundPanel2.Name = "roundPanel2";
            this.roundPanel2.Radius = 3;
            this.roundPanel2.RoundBottom = true;
            this.roundPanel2.Shadow = false;
            this.roundPanel2.ShadowColor = Color.Black;
            this.roundPanel2.ShadowWidth = 10;
            this.roundPanel2.Size = new Size(182, 38);
            this.roundPanel2.TabIndex = 94;
            this.labelDue.AutoSize = true;
            this.labelDue.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.labelDue.Location = new Point(691, 13);
            this.labelDue.Name = "labelDue";
            this.labelDue.Size = new Size(0x23, 13);
            this.labelDue.TabIndex = 27;
            this.labelDue.Text = "label2";
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.label1.Location = new Point(460, 13);
            this.label1.Name = "label1";
            this.label1.Size = new Size(54, 13);
            this.label1.TabIndex = 22;
            this.label1.Text = "Balance:";
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.label5.Location = new Point(627, 13);
            this.label5.Name = "label5";
            this.label5.Size = new Size(58, 13);
            this.label5.TabIndex = 26;
            this.label5.Text = "Overdue:";
            this.labelOutstanding.AutoSize = true;
            this.labelOutstanding.Location = new Point(520, 13);
            this.labelOutstanding.Name = "labelOutstanding";
            this.labelOutstanding.Size = new Size(35, 13);
            this.labelOutstanding.TabIndex = 23;
            this.labelOutstanding.Text = "label2";
            this.dateTimePickerStatement.CustomFormat = "d MMMM yyyy";
            this.dateTimePickerStatement.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerStatement.Location = new Point(0x77, 9);
            this.dateTimePickerStatement.Name = "dateTimePickerStatement";
            this.dateTimePickerStatement.Size = new Size(200, 0x15);
            this.dateTimePickerStatement.TabIndex = 28;
            this.dateTimePickerStatement.ValueChanged += new EventHandler(this.Statement_DateChanged);
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.label2.Location = new Point(12, 12);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x65, 13);
            this.label2.TabIndex = 22;
            this.label2.Text = "Statement Date:";
            this.tabPageCustomer.BackColor = Color.FromArgb(0xd4, 0xe4, 0xf3);
            this.tabPageCustomer.Controls.Add(this.splitContainer1);
            this.tabPageCustomer.Location = new Point(4, 0x19);
            this.tabPageCustomer.Name = "tabPageCustomer";
            this.tabPageCustomer.Size = new Size(192, 71);
            this.tabPageCustomer.TabIndex = 1;
            this.tabPageCustomer.Text = "Notes";
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.FixedPanel = FixedPanel.Panel2;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.textBoxNotes);
            this.splitContainer1.Panel1.Padding = new Padding(5);
            this.splitContainer1.Panel2.Controls.Add(this.pictureBox7);
            this.splitContainer1.Panel2.Padding = new Padding(10);
            this.splitContainer1.Size = new Size(192, 71);
            this.splitContainer1.SplitterDistance = 151;
            this.splitContainer1.TabIndex = 116;
            this.textBoxNotes.AcceptsReturn = true;
            this.textBoxNotes.BackColor = Color.White;
            this.textBoxNotes.Dock = DockStyle.Fill;
            this.textBoxNotes.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.textBoxNotes.ForeColor = Color.Black;
            this.textBoxNotes.Location = new Point(5, 5);
            this.textBoxNotes.Multiline = true;
            this.textBoxNotes.Name = "textBoxNotes";
            this.textBoxNotes.ScrollBars = ScrollBars.Both;
            this.textBoxNotes.Size = new Size(141, 61);
            this.textBoxNotes.TabIndex = 8;
            this.textBoxNotes.TextChanged += new EventHandler(this.OnDataChanged);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.flatTabControlCustomer);
            this.DoubleBuffered = true;
            this.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.Name = "CustomerEditControl";
            this.Size = new Size(819, 256);
            ((ISupportInitialize)this.pictureBox7).EndInit();
            this.flatTabControlCustomer.ResumeLayout(false);
            this.tabPageDetails.ResumeLayout(false);
            this.roundPanel3.ResumeLayout(false);
            this.roundPanel3.PerformLayout();
            this.tabPageInvoices.ResumeLayout(false);
            this.roundPanel2.ResumeLayout(false);
            this.roundPanel2.PerformLayout();
            this.tabPageCustomer.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InvokeCustomerUpdated()
        {
            // Updated is set before the event fires, so handlers already see the control as
            // changed.
            if (!this._suppress)
            {
                this._Updated = true;
                if (this.CustomerUpdated != null)
                {
                    this.CustomerUpdated();
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool FieldsOK()
        {
            // Checks run in order and stop at the first failure. Each failure shows a modal
            // message, puts the loaded value back into the failing box and focuses it. A name
            // problem therefore hides any account-number problem until the name is fixed.
            string companyName = this.textBoxCompanyName.Text.Trim();
            // The empty-name check comes first, so the clash lookup never runs with an empty name.
            if (companyName == "")
            {
                MessageBox.Show(Properties.Resources.COMPANY_NAME_NOT_ENTERED_ERROR, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.textBoxCompanyName.Text = this.OldName;
                this.textBoxCompanyName.Focus();
                return false;
            }
            // The loaded customer is passed together with the candidate name. A record with no
            // DataAccess makes this line fail, so the Validating handlers call it only after
            // checking the connection.
            if (this._DataAccess.CustomerDataList.CustomerNameClash(this._CurrentCustomerData, companyName))
            {
                MessageBox.Show(Properties.Resources.CUSTOMER_ALREADY_DEFINED, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.textBoxCompanyName.Text = this.OldName;
                this.textBoxCompanyName.Focus();
                return false;
            }
            // Trimmed before comparison, so an entry of only spaces counts as empty and skips the
            // clash check.
            string accountNumber = this.textBoxCustomerNumber.Text.Trim();
            // An empty account number is allowed and is never checked for duplicates.
            if ((accountNumber != "") && this._DataAccess.CustomerDataList.CustomerIDClash(this._CurrentCustomerData, accountNumber))
            {
                MessageBox.Show(Properties.Resources.CUSTOMER_ID_ALREADY_DEFINED, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.textBoxCustomerNumber.Text = this.OldAccountNumber;
                this.textBoxCustomerNumber.Focus();
                return false;
            }
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ForceDetailsToFront()
        {
            // Changing the tab also fires SelectedIndexChanged, so InvoiceSelectionChanged is
            // raised before focus moves to the name box.
            this.flatTabControlCustomer.SelectedTab = this.tabPageDetails;
            this.textBoxCompanyName.Focus();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnDataChanged(object sender, EventArgs e)
        {
            // Only the flag is set. No event is raised for plain edits.
            if (!this._suppress)
            {
                this.Updated = true;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void paymentTermSelectorControl_PaymentTermSelected(CPaymentTerm NewTerm)
        {
            // The chosen term is ignored here. The Data getter reads it later from the selector's
            // Value.
            if (!this._suppress)
            {
                this.Updated = true;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void TextBoxCompanyName_Validating(object sender, CancelEventArgs e)
        {
            // Without an open connection the duplicate checks cannot run, so focus is allowed to
            // leave without validation. Nor is a hidden or disabled control checked: mono validates
            // every child when the window closes, not only the one being edited.
            if ((this._DataAccess == null) || !this._DataAccess.ConnectionIsOpen || !this.CanFocus)
            {
                return;
            }
            // Read before FieldsOK, because a failed check rewrites the box's text.
            string editedName = this.textBoxCompanyName.Text.Trim();
            if (this.FieldsOK())
            {
                // CustomerUpdated is raised only when the validated value differs from the one
                // loaded. Plain typing goes through OnDataChanged and only sets Updated.
                if (editedName != this.OldName)
                {
                    this.InvokeCustomerUpdated();
                }
                e.Cancel = false;
            }
            else
            {
                // This branch also runs when FieldsOK failed on the account number, so the name
                // box is reset to the loaded name in that case too.
                this.textBoxCompanyName.Text = this.OldName;
                this.textBoxCompanyName.Focus();
                // Cancelling keeps focus in the box until a valid, unique name is entered.
                e.Cancel = true;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void TextBoxCustomerNumber_Validating(object sender, CancelEventArgs e)
        {
            if ((this._DataAccess == null) || !this._DataAccess.ConnectionIsOpen || !this.CanFocus)
            {
                return;
            }
            // On failure, FieldsOK has already restored whichever box failed. This handler only
            // keeps focus here and cancels.
            string accountNumber = this.textBoxCustomerNumber.Text.Trim();
            if (this.FieldsOK())
            {
                if (accountNumber != this.OldAccountNumber)
                {
                    this.InvokeCustomerUpdated();
                }
                e.Cancel = false;
            }
            else
            {
                this.textBoxCustomerNumber.Focus();
                e.Cancel = true;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ShowInvoices()
        {
            this.UnpaidInvoicesList.Clear();
            // Row events stay blocked while the list is rebuilt. Every exit path ends with them
            // unblocked at the bottom.
            this.UnpaidInvoicesList.BlockEvents = true;
            this._SelectedInvoiceData = null;
            if (this._CustomerStatements != null)
            {
                // The statement is built for the loaded customer at the picker's current value,
                // including its time of day. A null statement gives zero totals and an empty list
                // under the headers.
                CCustomerStatement statement = this._CustomerStatements.CustomerStatement(this._CurrentCustomerData, this.dateTimePickerStatement.Value);
                // Seven headers are added, but each row fills only six cells, so the last header
                // is a blank spacer.
                string[] columns = new string[7];
                columns[0] = Properties.Resources.TYPE_COLUMN;
                columns[1] = Properties.Resources.INVOICE_NUMBER_COLUMN;
                columns[2] = Properties.Resources.BALANCE;
                columns[3] = Properties.Resources.DATE_RAISED;
                columns[4] = Properties.Resources.DATE_DUE;
                columns[5] = Properties.Resources.DAYS_OVER_DUE_COLUMN;
                columns[6] = " ";
                this.UnpaidInvoicesList.AddColumns(columns);
                if (statement == null)
                {
                    this.labelOutstanding.Text = Formatting.AmountFormatter.FormatAmount(0.0m);
                    this.labelDue.Text = Formatting.AmountFormatter.FormatAmount(0.0m);
                }
                else
                {
                    this.labelOutstanding.Text = Formatting.AmountFormatter.FormatAmount(statement.TotalBalanceOutstanding);
                    this.labelDue.Text = Formatting.AmountFormatter.FormatAmount(statement.AmountOverdue);
                    List<CInvoiceData> invoices = statement.SortedInvoices;
                    // BeginUpdate is paired with EndUpdate after the loop. This holds even when
                    // SortedInvoices is null.
                    this.UnpaidInvoicesList.BeginUpdate();
                    if (invoices != null)
                    {
                        foreach (CInvoiceData invoice in invoices)
                        {
                            // The first invoice in SortedInvoices order becomes the selected
                            // invoice, matching row 0 selected below.
                            if (this._SelectedInvoiceData == null)
                            {
                                this._SelectedInvoiceData = invoice;
                            }
                            string type;
                            if (invoice.IsCreditNote)
                            {
                                type = Properties.Resources.CREDIT_NOTE_TYPE;
                            }
                            else
                            {
                                type = Properties.Resources.INVOICE_TYPE;
                            }
                            // With no payment term the invoice date itself is the due date.
                            DateTime dueDate = invoice.Date;
                            if (invoice.PaymentTerm != null)
                            {
                                // The term value is treated as a number of days. For example, an
                                // invoice dated the 1st with a term of 30 is due 30 days later.
                                dueDate = dueDate.AddDays((double)invoice.PaymentTerm.Term);
                            }
                            // Example: an invoice dated day 0 with a 30-day term is due on day 30,
                            // and a statement date on day 45 gives 15 days overdue. TimeSpan.Days
                            // drops the partial day, so 14 days and 23 hours shows as 14.
                            TimeSpan overdue = this.dateTimePickerStatement.Value - dueDate;
                            int daysOverdue = overdue.Days;
                            // A due date after the statement date gives a negative span. It is
                            // clamped to 0 so a not-yet-due invoice shows a blank cell instead of
                            // a negative count.
                            if (daysOverdue < 0)
                            {
                                daysOverdue = 0;
                            }
                            string daysOverdueText = "";
                            // Credit notes never show a days-overdue figure, even when their due
                            // date has passed.
                            if (!invoice.IsCreditNote && (daysOverdue > 0))
                            {
                                // For example, 15 days overdue gives "15" followed by a space and
                                // the DAYS resource text.
                                daysOverdueText = daysOverdue.ToString() + " " + Properties.Resources.DAYS;
                            }
                            string[] row = new string[6];
                            row[0] = type;
                            row[1] = invoice.InvoiceID;
                            row[2] = Formatting.AmountFormatter.FormatAmount(invoice.Outstanding);
                            row[3] = invoice.Date.ToShortDateString();
                            row[4] = dueDate.ToShortDateString();
                            row[5] = daysOverdueText;
                            // The invoice is stored as the row tag. RowClicked and the Invoice
                            // getter recover it from there.
                            this.UnpaidInvoicesList.AddRow(row, invoice);
                        }
                        // Events are unblocked before row 0 is selected, so that selection reaches
                        // the list's own event handling.
                        this.UnpaidInvoicesList.BlockEvents = false;
                        if (this.UnpaidInvoicesList.Count > 0)
                        {
                            // Row 0 matches the _SelectedInvoiceData chosen in the loop, so the
                            // tracked selection and the visible selection agree after a refresh.
                            this.UnpaidInvoicesList.SelectedIndex = 0;
                        }
                    }
                }
                this.UnpaidInvoicesList.EndUpdate();
            }
            this.UnpaidInvoicesList.BlockEvents = false;
            // Raised on every refresh, even when there are no statements, so listeners re-read
            // SelectedInvoice after the list changes.
            if (this.InvoiceSelectionChanged != null)
            {
                this.InvoiceSelectionChanged();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Statement_DateChanged(object sender, EventArgs e)
        {
            // The chosen date is stored on the customer, so the next load of this customer reopens
            // the statement at the same date.
            this._CurrentCustomerData.StatementDate = this.dateTimePickerStatement.Value;
            // This needs a loaded customer. _CurrentCustomerData stays null until Data is first
            // assigned, and changing the picker before then fails on the line above.
            this.ShowInvoices();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UnpaidInvoicesList_RowClicked(object sender, int rowIndex, object rowTag)
        {
            // Tags come only from ShowInvoices, which always stores a CInvoiceData, so the cast
            // holds for rows it added.
            if (rowTag != null)
            {
                this._SelectedInvoiceData = (CInvoiceData) rowTag;
            }
            else
            {
                this._SelectedInvoiceData = null;
            }
            // Raised on every click, including a click on the row that is already selected.
            if (this.InvoiceSelectionChanged != null)
            {
                this.InvoiceSelectionChanged();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UnpaidInvoicesList_RowDoubleClicked(object sender, int rowIndex, object rowTag)
        {
            // Raised only for rows that carry an invoice. Handlers get no arguments and read the
            // selection from this control.
            if ((rowTag != null) && (this.InvoiceDoubleClicked != null))
            {
                this.InvoiceDoubleClicked();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FlatTabControlCustomer_Enter(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FlatTabControlCustomer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tab changes raise the selection event so listeners can re-check InvoicesVisible.
            if (this.InvoiceSelectionChanged != null)
            {
                this.InvoiceSelectionChanged();
            }
        }

        private IContainer components;
        private TextBox textBoxCompanyName;
        private Label labelCustomerName;
        private Label labelAddress;
        private Label labelContactName;
        private TextBox textBoxLastName;
        private Label labelPhoneNumber;
        private TextBox textBoxPhoneNumber;
        private TextBox textBoxFaxNumber;
        private Label labelFaxNumber;
        private TextBox textBoxEmailAddress;
        private Label labelEmailAddress;
        private TextBox textBoxNotes;
        private TextBox textBoxAddress;
        private PaymentTermSelectorControl paymentTermSelectorControl;
        private Label labelPaymentTerm;
        private Label labelWeb;
        private TextBox textBoxWebsite;
        private TextBox textBoxDeliveryAddress;
        private ImageList imageList1;
        private Label labelDeliveryAddress;
        private FlatTabControl flatTabControlCustomer;
        private TabPage tabPageDetails;
        private TabPage tabPageCustomer;
        private TabPage tabPageInvoices;
        private SimpleDataListView UnpaidInvoicesList;
        private Label labelOutstanding;
        private Label label1;
        private Label labelDue;
        private Label label5;
        private RoundPanel roundPanel3;
        private RoundPanel roundPanel2;
        private DateTimePicker dateTimePickerStatement;
        private Label label2;
        private PictureBox pictureBox7;
        private C1.Win.C1SuperTooltip.C1SuperTooltip toolTip;
        private SplitContainer splitContainer1;
        private TextBox textBoxTaxNumber;
        private Label labelTaxNumberTitle;
        private Label label6;
        private TextBox textBoxCustomerNumber;
        private TextBox textBoxFirstName;
        private Label label4;
        private Label label3;
        private ListValuesControl listValuesTitle;
        /// <summary>
        /// Backing field for Updated. It is cleared on each Data read and each load.
        /// </summary>
        private bool _Updated;
        /// <summary>
        /// Starts true so the default texts set in InitializeComponent do not flag an edit before
        /// the first customer is loaded.
        /// </summary>
        private bool _suppress = true;
        /// <summary>
        /// Both remain empty until a customer is loaded. If validation fails before any load,
        /// FieldsOK restores this empty text.
        /// </summary>
        private string OldName = "";
        private string OldAccountNumber = "";
        private CCustomerStatementData _CustomerStatements;
        /// <summary>
        /// Tracked separately from the list's own selection. It is updated only by ShowInvoices,
        /// row clicks and loads.
        /// </summary>
        private CInvoiceData _SelectedInvoiceData;
        /// <summary>
        /// This is the caller's own object when one was passed to Data. The getter writes the edits
        /// straight into it, and Statement_DateChanged changes its StatementDate at once.
        /// </summary>
        private CCustomerData _CurrentCustomerData;
        private CDataAccess _DataAccess;
    }
}
