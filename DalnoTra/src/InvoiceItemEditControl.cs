using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalnoTra
{
	/// <summary>
	/// One line of an invoice in InvoiceItemsEditControl: item code, description, quantity, price,
	/// tax rate, discount (when shown) and the line total. Choosing a product fills the line from it;
	/// choosing the delete entry removes the line. Its total comes from CInvoiceItem.Totals.
	/// </summary>
	public class InvoiceItemEditControl : UserControl
	{
		public delegate void TotalChangedHandler(object Sender);
		public delegate CVATRate VATRateOfPreviousHandler(object Sender);
		public delegate void DeleteMeHandler(object Sender);
		public delegate void CursorMovedHandler(object Sender, int Column, int RunningHeight, int Height);
		public delegate void ArrowHandler(object Sender, int Column, int CharOffset);
		public delegate bool LastItemValidatingHandler(object Sender);
		public delegate void ItemUpdatedHandler(object Sender);
		public delegate void ControlEnteredHandler(InvoiceItemEditControl Sender);
		public event TotalChangedHandler TotalChanged;
		public event VATRateOfPreviousHandler VATRateOfPrevious;
		public event DeleteMeHandler DeleteMe;
		public event CursorMovedHandler CursorMoved;
		public event ArrowHandler UpArrow, DownArrow;
		public event LastItemValidatingHandler LastItemValidating;
		public event ItemUpdatedHandler ItemUpdated;
		public event ControlEnteredHandler ControlEntered;

		private IInvoiceConfiguration InvoiceConfig;
		private CDataAccess DataAccess;
		private CInvoiceItem Item;
		private bool Loading;
		private ItemCodeControl ItemCode = new ItemCodeControl();
		private TextBox Description = new TextBox { Multiline = true, WordWrap = true };
		private CNumericTextBoxWithDecimalPlaces Quantity = new CNumericTextBoxWithDecimalPlaces { DecimalPlaces = 2, Signed = true };
		private CNumericTextBoxWithDecimalPlaces Price = new CNumericTextBoxWithDecimalPlaces { DecimalPlaces = 2, Signed = true, AllowPercentages = true };
		private VATRateSelectorControl VATRate = new VATRateSelectorControl();
		private DiscountSpecifierControl Discount = new DiscountSpecifierControl();
		private Label Total = new Label { TextAlign = ContentAlignment.MiddleRight };

		public InvoiceItemEditControl(IInvoiceConfiguration InvoiceConfiguration)
		{
			InvoiceConfig = InvoiceConfiguration;
			Controls.AddRange(new Control[] { ItemCode, Description, Quantity, Price, VATRate, Discount, Total });
			ItemCode.ItemCodeSelected += ItemCode_ItemCodeSelected;
			Description.TextChanged += (s, e) => ValuesChanged();
			Description.KeyDown += Description_KeyDown;
			Description.Validating += (s, e) => LastItemValidating?.Invoke(this);
			Quantity.ValueChanged += v => ValuesChanged();
			Price.ValueChanged += v => ValuesChanged();
			VATRate.VATRateSelected += r => ValuesChanged();
			Discount.Leave += (s, e) => ValuesChanged();
			foreach (Control Part in Controls)
				Part.Enter += (s, e) => { ControlEntered?.Invoke(this); CursorMoved?.Invoke(this, 0, 0, Height); };
		}

		/// <summary>Column widths in T_COLUMN_TITLES order; the discount column only when shown.</summary>
		public void ConfigureColumns(CDataAccess DataAccess, int[] ColumnWidths, bool ShowDiscounts)
		{
			Control[] Columns = { ItemCode, Description, Quantity, Price, VATRate, null, Discount, Total };
			int X = 0;
			this.DataAccess = DataAccess;
			Discount.DataAccess = DataAccess;
			Discount.Visible = ShowDiscounts;
			for (int C = 0; C < Columns.Length && C < ColumnWidths.Length; C++)
			{
				if (Columns[C] == null || !Columns[C].Visible && C == (int)T_COLUMN_TITLES.Discount)
					continue;
				Columns[C].SetBounds(X, 0, ColumnWidths[C] - 2, Columns[C] == Description ? 38 : 21);
				X += ColumnWidths[C];
			}
			Size = new Size(X, 40);
		}

		public bool InUse { get; set; }

		public object Data
		{
			get
			{
				if (Item != null && !Loading)
				{
					Item.Description = Description.Text;
					Item.Quantity = Quantity.ValueAsNumber;
					Item.UnitPrice = Price.ValueAsNumber;
					Item.PriceIsPercentage = Price.Value.Trim().EndsWith("%");
					Item.VATRate = VATRate.Value;
					if (Discount.Visible)
						Item.Discount = Discount.Discount;
				}
				return Item;
			}
			set
			{
				Loading = true;
				Item = value as CInvoiceItem;
				if (Item == null)
				{
					Item = new CInvoiceItem(DataAccess);
					Item.Description = "";
					Item.VATRate = VATRateOfPrevious?.Invoke(this);
				}
				Item.DataAccess = DataAccess;
				ItemCode.SetItems(DataAccess, Item.ProductID);
				Description.Text = Item.Description;
				Quantity.ValueAsNumber = Item.Quantity;
				Price.Value = Item.PriceAsString;
				VATRate.SetItems(DataAccess, Item.VATRate);
				if (Item.Discount != null)
					Discount.Discount = Item.Discount;
				Loading = false;
			}
		}

		public bool IsSubTotalItem => Item != null && Item.IsSubTotal;
		public bool IsPercentage => ((CInvoiceItem)Data).PriceIsPercentage;
		public bool IsNegativeAmount => ((CInvoiceItem)Data).PriceIsNegative;

		/// <summary>
		/// Runs the line through CInvoiceItem.Totals; ExcVat comes in as the previous line's net,
		/// which percentage lines are priced against.
		/// </summary>
		public void CalculateTotal(ref decimal IncVat, ref decimal ExcVat, ref decimal SubTotal, ref decimal SubTotalTax)
		{
			decimal Vat = 0.0m;
			// A line without a description is not saved (InvoiceItemsEditControl.InvoiceItems), so it adds nothing.
			if (((CInvoiceItem)Data).Description.Trim() == "")
			{
				Total.Text = "";
				return;
			}
			((CInvoiceItem)Data).Totals(InvoiceConfig.GetTaxInclusivePrices(), ExcVat, ref ExcVat, ref Vat, ref IncVat, ref SubTotal, ref SubTotalTax);
			Total.Text = Formatting.CurrencyDecimalToString(InvoiceConfig.GetTaxInclusivePrices() ? IncVat : ExcVat);
		}

		public void FocusAtTop(int Column, int CharOffset) => FocusColumn(Column, CharOffset);
		public void FocusAtBottom(int Column, int CharOffset) => FocusColumn(Column, CharOffset);

		private void FocusColumn(int Column, int CharOffset)
		{
			Description.Focus();
			Description.SelectionStart = Math.Min(CharOffset, Description.TextLength);
		}

		private void ValuesChanged()
		{
			if (Loading)
				return;
			ItemUpdated?.Invoke(this);
			TotalChanged?.Invoke(this);
		}

		private void ItemCode_ItemCodeSelected(ProductData Product, ref bool ResetItem)
		{
			if (Product == null)
			{
				DeleteMe?.Invoke(this);
				return;
			}
			Item.ProductID = Product.UniqueID;
			Loading = true;
			Description.Text = Product.Description;
			bool IsDiscount = Product.ItemKind == ProductData.T_ITEM_KIND.Discount;
			decimal UnitPrice = IsDiscount ? -Math.Abs(Product.UnitPrice) : Product.UnitPrice;
			Price.Value = IsDiscount && Product.DiscountType == ProductData.T_DISCOUNT.PERCENTAGE ? UnitPrice + "%" : UnitPrice.ToString();
			if (Quantity.ValueAsNumber == 0.0m)
				Quantity.ValueAsNumber = 1.0m;
			VATRate.SetItems(DataAccess, Product.IsSubTotalItem ? Item.VATRate : Product.VATRate);
			Loading = false;
			ValuesChanged();
		}

		private void Description_KeyDown(object sender, KeyEventArgs e)
		{
			int Line = Description.GetLineFromCharIndex(Description.SelectionStart);
			if (e.KeyCode == Keys.Up && Line == 0)
				UpArrow?.Invoke(this, 1, Description.SelectionStart);
			else if (e.KeyCode == Keys.Down && Line == Description.GetLineFromCharIndex(Description.TextLength))
				DownArrow?.Invoke(this, 1, 0);
		}
	}
}
