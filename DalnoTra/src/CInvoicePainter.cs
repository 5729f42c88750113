/*
 * Lays out and paints an invoice-style document, one page per call, from a template form
 * (CParentForm) shown through a CDisplayForm and fed by a CInvoiceValueServer that supplies the
 * invoice values and tracks paging. Either constructor looks up the template, checks whether its
 * file exists in the template folder under the startup path, and builds the value server and
 * display form from it. On the first Paint after construction or Reset, every page is drawn once
 * just to count them. The count goes to the value server, and later calls move on with NewPage.
 * The item type setter keeps the invoice's quote, credit note and delivery note flags matching the
 * chosen type, reselects the template and resets paging. The watermark methods draw rotated text
 * centred on the form. The static wrappers at the end each cast an object argument and make one
 * call or property access on it.
 */
namespace DalnoTra {
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO;
    using System.Windows.Forms;

    using TalsaRia;
    using PelviMexUtilities;
    using MessageBox = System.Windows.Forms.MessageBox;

    public class CInvoicePainter
    {
        /// <summary>
        /// Held so the ItemType setter can ask the invoice for its template form again.
        /// </summary>
        private CDataAccess m_DataAccess;
        /// <summary>
        /// Passed on to every CDisplayForm built here. Only the first constructor assigns it, so
        /// the second one hands on whatever value the field holds at that point.
        /// </summary>
        private InterfaceInvalidate m_Invalidator;
        private CInvoiceData m_Invoice;
        private object m_Logo;
        private CInvoiceValueServer m_ValueServer;
        /// <summary>
        /// Holds -1 until the first Paint has counted the pages; after that it holds the page
        /// count. Reset puts it back to -1 so the next Paint counts again.
        /// </summary>
        private int m_currentPage = -1;
        private CDisplayForm m_DisplayForm;
        /// <summary>
        /// Set from the template manager's selected colour scheme in the first constructor, or from
        /// the caller's argument in the second.
        /// </summary>
        private int m_ColorSchemeIndex;
        /// <summary>
        /// Copied into the display form before every paint, including the counting pass, so the
        /// page count and the printed pages use the same row spacing.
        /// </summary>
        private float m_interRowSpacingFactor = 100F;
        /// <summary>
        /// Reports false when there is no value server, for example when the first constructor
        /// caught an exception before it created one.
        /// </summary>
        public bool IsStandardTemplate
        {
            get {
                if (this.m_ValueServer == null) {
                    return false;
                } else {
                    return this.m_ValueServer.IsStandardTemplate();
                }
            }
        }
        /// <summary>
        /// Goes through the static wrapper, whose null-conditional call makes this a no-op when the
        /// display form was never created.
        /// </summary>
        public void Clear() => CInvoicePainter.Clear(m_DisplayForm);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Clear(object e) => ((CDisplayForm)e)?.Clear();
        public float InterRowSpacingFactor {
            get {
                return this.m_interRowSpacingFactor;
            }
            set {
                this.m_interRowSpacingFactor = value;
            }
        }

