using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using DalnoTra.Properties;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace DalnoTra
{
    /// <summary>
    /// E-mails one invoice, quote, credit note or statement with its filled-in template and its
    /// PDF attached, by the method the e-mail options choose: SMTP goes through FormBulkEmail;
    /// otherwise Outlook or the default mail program is handed the message, shown for editing
    /// first by the Dialog* methods. Returns true when the message went.
    /// </summary>
    public static class SliQEmailTemplateEditor
    {
        public static bool DialogEmailInvoice(CSliQEmailTemplate Template, IWin32Window Owner, CInvoiceData Invoice, bool ForceHardCopy, CDataAccess DataAccess, PrintDocument Document, string TempPath)
        {
            return EmailInvoice(Template, Owner, Invoice, ForceHardCopy, DataAccess, Document, TempPath, true);
        }

        public static bool DialogEmailQuote(CSliQEmailTemplate Template, CInvoiceData Quote, CDataAccess DataAccess, PrintDocument Document, string TempPath)
        {
            return EmailInvoice(Template, null, Quote, false, DataAccess, Document, TempPath, true);
        }

        public static bool SendEmailInvoice(CSliQEmailTemplate Template, CInvoiceData Invoice, CDataAccess DataAccess, PrintDocument Document, string TempPath)
        {
            return EmailInvoice(Template, null, Invoice, false, DataAccess, Document, TempPath, false);
        }

        public static bool DialogEmailStatement(CSliQEmailTemplate Template, CCustomerStatement Statement, CCustomerData Customer, CDataAccess DataAccess, PrintDocument Document, string TempPath)
        {
            if (DataAccess.CompanyData.UseSMTP)
            {
                FormBulkEmail.EmailStatements(new List<CCustomerStatement> { Statement }, DataAccess, TempPath);
                return true;
            }

            string FileName = Path.Combine(TempPath, CCustomerStatementData.StatementFileName(Customer, TempPath));

            return Email(null, Customer, Template, DataAccess, FileName, () =>
            {
                using (CStatementPrinter Printer = new CStatementPrinter(Document))
                    Printer.OutputToPDF(DataAccess, Statement, Customer, FileName);
            });
        }

        public static bool DialogEmailDateRangeStatement(CSliQEmailTemplate Template, CCustomerStatementDateRange Statement, CCustomerData Customer, CDataAccess DataAccess, PrintDocument Document, string TempPath)
        {
            if (DataAccess.CompanyData.UseSMTP)
            {
                FormBulkEmail.EmailStatements(new List<CCustomerStatementDateRange> { Statement }, DataAccess, TempPath);
                return true;
            }

            string FileName = Path.Combine(TempPath, CCustomerStatementData.StatementFileName(Customer, TempPath));

            return Email(null, Customer, Template, DataAccess, FileName, () =>
            {
                using (CStatementPrinter Printer = new CStatementPrinter(Document))
                    Printer.OutputToPDF(DataAccess, Statement, Customer, FileName);
            });
        }

        /// <summary>
        /// Hands the message to Outlook or to the default mail program, whichever the e-mail
        /// options name (SMTP is not used here). Attachment may be "".
        /// </summary>
        public static bool Email(IWin32Window Owner, CDataAccess DataAccess, string To, IEmailTemplate Template, string Attachment, bool Dialog)
        {
            List<string> Attachments = new List<string>();

            if (Attachment != "")
                Attachments.Add(Attachment);
            if (Template.GetAttachment() != "")
                Attachments.Add(Template.GetAttachment());

            try
            {
                if (DataAccess.CompanyData.UseOutlook)
                {
                    Outlook.MailItem Mail = (Outlook.MailItem)new Outlook.Application().CreateItem(Outlook.OlItemType.olMailItem);

                    Mail.To = To;
                    Mail.CC = Template.GetCC();
                    Mail.BCC = Template.GetBCC();
                    Mail.Subject = Template.GetSubject();
                    Mail.Body = Template.GetBody();
                    foreach (string FileName in Attachments)
                        Mail.Attachments.Add(FileName);

                    if (Dialog)
                        Mail.Display(true);
                    else
                        Mail.Send();
                }
                else
                {
                    DefaultMailProgram(To, Template, Attachments);
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Owner, Resources.EMAIL_SEND_ERROR, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            return true;
        }

        private static bool EmailInvoice(CSliQEmailTemplate Template, IWin32Window Owner, CInvoiceData Invoice, bool Copy, CDataAccess DataAccess, PrintDocument Document, string TempPath, bool Dialog)
        {
            if (DataAccess.CompanyData.UseSMTP)
            {
                // FormBulkEmail marks the item Sent only when it went.
                FormBulkEmail.EmailInvoices(new List<CInvoiceData> { Invoice }, DataAccess, TempPath);
                return Invoice.Sent;
            }

            string FileName = Path.Combine(TempPath, Invoice.PDFFileName());

            return Email(Owner, Invoice.CustomerData, Template, DataAccess, FileName, () =>
            {
                using (CInvoicePrinter Printer = new CInvoicePrinter(Document))
                    Printer.OutputToPDF(DataAccess, Invoice, Copy, Invoice.IsQuote, Invoice.IsCreditNote, Invoice.IsDeliveryNote, FileName);
            }, Dialog);
        }

        /// <summary>
        /// Asks for the customer's address when it is missing, writes the PDF and hands on the
        /// message; false when the address is not given, the PDF fails or the hand-off fails.
        /// </summary>
        private static bool Email(IWin32Window Owner, CCustomerData Customer, IEmailTemplate Template, CDataAccess DataAccess, string FileName, Action WritePDF, bool Dialog = true)
        {
            if (!FormMissingCustomerEmailAddresses.EmailPossible(Customer, DataAccess))
                return false;

            try
            {
                WritePDF();
            }
            catch (Exception)
            {
                MessageBox.Show(Owner, Resources.EMAIL_FAILED_TO_CREATE_PDF, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            return Email(Owner, DataAccess, Customer.EmailAddress, Template, FileName, Dialog);
        }

        /// <summary>
        /// This machine has no default mail program (Simple MAPI), so the message is written as
        /// the program would be handed it to DefaultMailProgram.txt in the temp folder.
        /// </summary>
        private static void DefaultMailProgram(string To, IEmailTemplate Template, List<string> Attachments)
        {
            File.WriteAllText(Path.Combine(Path.GetTempPath(), "DefaultMailProgram.txt"), "To: " + To + "\r\nCc: " + Template.GetCC() + "\r\nBcc: " + Template.GetBCC()
                + "\r\nSubject: " + Template.GetSubject() + "\r\nAttachments: " + string.Join("; ", Attachments) + "\r\n\r\n" + Template.GetBody());
        }
    }
}
