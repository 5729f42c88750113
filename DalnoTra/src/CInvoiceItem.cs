/*
 * Models one invoice line: a product ID, description, quantity, unit price that may be a
 * percentage, an optional VAT rate and discount, and a parent ID. Totals works out the line's net,
 * VAT and gross amounts and adds them to running subtotal figures, which the caller passes by
 * reference from line to line. A subtotal line reports what has built up before it, and a
 * percentage line scales an amount the caller supplies. LoadFromData/AddToData move the item to
 * and from XML elements, and GetFromRow/AddToRow move it to and from DataRow columns. ProductName
 * and Totals read through the CDataAccess reference, which only the second constructor or the
 * DataAccess setter supplies.
 */
namespace DalnoTra
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Windows.Forms;
	using SliQUtilities;
	using FlexCel.Core;
	using FlexCel.Report;

	public class CInvoiceItem:ElneZo.InterfaceData
	{
		/// <summary>
		/// Compares productID, description, quantity, unitPrice, priceIsPercentage,
		/// includeDiscountInTotal, UUniqueParentID and the VAT rate; neither discount nor ID is
		/// compared. The VAT rates match only when both are null or both are non-null and Equals,
		/// so an item with a rate never matches one without.
		/// </summary>
		public bool Matches(CInvoiceItem Item)
		{
			if(Item.productID.Equals(this.productID))
				if(Item.description.Equals(this.description))
					if(Item.quantity.Equals(this.quantity))
						if(Item.unitPrice.Equals(this.unitPrice))
							if(Item.priceIsPercentage.Equals(this.priceIsPercentage))
								if(Item.includeDiscountInTotal.Equals(this.includeDiscountInTotal))
									if(Item.UUniqueParentID.Equals(this.UUniqueParentID))
									{
										if( (Item.vatRate == null) && (this.vatRate == null) )
											return true;
										if( (Item.vatRate != null) && (this.vatRate != null) )
											return Item.vatRate.Equals(this.vatRate);
									}
			return false;
		}

		public CInvoiceItem()
		{
			this.productID = "";
			this.description = "";
			// decimal(10,0,0,false,1) is 10 scaled by one decimal place, i.e. 1.0, so a new item
			// defaults to one unit at a price of 1.0; the same literal is the default in the
			// loaders below.
			this.quantity = new decimal(10,0,0,false,1);
			this.unitPrice = new decimal(10,0,0,false,1);
			this.includeDiscountInTotal = true;
			#region SliQ

				UUniqueParentID = "";

			#endregion
			// -1 is the ID until SetID, the ID setter or GetFromRow assigns one.
			this.ID = -1;
		}

		/// <summary>
		/// Same defaults as the parameterless constructor, but also stores the data access that
		/// ProductName and Totals dereference.
		/// </summary>
		public CInvoiceItem(CDataAccess DataAccess)
		{
			this.productID = "";
			this.description = "";
			this.quantity = new decimal(10,0,0,false,1);
			this.unitPrice = new decimal(10,0,0,false,1);
			this.includeDiscountInTotal = true;
			#region SliQ

				UUniqueParentID = "";

			#endregion
			this.DataAccess = DataAccess;
			this.ID = -1;
		}

		#region SliQ

			public string UniqueParentID
			{
				get
				{
					return UUniqueParentID;
				}

				set
				{
					UUniqueParentID = value;
				}
			}
	

		#endregion
		public string ProductID
		{
			get
			{
				return this.productID;
			}

			set
			{
				this.productID = value;
			}
		}

		/// <summary>
		/// Looks the ID up in the product list and returns that product's ItemCode; an unknown ID
		/// yields an empty string.
		/// </summary>
		public string ProductName
		{
			get
			{
				ProductData ProductRecord = (ProductData)this.dataAccess.ProductList.ProductWithID(this.productID);
				if(ProductRecord == null)
					return "";
				return ProductRecord.ItemCode;
			}
		}

		public string Description
		{
			get
			{
				return this.description;
			}
			set
			{
				this.description = value;
			}
		}

		public bool PriceIsPercentage
		{
			get
			{
				return this.priceIsPercentage;
			}
			set
			{
				this.priceIsPercentage = value;
			}
		}

		public decimal Quantity
		{
			get
			{
				return this.quantity;
			}
			set
			{
				this.quantity = value;
			}
		}

		public decimal UnitPrice
		{
			get
			{
				return this.unitPrice;
			}
			set
			{
				this.unitPrice = value;
			}
		}

		/// <summary>
		/// True for any negative unit price, including a negative percentage; Totals uses it to
		/// restore the sign after taking an absolute value.
		/// </summary>
		public bool PriceIsNegative
		{
			get
			{
				return this.unitPrice < 0;
			}
		}

		/// <summary>
		/// Whether a line is a subtotal depends only on its product ID, as judged by
		/// ProductData.ProductIDIsSubTotal.
		/// </summary>
		public bool IsSubTotal
		{
			get
			{
				return ProductData.ProductIDIsSubTotal(this.productID);
			}
		}

		/// <summary>
		/// Formats through CCurrency.FormatPrice and appends a percent sign for percentage prices.
		/// </summary>
		public string PriceAsString
		{
			get
			{
				string Price = CCurrency.FormatPrice(this.unitPrice); 
			
				if(this.PriceIsPercentage == true)
					Price = Price + "%";

				return Price;
			}
		}

		public CVATRate VATRate
		{
			get
			{
				return this.vatRate;
			}
			set
			{
				this.vatRate = value;
			}
		}

		public CDiscount Discount
		{
			get
			{
				return this.discount;
			}
			set
			{
				this.discount = value;
			}
		}

		public bool IncludeDiscountInTotal
		{
			get
			{
				return this.includeDiscountInTotal;
			}
			set
			{
				this.includeDiscountInTotal = value;
			}
		}


		/// <summary>
		/// Writes one line's amounts into ExcVat, Vat and IncVat and, except for subtotal lines,
		/// adds ExcVat and Vat to the running SubTotal and SubTotalTax.
		/// </summary>
		public void Totals(bool TaxInclusivePrices, decimal PrevItemExcVat,
			ref decimal ExcVat, ref decimal Vat, ref decimal IncVat,
			ref decimal SubTotal, ref decimal SubTotalTax)
		{
			try
			{
				// A subtotal line reports the accumulated totals and returns before adding to
				// them, so its amounts are not counted twice.
				if(this.IsSubTotal)
				{
					IncVat = SubTotal + SubTotalTax;
					ExcVat = SubTotal;
					Vat = IncVat - ExcVat;

					return;
				}

				if(!this.PriceIsPercentage)
				{
					ExcVat = this.quantity * this.unitPrice;
				}
				else
				{
					// Calc Cost from Sub Totals

					decimal Cost = Math.Abs(this.quantity * this.unitPrice);
					// Example: quantity 1, unit price -10, PrevItemExcVat 200 gives 10*200/100 =
					// 20, then -20 because the price was negative.
					Cost = Cost * PrevItemExcVat / 100.0m;

					// negate item if the %age is negative (but only after calculating cost)
					if(this.PriceIsNegative)
						ExcVat = -Cost;
					else
						ExcVat = Cost;
				}

				// Tax-inclusive prices treat quantity times price as the gross: rate 20 and gross
				// 120 give Vat = round(20*120/120) = 20 and ExcVat = 100. Without registration or
				// a rate, ExcVat stays equal to IncVat. Percentage lines always take the exclusive
				// path.
				if(TaxInclusivePrices && !this.PriceIsPercentage)
				{
					// Calculate VAT from IncVat, not from ExcVat !
					IncVat = ExcVat;

					if(this.dataAccess.CompanyData.VATRegistered)		// Are we "VAT-able"
					{
						if(this.vatRate != null)
						{
							decimal TaxRate = this.vatRate.VATRateValue;
							Vat = CCurrency.Round(TaxRate * IncVat / (TaxRate + 100.0m));
							ExcVat = IncVat - Vat;
						}
					}
				}
				else
				{
					// Exclusive path: net 100 at rate 20 gives Vat 20 and IncVat 120; without
					// registration or a rate Vat stays 0. ExcVat is then recomputed from the
					// rounded IncVat, so ExcVat + Vat equals IncVat exactly.
					Vat = 0;

					if(this.dataAccess.CompanyData.VATRegistered)		// Are we "VAT-able"
					{
						if(this.vatRate != null)
						{
							decimal TaxRate = this.vatRate.VATRateValue;
							Vat = CCurrency.Round(TaxRate * ExcVat / 100.0m);
						}
					}

					IncVat = CCurrency.Round(ExcVat + Vat);
					ExcVat = IncVat - Vat;
				}

				// If the net amount ends up larger in magnitude than the gross, the line is
				// treated as carrying no VAT and its net is set to the gross.
				if(Math.Abs(ExcVat) > Math.Abs(IncVat))
				{
					Vat = 0;
					ExcVat = IncVat;
				}

				SubTotal += ExcVat;
				SubTotalTax += Vat;
			}
			catch
			{
				// On any exception the three output amounts are zeroed before rethrowing; SubTotal
				// and SubTotalTax are not reset.
				IncVat = 0;
				ExcVat = 0;
				Vat = 0;
				throw;
			}
		}

		/// <summary>
		/// Replaces VATRate and Discount with fresh objects loaded from their child elements;
		/// quantity and unit price default to 1.0, and only a Percentage value of "1" makes the
		/// price a percentage.
		/// </summary>
		public bool LoadFromData(SliQUtilities.CSimpleXmlElement Element,
			CDataAccess DataAccess)
		{
			// read in product ID

			this.ProductID = (string)Element.GetElement("ProductID");	
			this.unitPrice = Element.GetElementAsDecimal("UnitPrice", new decimal(10,0,0,false,1));
			this.VATRate = new CVATRate();
			this.quantity = Element.GetElementAsDecimal("Quantity", new decimal(10,0,0,false,1));
			if (Element.GetElement("Percentage", "0") == "1")
				this.priceIsPercentage = true;
			else
				this.priceIsPercentage = false;
			this.Discount = new CDiscount(DataAccess);
			this.Description = (string)Element.GetElement("Description");	
			this.VATRate.LoadFromData(Element.GetSimpleXmlElement("VATRate"));
			this.Discount.LoadFromData(Element.GetSimpleXmlElement("Discount"));
			return true;
		}

		/// <summary>
		/// Numbers are converted with the BritishFormat provider rather than the current thread
		/// culture, and the VATRate and Discount children are written only when those objects
		/// exist.
		/// </summary>
		public bool AddToData(SliQUtilities.CSimpleXmlElement Element)
		{
			Element.AddChildElement("ProductID", this.productID);
			Element.AddChildElement("UnitPrice", Convert.ToString(this.unitPrice , SliQUtilities.CNumericGlobalization.BritishFormat 
				() ));
			if(this.vatRate != null)
				this.vatRate.AddToData(Element.AddChildElement("VATRate"));
			Element.AddChildElement("Quantity", Convert.ToString(this.quantity ,SliQUtilities.CNumericGlobalization.BritishFormat 
				() ));
			Element.AddChildElement("Percentage",this.priceIsPercentage == true ? "1" : "0");
			if(this.discount != null)
				this.discount.AddToData(Element.AddChildElement("Discount"));
			Element.AddChildElement("Description", this.description);
			return true;
		}

		/// <summary>
		/// TaxRateA holds the VAT rate as a bare decimal, so an existing CVATRate object is reused
		/// and only its value overwritten.
		/// </summary>
		public bool GetFromRow(System.Data.DataRow Row)
		{
			this.ID = ElneZo.DataGetterSetters.GetInt32("ID", Row);

			this.productID = (string)ElneZo.DataGetterSetters.GetString("ProductID", Row);
			if(this.vatRate == null)
				this.VATRate = new CVATRate();
			this.vatRate.VATRateValue = ElneZo.DataGetterSetters.GetDecimal("TaxRateA", Row);
			
			this.quantity = ElneZo.DataGetterSetters.GetDecimal("Quantity", Row, new decimal(10,0,0,false,1));
			this.unitPrice =  ElneZo.DataGetterSetters.GetDecimal("UnitPrice", Row, new decimal(10,0,0,false,1));
			this.description = (string)ElneZo.DataGetterSetters.GetString("Description", Row); 
			#region SliQ

			UUniqueParentID = (string)ElneZo.DataGetterSetters.GetString("UniqueParentID", Row); 

			#endregion
			this.priceIsPercentage = ElneZo.DataGetterSetters.GetBool("PriceIsPercentage", Row); 
			return true;
		}

		/// <summary>
		/// Writes the columns GetFromRow reads, apart from ID; a missing VAT rate is stored as 0 in
		/// TaxRateA.
		/// </summary>
		public bool AddToRow(System.Data.DataRow Row)
		{
			Row["ProductID"] = this.productID;
			Row["UnitPrice"] = this.unitPrice;
			Row["Quantity"] = this.quantity;
			Row["Description"] = this.description;
			#region SliQ

			Row["UniqueParentID"] = UUniqueParentID;

			#endregion
			if(this.vatRate != null)
				Row["TaxRateA"] = this.vatRate.VATRateValue;
			else
				Row["TaxRateA"] = new decimal(0);
			Row["PriceIsPercentage"] = this.priceIsPercentage;
			return true;
		}
		public void SetID(int TheID)	
		{
			this.ID = TheID;
		}
		public int GetID()	
		{
			return this.ID;
		}
		private string productID;
		private string description;
		private decimal quantity;
		private decimal unitPrice;
		private bool priceIsPercentage;
		private CVATRate vatRate;
		private CDiscount discount;
		/// <summary>
		/// Backed by id; NoInlining keeps the getter and setter as separate calls rather than
		/// letting the JIT inline them.
		/// </summary>
		public int ID
		{
			[System.Runtime.CompilerServices.MethodImpl
				   (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return id;
			}
			[System.Runtime.CompilerServices.MethodImpl
				 (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				id = value;
			}
		}

		/// <summary>
		/// Write-only; the stored reference is read by ProductName and Totals.
		/// </summary>
		public CDataAccess DataAccess
		{
			[System.Runtime.CompilerServices.MethodImpl
				   (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

		set
			{
				dataAccess = value;
			}
		}
		#region SliQ

		private string UUniqueParentID;
		/// <summary>
		/// Defaults to true in both constructors and takes part in Matches; the XML and row methods
		/// neither read nor write it.
		/// </summary>
		private bool includeDiscountInTotal;
		private int id;
		private CDataAccess dataAccess;

		#endregion
	}
}
