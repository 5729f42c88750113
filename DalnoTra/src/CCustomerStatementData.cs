using System;
using System.Collections.Generic;
using System.IO;

namespace DalnoTra
{
    /// <summary>
    /// Every customer's status (invoices and credit notes, and whether money is owed or overdue),
    /// keyed and sorted by company name, for the customer list and the statements.
    /// </summary>
    public class CCustomerStatementData : SortedDictionary<string, CCustomerStatus>
    {
        public enum T_OWED_FILTER { ALL_CUSTOMERS, CUSTOMERS_OWING }

        public CCustomerStatementData(CDataAccess DataAccess, T_OWED_FILTER Filter)
        {
            CCustomerDataList Customers = DataAccess.CustomerDataList;
            for (int i = 0; i < Customers.NumberOfCustomers; i++)
            {
                CCustomerStatus Status = new CCustomerStatus();
                Status.Customer = Customers.CustomerAtIndex(i);
                Status.Invoices = new List<CInvoiceData>();
                Status.Status = T_OWED_STATUS.NOTHING_OWED;
                this[Status.Customer.CompanyName] = Status;
            }

            CInvoiceDataList Invoices = DataAccess.InvoiceDataList;
            for (int i = 0; i < Invoices.NumberOfInvoices; i++)
            {
                CInvoiceData Invoice = Invoices.InvoiceAtIndex(i);
                CCustomerStatus Status;
                if (Invoice.Void || Invoice.CustomerData == null || !TryGetValue(Invoice.CustomerData.CompanyName, out Status))
                    continue;

                Status.Invoices.Add(Invoice);
                if (Invoice.OverDue)
                    Status.Status = T_OWED_STATUS.MONEY_OVERDUE;
                else if (!Invoice.PaidinFull && !Invoice.IsCreditNote && Status.Status == T_OWED_STATUS.NOTHING_OWED)
                    Status.Status = T_OWED_STATUS.MONEY_OWED;
            }

            if (Filter == T_OWED_FILTER.CUSTOMERS_OWING)
            {
                foreach (CCustomerStatus Status in new List<CCustomerStatus>(Values))
                {
                    if (Status.Status == T_OWED_STATUS.NOTHING_OWED)
                        Remove(Status.Customer.CompanyName);
                }
            }
        }

        /// <summary>
        /// The customer's open-item statement on the date, or null for a customer not in the data.
        /// </summary>
        public CCustomerStatement CustomerStatement(CCustomerData Customer, DateTime StatementDate)
        {
            CCustomerStatus Status;
            if (Customer == null || !TryGetValue(Customer.CompanyName, out Status))
                return null;
            return new CCustomerStatement(Status, StatementDate);
        }

        /// <summary>
        /// The PDF file name for a customer's statement, e.g. "North_Shop_Statement.pdf"; the
        /// caller puts it in the folder it writes to.
        /// </summary>
        public static string StatementFileName(CCustomerData Customer, string Path)
        {
            string Name = Customer.CompanyName.Replace(" ", "_");
            foreach (char c in System.IO.Path.GetInvalidFileNameChars())
                Name = Name.Replace(c.ToString(), "");
            return Name + Properties.Resources.STATEMENT_FILE_NAME_POSTFIX + "." + Properties.Resources.PDF_EXTENSION;
        }
    }
}
