using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace DalnoTra
{
    /// <summary>
    /// Writes pages painted by the program's own painters to a PDF file: each page is painted onto
    /// a white bitmap Graphics, in hundredths of an inch as on a printed page, and placed as an
    /// image on a PDF page of the same size (PDFsharp).
    /// </summary>
    public static class CPdfWriter
    {
        /// <summary>A4 in hundredths of an inch, as PrintDocument gives PageBounds.</summary>
        public static readonly Rectangle A4 = new Rectangle(0, 0, 827, 1169);

        // Pixels per hundredth of an inch: the bitmaps are 200 dpi.
        const int Scale = 2;

        /// <summary>
        /// Calls PaintPage(g, PageBounds) once per page while it returns true (another page
        /// follows), then saves the document to FileName.
        /// </summary>
        public static void Write(string FileName, Rectangle PageBounds, Func<Graphics, Rectangle, bool> PaintPage)
        {
            using (PdfDocument Document = new PdfDocument())
            {
                bool MorePages = true;
                while (MorePages)
                {
                    using (Bitmap Page = new Bitmap(PageBounds.Width * Scale, PageBounds.Height * Scale))
                    using (MemoryStream Png = new MemoryStream())
                    {
                        Page.SetResolution(100 * Scale, 100 * Scale);
                        using (Graphics g = Graphics.FromImage(Page))
                        {
                            g.Clear(Color.White);
                            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                            g.ScaleTransform(Scale, Scale);
                            MorePages = PaintPage(g, PageBounds);
                        }
                        Page.Save(Png, ImageFormat.Png);
                        Png.Position = 0;

                        PdfPage PdfPage = Document.AddPage();
                        PdfPage.Width = XUnit.FromInch(PageBounds.Width / 100.0);
                        PdfPage.Height = XUnit.FromInch(PageBounds.Height / 100.0);
                        using (XGraphics Gfx = XGraphics.FromPdfPage(PdfPage))
                        using (XImage Image = XImage.FromStream(Png))
                        {
                            Gfx.DrawImage(Image, 0, 0, PdfPage.Width.Point, PdfPage.Height.Point);
                        }
                    }
                }
                Document.Save(FileName);
            }
        }
    }
}
