// The report printer. Sections name it three ways: as a class (CDataPrinter.CPrintSection), as
// DalnoTra.CDataPrinter.CPrintSection and as a namespace (using CDataPrinter;).
global using static DalnoTra.CDataPrinter;

using System;
using System.Collections;
using System.Drawing;

namespace CDataPrinter { }

namespace DalnoTra
{
    /// <summary>
    /// Lays report sections out on pages and paints them one page at a time, onto the screen, a
    /// printer or a bitmap. Initialise sizes every section and returns the height used; each
    /// PrintPage call paints one page and says whether more follow.
    /// </summary>
    public class CDataPrinter
    {
        /// <summary>
        /// Where a page is painted: its bounds, its margins and the Graphics to use, with the font
        /// the printer took from the print options.
        /// </summary>
        public class CDeviceContext
        {
            public Rectangle MarginBounds;
            public Rectangle PageBounds;
            public Graphics g;
            public Font Font = new Font("Tahoma", 8);
        }

        /// <summary>
        /// A part of a report. SizeData moves Y down by the room it takes, starting a new page when
        /// it does not fit; Print paints at Y and leaves ContinueAt non-null when the page filled up
        /// before it was done, to go on from there on the next page.
        /// </summary>
        public abstract class CPrintSection
        {
            public Color ForeColor = Color.Black;

            public abstract void SizeData(ref int Y, CDeviceContext dc, ref int PageNumber);

            public abstract void Print(ref int Y, CDeviceContext dc, ref int PageNumber, ref object ContinueAt);

            protected void SizeDataMultipleElements(ArrayList Elements, ref int Y, CDeviceContext dc, ref int PageNumber)
            {
                foreach (CPrintSection Element in Elements)
                    Element.SizeData(ref Y, dc, ref PageNumber);
            }

            protected void PrintMultipleElements(ArrayList Elements, ref int Y, CDeviceContext dc, ref int PageNumber, ref object ContinueAt)
            {
                int Index = 0;
                object Inner = null;
                CContinue At = ContinueAt as CContinue;
                if (At != null)
                {
                    Index = At.Index;
                    Inner = At.Inner;
                }
                for (; Index < Elements.Count; Index++)
                {
                    ((CPrintSection)Elements[Index]).Print(ref Y, dc, ref PageNumber, ref Inner);
                    if (Inner != null)
                    {
                        ContinueAt = new CContinue { Index = Index, Inner = Inner };
                        return;
                    }
                }
                ContinueAt = null;
            }

            private class CContinue
            {
                public int Index;
                public object Inner;
            }
        }

        /// <summary>
        /// One line of a report: cells side by side, each in its own width; cells from RightFrom on
        /// are right-aligned. Bold, a larger font, a background and rules above or below as asked.
        /// </summary>
        public class CPrintLine : CPrintSection
        {
            private string[] mTexts;
            private int[] mWidths;
            private int mRightFrom;
            private bool mBold;
            private float mScale;
            private Color mBackColor;
            private bool mLineAbove, mLineBelow;

            public CPrintLine(string[] Texts, int[] Widths, int RightFrom, Color ForeColour, Color BackColour,
                              bool Bold = false, float Scale = 1f, bool LineAbove = false, bool LineBelow = false)
            {
                mTexts = Texts;
                mWidths = Widths;
                mRightFrom = RightFrom;
                ForeColor = ForeColour;
                mBackColor = BackColour;
                mBold = Bold;
                mScale = Scale;
                mLineAbove = LineAbove;
                mLineBelow = LineBelow;
            }

            private Font LineFont(CDeviceContext dc)
            {
                return new Font(dc.Font.FontFamily, dc.Font.Size * mScale, mBold ? FontStyle.Bold : FontStyle.Regular);
            }

            private int Height(CDeviceContext dc, Font F)
            {
                return (int)Math.Ceiling(F.GetHeight(dc.g)) + 4;
            }

            /// <summary>True when the line does not fit below Y on this page and Y is not already at its top.</summary>
            private static bool NoRoom(int Y, int Height, CDeviceContext dc)
            {
                return Y + Height > dc.MarginBounds.Bottom && Y > dc.MarginBounds.Top;
            }

            public override void SizeData(ref int Y, CDeviceContext dc, ref int PageNumber)
            {
                using (Font F = LineFont(dc))
                {
                    int H = Height(dc, F);
                    if (NoRoom(Y, H, dc))
                    {
                        PageNumber++;
                        Y = dc.MarginBounds.Top;
                    }
                    Y += H;
                }
            }

