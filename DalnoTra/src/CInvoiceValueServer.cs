using System;
using System.Collections.Generic;
using TalsaRia;
using Std = TalsaRia.Properties.Resources;

namespace DalnoTra
{
    /// <summary>
    /// Gives a template the values of an invoice, quote, credit note or delivery note: the
    /// company and customer blocks, numbers and dates, the item rows ("Items") and the totals.
    /// </summary>
    public class CInvoiceValueServer : CValueServer
    {
        public enum T_ITEM_TYPE { INVOICE, QUOTE, CREDIT_NOTE, DELIVERY_NOTE }

        private CDataAccess m_DataAccess;
        private CInvoiceData m_Invoice;
        private T_ITEM_TYPE m_ItemType;

        /// <summary>
        /// A standard template (or none given) prints with the company's template options, a
        /// template of the user's own with the options saved in it.
        /// </summary>
        public CInvoiceValueServer(CCustomTemplateOptions Options, CDataAccess DataAccess, CInvoiceData Invoice, T_ITEM_TYPE ItemType, object Logo, bool IsStandardTemplate)
            : base(IsStandardTemplate || Options == null ? DataAccess.CompanyData.TemplateOptions : Options, Logo, IsStandardTemplate)
        {
            m_DataAccess = DataAccess;
            m_Invoice = Invoice;
            m_ItemType = ItemType;
        }

        public T_ITEM_TYPE ItemType
        {
            get { return m_ItemType; }
            set { m_ItemType = value; }
        }

        /// <summary>
        /// The company logo, as the value servers take it (null when there is none).
        /// </summary>
        public static object GetLogoFilename(CDataAccess DataAccess)
        {
            return DataAccess.Logo();
        }

        public override bool IsPaid()
        {
            return m_Invoice.PaidinFull;
        }

        public override List<string> TextValueNames()
        {
            return new List<string> { "DocumentTitle", "CompanyName", "CompanyAddress", "CompanyContact", "CompanyTaxNumber",
                "CustomerName", "CustomerAccount", "BillTo", "ShipTo", "DocumentNumber", "DocumentDate", "DueDate", "OrderNumber",
                "PaymentTerms", "SalesPerson", "CustomerMessage", "Notes", "NetTotal", "TaxTotal", "Total", "AmountPaid",
                "AmountDue", "DocumentDetails", "Totals" };
        }

        public override string TextValue(string Name)
        {
            CInvoiceData Invoice = m_Invoice;
            CCustomerData Customer = Invoice.CustomerData ?? new CCustomerData();
            string NameLines = AddressName(StandardOptions(), Customer);
            string BillTo = Lines(NameLines, Invoice.BillTo != "" ? Invoice.BillTo : Customer.Address);
            switch (Name)
            {
                case "DocumentTitle":
                    return m_ItemType == T_ITEM_TYPE.QUOTE ? Properties.Resources.DOC_TITLE_QUOTE
                        : m_ItemType == T_ITEM_TYPE.CREDIT_NOTE ? Properties.Resources.DOC_TITLE_CREDIT_NOTE
                        : m_ItemType == T_ITEM_TYPE.DELIVERY_NOTE ? Properties.Resources.DOC_TITLE_DELIVERY_NOTE
                        : Properties.Resources.DOC_TITLE_INVOICE;
                case "CustomerName": return Customer.CompanyName;
                case "CustomerAccount": return Customer.AccountNumber;
                case "BillTo": return BillTo;
                case "ShipTo": return Invoice.UseDeliveryAddress && Invoice.ShipTo != "" ? Lines(NameLines, Invoice.ShipTo) : BillTo;
                case "DocumentNumber": return Invoice.InvoiceID;
                case "DocumentDate": return Invoice.Date.ToShortDateString();
                case "DueDate": return Invoice.PaymentTerm == null ? "" : Invoice.DueDate.ToShortDateString();
                case "OrderNumber": return Invoice.RefOrder;
                case "PaymentTerms": return Invoice.PaymentTerm == null ? "" : Invoice.PaymentTerm.Message;
                case "SalesPerson": return Invoice.SalesPerson;
                case "CustomerMessage": return Invoice.CustomerMessage;
                case "Notes": return Invoice.Notes;
                case "NetTotal": return Amount(Invoice.Total);
                case "TaxTotal": return Amount(Invoice.TotalIncVAT - Invoice.Total);
                case "Total": return Amount(Invoice.TotalIncVAT);
                case "AmountPaid": return Amount(Invoice.SumOfPayments);
                case "AmountDue": return Amount(Invoice.Outstanding);
                case "DocumentDetails":
                    string Details = Std.COLUMN_NUMBER + "\t" + Invoice.InvoiceID + "\n" + Std.COLUMN_DATE + "\t" + TextValue("DocumentDate");
                    if (m_ItemType == T_ITEM_TYPE.INVOICE && Invoice.PaymentTerm != null)
                        Details += "\n" + Std.COLUMN_DATE_DUE + "\t" + TextValue("DueDate");
                    if (Invoice.RefOrder != "")
                        Details += "\n" + Std.COLUMN_ORDER + "\t" + Invoice.RefOrder;
                    return Details + "\n" + Properties.Resources.CUSTOMER_ID_COLUMN + "\t" + Customer.AccountNumber;
                case "Totals":
                    string Totals = Std.COLUMN_NET_AMOUNT + "\t" + TextValue("NetTotal") + "\n" + Std.COLUMN_VAT + "\t" + TextValue("TaxTotal") + "\n" + Std.COLUMN_TOTAL + "\t" + TextValue("Total");
                    if (m_ItemType == T_ITEM_TYPE.INVOICE && Invoice.SumOfPayments != 0)
                        Totals += "\n" + Properties.Resources.PAID_COLUMN + "\t" + TextValue("AmountPaid") + "\n" + Std.COLUMN_AMOUNT_DUE + "\t" + TextValue("AmountDue");
                    return Totals;
            }
            return CompanyValue(m_DataAccess, Name);
        }

