/*
 * Holds one line item, either a product or a discount, with its code, description, unit price, VAT
 * rate and notes. It converts that item to and from XML elements through LoadFromData and
 * AddToData, and to and from database rows through GetFromRow and AddToRow. Both formats encode
 * the item kind as "a"/"b" and the discount type as "0"/"1". CopyInto writes this item to a
 * temporary XML element and loads that element into the target, so a copy carries only the fields
 * the XML format holds. A subtotal line is marked by a fixed UniqueID, not by its item kind.
 */
namespace DalnoTra
{
    using DalnoTra.Properties;

    using System;
    using System.Data;
    using System.Windows.Forms;

    using u = SliQUtilities.CPublic;

    using ElneZo;
    
    using SliQUtilities;

    using j = SliQUtilities.CNumericGlobalization;

    using t = ElneZo.CInterfaceData;

    using q = DalnoTra.ProductDataList;

    public class ProductData : InterfaceData
    {                
        /// <summary>
        /// The discount type changes only how PriceAsString shows a Discount item. It is stored as
        /// "0" for PERCENTAGE and "1" for AMOUNT.
        /// </summary>
        public enum T_DISCOUNT
        {
            PERCENTAGE,
            AMOUNT
        };

        /// <summary>
        /// The item kind is stored as "a" for Product and "b" for Discount.
        /// </summary>
        public enum T_ITEM_KIND
        {
            Product,
            Discount
        };

        /// <summary>
        /// Holds the row key read from the "ID" column. The parameterless constructor sets it to
        /// -1, while the DataAccess constructor leaves it at 0. AddToRow never writes it.
        /// </summary>
        public int ID
        {
            get;
            set;
        }

        /// <summary>
        /// Builds the subtotal line. Its UniqueID is the subtotal marker, which IsSubTotalItem and
        /// ProductIDIsSubTotal check. Its ItemCode wraps the resource text in angle brackets, so a
        /// resource text X gives "&lt;X&gt;".
        /// </summary>
        public static ProductData CreateSubTotalProduct()
        {
            ProductData p = new ProductData();
            p.Description = Resources.SUBTOTAL_INVOICE_ITEM;
            p.SetUniqueID(SUBTOTAL_PRODUCT_ID);
            p.ItemCode = "<" + Resources.SUBTOTAL_INVOICE_ITEM + ">";

            return p;
        }

        /// <summary>
        /// Sets every string to empty rather than null, so Equals and ToString can run on a fresh
        /// item. The unit price defaults to 1.0.
        /// </summary>
        public ProductData()
        {
            ID = -1;
            UniqueID = "";
            ItemCode = "";
            Description = "";
            Notes = "";
            UnitPrice = 1.0M;
            VATRate = new CVATRate();
        }

        /// <summary>
        /// ProductID must not be null, because Equals is called on it directly.
        /// </summary>
        public static bool ProductIDIsSubTotal(string ProductID)
        {
            return ProductID.Equals(SUBTOTAL_PRODUCT_ID);
        }
        public bool IsSubTotalItem
        {
            get { return UniqueID != null && UniqueID.Equals(SUBTOTAL_PRODUCT_ID); }
        }

        /// <summary>
        /// Takes a new UniqueID from the product list when DataAccess is given, and an empty one
        /// otherwise. DiscountType keeps its enum default, PERCENTAGE, and ID stays 0.
        /// </summary>
        public ProductData(CDataAccess DataAccess, T_ITEM_KIND Kind)
        {            
            ItemCode = "";
            Description = "";
            Notes = "";
            UnitPrice = 1.0M;
            VATRate = new CVATRate();

            ItemKind = Kind;

            if (null != DataAccess)
            {
                UniqueID = (String)DataAccess.ProductList.UniqueProductID();
            }
            else
            {
                UniqueID = "";
            }

        }

        public T_DISCOUNT DiscountType { get; set; }

        public T_ITEM_KIND ItemKind { get; set; }

        /// <summary>
        /// The setter is private, so SetUniqueID and the load methods are the only ways to change
        /// the UniqueID.
        /// </summary>
        public string UniqueID { get; private set; }

        public void SetUniqueID(string ID)
        {
            UniqueID = ID;
        }
        
        /// <summary>
        /// MemberwiseClone copies fields shallowly, so the clone shares its VATRate object with the
        /// original. Changing the clone's VATRateValue also changes the original's.
        /// </summary>
        public Object Clone()
        {
            ProductData p = (ProductData)MemberwiseClone();
            return (p);
        }

        public string Notes { get; set; }

