using System;
using System.Collections;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using DalnoTra.Properties;

namespace DalnoTra
{
    /// <summary>
    /// Sends the sections of a report to the printer, the print preview, a PDF file or an e-mail,
    /// painting its pages with a CDataPrinter headed by the company name.
    /// </summary>
    public class CReportSender
    {
        public void PrintReport(Control Owner, ArrayList Reports, CDataAccess DataAccess, PrintDocument Document, PrintDialog Dialog)
        {
            Dialog.Document = Document;
            if (Dialog.ShowDialog(Owner) == DialogResult.OK)
                using (new CReportPages(Reports, DataAccess, Document))
                    Document.Print();
        }

        public void PrintPreviewReport(ArrayList Reports, CDataAccess DataAccess, PrintDocument Document, PrintPreviewDialog Dialog)
        {
            Dialog.Document = Document;
            using (new CReportPages(Reports, DataAccess, Document))
                Dialog.ShowDialog();
        }

        /// <summary>
        /// Writes the report as a PDF into TempPath and hands it to the mail client (Outlook or the
        /// default mail program) as a new message. Reports are not e-mailed through SMTP.
        /// </summary>
        public void EmailReport(IntPtr MainWindow, ArrayList Reports, CDataAccess DataAccess, PrintDocument Document, string TempPath)
        {
            if (DataAccess.CompanyData.UseSMTP)
            {
                MessageBox.Show(Resources.REPORT_EMAILING_SMTP_NOT_SUPP, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string FileName = Path.Combine(TempPath, Resources.REPORT_FILE_NAME + "." + Resources.PDF_EXTENSION);
            if (!SaveReportAsPDF(Reports, DataAccess, FileName))
                MessageBox.Show(Resources.EMAIL_FAILED_TO_CREATE_PDF, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            else
                SliQEmailTemplateEditor.Email(Control.FromHandle(MainWindow), DataAccess, "", new CSliQEmailTemplate(), FileName, true);
        }

        public bool SaveReportAsPDF(ArrayList Reports, CDataAccess DataAccess, string FileName)
        {
            CDataPrinter Printer = NewPrinter(DataAccess);
            CDataPrinter.CDeviceContext dc = new CDataPrinter.CDeviceContext();
            bool First = true;
            return CPdfWriter.Save(FileName, (g, PageBounds, MarginBounds) =>
            {
                dc.g = g;
                dc.PageBounds = PageBounds;
                dc.MarginBounds = MarginBounds;
                if (First)
                    Printer.Initialise(dc, DataAccess, new CPrintOptions(), Reports);
                First = false;
                return Printer.PrintPage(dc);
            });
        }

        private static CDataPrinter NewPrinter(CDataAccess DataAccess)
        {
            CDataPrinter Printer = new CDataPrinter();
            Printer.Header = DataAccess.CompanyData.Name;
            return Printer;
        }

        /// <summary>Paints the report into a PrintDocument while it is hooked (until disposed).</summary>
        private class CReportPages : IDisposable
        {
            private ArrayList mReports;
            private CDataAccess mDataAccess;
            private PrintDocument mDocument;
            private CDataPrinter mPrinter;
            private CDataPrinter.CDeviceContext mDC = new CDataPrinter.CDeviceContext();

            public CReportPages(ArrayList Reports, CDataAccess DataAccess, PrintDocument Document)
            {
                mReports = Reports;
                mDataAccess = DataAccess;
                mDocument = Document;
                mDocument.BeginPrint += OnBeginPrint;
                mDocument.PrintPage += OnPrintPage;
            }

            private void OnBeginPrint(object Sender, PrintEventArgs e)
            {
                mPrinter = null;
            }

            private void OnPrintPage(object Sender, PrintPageEventArgs e)
            {
                mDC.g = e.Graphics;
                mDC.PageBounds = e.PageBounds;
                mDC.MarginBounds = e.MarginBounds;
                if (mPrinter == null)
                {
                    mPrinter = NewPrinter(mDataAccess);
                    mPrinter.Initialise(mDC, mDataAccess, new CPrintOptions(), mReports);
                }
                e.HasMorePages = mPrinter.PrintPage(mDC);
            }

            public void Dispose()
            {
                mDocument.BeginPrint -= OnBeginPrint;
                mDocument.PrintPage -= OnPrintPage;
            }
        }
    }
}
