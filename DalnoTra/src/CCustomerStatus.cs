/*
 * Groups a customer, that customer's invoices and an owed status in public fields that callers
 * set.
 */
using System.Collections.Generic;

namespace DalnoTra
{
	public class CCustomerStatus
	{
        public T_OWED_STATUS Status;

        public CCustomerData Customer;        

        public List<CInvoiceData> Invoices;

        public CCustomerStatus()
        {
        }
	}
}
