using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TaskPanelLibrary;
using C1.Win.C1SuperTooltip;
using CInvoiceItemsControl = DalnoTra.InvoiceItemsEditControl;

// This is the code for the InvoiceControl "User Control" class.
//
// This control displays all the fields associated with an invoice and is
// used by the InvoiceForm class but may also be used in other applications.


namespace DalnoTra
{
	/// <summary>
	///		Supplies the interface for a custom user control used to input and edit information on
	///		an invoice.
	/// </summary>
	public partial class InvoiceControl : UserControl, IEditControl
	{
		public delegate void UpdatedHandler(object sender, EventArgs e);
		public event UpdatedHandler Updated;

		// Member variables are declared below.

		CDataAccess DataAccess;
		CCustomerData fCustomerData;
		CInvoiceData Data;
		bool UpdateCustomer;
		bool TrackingChanges;
		string OldInvoiceNumber = "";
		decimal OldTaxRate = 0.0m;
		bool fTaxInclusivePrices = true;
		System.Drawing.Point ShipViaLabelLocation;
		System.Drawing.Point InvoiceDateLabelLocation;
		System.Drawing.Point PaymentTermsLabelLocation;
		System.Drawing.Point PurchaseOrderLabelLocation;
		IInvoiceConfiguration InvoiceConfiguration;
		private bool fExistingInvoice = false;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox textBoxBillTo;
		private System.Windows.Forms.TextBox textBoxInvoiceNumber;
		private System.Windows.Forms.DateTimePicker DateTimePickerInvoiceDate;
		private CustomerNameControl CustomerNameControl;
		private PaymentTermSelectorControl PaymentTermSelectorControl;
		private System.Windows.Forms.TextBox textBoxShipTo;
		private System.Windows.Forms.Label labelMemo;
		private System.Windows.Forms.Label labelShipTo;
		private System.Windows.Forms.Label labelShipVia;
		private System.Windows.Forms.Label labelSalesPerson;
		private System.Windows.Forms.Label labelPaymentTerms;
		private System.Windows.Forms.Label labelPurchaseOrder;
		private System.Windows.Forms.Label labelInvoiceNumber;
		private System.Windows.Forms.Label labelInvoiceDate;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Label labelBillTo;
		private System.Windows.Forms.Label labelCommissionRate;
		private System.Windows.Forms.Label labelDate;
		private System.Windows.Forms.DateTimePicker DateTimePickerShipDate;
		private System.Windows.Forms.TextBox textBoxCommissionRate;
		private System.Windows.Forms.Label labelPhone;
		private System.Windows.Forms.Label labelFax;
		private System.Windows.Forms.Label labelEmail;
		private PaymentTermSelectorControl ComboBoxPaymentType;
		private System.Windows.Forms.Label labelShipping;
		private System.Windows.Forms.Label labelShipCity;
		private System.Windows.Forms.Label labelShipState;
		private System.Windows.Forms.Label labelShipZip;
		private System.Windows.Forms.Label labelShipAddress;
		private System.Windows.Forms.Label labelShipVia_Customer;
		private System.Windows.Forms.Label labelShipAddress_Customer;
		private System.Windows.Forms.Label labelShipCity_Customer;
		private System.Windows.Forms.DateTimePicker DateTimePickerShippingDate;
		private System.Windows.Forms.TextBox textBoxTaxRate;
		private System.Windows.Forms.Label labelTaxItem;
		private System.Windows.Forms.Label labelIndicatesTaxItem;
		private System.Windows.Forms.Label labelAsteriskTaxItem;
		private PaymentTermSelectorControl ComboBoxPaymentReceived;
		private System.Windows.Forms.Label labelPaymentReceived;
		private System.Windows.Forms.Label labelPaymentCheckNumber;
		private System.Windows.Forms.Label labelPaymentCardNumber;
		private System.Windows.Forms.Label labelPaymentExpiration;
		private System.Windows.Forms.Label labelPaymentCardHolder;
		private System.Windows.Forms.Label labelPaymentAuthorizationNumber;
		private System.Windows.Forms.Label labelPaymentBankName;
		private System.Windows.Forms.Label labelPaymentAccountNumber;
		private System.Windows.Forms.ImageList ImageListCustomerSearch;
		private System.Windows.Forms.Label labelCustomFields;
		private System.Windows.Forms.Label labelCustomField1;
		private System.Windows.Forms.TextBox textBoxCustomField1;
		private System.Windows.Forms.Label labelCustomField2;
		private System.Windows.Forms.TextBox textBoxCustomField2;
		private System.Windows.Forms.Label labelEstimateValidUntil;
		private TaskPanelLibrary.RoundPanel RoundPanelCustom;
		private System.Windows.Forms.CheckBox CheckBoxPrintShipTo;
		private C1SuperTooltip C1SuperTooltipInvoiceControl;
		private System.Windows.Forms.PictureBox PictureBoxQuestionMark;
		private TaskPanelLibrary.RoundPanel2 RoundPanelMessages;
		private System.Windows.Forms.PictureBox PictureBoxCheckingAccount;
		private System.Windows.Forms.PictureBox PictureBoxSavingsAccount;
		private System.Windows.Forms.PictureBox PictureBoxAccountType;
		private System.Windows.Forms.TextBox TextBoxCheckNumber;
		private FlatTabControl TabControlInvoice;
		private System.Windows.Forms.TabPage TabPageItems;
		private System.Windows.Forms.TabPage TabPageReceiptMessages;
		private System.Windows.Forms.TabPage TabPageCustom;
		private CInvoiceItemsControl InvoiceItemsControl;
		private System.Windows.Forms.PictureBox PictureBoxReceiptMessageHelp;
		private CustomerMessageEditControl CustomerMessageEditControl;
		private System.Windows.Forms.Label LabelSalesPersonList;
		private ListValuesControl ListValuesControlSalesPerson;
		private System.Windows.Forms.TabPage TabPageMisc;
		private System.Windows.Forms.PictureBox PictureBoxMiscTabHelp;
		private System.Windows.Forms.Label LabelShipViaList;
		private ListValuesControl ListValuesControlShipVia;
		private System.Windows.Forms.Label LabelShipDate;
		private System.Windows.Forms.DateTimePicker DateTimePickerShipDateShipping;
		public bool TaxInclusivePrices
		{
			get
			{
				// With no invoice loaded this reads false, and the setter does nothing.
				return this.Data == null ? false : this.Data.TaxInclusivePrices;
			}
			set
			{
				if (this.Data != null)
					this.Data.TaxInclusivePrices = value;
			}
		}

