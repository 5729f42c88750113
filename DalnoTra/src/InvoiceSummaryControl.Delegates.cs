/*
 * Part of an invoice summary user control: two static helpers take an untyped object, cast it to a
 * Form or Control and display it, and three delegate types define the signatures for invoice
 * actions, invoice output with a reminder flag, and selection changes reported as six flags.
 */
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using C1.Win.C1Ribbon;
using C1.Win.C1SuperTooltip;
using EASendMail;
using Microsoft.Office.Interop.Outlook;
using ElneZo;
using PelviMexEmailTemplateEditor;
using TalsaRia;
using PelviMexUtilities;
using VistaDB.DDA;
using WizardBase;
using Attachment = System.Net.Mail.Attachment;
using MailMessage = System.Net.Mail.MailMessage;
using Outlook = Microsoft.Office.Interop.Outlook;
using Task = Microsoft.Office.Interop.Outlook.Task;

namespace DalnoTra
{
    public partial class InvoiceSummaryControl : UserControl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFormDialog(object form)
        {
            // ShowDialog blocks until the form closes and returns its result; a non-Form argument
            // throws InvalidCastException.
            return ((Form)form).ShowDialog();
        }

        /// <summary>
        /// Unlike ShowFormDialog, Show returns at once without waiting for the control to close.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowControl(object control)
        {
            ((Control)control).Show();
        }

        public delegate void InvoiceHandler();
        public delegate void InvoiceOutputHandler(CInvoiceData Invoice, bool Reminder);
        /// <summary>
        /// Six independent flags describe the current selection.
        /// </summary>
        public delegate void SelectionChangedHandler(bool InvoiceSelected, bool PaymentSelected, bool PaidInFull, bool Recurring, bool CanRecur, bool IsVoid);
    }
}
