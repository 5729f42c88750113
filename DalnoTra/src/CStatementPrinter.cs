using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace DalnoTra
{
    /// <summary>
    /// Prints customer statements (open-item or date-range) through a PrintDocument, for the
    /// print and preview dialogs that show it, or one statement to a PDF file: each statement
    /// gets a CStatementPainter, which paints it page by page.
    /// </summary>
    public class CStatementPrinter : IDisposable
    {
        private PrintDocument m_Document;
        private CDataAccess m_DataAccess;
        private IList m_Statements = new ArrayList();
        private int m_Index;
        private CStatementPainter m_Painter;

        public CStatementPrinter(PrintDocument Document)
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

        public void Prepare(CDataAccess DataAccess, List<CCustomerStatement> Statements)
        {
            m_DataAccess = DataAccess;
            m_Statements = new List<CCustomerStatement>(Statements);
        }

        public void Prepare(CDataAccess DataAccess, List<CCustomerStatementDateRange> Statements)
        {
            m_DataAccess = DataAccess;
            m_Statements = new List<CCustomerStatementDateRange>(Statements);
        }

        public void OutputToPDF(CDataAccess DataAccess, CCustomerStatement Statement, CCustomerData Customer, string FileName)
            => Output(new CStatementPainter(null, DataAccess, Statement, Customer, CInvoiceValueServer.GetLogoFilename(DataAccess)), DataAccess, FileName);

        public void OutputToPDF(CDataAccess DataAccess, CCustomerStatementDateRange Statement, CCustomerData Customer, string FileName)
            => Output(new CStatementPainter(null, DataAccess, Statement, Customer, CInvoiceValueServer.GetLogoFilename(DataAccess)), DataAccess, FileName);

        public void PrintStatement(CDataAccess DataAccess, CCustomerStatement Statement, CCustomerData Customer, string FileName)
            => OutputToPDF(DataAccess, Statement, Customer, FileName);

        /// <summary>
        /// Writes the painter's pages to a PDF file; throws when it cannot.
        /// </summary>
        private static void Output(CStatementPainter Painter, CDataAccess DataAccess, string FileName)
        {
            Painter.InterRowSpacingFactor = DataAccess.CompanyData.TemplateOptions.InterRowFactor;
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

        private void OnBeginPrint(object sender, PrintEventArgs e)
        {
            m_Index = -1;
            NextStatement();
        }

        /// <summary>
        /// Moves on to the next statement; false when there is none.
        /// </summary>
        private bool NextStatement()
        {
            if (m_Painter != null)
                m_Painter.TidyUp();
            m_Painter = null;
            if (++m_Index >= m_Statements.Count)
                return false;
            object Logo = CInvoiceValueServer.GetLogoFilename(m_DataAccess);
            CCustomerStatement Statement = m_Statements[m_Index] as CCustomerStatement;
            if (Statement != null)
                m_Painter = new CStatementPainter(null, m_DataAccess, Statement, Statement.Customer, Logo);
            else
            {
                CCustomerStatementDateRange Range = (CCustomerStatementDateRange)m_Statements[m_Index];
                m_Painter = new CStatementPainter(null, m_DataAccess, Range, Range.Customer, Logo);
            }
            m_Painter.InterRowSpacingFactor = m_DataAccess.CompanyData.TemplateOptions.InterRowFactor;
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
            e.HasMorePages = More || NextStatement();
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
        public void Dispose()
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
    }
}