        public string ItemCode { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// A product shows its plain currency text. A discount gets a leading "-", and a percentage
        /// discount also gets a trailing "%". For example, a percentage discount with UnitPrice 10
        /// shows "-" plus the currency text of 10 plus "%".
        /// </summary>
        public string PriceAsString
        {
            get
            {
                string P = j.CurrencyRepresentation(UnitPrice);

                if (ItemKind == T_ITEM_KIND.Discount)
                {
                    P = "-" + P;

                    if (DiscountType == T_DISCOUNT.PERCENTAGE)
                    {
                        P += "%";
                    }
                }
                return (P);
            }

        }

        public decimal UnitPrice { get; set; }
        public CVATRate VATRate { get; set; }

        /// <summary>
        /// Compares ItemKind, DiscountType, ItemCode, UnitPrice and VATRate in that order,
        /// returning false at the first difference. ID, UniqueID, Description and Notes are not
        /// compared, so two items differing only in description count as equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            ProductData product = obj as ProductData;

            if (obj == null || product == null)
            {
                return (false);
            }
            else
            {
                if (!this.ItemKind.Equals(product.ItemKind))
                {
                    return (false);
                }
                else
                {
                    if (!this.DiscountType.Equals(product.DiscountType))
                    {
                        return (false);
                    }
                    else
                    {
                        if (!this.ItemCode.Equals(product.ItemCode))
                        {
                            return (false);
                        }
                        else
                        {
                            if (!this.UnitPrice.Equals(product.UnitPrice))
                            {
                                return (false);
                            }
                            else
                            {
                                return (this.VATRate.Equals(product.VATRate));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same field checks as the object overload, without the type test.
        /// </summary>
        public bool Equals(ProductData p)
        {
            if (p == null)
            {
                return (false);
            }
            else
            {
                if (!this.ItemKind.Equals(p.ItemKind))
                {
                    return (false);
                }
                else
                {
                    if (!this.DiscountType.Equals(p.DiscountType))
                    {
                        return (false);
                    }
                    else
                    {
                        if (!this.ItemCode.Equals(p.ItemCode))
                        {
                            return (false);
                        }
                        else
                        {
                            if (!this.UnitPrice.Equals(p.UnitPrice))
                            {
                                return (false);
                            }
                            else
                            {
                                return (VATRate.Equals(p.VATRate));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows the item by its ItemCode alone.
        /// </summary>
        public override string ToString()
        {
            return (ItemCode);
        }

        /// <summary>
        /// ItemCode and UniqueID are trimmed but Description is not. A missing or unparsable
        /// UnitPrice falls back to 1.0. An ItemKind of "b" in any case gives Discount, and anything
        /// else, including a missing value, gives Product.
        /// </summary>
        public bool LoadFromData(CSimpleXmlElement Element)
        {
            ItemCode = Element.GetElement("ItemCode").Trim();
            UniqueID = Element.GetElement("UniqueID").Trim();
            Description = Element.GetElement("Description");
            try
            {
                UnitPrice = Element.GetElementAsDecimal("UnitPrice", 1.0M);
            }
            catch (Exception)
            {
                UnitPrice = 1.0M;
            }

            try
            {
                string K = Element.GetElement("ItemKind", "");
                switch (K.ToLower())
                {
                    case "b":
                        {
                            ItemKind = T_ITEM_KIND.Discount;
                            break;
                        }
                    default:
                        {
                            ItemKind = T_ITEM_KIND.Product;
                            break;
                        }
                }
            }
            catch (Exception)
            {
                ItemKind = T_ITEM_KIND.Product;
            }

            // A missing DiscountType defaults to "0" and so gives PERCENTAGE. Any value other than
            // "0", such as "1" or "x", gives AMOUNT.
            string P = Element.GetElement("DiscountType", "0");
            if (P.Equals("0"))
            {
                DiscountType = T_DISCOUNT.PERCENTAGE;
            }
            else
            {
                DiscountType = T_DISCOUNT.AMOUNT;
            }
            Notes = Element.GetElement("Notes", "");

            // The return value reflects only the VAT rate load, because the other fields are
            // assigned whether or not that load succeeds.
            return (VATRate.LoadFromData(Element.GetSimpleXmlElement("VATRate")));
        }

        /// <summary>
        /// Writes the same element names that LoadFromData reads, so the two methods round-trip
        /// each other.
        /// </summary>
        public bool AddToData(CSimpleXmlElement Element)
        {
            Element.AddChildElement("ItemCode", ItemCode);
            Element.AddChildElement("UniqueID", UniqueID);
            Element.AddChildElement("Description", Description);
            // UnitPrice is formatted with the provider from j.BritishFormat rather than the
            // current culture. This matches the decimal parsing on load.
            Element.AddChildElement("UnitPrice", Convert.ToString(UnitPrice, j.BritishFormat()));

            switch (ItemKind)
            {
                case T_ITEM_KIND.Product:
                    {
                        Element.AddChildElement("ItemKind", "a");
                        break;
                    }
                // Any kind other than Product, which here means Discount, is written as "b".
                default:
                    {
                        Element.AddChildElement("ItemKind", "b");
                        break;
                    }
            }

            switch (DiscountType)
            {
                case T_DISCOUNT.PERCENTAGE:
                    {
                        Element.AddChildElement("DiscountType", "0");
                        break;
                    }
                default:
                    {
                        Element.AddChildElement("DiscountType", "1");
                        break;
                    }
            }

            Element.AddChildElement("Notes", Notes);

            // The VAT rate goes into its own child element, which LoadFromData reads back through
            // GetSimpleXmlElement("VATRate").
            CSimpleXmlElement E = (CSimpleXmlElement)Element.AddChildElement("VATRate");

            return (VATRate.AddToData(E));
        }

        /// <summary>
        /// Here this item is the source and IntoData is the target being overwritten.
        /// </summary>
        public void Update(ProductData IntoData, bool CopyUniqueID) => CopyInto(IntoData, CopyUniqueID);

        /// <summary>
        /// Copies through XML, so ID is never copied and ItemCode and UniqueID arrive trimmed. The
        /// target keeps its own VATRate object and only has its values reloaded.
        /// </summary>
        public void CopyInto(ProductData IntoData, bool CopyUniqueID)
        {
            CSimpleXmlElement MyXmlElement = new CSimpleXmlElement("temp");
            AddToData(MyXmlElement);
            // The target's UniqueID is saved first because LoadFromData overwrites it. It is
            // restored afterwards when CopyUniqueID is false.
            string UID = (string)IntoData.UniqueID;
            if (!CopyUniqueID)
            {
                IntoData.LoadFromData(MyXmlElement);
                IntoData.SetUniqueID(UID);
            }
            else
            {
                IntoData.LoadFromData(MyXmlElement);
            }
        }

        /// <summary>
        /// Uses the same "a"/"b" and "0"/"1" mappings as LoadFromData, but reads from columns. Only
        /// VATRateValue is filled, from the "TaxRateA" column. It returns true unless a getter
        /// throws.
        /// </summary>
        public bool GetFromRow(DataRow Row)
        {
            ID = DataGetterSetters.GetInt32("ID", Row);
            try
            {

                // Any exception while reading or mapping the kind falls back to Product rather
                // than failing the row.
                string K = DataGetterSetters.GetString("ItemKind", Row);
                switch (K.ToLower())
                {
                    case "b":
                        {
                            ItemKind = T_ITEM_KIND.Discount;
                            break;
                        }
                    default:
                        {
                            ItemKind = T_ITEM_KIND.Product;
                            break;
                        }
                }
            }
            catch (Exception)
            {
                ItemKind = T_ITEM_KIND.Product;
            }

            string P = DataGetterSetters.GetString("DiscountType", Row);
            if (P.Equals("0"))
            {
                DiscountType = T_DISCOUNT.PERCENTAGE;
            }
            else
            {
                DiscountType = T_DISCOUNT.AMOUNT;
            }

            ItemCode = DataGetterSetters.GetString("ItemCode", Row);

            UniqueID = DataGetterSetters.GetString("UniqueID", Row);

            Description = DataGetterSetters.GetString("Description", Row);

            UnitPrice = DataGetterSetters.GetDecimal("UnitPrice", Row);

            Notes = DataGetterSetters.GetString("Notes", Row);

            // The VAT rate's column is named "TaxRateA", not "VATRate".
            decimal VR = DataGetterSetters.GetDecimal("TaxRateA", Row);
            VATRate.VATRateValue = VR;
            return (true);
        }

        /// <summary>
        /// Writes every column GetFromRow reads except "ID", so the row's key is left as it was. It
        /// returns true unless a column assignment throws.
        /// </summary>
        public bool AddToRow(DataRow Row)
        {
            switch (ItemKind)
            {
                case T_ITEM_KIND.Product:
                    {
                        Row["ItemKind"] = "a";
                        break;
                    }
                default:
                    {
                        Row["ItemKind"] = "b";
                        break;
                    }
            }

            switch (DiscountType)
            {
                case T_DISCOUNT.PERCENTAGE:
                    {
                        Row["DiscountType"] = "0";
                        break;
                    }
                default:
                    {
                        Row["DiscountType"] = "1";
                        break;
                    }
            }

            Row["ItemCode"] = ItemCode;

            Row["Description"] = Description;

            Row["UnitPrice"] = UnitPrice;

            Row["TaxRateA"] = VATRate.VATRateValue;
            Row["UniqueID"] = UniqueID;

            Row["Notes"] = Notes;

            return (true);
        }
        /// <summary>
        /// Sets the same ID property that GetFromRow fills from the row.
        /// </summary>
        public void SetID(int TheID)
        {
            ID = TheID;            
        }

        public int GetID()
        {
            return (ID);
        }
        /// <summary>
        /// Fixed marker UniqueID that identifies the subtotal line. It is matched with string
        /// Equals, so it is case-sensitive.
        /// </summary>
        private const string SUBTOTAL_PRODUCT_ID = "SUBTOTAL{E746BB87-CBA1-46f7-A994-AF5F9A90A433}";
    }
}
