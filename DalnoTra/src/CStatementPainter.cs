/*
 * Paints a customer statement one page per call, through a display form whose values come from a
 * statement value server. Each constructor gets the customer's statement form and checks whether
 * its template file is in the application's template folder, which decides whether page IDs show.
 * It then builds the value server and the display form over it. The first Paint after construction
 * or Reset runs a counting pass over all pages, rewinds, then paints page one; later calls advance
 * the server with NewPage. Paint returns true while more pages follow and the page limit has not
 * been reached.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TalsaRia;
using SliQUtilities;

namespace DalnoTra
{
    public class CStatementPainter
    {
        /// <summary>
        /// Cap on pages: both CountPages and the return value of Paint stop here, so content
        /// needing more than 20 pages ends at page 20.
        /// </summary>
        public const int MaxPages = 20;

        /// <summary>
        /// Copied onto the display form before every paint; defaults to 100.
        /// </summary>
        private float mInterRowSpacingFactor = 100f;

        public float InterRowSpacingFactor
        {
            get { return mInterRowSpacingFactor; }
            set { mInterRowSpacingFactor = value; }
        }

        private CDataAccess mDataAccess;
        private InterfaceInvalidate mInvalIF;
        private object mLogo;            // or Image=Logo or null
        private CStatementValueServer mValueServer = null;
        /// <summary>
        /// -1 means the page total is unknown and the next Paint must count first. After counting,
        /// this holds the total page count, not the index of the current page.
        /// </summary>
        private int mCurrentPage = -1;

        private CDisplayForm StatementDisplayForm;

        public bool IsStandardTemplate
        {
            get
            {
                if (mValueServer != null)
                    return mValueServer.IsStandardTemplate();
                else return false;
            }
        }

        /// <summary>
        /// Requires a constructed value server. It is kept, so the painter can still be reset and
        /// painted afterwards.
        /// </summary>
        public void TidyUp()
        {
            mValueServer.TidyUp();
            mLogo = null;
            StatementDisplayForm.Clear();
        }

        public void Clear()
        {
            StatementDisplayForm.Clear();
        }

        public CStatementPainter(InterfaceInvalidate InvalIF,
            CDataAccess DataAccess,
            CCustomerStatement Statement,
            CCustomerData Customer,
						object Logo)
        {
            mDataAccess = DataAccess;
            mLogo = Logo;
            mInvalIF = InvalIF;
						mCurrentPage = -1;

						CParentForm privstatement;

            bool ShowPageID;


						privstatement = (CParentForm)Customer.StatementForm(DataAccess);

            string TemplateLocation = Path.Combine(Application.StartupPath, Properties.Resources.TEMPLATE_FOLDER);

            string TemplateFileName = privstatement.FileName;

            // ShowPageID is true only when the template's full path is found under the template
            // folder beside the executable.
            if (CFileUtilities.FileExistsInFolder(TemplateLocation, mDataAccess.TemplateManager.FullPathOfTemplate(TemplateFileName)))
            {
                ShowPageID = true;
            }
            else
            {
                ShowPageID = false;
            }

            mValueServer = new CStatementValueServer(
                privstatement.CustomTemplateOptions,
                mDataAccess, Statement, Customer, Logo, ShowPageID);

            StatementDisplayForm = new CDisplayForm(mInvalIF, (CParentForm)Customer.StatementForm(DataAccess), mValueServer);

            return;
        }

        public CStatementPainter(InterfaceInvalidate InvalIF,
            CDataAccess DataAccess,
            CCustomerStatementDateRange Statement,
            CCustomerData Customer,
						object Logo)
        {
            CParentForm form;
            string FilePath;
            bool ShowPageID;

            mDataAccess = DataAccess;
            mInvalIF = InvalIF;
            mCurrentPage = -1;

            mLogo = Logo;

            form = (CParentForm)Customer.StatementForm(DataAccess);

            FilePath = Path.Combine(Application.StartupPath, Properties.Resources.TEMPLATE_FOLDER);
            // Same template-folder test as the other constructor, written as one expression.
            ShowPageID = CFileUtilities.FileExistsInFolder(FilePath, mDataAccess.TemplateManager.FullPathOfTemplate(form.FileName));

            mValueServer = new CStatementValueServer(
                form.CustomTemplateOptions,
                DataAccess, Statement, Customer, Logo, ShowPageID);

            StatementDisplayForm = new CDisplayForm(mInvalIF, (CParentForm)Customer.StatementForm(DataAccess), mValueServer);

            return;
        }

        public object Logo
        {
            // Write-only; forwards to the value server so the next paint uses the new logo.
            set
            {
                mLogo = value;
                mValueServer.Logo = value;
            }
        }

        public void Reset()
        {
            // Rewinding the server and returning to -1 forces the next Paint to recount pages.
            mValueServer.Initialise();
            mCurrentPage = -1;
        }

        public SizeF FormBoundary()
        {
            SizeF result = new SizeF();
            if (StatementDisplayForm != null && StatementDisplayForm.ParentForm != null)
            {
                result.Height = StatementDisplayForm.ParentForm.Height;
                result.Width = StatementDisplayForm.ParentForm.Width;
            }
            else
            {
                // Without a form a fixed 100 by 100 size is reported.
                result = new SizeF(100f, 100f);
            }

            return result;
        }

        public bool Paint(Graphics g, Rectangle PageBounds)
        {
            int Pages;
            float Xpos, YPos;

            if (StatementDisplayForm != null && StatementDisplayForm.ParentForm != null)
            {
                StatementDisplayForm.SnapGrid.GridColor = Color.White;
                StatementDisplayForm.ParentForm.SelectedColorSchemeIndex = mDataAccess.TemplateManager.SelectedColorScheme;

                // Centres the form on the page, e.g. page width 850 and form width 800 give Xpos
                // (850 - 800) / 2 = 25.
                Xpos = (PageBounds.Width - StatementDisplayForm.ParentForm.Width) / 2;
                YPos = (PageBounds.Height - StatementDisplayForm.ParentForm.Height) / 2;
                StatementDisplayForm.ParentForm.Position = new PointF(Xpos, YPos);

                g.FillRectangle(Brushes.White, PageBounds);

                // CountPages leaves the server after the last page, so Reset rewinds it before
                // page one. mCurrentPage then keeps the total, and later calls take the NewPage
                // branch.
                if (mCurrentPage == -1)
                {
                    Pages = CountPages(g, PageBounds);
                    Reset();
                    mCurrentPage = Pages;
                    mValueServer.SetTotalPageCount(Pages);
                    mValueServer.SetThisPageNumber(1);
                }
                else
                {
                    mValueServer.NewPage();
                }

                Rectangle Border = new Rectangle(PageBounds.X - 1, PageBounds.Y - 1, PageBounds.Width + 2, PageBounds.Height + 2);
                g.FillRectangle(Brushes.White, Border);

                // The flag is cleared so that only painting this page can set it again when
                // content overflows.
                mValueServer.SetTotalPageCount(mCurrentPage);
                mValueServer.ThereAreMorePages = false;
                StatementDisplayForm.InterRowSpacingFactor = this.InterRowSpacingFactor;
                StatementDisplayForm.Paint(g, false, CDataAccess.TemplateEditor);
            }
            else
            {
                g.FillRectangle(Brushes.White, PageBounds);
            }

            // E.g. with content still left on page 20, 20 < 20 is false, so printing stops.
            if (mValueServer.ThereAreMorePages)
                return mValueServer.ThisPageNumber() < MaxPages;
            else
                return false;
        }

        /// <summary>
        /// Paints every page off-screen to count them: each paint that sets ThereAreMorePages adds
        /// a page. E.g. two overflows mean pages go 1, 2, 3 and the third paint leaves the flag
        /// false, returning 3. It stops at MaxPages even if the flag stays set.
        /// </summary>
        private int CountPages(Graphics g, Rectangle PageBounds)
        {
            int Pages;
            bool ShowPageNumbers;

            Reset();
            Pages = 1;
            mValueServer.ThereAreMorePages = false;
            mValueServer.SetThisPageNumber(1);

            ShowPageNumbers = mValueServer.StandardOptions().ShowPageNumbers;
            // Page numbers are hidden while counting because the total is not known yet; the saved
            // setting is restored before returning.
            mValueServer.StandardOptions().ShowPageNumbers = false;

            StatementDisplayForm.InterRowSpacingFactor = this.InterRowSpacingFactor;
            StatementDisplayForm.Paint(g, false, CDataAccess.TemplateEditor);

            while (mValueServer.ThereAreMorePages && Pages < MaxPages)
            {
                mValueServer.ThereAreMorePages = false;
                Pages++;
                mValueServer.SetThisPageNumber(Pages);
                StatementDisplayForm.InterRowSpacingFactor = this.InterRowSpacingFactor;
                StatementDisplayForm.Paint(g, false, CDataAccess.TemplateEditor);
            }

            mValueServer.StandardOptions().ShowPageNumbers = ShowPageNumbers;
            return Pages;
        }
    }
}
