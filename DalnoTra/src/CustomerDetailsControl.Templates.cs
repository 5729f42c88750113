using System.Windows.Forms;

namespace DalnoTra
{
	// The Customers page's Templates button.
	public partial class CustomerDetailsControl
	{
		///<summary>
		///Choose the templates the current customer's documents print with
		///</summary>
		public void EditCustomerTemplates()
		{
			FormCustomerSpecificTemplates Templates;

			if (Customer == null || !OkToClose(false))
			{
				return;
			}
			// The value servers feed only the template editor, which stays hidden while
			// CDataAccess.TemplateEditor is unset.
			Templates = new FormCustomerSpecificTemplates(null, null, DataAccess, Customer.InvoiceTemplateFileName, Customer.QuoteTemplateFileName, Customer.CreditNoteTemplateFileName, Customer.DeliveryNoteTemplateFileName, Customer.StatementTemplateFileName, Customer.CompanyName);
			if (Templates.ShowDialog(this) == DialogResult.OK)
			{
				Customer.InvoiceTemplateFileName = Templates.InvoiceTemplateFileName;
				Customer.QuoteTemplateFileName = Templates.QuoteTemplateFileName;
				Customer.CreditNoteTemplateFileName = Templates.CreditNoteTemplateFileName;
				Customer.DeliveryNoteTemplateFileName = Templates.DeliveryNoteTemplateFileName;
				Customer.StatementTemplateFileName = Templates.StatementTemplateFileName;
				DataAccess.Save(Customer);
			}
		}
	}
}
