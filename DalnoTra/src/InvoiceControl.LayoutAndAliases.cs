using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalnoTra
{
	/// <summary>What an edit screen offers its form.</summary>
	public interface IEditControl
	{
		bool OkToClose(bool Shutdown);
	}

	/// <summary>
	/// Joins InvoiceControl.cs and InvoiceControl.SavingAndEvents.cs on one set of
	/// fields, and lays the control out.
	/// </summary>
	public partial class InvoiceControl
	{
		private CCompanyData CompanyData => DataAccess.CompanyData;
		private Action RaiseUpdated => Updated == null ? null : () => Updated(this, EventArgs.Empty);
		private TextBox textBoxMemo;
		private Label labelSubTotal, labelSubTotalValue, labelTotalValue, labelTax, labelSecondTotalValue, labelSecondTotal, labelTaxValue, labelTotal;
		private Point TotalValueLocation, TotalLabelLocation, SecondTotalValueLocation, SecondTotalLabelLocation;
		private decimal uyc = 1.0m;

		private void InvoiceItemsControl_TotalChanged(object Sender) => Admin_TotalsChanged(Sender);

		/// <summary>Clears what a previous invoice left; the change handlers stay off until UpdateLayout.</summary>
		private void ResetControls()
		{
			removeHandlers();
			foreach (TextBox Box in new[] { textBoxInvoiceNumber, textBoxBillTo, textBoxShipTo, textBoxCustomField1, textBoxCustomField2, textBoxMemo, TextBoxCheckNumber })
				Box.Text = "";
		}

		private void PopulateInvoiceItems(IInvoiceConfiguration Configuration, System.Collections.ArrayList Items)
		{
			InvoiceConfiguration = Configuration;
			InvoiceItemsControl.ConfigureColumns(Configuration, DataAccess, new[] { 100, 250, 60, 80, 70, 0, 90, 90 }, false);
			InvoiceItemsControl.InvoiceItems = Items;
		}

		/// <summary>Shows the memo, re-attaches the change handlers and sizes the item list.</summary>
		private void UpdateLayout()
		{
			textBoxMemo.Text = Data.Notes;
			resizeInvoiceItemList(this, EventArgs.Empty);
			addHandlers();
		}

		private static Label Caption(string Text, int X, int Y) => new Label { Text = Text, Location = new Point(X, Y + 3), AutoSize = true };

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			SuspendLayout();
			labelName = Caption("Customer:", 8, 8);
			CustomerNameControl = new CustomerNameControl { Location = new Point(100, 8), Width = 300 };
			labelBillTo = Caption("Bill to:", 8, 36);
			textBoxBillTo = new TextBox { Location = new Point(100, 36), Size = new Size(300, 60), Multiline = true };
			labelShipTo = Caption("Ship to:", 8, 102);
			textBoxShipTo = new TextBox { Location = new Point(100, 102), Size = new Size(300, 60), Multiline = true };
			CheckBoxPrintShipTo = new CheckBox { Text = "Print ship to", Location = new Point(100, 164), AutoSize = true };
			labelInvoiceNumber = Caption("Number:", 430, 8);
			textBoxInvoiceNumber = new TextBox { Location = new Point(540, 8), Width = 120 };
			labelInvoiceDate = Caption("Date:", 430, 36);
			DateTimePickerInvoiceDate = new DateTimePicker { Location = new Point(540, 36), Width = 120, Format = DateTimePickerFormat.Short };
			labelPaymentTerms = Caption("Payment term:", 430, 64);
			PaymentTermSelectorControl = new PaymentTermSelectorControl { Location = new Point(540, 64), Width = 200 };
			labelSalesPerson = Caption("Sales person:", 430, 92);
			ListValuesControlSalesPerson = new ListValuesControl { Location = new Point(540, 92), Width = 200 };
			labelPurchaseOrder = Caption("Order ref:", 430, 120);
			textBoxCustomField2 = new TextBox { Location = new Point(540, 120), Width = 200 };
			labelCustomField1 = Caption("Your ref:", 430, 148);
			textBoxCustomField1 = new TextBox { Location = new Point(540, 148), Width = 200 };
			TextBoxCheckNumber = new TextBox();

			TabControlInvoice = new FlatTabControl { Location = new Point(760, 8), Size = new Size(330, 180) };
			TabPageReceiptMessages = new TabPage("Message");
			TabPageMisc = new TabPage("Shipping and memo");
			InvoiceItemsControl = new InvoiceItemsEditControl { Location = new Point(8, 196), Width = 880, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
			labelSubTotal = Caption("Sub total:", 900, 196); labelSubTotalValue = new Label { Location = new Point(980, 199), AutoSize = true };
			labelTax = Caption("Tax:", 900, 220); labelTaxValue = new Label { Location = new Point(980, 223), AutoSize = true };
			labelTotal = Caption("Total:", 900, 244); labelTotalValue = new Label { Location = new Point(980, 247), AutoSize = true, Font = new Font(Font, FontStyle.Bold) };
			labelSecondTotal = Caption("", 900, 268); labelSecondTotalValue = new Label { Location = new Point(980, 271), AutoSize = true, Visible = false };
			TotalValueLocation = labelTotalValue.Location; TotalLabelLocation = labelTotal.Location; SecondTotalValueLocation = labelSecondTotalValue.Location; SecondTotalLabelLocation = labelSecondTotal.Location;
			CustomerMessageEditControl = new CustomerMessageEditControl { Dock = DockStyle.Fill };
			TabPageReceiptMessages.Controls.Add(CustomerMessageEditControl);
			labelShipVia = Caption("Ship via:", 4, 4);
			ListValuesControlShipVia = new ListValuesControl { Location = new Point(80, 4), Width = 200 };
			LabelShipDate = Caption("Ship date:", 4, 30);
			DateTimePickerShipDateShipping = new DateTimePicker { Location = new Point(80, 30), Width = 120, Format = DateTimePickerFormat.Short };
			labelMemo = Caption("Memo:", 4, 56);
			textBoxMemo = new TextBox { Location = new Point(80, 56), Size = new Size(230, 90), Multiline = true };
			TabPageMisc.Controls.AddRange(new Control[] { labelShipVia, ListValuesControlShipVia, LabelShipDate, DateTimePickerShipDateShipping, labelMemo, textBoxMemo });
			TabControlInvoice.TabPages.AddRange(new[] { TabPageReceiptMessages, TabPageMisc });

			Controls.AddRange(new Control[] { labelName, CustomerNameControl, labelBillTo, textBoxBillTo, labelShipTo, textBoxShipTo, CheckBoxPrintShipTo,
				labelInvoiceNumber, textBoxInvoiceNumber, labelInvoiceDate, DateTimePickerInvoiceDate, labelPaymentTerms, PaymentTermSelectorControl,
				labelSalesPerson, ListValuesControlSalesPerson, labelPurchaseOrder, textBoxCustomField2, labelCustomField1, textBoxCustomField1, TabControlInvoice,
				InvoiceItemsControl, labelSubTotal, labelSubTotalValue, labelTax, labelTaxValue, labelTotal, labelTotalValue, labelSecondTotal, labelSecondTotalValue });
			Size = new Size(1100, 600);
			Resize += resizeInvoiceItemList;
			ResumeLayout(false);
		}
	}
}
