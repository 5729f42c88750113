using System;
using System.Collections.Generic;
using TalsaRia;
using Std = TalsaRia.Properties.Resources;

namespace DalnoTra
{
    /// <summary>
    /// Gives a template the values of a customer statement, open-item or for a date range: the
    /// company and customer blocks, the statement lines with a running balance
    /// ("StatementItems") and the balance by age ("Ageing").
    /// </summary>
    public class CStatementValueServer : CValueServer
    {
        private CDataAccess m_DataAccess;
        private CCustomerData m_Customer;
        private CCustomerStatement m_Statement;
        private CCustomerStatementDateRange m_DateRange;

        public CStatementValueServer(CCustomTemplateOptions Options, CDataAccess DataAccess, CCustomerStatement Statement, CCustomerData Customer, object Logo, bool IsStandardTemplate)
            : base(IsStandardTemplate || Options == null ? DataAccess.CompanyData.TemplateOptions : Options, Logo, IsStandardTemplate)
        {
            m_DataAccess = DataAccess;
            m_Statement = Statement;
            m_Customer = Customer;
        }

        public CStatementValueServer(CCustomTemplateOptions Options, CDataAccess DataAccess, CCustomerStatementDateRange Statement, CCustomerData Customer, object Logo, bool IsStandardTemplate)
            : base(IsStandardTemplate || Options == null ? DataAccess.CompanyData.TemplateOptions : Options, Logo, IsStandardTemplate)
        {
            m_DataAccess = DataAccess;
            m_DateRange = Statement;
            m_Customer = Customer;
        }

        private DateTime StatementDate { get { return m_Statement != null ? m_Statement.StatementDate : m_DateRange.StatementDate; } }
        private decimal TotalBalanceOutstanding { get { return m_Statement != null ? m_Statement.TotalBalanceOutstanding : m_DateRange.TotalBalanceOutstanding; } }
        private decimal AmountOverdue { get { return m_Statement != null ? m_Statement.AmountOverdue : m_DateRange.AmountOverdue; } }

        public override bool IsPaid()
        {
            return TotalBalanceOutstanding <= 0;
        }

        public override List<string> TextValueNames()
        {
            return new List<string> { "DocumentTitle", "CompanyName", "CompanyAddress", "CompanyContact", "CompanyTaxNumber",
                "CustomerName", "CustomerAccount", "CustomerAddress", "StatementDate", "TotalBalanceOutstanding", "AmountOverdue",
                "DocumentDetails" };
        }

        public override string TextValue(string Name)
        {
            switch (Name)
            {
                case "DocumentTitle": return Properties.Resources.DOC_TITLE_STATEMENT;
                case "CustomerName": return m_Customer.CompanyName;
                case "CustomerAccount": return m_Customer.AccountNumber;
                case "CustomerAddress": return CInvoiceValueServer.Lines(CInvoiceValueServer.AddressName(StandardOptions(), m_Customer), m_Customer.Address);
                case "StatementDate": return StatementDate.ToShortDateString();
                case "TotalBalanceOutstanding": return CInvoiceValueServer.Amount(TotalBalanceOutstanding);
                case "AmountOverdue": return CInvoiceValueServer.Amount(AmountOverdue);
                case "DocumentDetails":
                    string Details = Std.COLUMN_DATE + "\t" + TextValue("StatementDate");
                    if (m_DateRange != null)
                        Details += "\n" + m_DateRange.StartDate.ToShortDateString() + " -\t" + m_DateRange.EndDate.ToShortDateString();
                    return Details + "\n" + Properties.Resources.CUSTOMER_ID_COLUMN + "\t" + m_Customer.AccountNumber;
            }
            return CInvoiceValueServer.CompanyValue(m_DataAccess, Name);
        }

