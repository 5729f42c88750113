using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace DalnoTra
{
    /// <summary>
    /// Prints a list of invoices, quotes, credit notes or delivery notes through a PrintDocument
    /// (for the print and preview dialogs that show it), or one of them to a PDF file: each
    /// document gets a CInvoicePainter, which paints it page by page.
    /// </summary>
    public class CInvoicePrinter : IDisposable
    {
        /// <summary>
        /// Raised as each document starts printing; Printed is false for a preview or a draft.
        /// </summary>
        public delegate void BeingPrintedHandler(CInvoiceData Invoice, bool Printed);
        public event BeingPrintedHandler BeingPrinted;

        private PrintDocument m_Document;
        private CDataAccess m_DataAccess;
        private List<CInvoiceData> m_Invoices = new List<CInvoiceData>();
        private bool m_Draft, m_DeliveryNote;
        private int m_Index;
        private CInvoicePainter m_Painter;

        public CInvoicePrinter(PrintDocument Document)
        {
            m_Document = Document;
            if (m_Document != null)
            {
                // Mono's preview leaves its preview controller on the document, so a print after
                // a preview would go to the preview again: each printer starts from the standard one.
                m_Document.PrintController = new StandardPrintController();
                m_Document.BeginPrint += OnBeginPrint;
                m_Document.PrintPage += OnPrintPage;
                m_Document.EndPrint += OnEndPrint;
            }
        }

        /// <summary>
        /// Sets the documents the next print or preview of the PrintDocument shows. Copy is a
        /// reprint, laid out the same; a draft is not reported as printed; IsDeliveryNote prints each
        /// as its delivery note.
        /// </summary>
        public void Prepare(CDataAccess DataAccess, List<CInvoiceData> Invoices, bool Copy, bool Draft, bool IsDeliveryNote = false)
        {
            m_DataAccess = DataAccess;
            m_Invoices = new List<CInvoiceData>(Invoices);
            m_Draft = Draft;
            m_DeliveryNote = IsDeliveryNote;
        }

        public void Prepare(CDataAccess DataAccess, CInvoiceData Invoice, bool Copy, bool IsQuote, bool IsCreditNote, bool IsDeliveryNote, string FileName)
            => OutputToPDF(DataAccess, Invoice, Copy, IsQuote, IsCreditNote, IsDeliveryNote, FileName);

        public void PrintInvoice(CDataAccess DataAccess, CInvoiceData Invoice, bool Copy, bool IsQuote, bool IsCreditNote, bool IsDeliveryNote, string FileName)
            => OutputToPDF(DataAccess, Invoice, Copy, IsQuote, IsCreditNote, IsDeliveryNote, FileName);

        /// <summary>
        /// Writes the document, as the kind the flags name, to a PDF file; throws when it cannot.
        /// </summary>
        public void OutputToPDF(CDataAccess DataAccess, CInvoiceData Invoice, bool Copy, bool IsQuote, bool IsCreditNote, bool IsDeliveryNote, string FileName)
        {
            CInvoiceValueServer.T_ITEM_TYPE ItemType = IsQuote ? CInvoiceValueServer.T_ITEM_TYPE.QUOTE
                : IsCreditNote ? CInvoiceValueServer.T_ITEM_TYPE.CREDIT_NOTE
                : IsDeliveryNote ? CInvoiceValueServer.T_ITEM_TYPE.DELIVERY_NOTE
                : CInvoiceValueServer.T_ITEM_TYPE.INVOICE;
            CInvoicePainter Painter = NewPainter(DataAccess, Invoice, ItemType);
            try
            {
                if (!CPdfWriter.Save(FileName, (g, PageBounds, MarginBounds) => Painter.Paint(g, PageBounds)))
                    throw new ApplicationException(Properties.Resources.EMAIL_FAILED_TO_CREATE_PDF);
            }
            finally
            {
                Painter.TidyUp();
            }
        }

        private static CInvoiceValueServer.T_ITEM_TYPE ItemTypeOf(CInvoiceData Invoice)
        {
            if (Invoice.IsQuote)
                return CInvoiceValueServer.T_ITEM_TYPE.QUOTE;
            if (Invoice.IsCreditNote)
                return CInvoiceValueServer.T_ITEM_TYPE.CREDIT_NOTE;
            if (Invoice.IsDeliveryNote)
                return CInvoiceValueServer.T_ITEM_TYPE.DELIVERY_NOTE;
            return CInvoiceValueServer.T_ITEM_TYPE.INVOICE;
        }

        private static CInvoicePainter NewPainter(CDataAccess DataAccess, CInvoiceData Invoice, CInvoiceValueServer.T_ITEM_TYPE ItemType)
        {
            CInvoicePainter Painter = new CInvoicePainter(null, DataAccess, Invoice, CInvoiceValueServer.GetLogoFilename(DataAccess), ItemType);
            Painter.InterRowSpacingFactor = DataAccess.CompanyData.TemplateOptions.InterRowFactor;
            return Painter;
        }

        private void OnBeginPrint(object sender, PrintEventArgs e)
        {
            m_Index = -1;
            NextDocument();
        }

        /// <summary>
        /// Moves on to the next document and reports it; false when there is none.
        /// </summary>
        private bool NextDocument()
        {
            if (m_Painter != null)
                m_Painter.TidyUp();
            m_Painter = null;
            if (++m_Index >= m_Invoices.Count)
                return false;
            CInvoiceData Invoice = m_Invoices[m_Index];
            m_Painter = NewPainter(m_DataAccess, Invoice, m_DeliveryNote ? CInvoiceValueServer.T_ITEM_TYPE.DELIVERY_NOTE : ItemTypeOf(Invoice));
            if (BeingPrinted != null)
                BeingPrinted(Invoice, !m_Draft && !m_Document.PrintController.IsPreview);
            return true;
        }

        private void OnPrintPage(object sender, PrintPageEventArgs e)
        {
            if (m_Painter == null)
            {
                e.HasMorePages = false;
                return;
            }
            // Painted on a bitmap first, as for a PDF: Mono's printer pages place text at
            // another scale than lines.
            bool More;
            using (Bitmap Page = CPdfWriter.PaintBitmap((g, PageBounds, MarginBounds) => m_Painter.Paint(g, PageBounds), new Rectangle(Point.Empty, e.PageBounds.Size), e.MarginBounds, out More))
                e.Graphics.DrawImage(Page, e.PageBounds);
            e.HasMorePages = More || NextDocument();
        }

        private void OnEndPrint(object sender, PrintEventArgs e)
        {
            if (m_Painter != null)
                m_Painter.TidyUp();
            m_Painter = null;
        }

        /// <summary>
        /// Unhooks the printer from the PrintDocument.
        /// </summary>
        public void TidyUp()
        {
            if (m_Document != null)
            {
                m_Document.BeginPrint -= OnBeginPrint;
                m_Document.PrintPage -= OnPrintPage;
                m_Document.EndPrint -= OnEndPrint;
            }
            m_Document = null;
            OnEndPrint(null, null);
        }

        public void Dispose() => TidyUp();
    }
}