        /// <summary>
        /// Builds the painter for an invoice of the given item type and takes its template from the
        /// invoice itself. Any exception inside is caught and shown in a message box, so the object
        /// can come back with a null value server or display form. Paint, FormBoundary and
        /// IsStandardTemplate check for those nulls; most other members do not.
        /// </summary>
        public CInvoicePainter(InterfaceInvalidate InvalIF, CDataAccess DataAccess, CInvoiceData Invoice, object Logo, CInvoiceValueServer.T_ITEM_TYPE ItemType)
        {
            this.m_Invalidator = InvalIF;
            try {
                CParentForm Form;
                this.m_DataAccess = DataAccess;

                // remember the Invoice
                m_Invoice = Invoice;

                // remember the Logo
                m_Logo = Logo;

                // The invoice is marked as a delivery note only for the template lookup below, so
                // the lookup runs with the flag set.
                if (ItemType == CInvoiceValueServer.T_ITEM_TYPE.DELIVERY_NOTE) {
                    CInvoicePainter.SetInvoiceDocIsDeliveryNote(Invoice, true);
                }

                Form = (CParentForm)CInvoicePainter.GetInvoiceDocFormTemplateFormObject(Invoice, DataAccess);

                // The flag is then set back to false, not restored to what it held before. A
                // delivery note invoice therefore ends up with IsDeliveryNote false after
                // construction.
                if (ItemType == CInvoiceValueServer.T_ITEM_TYPE.DELIVERY_NOTE) {
                    CInvoicePainter.SetInvoiceDocIsDeliveryNote(Invoice, false);
                }

                // The template folder is taken as the resource folder name joined under the
                // application's startup path.
                string FolderPath = (string)CInvoicePainter.Combine(CInvoicePainter.GetStartupPath(), CInvoicePainter.GET_TEMPLATE_FOLDER());
                // Resolves the template's full path from the form's file name through the template
                // manager and checks that file against the folder. The value server receives the
                // result as its last argument.
                bool FileExists = CInvoicePainter.FileExistsInFolder(FolderPath, CInvoicePainter.FullPathOfTemplate(CInvoicePainter.GetTemplateManager(this.m_DataAccess), (string)CInvoicePainter.GetParentFormFileName(Form)));
                // The value server gets the form's custom template options, the invoice, item type
                // and logo. The display form on the next line is tied to this same value server,
                // so both share paging state.
                m_ValueServer = new CInvoiceValueServer((CCustomTemplateOptions)CInvoicePainter.GetCustomTemplateOptions(Form), DataAccess, Invoice, ItemType, Logo, FileExists);

                this.m_DisplayForm = new CDisplayForm(this.m_Invalidator, Form, this.m_ValueServer);

                this.m_ColorSchemeIndex = CInvoicePainter.GetSelectedColorScheme(CInvoicePainter.GetTemplateManager(DataAccess));
            } catch (Exception oEx) {
                CInvoicePainter.MessageBoxDotShow(CInvoicePainter.Add(CInvoicePainter.GetExceptionMessage(oEx), CInvoicePainter.GetExceptionSource(oEx), CInvoicePainter.GetExceptionStackTrace(oEx)));
            }
        }
        /// <summary>
        /// Releases the value server's resources and clears the display form. Both calls are
        /// null-conditional. Afterwards m_Invoice is null, so the ItemType setter and Paint's
        /// watermark checks, which read the invoice, must not be used on this instance any more.
        /// </summary>
        public void TidyUp()
        {
            CInvoicePainter.TidyUpValueServer(m_ValueServer);
            this.m_Logo = null;
            this.m_Invoice = null;
            CInvoicePainter.Clear(m_DisplayForm);
        }
        /// <summary>
        /// Builds the painter for a caller-supplied template form and colour scheme, always as an
        /// INVOICE item. It does not change the invoice's type flags. There is no try/catch here,
        /// so a null Form or a failure in the value server or display form reaches the caller.
        /// </summary>
        public CInvoicePainter(CDataAccess DataAccess, CInvoiceData Invoice, object Logo, CParentForm Form, int ColorSchemeIndex)
        {
            string FullPath = (string)CInvoicePainter.Combine(CInvoicePainter.GetStartupPath(), CInvoicePainter.GET_TEMPLATE_FOLDER());
            bool FileExists = CInvoicePainter.FileExistsInFolder(FullPath, CInvoicePainter.FullPathOfTemplate(CInvoicePainter.GetTemplateManager(DataAccess), Form.FileName));
            this.m_ValueServer = new CInvoiceValueServer(Form.CustomTemplateOptions, DataAccess, Invoice, CInvoiceValueServer.T_ITEM_TYPE.INVOICE, Logo, FileExists);
            // m_Invalidator has not been set in this constructor, so the display form receives the
            // field's current value.
            this.m_DisplayForm = new CDisplayForm(this.m_Invalidator, Form, this.m_ValueServer);

            // remember the DataAccess
            this.m_DataAccess = DataAccess;

            // remember the Logo
            this.m_Logo = Logo;

            // remember the Invoice
            this.m_Invoice = Invoice;

            this.m_ColorSchemeIndex = ColorSchemeIndex;
            // Matches the field's initial value of 100.
            this.m_interRowSpacingFactor = 100F;
        }
        /// <summary>
        /// Keeps the painter's copy and the value server's logo in step. It expects the value
        /// server to exist, because the wrapper dereferences it without a null check.
        /// </summary>
        public object Logo {
            set {
                this.m_Logo = value;
                CInvoicePainter.SetInvoiceServerLogo(m_ValueServer, value);
            }
        }
        /// <summary>
        /// Reads and writes the value server's item type. Setting it also rewrites the invoice
        /// flags, reselects the template and resets paging.
        /// </summary>
        public CInvoiceValueServer.T_ITEM_TYPE ItemType {
            get {
                return CInvoicePainter.GetInvoiceServerItemType(m_ValueServer);
            }
            set {
                CInvoicePainter.SetInvoiceServerItemType(m_ValueServer, value);

                CInvoiceValueServer.T_ITEM_TYPE type = value;

                // After this switch at most one of the quote, credit note and delivery note flags
                // is true; INVOICE clears all three. Any value other than these four cases leaves
                // the flags unchanged.
                switch (type) {
                    case CInvoiceValueServer.T_ITEM_TYPE.INVOICE: {
                            CInvoicePainter.SetInvoiceDocIsQuote(m_Invoice, false);
                            CInvoicePainter.SetInvoiceDocIsDeliveryNote(m_Invoice, false);
                            CInvoicePainter.SetInvoiceDocIsCreditNote(m_Invoice, false);
                            break;
                        }
                    case CInvoiceValueServer.T_ITEM_TYPE.QUOTE: {
                            CInvoicePainter.SetInvoiceDocIsCreditNote(m_Invoice, false);
                            CInvoicePainter.SetInvoiceDocIsDeliveryNote(m_Invoice, false);
                            CInvoicePainter.SetInvoiceDocIsQuote(m_Invoice, true);
                            break;
                        }
                    case CInvoiceValueServer.T_ITEM_TYPE.CREDIT_NOTE: {
                            CInvoicePainter.SetInvoiceDocIsCreditNote(m_Invoice, true);
                            CInvoicePainter.SetInvoiceDocIsDeliveryNote(m_Invoice, false);
                            CInvoicePainter.SetInvoiceDocIsQuote(m_Invoice, false);
                            break;
                        }
                    case CInvoiceValueServer.T_ITEM_TYPE.DELIVERY_NOTE: {
                            CInvoicePainter.SetInvoiceDocIsCreditNote(m_Invoice, false);
                            CInvoicePainter.SetInvoiceDocIsDeliveryNote(m_Invoice, true);
                            CInvoicePainter.SetInvoiceDocIsQuote(m_Invoice, false);
                            break;
                        }
                }

                // The template is looked up again after the flags change, and the display form is
                // pointed at the result.
                CInvoicePainter.SetDisplayFormParentForm(m_DisplayForm, CInvoicePainter.GetInvoiceDocFormTemplateFormObject(m_Invoice, m_DataAccess));
                // The page count computed for the old template no longer applies, so paging
                // restarts and the next Paint counts again.
                this.Reset();
            }
        }
        /// <summary>
        /// Re-initialises the value server (null-conditional) and sets the sentinel -1, which makes
        /// the next Paint run the page count pass before drawing page 1.
        /// </summary>
        public void Reset()
        {
            CInvoicePainter.InitialiseValueServer(m_ValueServer);
            this.m_currentPage = -1;
        }
        /// <summary>
        /// Draws the paid watermark text diagonally at 45 degrees across the form's current bounds,
        /// in translucent green.
        /// </summary>
        private void DrawPaidInFullWatermark(Graphics e)
        {
            RectangleF SmallestBounds;
            Font WatermarkFont;
            SizeF MessageMeasure;
            PointF Centre;
            Matrix SavedTransform;
            SolidBrush WatermarkBrush;

            // The bounds come from the form's current position and size. Paint moves the form to
            // the page centre before calling this, so the watermark is centred on the form as
            // placed on the page.
            SmallestBounds = new RectangleF(CInvoicePainter.GetDisplayFormParentFormPosition(CInvoicePainter.GetDisplayFormParentForm(m_DisplayForm)).X, CInvoicePainter.GetDisplayFormParentFormPosition(CInvoicePainter.GetDisplayFormParentForm(m_DisplayForm)).Y, CInvoicePainter.GetDisplayFormParentFormWidth(CInvoicePainter.GetDisplayFormParentForm(m_DisplayForm)), CInvoicePainter.GetDisplayFormParentFormHeight(CInvoicePainter.GetDisplayFormParentForm(m_DisplayForm)));

            // .... choose a font size that fits the bounds

            WatermarkFont = new Font((string)CInvoicePainter.GetParentFormFontFontName(CInvoicePainter.GetDisplayFormParentFormFont(CInvoicePainter.GetDisplayFormParentForm(m_DisplayForm))), SmallestBounds.Width / 3f, FontStyle.Regular, GraphicsUnit.Pixel);

            // .... measure how big this message is when drawn
            MessageMeasure = CInvoicePainter.MeasureString(e, CInvoicePainter.GET_PAID_WATERMARK(), WatermarkFont);

            // ..... work out the point at which to centre the message
            Centre = new PointF(SmallestBounds.X + (SmallestBounds.Width / 2), SmallestBounds.Y + (SmallestBounds.Height / 2));

            // .... move the origin to the centre
            SavedTransform = (Matrix)CInvoicePainter.GetGraphicsTransform(e);

            // Moving the origin to the centre first makes the 45 degree rotation below turn around
            // the form's centre instead of the page corner.
            CInvoicePainter.TranslateTransform(e, Centre.X, Centre.Y);

            // rotate the origin
            CInvoicePainter.RotateTransform(e, 45);

            // make the WatermarkBrush
            WatermarkBrush = new SolidBrush(CInvoicePainter.FromArgb(45, 0, 255, 0));

            // decide where to locate the message so that its middle rests at the centre of the bounds
            Centre = new PointF(-(MessageMeasure.Width / 2), -(MessageMeasure.Height / 2));

            // show the message
            CInvoicePainter.DrawString(e, CInvoicePainter.GET_PAID_WATERMARK(), WatermarkFont, WatermarkBrush, Centre);

            // dispose the brush
            CInvoicePainter.DisposeBrush(WatermarkBrush);

            // unmove the origin
            CInvoicePainter.SetGraphicsTransform(e, SavedTransform);

            // trash the font
            CInvoicePainter.DisposeFont((System.Drawing.Font)WatermarkFont);
        }
        /// <summary>
        /// Same steps as the paid watermark, but with the void text and a WhiteSmoke brush, which
        /// is fully opaque.
        /// </summary>
        private void DrawVoidWatermark(Graphics e)
        {
            RectangleF SmallestBounds;
            Font WatermarkFont;
            SizeF MessageMeasure;
            PointF Centre;
            Matrix SavedTransform;
            SolidBrush WatermarkBrush;

            // With the form at (25, 40) and 800 by 1000 units, the bounds are (25, 40, 800, 1000).
            // The font size on the next step is 800 / 3, about 266.7 pixels, and the centre is
            // (425, 540).
            SmallestBounds = new RectangleF(CInvoicePainter.GetDisplayFormParentFormPosition(CInvoicePainter.GetDisplayFormParentForm(m_DisplayForm)).X, CInvoicePainter.GetDisplayFormParentFormPosition(CInvoicePainter.GetDisplayFormParentForm(m_DisplayForm)).Y, CInvoicePainter.GetDisplayFormParentFormWidth(CInvoicePainter.GetDisplayFormParentForm(m_DisplayForm)), CInvoicePainter.GetDisplayFormParentFormHeight(CInvoicePainter.GetDisplayFormParentForm(m_DisplayForm)));

            // .... choose a font size that fits the bounds
            WatermarkFont = new Font((string)CInvoicePainter.GetParentFormFontFontName(CInvoicePainter.GetDisplayFormParentFormFont(CInvoicePainter.GetDisplayFormParentForm(m_DisplayForm))), SmallestBounds.Width / 3f, FontStyle.Regular, GraphicsUnit.Pixel);

            // .... measure how big this message is when drawn
            MessageMeasure = CInvoicePainter.MeasureString(e, CInvoicePainter.GET_VOID_WATERMARK(), WatermarkFont);

            // ..... work out the point at which to centre the message
            Centre = new PointF(SmallestBounds.X + (SmallestBounds.Width / 2), SmallestBounds.Y + (SmallestBounds.Height / 2));

            // .... move the origin to the centre
            SavedTransform = (Matrix)CInvoicePainter.GetGraphicsTransform(e);

            // After this translate and the rotate, drawing at minus half the measured text size
            // puts the middle of the text on the form's centre.
            CInvoicePainter.TranslateTransform(e, Centre.X, Centre.Y);

            // rotate the origin
            CInvoicePainter.RotateTransform(e, 45);

            // make the WatermarkBrush
            WatermarkBrush = new SolidBrush(CInvoicePainter.GET_LIGHT_GREY());

            // decide where to locate the message so that its middle rests at the centre of the bounds
            Centre = new PointF(-(MessageMeasure.Width / 2), -(MessageMeasure.Height / 2));

            // show the message
            CInvoicePainter.DrawString(e, CInvoicePainter.GET_VOID_WATERMARK(), WatermarkFont, WatermarkBrush, Centre);

            // dispose the brush
            CInvoicePainter.DisposeBrush(WatermarkBrush);

            // unmove the origin
            CInvoicePainter.SetGraphicsTransform(e, SavedTransform);

            // trash the font
            CInvoicePainter.DisposeFont((System.Drawing.Font)WatermarkFont);
        }
        /// <summary>
        /// Returns the template form's size, or 100 by 100 when there is no display form or it has
        /// no parent form.
        /// </summary>
        public SizeF FormBoundary()
        {
            SizeF ret = new SizeF(100F, 100F);
            if (this.m_DisplayForm != null && CInvoicePainter.GetDisplayFormParentForm(this.m_DisplayForm) != null) {
                ret.Width = CInvoicePainter.GetDisplayFormParentFormWidth(CInvoicePainter.GetDisplayFormParentForm(this.m_DisplayForm));
                ret.Height = CInvoicePainter.GetDisplayFormParentFormHeight(CInvoicePainter.GetDisplayFormParentForm(this.m_DisplayForm));
            }
            return ret;
        }
        /// <summary>
        /// Paints the current page onto g and returns true when another page should follow. It is
        /// meant to be called once per page until it returns false. The first call after
        /// construction or Reset also counts the pages.
        /// </summary>
        public bool Paint(Graphics g, Rectangle PageBounds)
        {
            float HOffset;
            float VOffset;
            int ItemCount;
            Rectangle RepaintLines;

            // With no display form or template there is nothing to lay out. The page is filled
            // white and false is returned, so no further pages are asked for.
            if (this.m_DisplayForm == null || CInvoicePainter.GetDisplayFormParentForm(m_DisplayForm) == null) {
                // nothing to show, paint a blank page
                CInvoicePainter.DrawRectangle(g, CInvoicePainter.GetWhiteBrush(), PageBounds);
                return false;
            } else {
                // the snap grid is drawn in white so it doesn't show on the page
                CInvoicePainter.SetSnapToGridGridColor(CInvoicePainter.GetDisplayFormSnapGrid(m_DisplayForm), CInvoicePainter.GET_WHITE_COLOR());

                // centre the form horizontally on the page
                HOffset = (PageBounds.Width - CInvoicePainter.GetDisplayFormParentFormWidth(CInvoicePainter.GetDisplayFormParentForm(m_DisplayForm))) / 2f;

                // centre the form vertically on the page
                VOffset = (PageBounds.Height - CInvoicePainter.GetDisplayFormParentFormHeight(CInvoicePainter.GetDisplayFormParentForm(m_DisplayForm))) / 2f;

                // move all controls to the page centre
                CInvoicePainter.SetParentFormPosition(CInvoicePainter.GetDisplayFormParentForm(m_DisplayForm), new PointF(HOffset, VOffset));

                // Fills the page white before anything else is drawn.
                CInvoicePainter.DrawRectangle(g, CInvoicePainter.GetWhiteBrush(), PageBounds);

                // m_currentPage is -1 only before the first page. Later calls just move the value
                // server on to its next page.
                if (m_currentPage != -1) {
                    CInvoicePainter.NewPage(m_ValueServer);
                } else {
                    // First page: the display form is prepared for printing, then every page is
                    // painted once by CheckNumberOfRow to count them.
                    CInvoicePainter.InitialiseBeforePrint(m_DisplayForm);

                    // set the space between each row
                    CInvoicePainter.SetDisplayFormInterRowSpacingFactor(m_DisplayForm, InterRowSpacingFactor);

                    // work out how many pages are needed
                    ItemCount = this.CheckNumberOfRow(g, PageBounds);

                    // start again from the first page
                    this.Reset();
                    this.m_currentPage = ItemCount;
                    CInvoicePainter.SetInvoiceServerTotalPageCount(this.m_ValueServer, ItemCount);
                    CInvoicePainter.SetInvoiceServerThisPageNumber(this.m_ValueServer, 1);
                }

                // CheckNumberOfRow drew its counting pages onto the same Graphics, so this second
                // white fill, one pixel larger on every side than PageBounds, paints over them and
                // over the page edge.
                RepaintLines = new Rectangle(PageBounds.X - 1, PageBounds.Y - 1, PageBounds.Width + 2, PageBounds.Height + 2);
                CInvoicePainter.DrawRectangle(g, CInvoicePainter.GetWhiteBrush(), RepaintLines);

                // The stored count is sent again on every page, so each page is laid out with the
                // same total.
                CInvoicePainter.SetInvoiceServerTotalPageCount(this.m_ValueServer, m_currentPage);
                // Cleared before painting so that only an overflow during this page's paint can
                // set it again.
                CInvoicePainter.SetInvoiceServerThereAreMorePages(this.m_ValueServer, false);

                // draw a watermark
                if (CInvoicePainter.GetInvoiceServerItemType(m_ValueServer) == CInvoiceValueServer.T_ITEM_TYPE.INVOICE) {
                    if (CInvoicePainter.GetInvoiceDocVoid(m_Invoice)) {
                        this.DrawVoidWatermark(g);
                    } else if (CInvoicePainter.GetTemplateOptionsShowPaidWatermark(CInvoicePainter.GetInvoiceServerStandardOptions(m_ValueServer)) && CInvoicePainter.GetInvoiceDocPaidinFull(m_Invoice) && CInvoicePainter.DecimalNotEquals(CInvoicePainter.GetInvoiceDocTotalIncVAT(m_Invoice), 0.0M)) {
                        this.DrawPaidInFullWatermark(g);
                    }
                }

                // draw all controls
                CInvoicePainter.SetDisplayFormInterRowSpacingFactor(m_DisplayForm, InterRowSpacingFactor);
                // The controls are drawn after the watermark, so they sit on top of it.
                CInvoicePainter.PaintDisplayForm(m_DisplayForm, g, false, CDataAccess.TemplateEditor);
            }

            // there is another page to print if the rows overflowed, up to a limit of 20 pages
            if (CInvoicePainter.GetInvoiceServerThereAreMorePages(m_ValueServer) && CInvoicePainter.GetInvoiceServerThisPageNumber(m_ValueServer) < 20) {
                return true;
            } else {
                return false;
            }
        }
        /// <summary>
        /// Counts pages by painting the whole document onto g until the value server stops
        /// reporting overflow. Page numbers are switched off during the count and restored at the
        /// end. The result is at least 1 and at most 20.
        /// </summary>
        private int CheckNumberOfRow(Graphics g, Rectangle PageBounds)
        {
            int ItemCount;
            bool ShowPageNumbers;

            // Starts the value server from its first row.
            this.Reset();
            // Example: with three pages, page 1 overflows so the count becomes 2, page 2 overflows
            // so it becomes 3, page 3 fits and 3 is returned. A document that keeps overflowing
            // returns 20.
            ItemCount = 1;
            CInvoicePainter.SetInvoiceServerThereAreMorePages(this.m_ValueServer, false);
            CInvoicePainter.SetInvoiceServerThisPageNumber(this.m_ValueServer, 1);

            // page numbers are not shown while counting the pages
            ShowPageNumbers = CInvoicePainter.GetTemplateOptionsShowPageNumbers(CInvoicePainter.GetInvoiceServerStandardOptions(m_ValueServer));
            // The caller's setting is kept in ShowPageNumbers and written back after the loop.
            CInvoicePainter.SetTemplateOptionsShowPageNumbers(CInvoicePainter.GetInvoiceServerStandardOptions(m_ValueServer), false);

            CInvoicePainter.SetDisplayFormInterRowSpacingFactor(m_DisplayForm, InterRowSpacingFactor);
            CInvoicePainter.PaintDisplayForm(m_DisplayForm, g, false, CDataAccess.TemplateEditor);

            // keep drawing pages while the rows overflow, up to 20 pages
            while (CInvoicePainter.GetInvoiceServerThereAreMorePages(m_ValueServer) && ItemCount < 20) {
                // Cleared before each page is painted, so a page that fits leaves it false and
                // ends the loop.
                CInvoicePainter.SetInvoiceServerThereAreMorePages(this.m_ValueServer, false);

                ItemCount += 1;

                // The page number is set before the paint, so the value server lays out the page
                // being counted.
                CInvoicePainter.SetInvoiceServerThisPageNumber(this.m_ValueServer, ItemCount);
                CInvoicePainter.SetDisplayFormInterRowSpacingFactor(m_DisplayForm, InterRowSpacingFactor);
                CInvoicePainter.PaintDisplayForm(m_DisplayForm, g, false, CDataAccess.TemplateEditor);
            }

            // Puts back the setting saved above, so the real pages show numbers as the template
            // asks.
            CInvoicePainter.SetTemplateOptionsShowPageNumbers(CInvoicePainter.GetInvoiceServerStandardOptions(m_ValueServer), ShowPageNumbers);

            return ItemCount;
        }
        /// <summary>
        /// Assigns the invoice's delivery note flag. A null invoice throws, because the cast result
        /// is dereferenced.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetInvoiceDocIsDeliveryNote(object e, bool value) => ((CInvoiceData)e).IsDeliveryNote = value;
        /// <summary>
        /// Asks the invoice for its template form, using the data access object passed in.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetInvoiceDocFormTemplateFormObject(object e, object f) => ((CInvoiceData)e).TemplateForm((CDataAccess)f);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStartupPath() => Application.StartupPath;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GET_TEMPLATE_FOLDER() => DalnoTra.Properties.Resources.TEMPLATE_FOLDER;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Combine(object e, object f) => Path.Combine((string)e, (string)f);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTemplateManager(object e) => ((CDataAccess)e).TemplateManager;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetParentFormFileName(object e) => ((CParentForm)e).FileName;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FullPathOfTemplate(object e, object f) => ((CTemplateManager)e).FullPathOfTemplate((string)f);
        /// <summary>
        /// Delegates to the utility library, passing the folder and the resolved template path as
        /// strings.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool FileExistsInFolder(object e, object f) => PelviMexUtilities.CFileUtilities.FileExistsInFolder((string)e, (string)f);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCustomTemplateOptions(object e) => ((CParentForm)e).CustomTemplateOptions;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetSelectedColorScheme(object e) => ((CTemplateManager)e).SelectedColorScheme;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object e) => ((System.Exception)e).Message;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExceptionSource(object e) => ((System.Exception)e).Source;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExceptionStackTrace(object e) => ((System.Exception)e).StackTrace;
        /// <summary>
        /// Joins three strings with no separator between them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Add(object e, object f, object g) => ((string)e) + ((string)f) + ((string)g);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DialogResult MessageBoxDotShow(object e) => MessageBox.Show((string)e);
        /// <summary>
        /// Null-conditional: returns without doing anything when there is no value server.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void TidyUpValueServer(object e) => ((CValueServer)e)?.TidyUp();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetInvoiceServerLogo(object e, object f) => ((CInvoiceValueServer)e).Logo = f;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static CInvoiceValueServer.T_ITEM_TYPE GetInvoiceServerItemType(object e) => ((CInvoiceValueServer)e).ItemType;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetInvoiceServerItemType(object e, CInvoiceValueServer.T_ITEM_TYPE value) => ((CInvoiceValueServer)e).ItemType = value;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetInvoiceDocIsCreditNote(object e, bool value) => ((CInvoiceData)e).IsCreditNote = value;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetInvoiceDocIsQuote(object e, bool value) => ((CInvoiceData)e).IsQuote = value;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDisplayFormParentForm(object e, object f) => ((CDisplayForm)e).ParentForm = (CParentForm)f;
        /// <summary>
        /// Null-conditional like the tidy-up wrapper, so Reset does not throw on a missing value
        /// server.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitialiseValueServer(object e) => ((CValueServer)e)?.Initialise();
        /// <summary>
        /// Unlike Clear, this dereferences without a null check, so callers test m_DisplayForm
        /// first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDisplayFormParentForm(object e) => ((CDisplayForm)e).ParentForm;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static PointF GetDisplayFormParentFormPosition(object e) => ((CParentForm)e).Position;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float GetDisplayFormParentFormWidth(object e) => ((CParentForm)e).Width;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float GetDisplayFormParentFormHeight(object e) => ((CParentForm)e).Height;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDisplayFormParentFormFont(object e) => ((CParentForm)e).Font;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetParentFormFontFontName(object e) => ((CFont)e).FontName;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GET_PAID_WATERMARK() => DalnoTra.Properties.Resources.PAID_WATERMARK;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static SizeF MeasureString(object e, object f, object g) => ((Graphics)e).MeasureString((string)f, (Font)g);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGraphicsTransform(object e) => ((Graphics)e).Transform;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void TranslateTransform(object e, float f, float g) => ((Graphics)e).TranslateTransform(f, g);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RotateTransform(object e, float f) => ((Graphics)e).RotateTransform(f);
        /// <summary>
        /// Alpha comes first; 45 out of 255 gives a mostly transparent colour.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color FromArgb(int e, int f, int g, int i) => Color.FromArgb(e, f, g, i);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DrawString(object e, object f, object g, object i, PointF m) => ((Graphics)e).DrawString((string)f, (System.Drawing.Font)g, (System.Drawing.Brush)i, m);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeBrush(object e) => ((System.Drawing.Brush)e).Dispose();
        /// <summary>
        /// Assigns the saved matrix back, undoing the translate and rotate applied for a watermark.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGraphicsTransform(object e, object f) => ((Graphics)e).Transform = (System.Drawing.Drawing2D.Matrix)f;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeFont(object e) => ((System.Drawing.Font)e).Dispose();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GET_VOID_WATERMARK() => DalnoTra.Properties.Resources.VOID_WATERMARK;
        /// <summary>
        /// Returns WhiteSmoke.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GET_LIGHT_GREY() => Color.WhiteSmoke;
        /// <summary>
        /// Returns the display form's snap grid; Paint colours it white so the grid does not show
        /// on the white page.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDisplayFormSnapGrid(object e) => ((CDisplayForm)e).SnapGrid;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GET_WHITE_COLOR() => Color.White;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSnapToGridGridColor(object e, Color f) => ((CSnapToGrid)e).GridColor = f;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetParentFormPosition(object e, PointF f) => ((CParentForm)e).Position = f;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetWhiteBrush() => Brushes.White;
        /// <summary>
        /// Fills the rectangle with the brush rather than drawing an outline.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DrawRectangle(object e, object f, Rectangle g) => ((Graphics)e).FillRectangle((Brush)f, g);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitialiseBeforePrint(object e) => ((CDisplayForm)e).InitialiseBeforePrint();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDisplayFormInterRowSpacingFactor(object e, float f) => ((CDisplayForm)e).InterRowSpacingFactor = f;
        /// <summary>
        /// Sets the total page count that the value server holds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetInvoiceServerTotalPageCount(object e, int Pages) => ((CInvoiceValueServer)e).SetTotalPageCount(Pages);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetInvoiceServerThisPageNumber(object e, int Num) => ((CInvoiceValueServer)e).SetThisPageNumber(Num);
        /// <summary>
        /// Moves the value server on to its next page. It has no null check, so the value server
        /// must exist.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void NewPage(object e) => ((CValueServer)e).NewPage();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetInvoiceServerThereAreMorePages(object e, bool value) => ((CInvoiceValueServer)e).ThereAreMorePages = value;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetInvoiceDocVoid(object e) => ((CInvoiceData)e).Void;
        /// <summary>
        /// StandardOptions is a method call, and each use here calls it again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetInvoiceServerStandardOptions(object e) => ((CValueServer)e).StandardOptions();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetTemplateOptionsShowPaidWatermark(object e) => ((CTemplateOptions)e).ShowPaidWatermark;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetInvoiceDocPaidinFull(object e) => ((CInvoiceData)e).PaidinFull;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static decimal GetInvoiceDocTotalIncVAT(object e) => ((CInvoiceData)e).TotalIncVAT;
        /// <summary>
        /// Compares two decimals for inequality; Paint uses it to require a total including VAT
        /// other than zero.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool DecimalNotEquals(decimal e, decimal f) => e != f;
        /// <summary>
        /// Passes the Graphics and both flags through to the display form's own Paint.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PaintDisplayForm(object e, object f, bool g, bool i) => ((CDisplayForm)e).Paint((Graphics)f, g, i);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetInvoiceServerThereAreMorePages(object e) => ((CInvoiceValueServer)e).ThereAreMorePages;
        /// <summary>
        /// ThisPageNumber is a method on the value server; Paint compares its result against the 20
        /// page limit.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetInvoiceServerThisPageNumber(object e) => ((CValueServer)e).ThisPageNumber();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetTemplateOptionsShowPageNumbers(object e) => ((CTemplateOptions)e).ShowPageNumbers;
        /// <summary>
        /// Writes the template option that CheckNumberOfRow turns off during counting and then
        /// restores.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTemplateOptionsShowPageNumbers(object e, bool f) => ((CTemplateOptions)e).ShowPageNumbers = f;
    }
}
