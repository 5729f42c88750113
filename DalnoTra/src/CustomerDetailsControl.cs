/*
 * Shows a searchable list of customers above an edit pane for the customer that is loaded, and
 * lets the main window create, copy, delete, undo and save customers and open their invoices. The
 * list is built in one of two ways. FillCustomerList rebuilds it synchronously. Typing in the
 * search box instead starts a BackgroundWorker whose DoWork gathers matching statuses on another
 * thread and whose completed handler fills the rows on the UI thread. Both paths filter through
 * MatchCustomerData, which reads the SearchText field. Loading a customer runs through LoadData,
 * which sets the Customer and OriginalCustomer fields that the undo, statement and copy operations
 * rely on. Leaving a customer goes through OkToClose, which cancels any pending refill and saves
 * pending edits through CheckSave.
 */
#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

#endregion

namespace DalnoTra
{
	/// <summary>
	/// Control for displaying customer summary 
	/// </summary>
	public partial class CustomerDetailsControl : System.Windows.Forms.UserControl
	{
		#region Changed Event
		/// <summary>
		/// Fired when the customer selection changes
		/// </summary>
		public delegate void CustomerSelectionChangedHandler(bool CustomerSelected, bool CustomerUpdated);

		/// <summary>
		/// Fired when the invoice selection changes
		/// </summary>
		public delegate void InvoiceSelectionChangedHandler();
		#endregion

		#region Designer Generated Code

		#region Component Designer generated code

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Lower pane that edits the loaded customer; its CustomerUpdated, Validating and invoice
		/// events drive saving, list refreshes and the invoice events this control raises.
		/// </summary>
		private CustomerEditControl CustDetails;
		private ImageList imageList1;
		/// <summary>
		/// Upper list with one row per customer that passes the search, each row tagged with its
		/// CCustomerData so clicks can hand the record to LoadData.
		/// </summary>
		private SimpleDataListView DataListView;
		/// <summary>
		/// Shown in place of the list and edit panes when the data holds no customers at all.
		/// </summary>
		private TaskPanelLibrary.TitledPanel2 titledPanelNoCustomerHelp;
		private C1.Win.C1SuperTooltip.C1SuperLabel c1SuperLabel2;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.SplitContainer splitContainer2;
		private TaskPanelLibrary.RoundPanel roundPanel1;
		private System.Windows.Forms.TextBox textBoxSearch;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button buttonClearText;

		#endregion

		#endregion

		#region Private Global Objects

		/// <summary>
		/// Subscribers return true when the invoice was changed, which makes this control rebuild
		/// the list and reselect the invoice.
		/// </summary>
		public delegate bool EditInvoiceHandler(CInvoiceData Invoice);

		/// <summary>
		/// Backing delegates for the three public events; they are null until something subscribes,
		/// so every raise is guarded by a null test.
		/// </summary>
		EditInvoiceHandler FireEditInvoiceHandler;
		CustomerSelectionChangedHandler FireCustomerSelectionChanged;
		InvoiceSelectionChangedHandler FireInvoiceSelectionChanged;
		CDataAccess DataAccess;
		/// <summary>
		/// Customer is the record shown in the edit pane, or null. OriginalCustomer is a clone
		/// taken by LoadData and is the state UndoCustomerEdits restores.
		/// </summary>
		CCustomerData Customer;
		CCustomerData OriginalCustomer;
		/// <summary>
		/// Edit means nothing is changed since the last load or save; Edited is entered on the
		/// first change, so CustomerSelectionChanged reports an update only once per edit session.
		/// </summary>
		public enum T_MODE { Edit, Edited } ;
		T_MODE SelectionMode;
		#endregion

		#region Dispose
		/// <summary>
		/// Dispose of this Control
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only managed cleanup happens here; components owns imageList1 and is disposed with
			// the control.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Construction

