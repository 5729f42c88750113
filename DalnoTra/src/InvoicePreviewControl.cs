using System;
using System.Drawing;
using System.Windows.Forms;
using TalsaRia;

namespace DalnoTra
{
    /// <summary>
    /// Shows the first page of a document as it prints, through the template chosen for it: an
    /// invoice (as invoice, quote, credit note or delivery note) or a customer statement. The Setup
    /// page shows its sample documents here.
    /// </summary>
    public class InvoicePreviewControl : UserControl, InterfaceInvalidate
    {
        private CDataAccess m_DataAccess;
        private CInvoiceData m_Invoice;
        private CCustomerStatement m_Statement;
        private bool m_AsStatement;
        private CInvoiceValueServer.T_ITEM_TYPE m_ItemType = CInvoiceValueServer.T_ITEM_TYPE.INVOICE;
        private float m_InterRowSpacingFactor = 100F;
        private CInvoicePainter m_InvoicePainter;
        private CStatementPainter m_StatementPainter;

        public InvoicePreviewControl()
        {
            DoubleBuffered = true;
            BackColor = Color.Gray;
            InitialZoomPercent = 100F;
        }

        public float InitialZoomPercent { get; set; }
        public bool AutoSizeParentPanel { get; set; }

        public CDataAccess DataAccess
        {
            get { return m_DataAccess; }
            set { m_DataAccess = value; Rebuild(); }
        }

        public CInvoiceData Invoice
        {
            get { return m_Invoice; }
            set { m_Invoice = value; Rebuild(); }
        }

        public CInvoiceData InvoiceData { get { return Invoice; } set { Invoice = value; } }
        public CInvoiceData SourceInvoice { get { return Invoice; } set { Invoice = value; } }

        public CCustomerStatement Statement
        {
            get { return m_Statement; }
            set { m_Statement = value; Rebuild(); }
        }

        public CCustomerData Customer => m_Statement != null ? m_Statement.Customer : null;

        public bool AsStatement
        {
            get { return m_AsStatement; }
            set { m_AsStatement = value; Rebuild(); }
        }

        public bool ShowingStatement => m_AsStatement;

        public CInvoiceValueServer.T_ITEM_TYPE ItemType
        {
            get { return m_ItemType; }
            set { m_ItemType = value; Rebuild(); }
        }

        public float InterRowSpacingFactor
        {
            get { return m_InterRowSpacingFactor; }
            set { m_InterRowSpacingFactor = value; Rebuild(); }
        }

        /// <summary>Shows the invoice as paid in full by paying what is still outstanding.</summary>
        public bool PaidInFull
        {
            get { return m_Invoice != null && m_Invoice.PaidinFull; }
            set
            {
                if (value && m_Invoice != null && m_Invoice.Outstanding > 0)
                    m_Invoice.AddPayment(m_Invoice.Outstanding, DateTime.Today, CPayment.T_PAYMENT_KIND.Cash, "");
                Rebuild();
            }
        }

        public bool IsStandardTemplate => m_AsStatement
            ? m_StatementPainter != null && m_StatementPainter.IsStandardTemplate
            : m_InvoicePainter != null && m_InvoicePainter.IsStandardTemplate;

        public void ShowInvoice(CInvoiceData Invoice)
        {
            m_AsStatement = false;
            this.Invoice = Invoice;
        }

        public void ShowStatement(CCustomerStatement Statement)
        {
            m_Statement = Statement;
            AsStatement = true;
        }

        /// <summary>Reads the templates, options and logo of the company again.</summary>
        public void UpdatePreview(CDataAccess DataAccess)
        {
            m_DataAccess = DataAccess;
            Rebuild();
        }

        public void ReloadCompanyDetails() => Rebuild();
        public void InvalidateLogo() => Rebuild();
        public void DisableTabs(bool Enable) => Enabled = Enable;
        public void Invalidate(RectangleF Area) => Invalidate();

        private void Rebuild()
        {
            if (m_InvoicePainter != null)
                m_InvoicePainter.TidyUp();
            if (m_StatementPainter != null)
                m_StatementPainter.TidyUp();
            m_InvoicePainter = null;
            m_StatementPainter = null;
            if (m_DataAccess != null)
            {
                object Logo = CInvoiceValueServer.GetLogoFilename(m_DataAccess);
                if (m_AsStatement && m_Statement != null && m_Statement.Customer != null)
                {
                    m_StatementPainter = new CStatementPainter(this, m_DataAccess, m_Statement, m_Statement.Customer, Logo);
                    m_StatementPainter.InterRowSpacingFactor = m_InterRowSpacingFactor;
                }
                else if (!m_AsStatement && m_Invoice != null)
                {
                    m_InvoicePainter = new CInvoicePainter(this, m_DataAccess, m_Invoice, Logo, m_ItemType);
                    m_InvoicePainter.InterRowSpacingFactor = m_InterRowSpacingFactor;
                }
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            SizeF Page = m_StatementPainter != null ? m_StatementPainter.FormBoundary()
                : m_InvoicePainter != null ? m_InvoicePainter.FormBoundary() : new SizeF(710F, 1050F);
            // The page is scaled to fit the control, never beyond the initial zoom.
            float Scale = Math.Min(InitialZoomPercent / 100F, Math.Min((Width - 10) / Page.Width, (Height - 10) / Page.Height));
            if (Scale <= 0)
                return;
            e.Graphics.TranslateTransform((Width - Page.Width * Scale) / 2F, 5F);
            e.Graphics.ScaleTransform(Scale, Scale);
            Rectangle Bounds = new Rectangle(0, 0, (int)Page.Width, (int)Page.Height);
            e.Graphics.FillRectangle(Brushes.White, Bounds);
            if (m_StatementPainter != null)
            {
                m_StatementPainter.Reset();
                m_StatementPainter.Paint(e.Graphics, Bounds);
            }
            else if (m_InvoicePainter != null)
            {
                m_InvoicePainter.Reset();
                m_InvoicePainter.Paint(e.Graphics, Bounds);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Invalidate();
        }
    }
}