		/// <summary>
		///		Gets or sets whether the invoice is a product invoice.
		/// </summary>
		public bool ProductInvoice
		{
			get
			{
				// Same rule as TaxInclusivePrices: false and ignored while no invoice is loaded.
				return this.Data == null ? false : this.Data.ProductInvoice;
			}
			set
			{
				if (this.Data != null)
					this.Data.ProductInvoice = value;
			}
		}
		public bool ExistingInvoice
		{
			get
			{
				return fExistingInvoice;
			}
			set
			{
				fExistingInvoice = value;
			}
		}
		/// <summary>
		///		Constructor
		/// </summary>
		public InvoiceControl()
		{
			// This initializes the form components.

			InitializeComponent();

			// This saves the original locations of some of the labels on the control.

			ShipViaLabelLocation = labelShipVia.Location;
			// These positions are read right after InitializeComponent, so they are the layout as
			// designed, before any later moves.
			InvoiceDateLabelLocation = labelInvoiceDate.Location;
			PaymentTermsLabelLocation = labelPaymentTerms.Location;
			PurchaseOrderLabelLocation = labelPurchaseOrder.Location;

			ListValuesControlSalesPerson.MaxLength = 40;
			ListValuesControlShipVia.MaxLength = 40;

			// Item totals are tracked for the whole life of the control, not just while an invoice
			// is being edited.
			InvoiceItemsControl.TotalChanged += new CInvoiceItemsControl.TotalChangedHandler(this.InvoiceItemsControl_TotalChanged);
		}

		/// <summary>
		///		Keeps the control from scrolling to a child control when that control receives the focus.
		/// </summary>
		/// <returns>The current scroll position of the control.</returns>
		protected override System.Drawing.Point ScrollToControl(System.Windows.Forms.Control activeControl)
		{
			// Returning the current position keeps the view where it is whenever focus moves
			// between child controls.
			return this.AutoScrollPosition;
		}