		#region InitializeComponent
		/// <summary>
		/// Method for designing this control
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerDetailsControl));
			CCustomerData cCustomerData1 = new CCustomerData();
			CPaymentTerm cPaymentTerm1 = new CPaymentTerm();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.titledPanelNoCustomerHelp = new TaskPanelLibrary.TitledPanel2();
			this.c1SuperLabel2 = new C1.Win.C1SuperTooltip.C1SuperLabel();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.roundPanel1 = new TaskPanelLibrary.RoundPanel();
			this.buttonClearText = new System.Windows.Forms.Button();
			this.textBoxSearch = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.DataListView = new SimpleDataListView();
			this.CustDetails = new CustomerEditControl();
			this.titledPanelNoCustomerHelp.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.roundPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "customers_16_hot.png");
			this.imageList1.Images.SetKeyName(1, "accounting_book_16_hot.png");
			this.imageList1.Images.SetKeyName(2, "activity_16_hot.png");
			// 
			// titledPanelNoCustomerHelp
			// 
			this.titledPanelNoCustomerHelp.BackColor = System.Drawing.Color.Transparent;
			this.titledPanelNoCustomerHelp.BorderColor = System.Drawing.Color.FromArgb(86,120,155);
			this.titledPanelNoCustomerHelp.BorderWidth = 1;
			this.titledPanelNoCustomerHelp.Controls.Add(this.c1SuperLabel2);
			this.titledPanelNoCustomerHelp.FillColor = System.Drawing.Color.White;
			this.titledPanelNoCustomerHelp.FillToColor = System.Drawing.Color.White;
			this.titledPanelNoCustomerHelp.FillVertical = true;
			this.titledPanelNoCustomerHelp.GradientFocus = 0.1f;
			this.titledPanelNoCustomerHelp.GradientScale = 0.5f;
			this.titledPanelNoCustomerHelp.Icon = null;
			this.titledPanelNoCustomerHelp.Location = new System.Drawing.Point(153, 147);
			this.titledPanelNoCustomerHelp.Name = "titledPanelNoCustomerHelp";
			this.titledPanelNoCustomerHelp.Padding = new System.Windows.Forms.Padding(0, 35, 0, 0);
			this.titledPanelNoCustomerHelp.Radius = 5;
			this.titledPanelNoCustomerHelp.RoundBottom = false;
			this.titledPanelNoCustomerHelp.RoundTop = true;
			this.titledPanelNoCustomerHelp.ShowTitle = true;
			this.titledPanelNoCustomerHelp.Size = new System.Drawing.Size(464, 105);
			this.titledPanelNoCustomerHelp.TabIndex = 121;
			this.titledPanelNoCustomerHelp.Title = "No Customer Records have been Defined";
			this.titledPanelNoCustomerHelp.TitleFillVertical = true;
			this.titledPanelNoCustomerHelp.TitleFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.titledPanelNoCustomerHelp.TitleFromColor = System.Drawing.Color.FromArgb(209,226,249);
			this.titledPanelNoCustomerHelp.TitleHeightRatio = 0.75;
			this.titledPanelNoCustomerHelp.TitleImage = global::DalnoTra.Properties.Resources.info_24_hot;
			this.titledPanelNoCustomerHelp.TitleTextColor = System.Drawing.Color.Navy;
			this.titledPanelNoCustomerHelp.TitleToColor = System.Drawing.Color.FromArgb(136,170,215);
			this.titledPanelNoCustomerHelp.TopPadding = 30;
			// 
			// c1SuperLabel2
			// 
			this.c1SuperLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.c1SuperLabel2.Location = new System.Drawing.Point(7, 48);
			this.c1SuperLabel2.Name = "c1SuperLabel2";
			this.c1SuperLabel2.Size = new System.Drawing.Size(454, 49);
			this.c1SuperLabel2.TabIndex = 3;
			this.c1SuperLabel2.Text = "Press the <strong>New</strong> button above to create a new customer.\n<br>\n<br>\n\n" +
				"<Strong>Tip:</strong> If you enter the email address you can email invoices and q" +
				"uotes to the customer.";
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splitContainer1.IsSplitterFixed = true;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.CustDetails);
			this.splitContainer1.Size = new System.Drawing.Size(1001, 689);
			this.splitContainer1.SplitterDistance = 428;
			this.splitContainer1.TabIndex = 122;
			// 
			// splitContainer2
			// 
			this.splitContainer2.BackColor = System.Drawing.Color.FromArgb(212,228,243);
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer2.IsSplitterFixed = true;
			this.splitContainer2.Location = new System.Drawing.Point(0, 0);
			this.splitContainer2.Name = "splitContainer2";
			this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.Controls.Add(this.roundPanel1);
			this.splitContainer2.Panel1.Padding = new System.Windows.Forms.Padding(5);
			// 
			// splitContainer2.Panel2
			// 
			this.splitContainer2.Panel2.Controls.Add(this.DataListView);
			this.splitContainer2.Panel2.Padding = new System.Windows.Forms.Padding(5);
			this.splitContainer2.Size = new System.Drawing.Size(1001, 428);
			this.splitContainer2.SplitterDistance = 49;
			this.splitContainer2.SplitterWidth = 1;
			this.splitContainer2.TabIndex = 123;
			// 
			// roundPanel1
			// 
			this.roundPanel1.BackColor = System.Drawing.Color.Transparent;
			this.roundPanel1.BorderColor = System.Drawing.Color.FromArgb(141,178,227);
			this.roundPanel1.BorderWidth = 1;
			this.roundPanel1.Controls.Add(this.buttonClearText);
			this.roundPanel1.Controls.Add(this.textBoxSearch);
			this.roundPanel1.Controls.Add(this.label3);
			this.roundPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.roundPanel1.FillColor = System.Drawing.Color.White;
			this.roundPanel1.Location = new System.Drawing.Point(5, 5);
			this.roundPanel1.Name = "roundPanel1";
			this.roundPanel1.Radius = 3;
			this.roundPanel1.RoundBottom = true;
			this.roundPanel1.Shadow = false;
			this.roundPanel1.ShadowColor = System.Drawing.Color.Black;
			this.roundPanel1.ShadowWidth = 10;
			this.roundPanel1.Size = new System.Drawing.Size(991, 39);
			this.roundPanel1.TabIndex = 90;
			// 
			// buttonClearText
			// 
			this.buttonClearText.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonClearText.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonClearText.Location = new System.Drawing.Point(385, 10);
			this.buttonClearText.Name = "buttonClearText";
			this.buttonClearText.Size = new System.Drawing.Size(37, 19);
			this.buttonClearText.TabIndex = 77;
			this.buttonClearText.Text = "clear";
			this.buttonClearText.UseVisualStyleBackColor = true;
			this.buttonClearText.Click += new System.EventHandler(this.buttonClearText_Click);
			// 
			// textBoxSearch
			// 
			this.textBoxSearch.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxSearch.Location = new System.Drawing.Point(58, 11);
			this.textBoxSearch.Name = "textBoxSearch";
			this.textBoxSearch.Size = new System.Drawing.Size(321, 18);
			this.textBoxSearch.TabIndex = 73;
			this.textBoxSearch.TextChanged += new System.EventHandler(this.textBoxSearch_TextChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.Location = new System.Drawing.Point(16, 15);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(42, 11);
			this.label3.TabIndex = 62;
			this.label3.Text = "Search:";
			// 
			// DataListView
			// 
			this.DataListView.AllowMultiSelect = false;
			this.DataListView.BackColor = System.Drawing.Color.White;
			this.DataListView.BlockEvents = false;
			this.DataListView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.DataListView.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DataListView.Location = new System.Drawing.Point(5, 5);
			this.DataListView.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.DataListView.Name = "DataListView";
			this.DataListView.SelectedIndex = -1;
			this.DataListView.Size = new System.Drawing.Size(991, 368);
			this.DataListView.TabIndex = 0;
			this.DataListView.RowDoubleClickedEvent += new SimpleDataListView.RowDoubleClicked(this.DataListView_RowDoubleClickedEvent);
			this.DataListView.RowClickedEvent += new SimpleDataListView.RowClicked(this.DataListView_RowClickedEvent);
			// 
			// CustDetails
			// 
			this.CustDetails.BackColor = System.Drawing.Color.Transparent;
			cCustomerData1.Address = "Building Name/ Number\r\nStreet Name\r\nTown\r\nCounty\r\nPostCode";
			cCustomerData1.CompanyName = "";
			cCustomerData1.DeliveryAddress = "Sample House,\r\nSample Street,\r\nSampletown\r\nUK\r\nAB1 2CD";
			cCustomerData1.EmailAddress = "";
			cCustomerData1.FaxNumber = "";
			cCustomerData1.Notes = global::DalnoTra.Properties.Resources.String1;
			cPaymentTerm1.Message = global::DalnoTra.Properties.Resources.String1;
			cPaymentTerm1.Term = 0;
			cCustomerData1.PaymentTerm = cPaymentTerm1;
			cCustomerData1.PhoneNumber = "";
			cCustomerData1.StatementDate = new System.DateTime(2008, 1, 19, 0, 0, 0, 0);
			cCustomerData1.StatementTemplateFileName = global::DalnoTra.Properties.Resources.String1;
			cCustomerData1.TaxNumber = "";
			cCustomerData1.Website = "";
			this.CustDetails.Data = cCustomerData1;
			this.CustDetails.DataAccess = null;
			this.CustDetails.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CustDetails.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CustDetails.Invoice = null;
			this.CustDetails.Location = new System.Drawing.Point(0, 0);
			this.CustDetails.Name = "CustomerDetails";
			this.CustDetails.Size = new System.Drawing.Size(1001, 257);
			this.CustDetails.Statements = null;
			this.CustDetails.TabIndex = 6;
			this.CustDetails.Updated = false;
			this.CustDetails.InvoiceSelectionChanged += new DalnoTra.CustomerEditControl.InvoiceSelectionChangedHandler(this.CustDetails_InvoiceSelectionChanged);
			this.CustDetails.InvoiceDoubleClicked += new DalnoTra.CustomerEditControl.InvoiceDoubleClickedHandler(this.CustDetails_InvoiceDoubleClicked);
			this.CustDetails.CustomerUpdated += new DalnoTra.CustomerEditControl.CustomerUpdatedHandler(this.CustDetails_CustomerUpdated);
			this.CustDetails.Validating += new System.ComponentModel.CancelEventHandler(this.CustDetails_Validating);
			this.CustDetails.InvoiceUpdated += new DalnoTra.CustomerEditControl.InvoiceUpdatedHandler(this.CustDetails_InvoiceUpdated);
			// 
			// CustomerDetailsControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(136,170,215);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.titledPanelNoCustomerHelp);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "CustomerDetailsControl";
			this.Size = new System.Drawing.Size(1001, 689);
			this.titledPanelNoCustomerHelp.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel2.ResumeLayout(false);
			this.splitContainer2.ResumeLayout(false);
			this.roundPanel1.ResumeLayout(false);
			this.roundPanel1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Custom accessors keep each handler chain in a private field so the control can test it
		/// for null and call it directly. Synchronized makes every add and remove lock the
		/// instance.
		/// </summary>
		public event EditInvoiceHandler EditInvoice
		{
            [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
            add
			{
				FireEditInvoiceHandler = (EditInvoiceHandler) Delegate.Combine(FireEditInvoiceHandler, value);
			}
            [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
            remove
			{
				FireEditInvoiceHandler = (EditInvoiceHandler) Delegate.Remove(FireEditInvoiceHandler, value);
			}
		}
		public event CustomerSelectionChangedHandler CustomerSelectionChanged
		{
            [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
            add
			{
				FireCustomerSelectionChanged = (CustomerSelectionChangedHandler) Delegate.Combine(FireCustomerSelectionChanged, value);
			}
            [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
            remove
			{
				FireCustomerSelectionChanged = (CustomerSelectionChangedHandler) Delegate.Remove(FireCustomerSelectionChanged, value);
			}
		}
		public event InvoiceSelectionChangedHandler InvoiceSelectionChanged
		{
            [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
            add
			{
				FireInvoiceSelectionChanged = (InvoiceSelectionChangedHandler) Delegate.Combine(FireInvoiceSelectionChanged, value);
			}
            [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
            remove
			{
				FireInvoiceSelectionChanged = (InvoiceSelectionChangedHandler) Delegate.Remove(FireInvoiceSelectionChanged, value);
			}
		}

		/// <summary>
		/// Constructor for this control
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CustomerDetailsControl()
		{
			//
			// Required by the Windows Form Designer
			//
			InitializeComponent();

			// No handler can be attached yet inside the constructor, so this call only sets the
			// starting mode to Edit.
			ChangeSelectionMode(T_MODE.Edit);

			// Integer centring; with the designer size 1001x689 and the panel's 464x105 this gives
			// (268, 292).
			titledPanelNoCustomerHelp.Location = 
				new Point((this.ClientRectangle.Width  - titledPanelNoCustomerHelp.Width)/2, 
				(this.ClientRectangle.Height - titledPanelNoCustomerHelp.Height)/2);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ChangeSelectionMode(T_MODE NewMode)
		{
			bool CustomerUpdated = false;

			SelectionMode = NewMode;
			switch (SelectionMode)
			{
				case T_MODE.Edit:
					CustomerUpdated = false;
					break;
				case T_MODE.Edited:
					CustomerUpdated = true;
					break;
			}//switch
			if (FireCustomerSelectionChanged != null)
			{
				// The first argument comes from the filtered list, so a search that hides every
				// customer reports that no customer is selected, even when customers exist.
				FireCustomerSelectionChanged(!(DataListView.Count == 0), CustomerUpdated);
			}
		}
		#endregion

		#region Properties

		///<summary>
		///Are the invoices of the customer visible
		///</summary>
		public bool InvoicesVisible
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return CustDetails.InvoicesVisible;
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CustDetails_CustomerUpdated()
		{
			switch (SelectionMode)
			{
				case T_MODE.Edit:
					ChangeSelectionMode(T_MODE.Edited);
					break;
				case T_MODE.Edited:
					break;
			}

			UpdateCustomerRow(CustDetails.Data);
			CustDetails.Updated = true;
		}

		///<summary>
		///Details of Current customer
		///</summary>
		public CCustomerData CurrentCustomer
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return (Customer);
			}
		}

		///<summary>
		///Statement for Currencly selected customer
		///</summary>
		public CCustomerStatement Statement
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				// Needs a loaded customer and statements already set by a list fill;
				// StatementAvailable tests the first of these.
				return(CustDetails.Statements.CustomerStatement(Customer, Customer.StatementDate));
			}
		}

		///<summary>
		///Statements of all customers
		///</summary>
		public CCustomerStatementData Statements
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return(CustDetails.Statements);
			}
		}

		///<summary>
		///Tidy up controls to prepare for printing
		///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TidyUp()
		{
			DataListView.Clear();
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool MatchText(string str1, string str2)
		{
			if (str1.Length <= str2.Length)
			{
				return(str2.ToLower().Contains(str1));
			}
			else
			{
				return(false);
			}
		}
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool MatchCustomerData(CCustomerData Customer)
		{
			string	FilterText;

			if (Customer != null)
			{
				//There is a filter, does this Customer match it
				FilterText = SearchText.Trim().ToLower();
				if (FilterText == "")
				{
					return(true);
				}
				if (MatchText(FilterText, Customer.CompanyName))
				{
					return(true);
				}
				if (MatchText(FilterText, Customer.ContactName))
				{
					return(true);
				}
				if (MatchText(FilterText, Customer.AccountNumber))
				{
					return(true);
				}
				if (MatchText(FilterText, Customer.EmailAddress))
				{
					return(true);
				}
				if (MatchText(FilterText, Customer.Address))
				{
					return(true);
				}
				if (MatchText(FilterText, Customer.DeliveryAddress))
				{
					return(true);
				}
				if (MatchText(FilterText, Customer.PhoneNumber))
				{
					return(true);
				}
				if (MatchText(FilterText, Customer.FaxNumber))
				{
					return(true);
				}
				if (MatchText(FilterText, Customer.Website))
				{
					return(true);
				}
				return(false);
			}
			else
			{
				return(true);
			}

		}

		///<summary>
		///Fills the Customer list with items to the control
		///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public void FillCustomerList(CCustomerData Customer)
		{
			CCustomerStatementData Statements;
			int 			Index, I;
			string[] 		Headers, DataStrings;
			SliQListView.GLColumn.T_SORT_COMPARE_KIND[] HeaderTypes;
			Color ChooseColor;
			string Achtung;

			// Takes the search text on the UI thread for MatchCustomerData, in the same way the
			// async refill does.
			SearchText = textBoxSearch.Text;
			DataListView.Clear();
			DataListView.BlockEvents = true;

			Headers = new string[]{Properties.Resources.CUSTOMER_ID_COLUMN, Properties.Resources.COMPANY_NAME_COLUMN, Properties.Resources.BALANCE, Properties.Resources.OVERDUE_COLUMN, Properties.Resources.CONTACT_NAME_COLUMN, Properties.Resources.EMAIL_ADDRESS_COLUMN};
			// Parallel to Headers, one entry per column: the account number and balance columns
			// sort as numbers, the others as text.
			HeaderTypes = new SliQListView.GLColumn.T_SORT_COMPARE_KIND[]{SliQListView.GLColumn.T_SORT_COMPARE_KIND.NUMERIC,SliQListView.GLColumn.T_SORT_COMPARE_KIND.STRING,SliQListView.GLColumn.T_SORT_COMPARE_KIND.NUMERIC,SliQListView.GLColumn.T_SORT_COMPARE_KIND.STRING,SliQListView.GLColumn.T_SORT_COMPARE_KIND.STRING,SliQListView.GLColumn.T_SORT_COMPARE_KIND.STRING};
			DataListView.AddColumns(Headers, HeaderTypes);

			// Balances are recomputed from DataAccess on every fill. The same object goes to the
			// edit pane so its view and the Statement property agree with the list.
			Statements = new CCustomerStatementData(DataAccess, CCustomerStatementData.T_OWED_FILTER.ALL_CUSTOMERS);
			CustDetails.Statements = Statements;
			DataListView.BeginUpdate();
			Index = -1;
			I = 0;
			foreach (CCustomerStatus Status in Statements.Values)
			{
				CCustomerData CustomerData = Status.Customer;

				ChooseColor = Color.White;
				Achtung = "";
				// Filter here
				if (this.MatchCustomerData(CustomerData))
				{
					if (Status.Status == T_OWED_STATUS.MONEY_OVERDUE)
					{
						ChooseColor = Color.Red;
						Achtung = Properties.Resources.OVERDUE;
					}
					DataStrings = new string[6];
					DataStrings[0] = CustomerData.AccountNumber;
					DataStrings[1] = CustomerData.CompanyName;
					DataStrings[2] = (Statements.CustomerStatement(Status.Customer, DateTime.Today).TotalBalanceOutstanding).ToCurrencyString();
					DataStrings[3] = Achtung;
					DataStrings[4] = CustomerData.ContactName;
					DataStrings[5] = CustomerData.EmailAddress;
					this.DataListView.AddRow(DataStrings, CustomerData, ChooseColor, 3);
					// Index counts only rows that were added, not every status. For example, with
					// A matching, B filtered out and C matching and equal to the argument, C's row
					// index is 1.
					if (CustomerData == Customer)
					{
						Index = I;
					}
					I++;
				}
			}
			DataListView.BlockEvents = false;
			// With no customer listed (none at all, or none matching the search), nothing is
			// current: the details pane is emptied through LoadData(null).
			if (DataListView.Count > 0)
			{
				// The wanted customer is null or was filtered out, so the first listed row is
				// selected instead.
				if (Index == -1)
				{
					DataListView.SelectedIndex = 0;
				}
				else
				{
					DataListView.SelectedIndex = Index;
				}
			}
			else
			{
				DataListView.SelectedIndex = -1;
				LoadData(null);
			}
			DataListView.EndUpdate();
			DataListView.BlockEvents = false;
		}

		///<summary>
		///Refresh the list row and statements of a customer
		///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateCustomerRow(CCustomerData Customer)
		{
			CCustomerStatementData Statements;
			CCustomerStatus Status;
			Color ChooseColor;
			string Achtung;
			string[] DataStrings;

			ChooseColor = Color.White;
			Achtung = "";
			Statements = new CCustomerStatementData(DataAccess, CCustomerStatementData.T_OWED_FILTER.ALL_CUSTOMERS);
			CustDetails.Statements = Statements;
			if (Statements.TryGetValue(Customer.CompanyName, out Status))
			{
				if (Status.Status == T_OWED_STATUS.MONEY_OVERDUE)
				{
					ChooseColor = Color.Red;
					Achtung = Properties.Resources.OVERDUE;
				}
				DataStrings = new string[6];
				DataStrings[0] = Customer.AccountNumber;
				DataStrings[1] = Customer.CompanyName;
				DataStrings[2] = (Statements.CustomerStatement(Customer, DateTime.Today).TotalBalanceOutstanding).ToCurrencyString();
				DataStrings[3] = Achtung;
				DataStrings[4] = Customer.ContactName;
				DataStrings[5] = Customer.EmailAddress;
				// Detached around UpdateRow so that any row click raised by the update can't reach
				// the handler, which would run OkToClose and LoadData in the middle of a save.
				DataListView.RowClickedEvent -= new SimpleDataListView.RowClicked(this.DataListView_RowClickedEvent);
				DataListView.UpdateRow(DataStrings, Customer, ChooseColor, 3);
				DataListView.RowClickedEvent += new SimpleDataListView.RowClicked(this.DataListView_RowClickedEvent);
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CustomerSaved(CCustomerData Customer)
		{
			UpdateCustomerRow(Customer);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ConfirmDelete(CCustomerData Customer)
		{
			CCustomerData NextCustomer;

			if (DataAccess.InvoiceDataList.InvoiceExistsForCustomer(Customer) || DataAccess.QuoteDataList.InvoiceExistsForCustomer(Customer))
			{
				//Customers with invoices or quotes can't be deleted
				MessageBox.Show(Properties.Resources.CUSTOMER_HAS_INVOICES, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			if (MessageBox.Show(Properties.Resources.CONFIRM_CUSTOMER_DELETE + " " + Customer.CompanyName + "?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				NextCustomer = (CCustomerData)DataAccess.CustomerDataList.Delete(Customer);
				DataAccess.Delete(Customer);
				FillCustomerList(NextCustomer);
				if (NextCustomer != null)
				{
					UpdateCustomerRow(NextCustomer);
				}
				else if (DataAccess.CustomerDataList.NumberOfCustomers == 0)
				{
					LoadData(null);
				}
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddCustomerToList(CCustomerData Customer)
		{
			string[] DataStrings;

			DataStrings = new string[2];
			DataStrings[0] = Customer.CompanyName;
			DataStrings[1] = Customer.PhoneNumber;
			DataListView.AddRow(DataStrings, Customer);
			LoadData(Customer);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DataListView_RowClickedEvent(object Sender, int KeyState, object SelectedTag)
		{
			// A tagged row is loaded only when OkToClose lets the current customer go; a refused
			// save keeps the old customer in the pane.
			if (SelectedTag != null)
			{
				if (OkToClose(false))
				{
					LoadData((CCustomerData)SelectedTag);
				}
			}
			else if (DataAccess.CustomerDataList.NumberOfCustomers == 0)
			{
				//Got no customers: Give extra help on screen
				titledPanelNoCustomerHelp.Location = 
					new Point((this.ClientRectangle.Width  - titledPanelNoCustomerHelp.Width)/2, 
					(this.ClientRectangle.Height - titledPanelNoCustomerHelp.Height)/2);
				splitContainer2.Visible = false;
				CustDetails.Visible = false;
				titledPanelNoCustomerHelp.Visible = true;
			}
			else
			{
				splitContainer2.Visible = true;
				CustDetails.Visible = true;
				splitContainer1.Visible = true;
				titledPanelNoCustomerHelp.Visible = false;
				CustDetails.Data = null;
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DataListView_RowDoubleClickedEvent(object Sender, int KeyState, object SelectedTag)
		{
			// The tag is ignored here, which is why EditCustomer can call this to bring the
			// current customer's details forward.
			CustDetails.ForceDetailsToFront();
			CustDetails.Focus();
		}

		///<summary>
		///Returns a new Customer, saved with a unique name
		///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		private CCustomerData CreateCustomer()
		{
			string Title;
			int ID;
			string NewName;
			CCustomerData Customer;

			Title = Properties.Resources.NEW_AUTO_CUSTOMER_NAME;
			ID = 1;
			NewName = Title + ID; 
			while (DataAccess.CustomerDataList.CustomerExists(NewName))
			{
				ID++;
				NewName = Title + ID; 
			}
			Customer = new CCustomerData(DataAccess);
			//Record in memory
			Customer.CompanyName=NewName;
			DataAccess.Save(Customer);
			Customer.AccountNumber = Customer.ID.ToString();
			return(Customer);
		}

		/// <summary>
		/// Checks that pending edits are saved so the page may be left
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public bool OkToClose(bool ShutDown)
		{
			// Stops any background refill first, so a late result can't rebuild the list while the
			// user is moving on or saving.
			CancelASyncReFill();
			// With no pending edits this is true at once; otherwise it is CheckSave's answer.
			return (!CustDetails.Updated || CheckSave());
		}

		///Returns True if OK to Move on
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CheckSave()
		{
			bool Result;
			CCustomerData CustomerData;
			CCustomerData SavedCustomer;

			if (!CustDetails.Updated)
			{
				return(false);
			}
			if (!CustDetails.FieldsOK())
			{
				return(false);
			}
			Result = true;
			if (CustDetails.NameDifferent)
			{
				//Duplicates are not allowed title
				SavedCustomer = (CCustomerData)DataAccess.CustomerDataList.CustomerRecord(CustDetails.EditedName);
				// A record found under the new name that is the current customer itself is not a
				// clash.
				if (SavedCustomer != null && SavedCustomer != Customer)
				{
					//Duplicate Customer exists
					MessageBox.Show(Properties.Resources.CUSTOMER_NAME_ALREADY_EXISTS, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					Result = false;
				}// else allow it to be saved ok
			}

			if (Result)
			{
				//Were the details updated
				CustomerData = CustDetails.Data;
				DataAccess.Save(CustomerData);
				CustomerSaved(CustomerData);
				ChangeSelectionMode(T_MODE.Edit);
				return(true);
			}
			CustDetails.Focus();
			return(false);
		}
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CustDetails_Validating(object sender, CancelEventArgs e)
		{
			// Tries to save when focus leaves the pane with pending edits. The result is not used
			// and e.Cancel is left unchanged, so leaving the pane is not blocked.
			if (CustDetails.Updated)
			{
				CheckSave();
			}
		}
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CustDetails_InvoiceSelectionChanged()
		{
			if (FireInvoiceSelectionChanged != null)
			{
				FireInvoiceSelectionChanged();
			}
		}

		///<summary>
		///Initialise the control with Information
		///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public void Populate(CDataAccess DataAccess, CCustomerData Customer)
		{
			this.DataAccess = DataAccess;	
			CustDetails.Updated = false;
			ClearSearchText();

			FillCustomerList(Customer);
		}

		///<summary>
		///Load Sent Data
		///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadData(CCustomerData Customer)
		{
			CustDetails.DataAccess = DataAccess;
			CustDetails.Data = Customer;
			this.Customer = Customer;
			// Detached while the row is selected below, so selecting it does not re-enter LoadData
			// through the row-click handler.
			DataListView.RowClickedEvent -= new SimpleDataListView.RowClicked(this.DataListView_RowClickedEvent);
			//Control visiblity according to data
			if (Customer != null)
			{
				//This user has a customer record saved
				splitContainer2.Visible = true;
				CustDetails.Visible = true;
				splitContainer1.Visible = true;
				titledPanelNoCustomerHelp.Visible = false;
				// Baseline for UndoCustomerEdits, retaken on every load.
				OriginalCustomer = (CCustomerData)Customer.Clone();
				DataListView.SelectItemWithTag(Customer);
			}
			else
			{
				if (DataAccess.CustomerDataList.NumberOfCustomers == 0)
				{
					//Got no customers: Give extra help on screen
					splitContainer2.Visible = false;
					CustDetails.Visible = false;
					splitContainer1.Visible = false;
					titledPanelNoCustomerHelp.Visible = true;
				}
				else
				{
					splitContainer2.Visible = true;
					CustDetails.Visible = true;
					splitContainer1.Visible = true;
					titledPanelNoCustomerHelp.Visible = false;
					CustDetails.Data = null;
				}
			}
			DataListView.RowClickedEvent += new SimpleDataListView.RowClicked(this.DataListView_RowClickedEvent);
			ChangeSelectionMode(T_MODE.Edit);
		}

		///<summary>
		///Make a part payment against the selected invoice
		///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PartPayment()
		{
			// The save result is ignored. SelectedInvoice must be non-null here, as it is read for
			// every argument.
			OkToClose(false);

			PartPaymentForm PartPayment = new PartPaymentForm();

			if (PartPayment.MakePartPayments(DataAccess, SelectedInvoice, SelectedInvoice.InvoiceID, SelectedInvoice.TotalIncVAT, SelectedInvoice.Outstanding) == DialogResult.OK)
			{			
				// Refilled on OK so the balance and overdue columns reflect the payment.
				FillCustomerList(Customer);
			}

		}

		/// <summary>
		/// Details of currently selected invoice
		/// </summary>
		public CInvoiceData SelectedInvoice
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return(CustDetails.SelectedInvoice);
			}
		}

		// Create a new customer
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NewCustomer()
		{
			CCustomerData Customer;
			CCustomerStatementData Statement;

			if (OkToClose(false))
			{
				ClearSearchText();
				//Create a new customer
				Customer = CreateCustomer();
				DataAccess.CustomerDataList.AddCustomer(Customer);
				//Make sure the listview is up to date
				AddCustomerToList(Customer);
				Statement = new CCustomerStatementData(DataAccess, CCustomerStatementData.T_OWED_FILTER.ALL_CUSTOMERS);
				CustDetails.Statements = Statement;
				FillCustomerList(Customer);
				CustDetails.ForceDetailsToFront();

				//put the focus in the company name text box
				CustDetails.Focus();
			}
		}

		///<summary>
		///Make a copy of the currently selected customer
		///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Copy()
		{
			CCustomerData Customer;
			string Title;
			int ID;
			string NewName;
			CCustomerStatementData Statement;
			
			if (OkToClose(false))
			{
				ClearSearchText();
				// Nothing happens when no customer is loaded.
				if (this.Customer != null)
				{
					//Copy current customer
					Customer = new CCustomerData(DataAccess);
					//Copy the data
					this.Customer.CopyInto(Customer, false, false);
					//Make up a new name
					Title = Customer.CompanyName;		//Append (n) for duplicates
					// The do-while always appends a number, so copying "Acme" gives "Acme (1)", or
					// "Acme (2)" if that name exists.
					ID = 0; NewName = Title;
					do 
					{
						ID = ID + 1;
						NewName = Title + " (" + ID.ToString() + ")"; 
					}
					while (DataAccess.CustomerDataList.CustomerExists(NewName));
					Customer.CompanyName = NewName;
					//Save the details of the newly added customer
					DataAccess.Save(Customer);
					// As in CreateCustomer, the account number is taken from ID after the save.
					Customer.AccountNumber = Customer.ID.ToString();
					DataAccess.CustomerDataList.AddCustomer(Customer);

					AddCustomerToList(Customer);
					Statement = new CCustomerStatementData(DataAccess, CCustomerStatementData.T_OWED_FILTER.ALL_CUSTOMERS);
					CustDetails.Statements = Statement;
					CustDetails.ForceDetailsToFront();
					FillCustomerList(Customer);
					//put the focus in the company name text box
					CustDetails.Focus();
				}
			}
		}

		///<summary>
		///Permanentaly delete the currently selected customer
		///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeleteCustomer()
		{
			OkToClose(false);
			// As Copy does, nothing happens when no customer is current.
			if (this.Customer != null)
			{
				ConfirmDelete(this.Customer);
			}
		}

		///<summary>
		///Undo any of the edits on the current customer
		///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UndoCustomerEdits()
		{
			CancelASyncReFill();

			this.Customer.Address = OriginalCustomer.Address;
			this.Customer.CompanyName = OriginalCustomer.CompanyName;
			this.Customer.Title = OriginalCustomer.Title;
			this.Customer.FirstName = OriginalCustomer.FirstName;
			this.Customer.LastName = OriginalCustomer.LastName;
			this.Customer.DeliveryAddress = OriginalCustomer.DeliveryAddress;
			this.Customer.EmailAddress = OriginalCustomer.EmailAddress;
			this.Customer.FaxNumber = OriginalCustomer.FaxNumber;
			this.Customer.Notes = OriginalCustomer.Notes;
			this.Customer.PaymentTerm = OriginalCustomer.PaymentTerm;
			this.Customer.PhoneNumber = OriginalCustomer.PhoneNumber;
			this.Customer.Website = OriginalCustomer.Website;
			this.Customer.AccountNumber = OriginalCustomer.AccountNumber;

			//Save "Permenantly"
			DataAccess.Save(this.Customer);
			LoadData(Customer);
			UpdateCustomerRow(Customer);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CustDetails_InvoiceUpdated(CInvoiceData Invoice)
		{
			// An invoice change alters balances, so the list is rebuilt around the invoice's
			// customer, and the invoice is then set on the pane again.
			FillCustomerList((CCustomerData)Invoice.CustomerData);
			CustDetails.Invoice = Invoice;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CustDetails_InvoiceDoubleClicked()
		{
			CInvoiceData Invoice;

			if (FireEditInvoiceHandler != null)
			{
				Invoice = (CInvoiceData)CustDetails.Invoice;
				// With several subscribers, only the last one's return value decides the refill,
				// as is usual for multicast delegates.
				if (FireEditInvoiceHandler(Invoice))
				{
					FillCustomerList(Customer);
					CustDetails.Invoice = Invoice;
				}
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CancelASyncReFill()
		{
			if (mWorker != null)
			{
				mWorker.CancelAsync();
				mWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(mWorker_RunWorkerCompleted);
				mWorker.DoWork -= new DoWorkEventHandler(this.mWorker_DoWork);
				mWorker = null;
			}
		}
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClearSearchText()
		{
			//Don't refill the list while clearing the search
			this.textBoxSearch.TextChanged -= new System.EventHandler(this.textBoxSearch_TextChanged);
			textBoxSearch.Text = "";
			this.textBoxSearch.TextChanged += new System.EventHandler(this.textBoxSearch_TextChanged);
		}
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ASyncReFillCustomerList(CDataAccess DataAccess)
		{
			CancelASyncReFill();
			mWorker = new BackgroundWorker();
			mWorker.WorkerSupportsCancellation = true; //Allow us a  to cancel poulation if we go back to quotes

			mWorker.DoWork += new DoWorkEventHandler(this.mWorker_DoWork);
			mWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(mWorker_RunWorkerCompleted);
			// DataAccess and the search text are stored before RunWorkerAsync because
			// mWorker_DoWork reads the fields, not the parameter or the text box.
			this.DataAccess = DataAccess;
			SearchText = textBoxSearch.Text;

			// DoWork runs on a pool thread. The completed handler runs on the thread that started
			// the worker, normally the UI thread.
			mWorker.RunWorkerAsync();
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefillCustomerList()
		{
			CancelASyncReFill();
			ASyncReFillCustomerList(DataAccess);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void textBoxSearch_TextChanged(object sender, EventArgs e)
		{
			RefillCustomerList();
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void buttonClearText_Click(object sender, EventArgs e)
		{
			textBoxSearch.Text = "";
		}

		//Thread 
		BackgroundWorker mWorker;
		// The search text that MatchCustomerData filters by, taken on the UI thread.
		string SearchText = "";

        [MethodImpl(MethodImplOptions.NoInlining)]
        void mWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			ArrayList ArrayResult;
			CCustomerStatementData Statements;

			if (e.Cancelled || (e.Error != null) || (e.Result == null))
			{
				//Cancelled 
				return;
			}
			else
			{
				ArrayResult = e.Result as ArrayList;

				if (ArrayResult == null)
				{
					//Error
					return;
				}
				else
				{
					if (ArrayResult.Count > 0)
					{
						DataListView.BlockEvents = true;
						DataListView.BeginUpdate();
						//Cleanup
						DataListView.ClearRows();
						Statements = ArrayResult[0] as CCustomerStatementData;
						// After removal, only statuses remain for the loop.
						ArrayResult.RemoveAt(0);
						int NextCustomerIndex = -1;
						int I = 0;
						//repopulate the customers list
						foreach (CCustomerStatus Status in ArrayResult)
						{
							CCustomerData CustomerData = Status.Customer;

							Color ChooseColor = Color.White;
							string Achtung = "";
							if (Status.Status == T_OWED_STATUS.MONEY_OVERDUE)
							{
								ChooseColor = Color.Red;
								Achtung = Properties.Resources.OVERDUE;
							}
							string[] DataStrings;
							DataStrings = new string[6];
							DataStrings[0] = CustomerData.AccountNumber;
							DataStrings[1] = CustomerData.CompanyName;
							DataStrings[2] = (Statements.CustomerStatement(Status.Customer, DateTime.Today).TotalBalanceOutstanding).ToCurrencyString();
							DataStrings[3] = Achtung;
							DataStrings[4] = CustomerData.ContactName;
							DataStrings[5] = CustomerData.EmailAddress;
							// Rows are added only when the list already has at least six columns,
							// that is, after a synchronous fill has built the columns. A failing
							// AddRow stops adding rows.
							if (DataStrings.Length <= this.DataListView.NumColumns)
							{
								try
								{
									DataListView.AddRow(DataStrings, CustomerData, ChooseColor, 3);
								}
								catch (Exception)
								{
									break;
								}
							}
							I++;
						}
						DataListView.BlockEvents = false;
						DataListView.EndUpdate();

						try
						{
							// Statements.Count counts every customer, not just listed rows. When
							// there are none, the pane is emptied; otherwise the first row is
							// selected.
							if (Statements.Count > 0)
							{
								//Select the Currently Selected Customer
								if (NextCustomerIndex != -1)
								{
									DataListView.SelectedIndex = NextCustomerIndex;
								}
								else
								{
									DataListView.SelectedIndex = 0;
								}
							}
							else
							{
								DataListView.SelectedIndex = -1;
								LoadData(null);
							}
						}
						catch (Exception) //Catch all: Timing Issues
						{

						}
					}
				}
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void mWorker_DoWork(object sender, DoWorkEventArgs e)
		{			
			BackgroundWorker mWorker = (BackgroundWorker)sender;		
			ArrayList ArrayResult = new ArrayList();
			CCustomerStatementData Statements;

			//Add customers and stats
			Statements = new CCustomerStatementData(DataAccess, CCustomerStatementData.T_OWED_FILTER.ALL_CUSTOMERS);
			ArrayResult.Add(Statements);
			foreach (CCustomerStatus Status in Statements.Values)
			{
				// MatchCustomerData filters by the search text taken when this refill started.
				if (MatchCustomerData(Status.Customer))
				{
					ArrayResult.Add(Status);
				}
				if (mWorker.CancellationPending)
				{
					e.Cancel = true;
					break;
				}
			}
			e.Result = ArrayResult;
		}
		#endregion

		#region Names the main window calls
		/// <summary>
		/// Aliases for the main window: all three return the loaded customer, or null.
		/// </summary>
		public CCustomerData SelectedCustomer { get { return Customer; } }
		public CCustomerData CustomerData { get { return Customer; } }
		public CCustomerData GetSelectedCustomer() { return Customer; }
		/// <summary>
		/// Goes through Statement, so StatementAvailable should be checked first.
		/// </summary>
		public CCustomerStatement GetStatementCustomer() { return Statement; }
		/// <summary>Statement needs a loaded customer.</summary>
		public bool StatementAvailable { get { return Customer != null; } }
		public void UpdateCustomer(CCustomerData Customer) { UpdateCustomerRow(Customer); }
		public void EditCustomer() { DataListView_RowDoubleClickedEvent(this, 0, Customer); }
		public void DisplayCustomerData() { EditCustomer(); }
		public void DeleteCustomerData() { DeleteCustomer(); }
		/// <summary>
		/// Runs the usual save-on-leave check; whether the save was allowed is not returned.
		/// </summary>
		public void SaveCustomerData() { OkToClose(false); }
		/// <summary>
		/// Unlike the one-argument LoadData, this overload resets the page through Populate,
		/// rebuilding the list around the customer.
		/// </summary>
		public void LoadData(CDataAccess DataAccess, CCustomerData Customer) { Populate(DataAccess, Customer); }
		/// <summary>This page keeps no e-mail client setup between jobs.</summary>
		public void DiscardEmailClientSetup() { }
		#endregion

	}
}