            public override void Print(ref int Y, CDeviceContext dc, ref int PageNumber, ref object ContinueAt)
            {
                using (Font F = LineFont(dc))
                {
                    int H = Height(dc, F);
                    if (ContinueAt == null && NoRoom(Y, H, dc))
                    {
                        ContinueAt = this;
                        return;
                    }
                    ContinueAt = null;
                    Rectangle Line = new Rectangle(dc.MarginBounds.Left, Y, dc.MarginBounds.Width, H);
                    if (mBackColor != Color.White && mBackColor.A != 0)
                        using (Brush Back = new SolidBrush(mBackColor))
                            dc.g.FillRectangle(Back, Line);
                    using (Brush Fore = new SolidBrush(ForeColor))
                    using (Pen Rule = new Pen(ForeColor))
                    {
                        // Widths are given for a 767 wide area and stretched to the margins.
                        float X = Line.Left, Scale = Line.Width / 767f;
                        for (int i = 0; i < mTexts.Length && i < mWidths.Length; i++)
                        {
                            StringFormat Format = new StringFormat(StringFormatFlags.NoWrap);
                            Format.Trimming = StringTrimming.EllipsisCharacter;
                            Format.LineAlignment = StringAlignment.Center;
                            Format.Alignment = i >= mRightFrom ? StringAlignment.Far : StringAlignment.Near;
                            dc.g.DrawString(mTexts[i] ?? "", F, Fore, new RectangleF(X + 2, Y, mWidths[i] * Scale - 4, H), Format);
                            X += mWidths[i] * Scale;
                        }
                        if (mLineAbove)
                            dc.g.DrawLine(Rule, Line.Left, Y, Line.Right, Y);
                        if (mLineBelow)
                            dc.g.DrawLine(Rule, Line.Left, Y + H - 1, Line.Right, Y + H - 1);
                    }
                    Y += H;
                }
            }
        }

        private string mHeader = "";
        private ArrayList mSections = new ArrayList();
        private int mSection;
        private object mContinueAt;
        private int mPageNumber;
        private int mPageCount;

        /// <summary>Text at the top of every page, with the page number; empty for none.</summary>
        public string Header
        {
            set { mHeader = value ?? ""; }
        }

        // The names the on-screen view (ReportingControl.Painting) uses.
        public void Start(string Header) => this.Header = Header;
        public void Prepare(CDeviceContext dc) => ResetPrintPage(dc);
        public int Layout(CDeviceContext dc, CDataAccess DataAccess, CPrintOptions PrintOptions, ArrayList Sections) => Initialise(dc, DataAccess, PrintOptions, Sections);
        public bool Render(CDeviceContext dc) => PrintPage(dc);

        /// <summary>Starts painting again from the first page.</summary>
        public void ResetPrintPage(CDeviceContext dc)
        {
            mSection = 0;
            mContinueAt = null;
            mPageNumber = 1;
        }

        /// <summary>Takes the sections and the font, sizes the report and returns its height.</summary>
        public int Initialise(CDeviceContext dc, CDataAccess DataAccess, CPrintOptions PrintOptions, ArrayList Sections)
        {
            mSections = Sections;
            dc.Font = new Font(PrintOptions.FontFamily, PrintOptions.FontSize);
            int Y = Top(dc);
            int PageNumber = 1;
            foreach (CPrintSection Section in mSections)
                Section.SizeData(ref Y, dc, ref PageNumber);
            mPageCount = PageNumber;
            ResetPrintPage(dc);
            return Y + dc.MarginBounds.Top;
        }

        private int Top(CDeviceContext dc)
        {
            return dc.MarginBounds.Top + (mHeader == "" ? 0 : (int)Math.Ceiling(dc.Font.GetHeight(dc.g)) * 2);
        }

        /// <summary>Paints the next page; true when another page follows.</summary>
        public bool PrintPage(CDeviceContext dc)
        {
            if (mHeader != "")
                using (Brush Fore = new SolidBrush(Color.Black))
                {
                    StringFormat Right = new StringFormat { Alignment = StringAlignment.Far };
                    dc.g.DrawString(mHeader, dc.Font, Fore, dc.MarginBounds.Left, dc.MarginBounds.Top);
                    dc.g.DrawString(Properties.Resources.PAGE_NUMBER + " " + mPageNumber + " / " + mPageCount, dc.Font, Fore,
                                    new RectangleF(dc.MarginBounds.Left, dc.MarginBounds.Top, dc.MarginBounds.Width, dc.Font.GetHeight(dc.g)), Right);
                }
            int Y = Top(dc);
            int PageNumber = mPageNumber;
            for (; mSection < mSections.Count; mSection++)
            {
                ((CPrintSection)mSections[mSection]).Print(ref Y, dc, ref PageNumber, ref mContinueAt);
                if (mContinueAt != null)
                {
                    mPageNumber++;
                    return true;
                }
            }
            return false;
        }
    }
}