		///	<summary>
		///	This populates the contents of the control with the appropriate in the database,
		///	either a blank invoice or a select one.
		///	</summary>
		///	<param name="InvoiceConfiguration">The configuration used for the invoice items</param>
		///	<param name="DataAccess">The CDataAccess object used for this rendering</param>
		///	<param name="Data">The CInvoiceData object used</param>
		public void EditInvoice(IInvoiceConfiguration InvoiceConfiguration, 
			CDataAccess DataAccess, CInvoiceData Data)
		{
			// Layout stays suspended while many controls change. It must reach ResumeLayout at the
			// end of this method.
			this.SuspendLayout();

			// The controls are cleared before values are set, so nothing is left over from a
			// previously edited invoice.
			ResetControls();

			// The sales person caption comes from the settings and is lined up with the invoice date caption.

			labelSalesPerson.Text = Properties.Resources.SALES_PERSON + ":";
			// This right-aligns the caption with the invoice date caption. For example, a date
			// caption at X=10 with width 80 ends at 90, so a 60-wide sales caption is placed at
			// X=30.
			labelSalesPerson.Location = new System.Drawing.Point(
				labelInvoiceDate.Location.X + labelInvoiceDate.Width - labelSalesPerson.Width,
				labelSalesPerson.Location.Y);

			// Make this class aware of the data access and required data objects.

			this.DataAccess = DataAccess;
			this.Data = Data;

			// This saves the current invoice number as the old invoice
			// number which would allow the user to change it later.

			OldInvoiceNumber = Data.InvoiceNumber;

			// Sets the list boxes.

			CListValues SalesPeopleList = new CListValues(DataAccess, "ListValues", "SalesPeople");
			// The current sales person is passed in so the list can show it selected.
			ListValuesControlSalesPerson.SetItems(SalesPeopleList.Values, Data.SalesPerson);

			CListValues ShipViaList = new CListValues(DataAccess, "ListValues", "ShipVia");
			ListValuesControlShipVia.SetItems(ShipViaList.Values, Data.ShipVia);

			DateTimePickerShipDateShipping.Value = Data.ShipDate;

			// Displays the data in the appropriate text boxes.

			textBoxInvoiceNumber.Text = OldInvoiceNumber.ToString();

			// The tax rate as loaded is kept so later changes can be compared with it.
			OldTaxRate = Data.VATRate;

			PopulateInvoiceItems(InvoiceConfiguration, Data.Items);

			DateTimePickerInvoiceDate.Value = Data.InvoiceDate;

			TextBoxCheckNumber.Text = Data.CheckNumber;

			CustomerMessageEditControl.Message = Data.CustomerMessage;
			CustomerMessageEditControl.BuildStandardMessageList(DataAccess);

			textBoxCustomField1.Text = Data.CustomField1;
			textBoxCustomField2.Text = Data.RefOrder;

			// Customer Name sub control

			CustomerNameControl.Populate(DataAccess, Data.CustomerData);
			fCustomerData = Data.CustomerData;

			// Displays the previously entered bill to and ship to information; a blank one is the client's.

			textBoxBillTo.Text = Data.BillTo != "" || Data.CustomerData == null ? Data.BillTo : Data.CustomerData.Address.Trim();
			textBoxShipTo.Text = Data.ShipTo != "" || Data.CustomerData == null ? Data.ShipTo : Data.CustomerData.DeliveryAddress.Trim();

			// Sets the payment type information.

			PaymentTermSelectorControl.SetItems(DataAccess, Data.PaymentTerm);

			// Checkboxes

			CheckBoxPrintShipTo.Checked = Data.PrintShipTo;

			// An empty ship-to overrides the stored PrintShipTo flag, so nothing is printed and
			// the box can't be checked.
			if (textBoxShipTo.Text.Trim() == "")
			{
				CheckBoxPrintShipTo.Checked = false;
				CheckBoxPrintShipTo.Enabled = false;
			}
			else
				CheckBoxPrintShipTo.Enabled = true;

			// With the items loaded, this runs the total handler once so the totals are shown
			// without waiting for an item change.
			InvoiceItemsControl_TotalChanged(null);

			CustomerNameControl.Focus();

			UpdateLayout();

			this.ResumeLayout();
		}

