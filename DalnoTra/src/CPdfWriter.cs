using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace DalnoTra
{
    /// <summary>
    /// Writes a PDF from pages painted by the program's own painters: each page is painted onto
    /// an A4 bitmap of 200 dots an inch whose Graphics counts in hundredths of an inch (as a
    /// printer's does), and the
    /// bitmap becomes one PDF page (PDFsharp).
    /// </summary>
    public static class CPdfWriter
    {
        /// <summary>Paints one page; returns true when another page follows.</summary>
        public delegate bool PaintPage(Graphics g, Rectangle PageBounds, Rectangle MarginBounds);

        private const int Dpi = 200;

        public static bool Save(string FileName, PaintPage Paint)
        {
            Rectangle PageBounds = new Rectangle(0, 0, 827, 1169);
            Rectangle MarginBounds = Rectangle.Inflate(PageBounds, -50, -50);
            try
            {
                using (PdfDocument Document = new PdfDocument())
                {
                    // PDFsharp's deflate of content streams gives a bad checksum under Mono.
                    Document.Options.CompressContentStreams = false;
                    bool More = true;
                    while (More)
                    {
                        using (Bitmap Page = PaintBitmap(Paint, PageBounds, MarginBounds, out More))
                            AddPage(Document, Page);
                    }
                    Document.Save(FileName);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Paints one page onto a bitmap of 200 dots an inch; More tells whether another page follows.
        /// </summary>
        public static Bitmap PaintBitmap(PaintPage Paint, Rectangle PageBounds, Rectangle MarginBounds, out bool More)
        {
            Bitmap Page = new Bitmap(PageBounds.Width * Dpi / 100, PageBounds.Height * Dpi / 100);
            // At 100 pixels an inch, scaled to the bitmap's 200, one unit is a
            // hundredth of an inch and fonts keep their point size.
            Page.SetResolution(100, 100);
            using (Graphics g = Graphics.FromImage(Page))
            {
                g.Clear(Color.White);
                g.ScaleTransform(Dpi / 100f, Dpi / 100f);
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                More = Paint(g, PageBounds, MarginBounds);
            }
            return Page;
        }

        private static void AddPage(PdfDocument Document, Bitmap Page)
        {
            PdfPage PdfPage = Document.AddPage();
            PdfPage.Width = XUnit.FromInch(Page.Width / (double)Dpi);
            PdfPage.Height = XUnit.FromInch(Page.Height / (double)Dpi);
            using (MemoryStream Png = new MemoryStream())
            {
                Page.Save(Png, ImageFormat.Png);
                Png.Position = 0;
                using (XGraphics Gfx = XGraphics.FromPdfPage(PdfPage))
                using (XImage Image = XImage.FromStream(Png))
                    Gfx.DrawImage(Image, 0, 0, PdfPage.Width.Point, PdfPage.Height.Point);
            }
        }
    }
}