        /// <summary>
        /// The name lines above the customer's address, as the address name option of the
        /// template options chooses.
        /// </summary>
        public static string AddressName(CTemplateOptions Options, CCustomerData Customer)
        {
            switch (Options.AddressNameOption)
            {
                case CTemplateOptions.T_ADDRESS_NAME_OPTIONS.ContactName: return Customer.ContactName;
                case CTemplateOptions.T_ADDRESS_NAME_OPTIONS.ContactAndCompanyName: return Lines(Customer.ContactName, Customer.CompanyName);
                case CTemplateOptions.T_ADDRESS_NAME_OPTIONS.NoName: return "";
            }
            return Customer.CompanyName;
        }

        /// <summary>
        /// The company block, shared with the statements; "" for a name that is not one of them.
        /// </summary>
        public static string CompanyValue(CDataAccess DataAccess, string Name)
        {
            CCompanyData Company = DataAccess.CompanyData;
            switch (Name)
            {
                case "CompanyName": return Company.Name;
                case "CompanyAddress": return Lines(Company.Address, Company.Town, Company.County, Company.PostCode);
                case "CompanyContact": return Lines(Company.PhoneNumber, Company.EmailAddress, Company.Website);
                case "CompanyTaxNumber": return Company.VATRegistered ? Company.VATNumber : "";
            }
            return "";
        }

        /// <summary>
        /// One row per item: its code, description, quantity, price, tax and net amount; a
        /// subtotal line shows the running net in its Total.
        /// </summary>
        public override List<Dictionary<string, string>> Rows(string ValueName)
        {
            List<Dictionary<string, string>> Rows = new List<Dictionary<string, string>>();
            if (ValueName != "Items")
                return Rows;
            decimal Prev = 0, Exc = 0, Vat = 0, Inc = 0, SubTotal = 0, SubTotalTax = 0;
            foreach (CInvoiceItem Item in m_Invoice.Items)
            {
                Item.DataAccess = m_DataAccess;
                Item.Totals(m_Invoice.TaxInclusivePrices, Prev, ref Exc, ref Vat, ref Inc, ref SubTotal, ref SubTotalTax);
                Prev = Exc;
                Dictionary<string, string> Row = new Dictionary<string, string>();
                Row[Std.STD_COLUMN_DESCRIPTION] = Item.Description;
                Row[Std.STD_COLUMN_TOTAL] = Amount(Exc);
                if (!Item.IsSubTotal)
                {
                    Row[Std.STD_COLUMN_ITEMCODE] = Item.ProductName;
                    Row[Std.STD_COLUMN_QUANTITY] = Item.Quantity.ToString("0.####");
                    Row[Std.STD_COLUMN_EACH] = Item.PriceAsString;
                    Row[Std.STD_COLUMN_VAT] = Amount(Vat);
                    Row[Std.STD_COLUMN_TAX_RATE] = Item.VATRate == null ? "" : Item.VATRate.VATRateValue.ToString("0.##") + "%";
                }
                Rows.Add(Row);
            }
            return Rows;
        }

        public static string Amount(decimal Value)
        {
            return Value.ToString("N2");
        }

        public static string Lines(params string[] Parts)
        {
            return string.Join("\n", Array.FindAll(Parts, Part => !string.IsNullOrEmpty(Part)));
        }
    }
}