		/// <summary>
		///		This function is used to validate the input from the "InvoiceForm" control.
		///		There are many rules that govern what makes a valid invoice.
		/// </summary>
		public bool FieldValuesOk()
		{
			// In the designer no data is loaded, so validation reports success without showing
			// messages or touching DataAccess.
			if (DesignMode)
				return true;

			bool FieldsOk = true;

			string InvoiceNumber = textBoxInvoiceNumber.Text.Trim();

			// Check the invoice number, since this is a required field.

			if (InvoiceNumber == "")
			{
				DialogResult TheUserWantsTheNextNumber = MessageBox.Show(
					"The invoice number is blank. Would you like to use the next available invoice number?",
					"Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

				if (TheUserWantsTheNextNumber == DialogResult.Yes)
				{
					// Yes fills in the next number computed from the last one in the settings, and
					// FieldsOk stays true.
					textBoxInvoiceNumber.Text = DataAccess.InvoiceDataList.NextFreeID(DataAccess.InvoiceDataList.InitialNumber).ToString();
				}
				else
				{
					textBoxInvoiceNumber.Focus();
					FieldsOk = false;
				}
			}
			else if (!CustomerNameControl.FieldValuesOk())
			{
				FieldsOk = false;
			}

			// This is a new invoice or the invoice number was changed and the Invoice Number already exists.

			else if (!ExistingInvoice || InvoiceNumber.ToUpper() != Data.InvoiceNumber.ToUpper())
			{
				CInvoiceData DuplicateInvoice = (Data.IsQuote ? DataAccess.QuoteDataList : DataAccess.InvoiceDataList).ExistsWithInvoiceID(Data, InvoiceNumber);

				if (DuplicateInvoice != null)
				{
					DialogResult TheUserWantsToChangeIt = MessageBox.Show(
						"Another invoice already uses this invoice number. Would you like to change the invoice number?",
						"Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

					// Answering No keeps FieldsOk true, so the duplicate number is accepted.
					if (TheUserWantsToChangeIt == DialogResult.Yes)
					{
						textBoxInvoiceNumber.Focus();
						FieldsOk = false;
					}
				}
			}

			// This checks an existing invoice with payments against the new total.

			if (FieldsOk && ExistingInvoice && Data.Payments.Count != 0)
			{
				decimal SubTotal = 0.0m;
				decimal TaxAmount = 0.0m;
				decimal TotalAmount = 0.0m;

				// Adds the invoice items together.

				InvoiceItemsControl.Totals(ref SubTotal, ref TaxAmount, ref TotalAmount);

				// Math.Abs compares by size, so a negative total counts too: a total of -50.00
				// with 80.00 paid triggers the prompt. A total equal to AmountPaid passes.
				if (Math.Abs(TotalAmount) < Data.SumOfPayments)
				{
					DialogResult TheUserWantsToContinue = MessageBox.Show(
						"The amount already paid on this invoice is greater than the new invoice total. " +
						"Do you want to remove the payments recorded for this invoice?",
						"Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

					if (TheUserWantsToContinue != DialogResult.Yes)
						FieldsOk = false;
					else
						Data.DeleteAllPayments(DataAccess);
				}
			}

			// This displays a warning if a company name is not present.

			if (FieldsOk)
			{
				// Only an exact empty string counts as a missing name. Whitespace is not trimmed
				// here.
				if (CustomerData == null || CustomerData.CompanyName == "")
				{
					MessageBox.Show("The client name is required for this invoice.",
						"Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

					CustomerNameControl.Focus();
					FieldsOk = false;
				}
			}

			return FieldsOk;
		}

		public CCustomerData CustomerData
		{
			get { return fCustomerData; }
		}

		/// <summary>
		///		This allows the sub modules to indicate to this form that there are blank
		///		items on their invoice.
		/// </summary>
		public bool BlankInvoiceItemsExist
		{
			// This reports the item control's UserInserted flag as is.
			get { return InvoiceItemsControl.UserInserted; }
		}

		/// <summary>
		///		Brings the invoice's billing and shipping addresses in line with the client record.
		/// </summary>
		/// <remarks>
		///		This function is called when Invoice is saved.
		///	</remarks>
		public static void HandleAddressUpdates(CDataAccess DataAccess, CCustomerData CustomerData, CInvoiceData Data,
			TextBox textBoxCustomerAddress, TextBox textBoxDeliveryAddress)
		{
			// Without a client the invoice gets a new, empty client record.

			if (CustomerData == null)
			{
				// Without a client, the invoice gets a blank client record with no addresses. This
				// branch returns without calling SaveInvoice.
				Data.CustomerData = new CCustomerData(DataAccess);
				Data.BillTo = "";
				Data.ShipTo = "";

				DataAccess.Save(Data.CustomerData);
				Data.CustomerData.CompanyName = Data.BillTo.ToString();
				return;
			}

			// A different client means the addresses kept for the old one no longer apply.

			if (Data.CustomerData != CustomerData)
			{
				// Clearing these first means the checks below compare against the new client's
				// addresses rather than ones kept for the previous client.
				Data.BillTo = "";
				Data.ShipTo = "";
			}

			Data.CustomerData = CustomerData;

			string CustomerAddress = textBoxCustomerAddress.Text.Trim();
			string DeliveryAddress = textBoxDeliveryAddress.Text.Trim();
			// A blank address on the invoice stands for the client's own, shown in the box.
			string OldCustomerAddress = Data.BillTo != "" ? Data.BillTo : CustomerData.Address.Trim();
			string OldDeliveryAddress = Data.ShipTo != "" ? Data.ShipTo : CustomerData.DeliveryAddress.Trim();

			// First check.  If the address is empty, the client's address is put back.

			if (CustomerAddress == "" && CustomerData.Address.Trim() != "")
			{
				MessageBox.Show("The billing address is blank, so the client's address will be used.",
					"Warning", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

				textBoxCustomerAddress.Text = CustomerData.Address.Trim();
				Data.BillTo = "";

				CustomerAddress = textBoxCustomerAddress.Text;
				// Making the old value equal the restored address keeps the third check from
				// treating the restored text as a user change.
				OldCustomerAddress = CustomerAddress;
			}

			// Second check.  If the delivery address is empty, the client's delivery address is put back.

			if (DeliveryAddress == "" && CustomerData.DeliveryAddress.Trim() != "")
			{
				MessageBox.Show("The shipping address is blank, so the client's shipping address will be used.",
					"Warning", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

				textBoxDeliveryAddress.Text = CustomerData.DeliveryAddress.Trim();
				Data.ShipTo = "";

				DeliveryAddress = textBoxDeliveryAddress.Text;
				// Likewise, this keeps the fourth check from asking about the restored delivery
				// address.
				OldDeliveryAddress = DeliveryAddress;
			}

			// Third check.  If the address was changed, the user decides whether the client record
			// gets the new address or the invoice keeps its own.

			if (CustomerAddress != OldCustomerAddress)
			{
				DialogResult ans = MessageBox.Show("You've changed the client's address.  Do you " +
					"want this information to be updated in your client records?",
					"Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

				if (ans == DialogResult.Yes)
				{
					// An empty BillTo means the invoice has no billing address of its own. The
					// text goes into the client record instead.
					Data.BillTo = "";
					CustomerData.Address = CustomerAddress;
				}
				else
					Data.BillTo = CustomerAddress;
			}

			// Fourth check.  The same for the delivery address.

			if (DeliveryAddress != OldDeliveryAddress)
			{
				DialogResult ans2 = MessageBox.Show("You've changed the client's shipping address.  Do you " +
					"want this information to be updated in your client records?",
					"Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

				if (ans2 == DialogResult.Yes)
				{
					Data.ShipTo = "";
					CustomerData.DeliveryAddress = DeliveryAddress;
				}
				else
					Data.ShipTo = DeliveryAddress;
			}

			// The invoice is saved before the client record. Both saves happen on every path past
			// the empty-client branch.
			DataAccess.SaveInvoice(Data);
			DataAccess.Save(Data.CustomerData);
		}
	}
}
