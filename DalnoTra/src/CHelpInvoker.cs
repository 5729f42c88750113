/*
 * Opens help pages in the user's browser. A caller passes a T_HELP_SOURCE value, and InvokeHelp
 * uses its number as an index into a fixed table of addresses that the static constructor fills.
 * OpenLink hands the chosen address to the shell and reports any launch failure in a message box
 * instead of throwing.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

using DalnoTra.Properties;

namespace DalnoTra
{
  public class CHelpInvoker
  {
    /// <summary>
    /// The numeric value of each member is used directly as an index into HelpLinks, so members
    /// must stay in the same order as the links. The main form's pages are the same areas: the
    /// names its pieces give them stand at the end as aliases of these values.
    /// </summary>
    public enum T_HELP_SOURCE
    {
      /// <summary>
      /// The members from here to MANAGING_EMAIL_TEMPLATES take the implicit values 0 to 11, one
      /// for each HelpLinks entry.
      /// </summary>
      START_MENU,
      INVOICES_AND_PAYMENTS,
      QUOTES,
      CUSTOMERS_AND_STATEMENTS,
      PRODUCTS,
      REPORTS,
      SETUP,
      EDITING_AN_INVOICE,
      EDITING_A_CREDIT_NOTE,
      EDITING_A_QUOTE,
      MANAGING_CUSTOMER_MESSAGES,
      MANAGING_EMAIL_TEMPLATES,
      /// <summary>
      /// The aliases add no new values, so an alias such as Products yields index 4 and opens the
      /// same page as PRODUCTS.
      /// </summary>
      START = SETUP, ConfigurationPanel = SETUP, Configuration = SETUP,
      CustomerPanel = CUSTOMERS_AND_STATEMENTS, CUSTOMERS = CUSTOMERS_AND_STATEMENTS, Customers = CUSTOMERS_AND_STATEMENTS,
      InvoiceManagementPanel = INVOICES_AND_PAYMENTS, InvoiceSummary = INVOICES_AND_PAYMENTS, Invoices = INVOICES_AND_PAYMENTS,
      INVOICES = INVOICES_AND_PAYMENTS, SUMMARY = INVOICES_AND_PAYMENTS, PACKAGE_INVOICE_DATA = INVOICES_AND_PAYMENTS,
      QuoteManagementPanel = QUOTES, Quotes = QUOTES, EMAIL = QUOTES,
      InvoicePanel = PRODUCTS, Products = PRODUCTS,
      ReportManagementPanel = REPORTS, Reports = REPORTS
    }

    private static string[] HelpLinks;

    public static void InvokeHelp( T_HELP_SOURCE HelpSource)
    {
      // For example, EDITING_A_QUOTE is 9, so the tenth link is opened.
      int Index = (int)HelpSource;
      // An index past the end of the table opens nothing and shows no message.
      if ( Index < HelpLinks.Length)
      {
        OpenLink( HelpLinks[Index]);
      }
    }

    private static void OpenLink( string Link)
    {
      try
      {
        Process.Start( Link);
      }
      catch ( Exception excep)
      {
        // The exception details are discarded, and the user sees only the localized resource text.
        string Message = Resources.BROWSER_LINK_ERROR;

        MessageBox.Show( Message);
      }
    }

    static CHelpInvoker()
    {
      // The order here must match the enum's primary members, because InvokeHelp looks up entries
      // by their numeric value.
      HelpLinks = new string[]
      {
        "http://www.invoicehelp.example/onlinehelp/introduction.htm",
        "http://www.invoicehelp.example/onlinehelp/invoices.htm",
        "http://www.invoicehelp.example/onlinehelp/quotes.htm",
        "http://www.invoicehelp.example/onlinehelp/customer_records.htm",
        "http://www.invoicehelp.example/onlinehelp/product_records.htm",
        "http://www.invoicehelp.example/onlinehelp/reports.htm",
        "http://www.invoicehelp.example/onlinehelp/setup.htm",
        "http://www.invoicehelp.example/onlinehelp/editing_an_invoice.htm",
        "http://www.invoicehelp.example/onlinehelp/raising_a_credit_note_for_an_i.htm",
        "http://www.invoicehelp.example/onlinehelp/editing_a_quote.htm",
        "http://www.invoicehelp.example/onlinehelp/managing_standard_customer_mes.htm",
        "http://www.invoicehelp.example/email-templates.aspx"

      };
    }

  }
}