        public override List<Dictionary<string, string>> Rows(string ValueName)
        {
            List<Dictionary<string, string>> Rows = new List<Dictionary<string, string>>();
            if (ValueName == "Ageing")
            {
                Dictionary<string, string> Row = new Dictionary<string, string>();
                Row[Std.STD_COLUMN_CURRENT] = CInvoiceValueServer.Amount(m_Statement != null ? m_Statement.GetCurrentBalance : m_DateRange.GetCurrentBalance);
                Row[Std.STD_COLUMN_1_30_DAYS] = CInvoiceValueServer.Amount(m_Statement != null ? m_Statement.Get0to30DaysOverdue : m_DateRange.Get0to30DaysOverdue);
                Row[Std.STD_COLUMN_31_60_DAYS] = CInvoiceValueServer.Amount(m_Statement != null ? m_Statement.Get31to60daysOverdue : m_DateRange.Get31to60daysOverdue);
                Row[Std.STD_COLUMN_61_90_DAYS] = CInvoiceValueServer.Amount(m_Statement != null ? m_Statement.Get61to90daysOverdue : m_DateRange.Get61to90daysOverdue);
                Row[Std.STD_COLUMN_OVER_90_DAYS] = CInvoiceValueServer.Amount(m_Statement != null ? m_Statement.GetOver90daysOverdue : m_DateRange.GetOver90daysOverdue);
                Row[Std.STD_COLUMN_AMOUNT_DUE] = CInvoiceValueServer.Amount(TotalBalanceOutstanding);
                Rows.Add(Row);
            }
            else if (ValueName == "StatementItems")
            {
                decimal Balance = 0;
                if (m_Statement != null)
                {
                    // Open items: what is still owed on each, adding up to the balance.
                    foreach (CInvoiceData Invoice in m_Statement.SortedInvoices)
                        Rows.Add(Line(Invoice, Invoice.Outstanding, ref Balance));
                }
                else
                {
                    Balance = m_DateRange.BalanceForward;
                    Dictionary<string, string> Forward = new Dictionary<string, string>();
                    Forward[Std.STD_COLUMN_DATE] = m_DateRange.StartDate.ToShortDateString();
                    Forward[Std.STD_COLUMN_TYPE] = Properties.Resources.BALANCE_FORWARD;
                    Forward[Std.STD_COLUMN_BALANCE] = CInvoiceValueServer.Amount(Balance);
                    Rows.Add(Forward);
                    foreach (CStatementItem Item in m_DateRange.StatementItems)
                    {
                        if (Item.Data != null)
                        {
                            Rows.Add(Line(Item.Data, Item.Data.TotalIncVAT, ref Balance));
                            continue;
                        }
                        CInvoiceData Paid = m_DataAccess.InvoiceDataList.InvoiceWithUniqueID(Item.Payment.UniqueParentID);
                        Balance -= Item.Payment.Amount;
                        Dictionary<string, string> Row = new Dictionary<string, string>();
                        Row[Std.STD_COLUMN_DATE] = Item.Payment.Date.ToShortDateString();
                        Row[Std.STD_COLUMN_TYPE] = Properties.Resources.STATEMENT_ITEM_PAYMENT_TYPE;
                        Row[Std.STD_COLUMN_NUMBER] = Paid == null ? "" : Paid.InvoiceID;
                        Row[Std.STD_COLUMN_AMOUNT] = CInvoiceValueServer.Amount(-Item.Payment.Amount);
                        Row[Std.STD_COLUMN_BALANCE] = CInvoiceValueServer.Amount(Balance);
                        Rows.Add(Row);
                    }
                }
            }
            return Rows;
        }

        private static Dictionary<string, string> Line(CInvoiceData Invoice, decimal Amount, ref decimal Balance)
        {
            Balance += Amount;
            Dictionary<string, string> Row = new Dictionary<string, string>();
            Row[Std.STD_COLUMN_DATE] = Invoice.Date.ToShortDateString();
            Row[Std.STD_COLUMN_TYPE] = Invoice.IsCreditNote ? Properties.Resources.STATEMENT_ITEM_CREDIT_NOTE_TYPE : Properties.Resources.STATEMENT_ITEM_INVOICE_TYPE;
            Row[Std.STD_COLUMN_NUMBER] = Invoice.InvoiceID;
            Row[Std.STD_COLUMN_DATE_DUE] = Invoice.IsCreditNote || Invoice.PaymentTerm == null ? "" : Invoice.DueDate.ToShortDateString();
            Row[Std.STD_COLUMN_AMOUNT] = CInvoiceValueServer.Amount(Amount);
            Row[Std.STD_COLUMN_BALANCE] = CInvoiceValueServer.Amount(Balance);
            return Row;
        }
    }
}
