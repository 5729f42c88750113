using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;

namespace TalsaRia
{
    /// <summary>
    /// The grid the template editor snaps objects to; drawn only when asked for.
    /// </summary>
    public class CSnapToGrid
    {
        private Color m_GridColor = Color.LightGray;
        private float m_Spacing = 10.0f;

        public Color GridColor
        {
            get { return m_GridColor; }
            set { m_GridColor = value; }
        }

        public float Spacing
        {
            get { return m_Spacing; }
            set { m_Spacing = value; }
        }

        public void Paint(Graphics g, RectangleF Area)
        {
            using (Pen GridPen = new Pen(m_GridColor))
            {
                for (float X = Area.Left; X <= Area.Right; X += m_Spacing)
                    g.DrawLine(GridPen, X, Area.Top, X, Area.Bottom);
                for (float Y = Area.Top; Y <= Area.Bottom; Y += m_Spacing)
                    g.DrawLine(GridPen, Area.Left, Y, Area.Right, Y);
            }
        }
    }

    /// <summary>
    /// Draws a form (a template page) with the values of its value server onto a Graphics, at
    /// the form's Position: each object's border and fill, then its text, value, image, line or
    /// columns, where its page, value, paid and offset conditions let it show. A list of rows
    /// (CDataColumns) that does not fit sets ThereAreMorePages on the value server; the next page
    /// (after NewPage) goes on from the first row not drawn.
    /// </summary>
    public class CDisplayForm
    {
        private InterfaceInvalidate m_Invalidate;
        private CParentForm m_ParentForm;
        private CValueServer m_ValueServer;
        private CSnapToGrid m_SnapGrid = new CSnapToGrid();
        private float m_InterRowSpacingFactor = 100.0f;

        public CDisplayForm(InterfaceInvalidate Invalidate, CParentForm ParentForm, CValueServer ValueServer)
        {
            m_Invalidate = Invalidate;
            m_ValueServer = ValueServer;
            this.ParentForm = ParentForm;
        }

        public CParentForm ParentForm
        {
            get { return m_ParentForm; }
            set
            {
                m_ParentForm = value;
                if (m_ParentForm != null)
                    m_ParentForm.ValueServer = m_ValueServer;
            }
        }

        public CSnapToGrid SnapGrid
        {
            get { return m_SnapGrid; }
        }

        /// <summary>
        /// The height of a row of a list, in percent of the font's line height.
        /// </summary>
        public float InterRowSpacingFactor
        {
            get { return m_InterRowSpacingFactor; }
            set { m_InterRowSpacingFactor = value; }
        }

        /// <summary>
        /// Starts the value server again from its first row on page 1.
        /// </summary>
        public void InitialiseBeforePrint()
        {
            m_ValueServer.Initialise();
        }

        /// <summary>
        /// Lets go of the form; a later Paint draws nothing.
        /// </summary>
        public void Clear()
        {
            m_ParentForm = null;
        }

        /// <summary>
        /// Draws the current page. ShowSnapGrid draws the editor's grid under the objects;
        /// ShowAllObjects (the template editor) draws every object whatever its conditions.
        /// </summary>
        public void Paint(Graphics g, bool ShowSnapGrid, bool ShowAllObjects)
        {
            if (m_ParentForm == null)
                return;
            // Forms are shared between documents, so the form is pointed at this server again.
            m_ParentForm.ValueServer = m_ValueServer;
            PointF Origin = m_ParentForm.Position;
            RectangleF FormArea = new RectangleF(Origin.X, Origin.Y, m_ParentForm.Width, m_ParentForm.Height);
            if (ShowSnapGrid)
                m_SnapGrid.Paint(g, FormArea);

            bool HasPageNumber = false;
            foreach (CFormObject FormObject in m_ParentForm.FormObjects)
            {
                HasPageNumber |= FormObject is CPageNumberValue;
                if (!ShowAllObjects && !IsShown(FormObject))
                    continue;
                RectangleF Area = FormObject.Region.Rectangle;
                Area.Offset(Origin.X, Origin.Y);
                if (IsTrue(FormObject.OffsetCondition.Condition))
                    Area.Offset(0, FormObject.OffsetCondition.Offset);
                PaintObject(g, FormObject, Area);
            }

            // A form with no page number of its own gets the standard one, at its top or bottom.
            if (!HasPageNumber && PageNumbersShown())
            {
                CTemplateOptions Options = m_ValueServer.StandardOptions();
                using (Font PageFont = NewFont(m_ParentForm.Font))
                {
                    float Height = PageFont.GetHeight(g) * 1.5f;
                    RectangleF Area = new RectangleF(FormArea.X, Options.ShowPageNumbersAtTop ? FormArea.Top : FormArea.Bottom - Height, FormArea.Width, Height);
                    DrawText(g, PageNumberText(), PageFont, Color.Black, Options.PageNumberHorizontalJustification.Justification, CAttributeBase.T_VERTICAL_JUSTIFICATION.Centre, 0, Area);
                }
            }
        }

        private bool IsShown(CFormObject FormObject)
        {
            int Page = m_ValueServer.ThisPageNumber();
            bool LastPage = Page >= m_ValueServer.TotalPageCount();
            switch (FormObject.PageCondition.Condition)
            {
                case CPageCondition.T_PAGE_CONDITION.FirstPage: if (Page != 1) return false; break;
                case CPageCondition.T_PAGE_CONDITION.NotFirstPage: if (Page == 1) return false; break;
                case CPageCondition.T_PAGE_CONDITION.LastPage: if (!LastPage) return false; break;
                case CPageCondition.T_PAGE_CONDITION.NotLastPage: if (LastPage) return false; break;
            }
            switch (FormObject.PaidCondition.Condition)
            {
                case CPaidCondition.T_PAID_CONDITION.Paid: if (!m_ValueServer.IsPaid()) return false; break;
                case CPaidCondition.T_PAID_CONDITION.NotPaid: if (m_ValueServer.IsPaid()) return false; break;
            }
            return IsTrue(FormObject.ValueCondition);
        }

        private bool IsTrue(CValueCondition Condition)
        {
            if (Condition.Condition == CValueCondition.T_VALUE_CONDITION.Always)
                return true;
            bool Empty = m_ValueServer.TextValue(Condition.Name).Trim() == "";
            return (Condition.Condition == CValueCondition.T_VALUE_CONDITION.ValueEmpty) == Empty;
        }

        private bool PageNumbersShown()
        {
            CTemplateOptions Options = m_ValueServer.StandardOptions();
            return Options != null && Options.ShowPageNumbers && (Options.AlwaysShowPageNumbers || m_ValueServer.TotalPageCount() > 1);
        }

        private string PageNumberText()
        {
            return "Page " + m_ValueServer.ThisPageNumber() + " of " + m_ValueServer.TotalPageCount();
        }

        private void PaintObject(Graphics g, CFormObject FormObject, RectangleF Area)
        {
            if (FormObject is CHorizontalLine || FormObject is CVerticalLine)
            {
                using (Pen LinePen = NewPen(FormObject.Region.BorderStyle.LineStyle))
                {
                    if (FormObject is CHorizontalLine)
                        g.DrawLine(LinePen, Area.Left, Area.Top + Area.Height / 2, Area.Right, Area.Top + Area.Height / 2);
                    else
                        g.DrawLine(LinePen, Area.Left + Area.Width / 2, Area.Top, Area.Left + Area.Width / 2, Area.Bottom);
                }
                return;
            }

            if (!(FormObject is CDataColumns))
                PaintBorderAndFill(g, FormObject.Region.BorderStyle, Area);

            if (FormObject is CLabel)
            {
                CLabel Label = (CLabel)FormObject;
                DrawText(g, Label.Text, Label.Font, Label.HorizontalJustification.Justification, Label.VerticalJustification.Justification, Label.Rotation.Angle, Area);
            }
            else if (FormObject is CTextValue)
            {
                CTextValue TextValue = (CTextValue)FormObject;
                string Text = m_ValueServer.TextValue(TextValue.TextValueName);
                if (TextValue.Label != "")
                    Text = TextValue.Label + " " + Text;
                DrawText(g, Text, TextValue.Font, TextValue.HorizontalJustification.Justification, TextValue.VerticalJustification.Justification, TextValue.Rotation.Angle, Area);
            }
            else if (FormObject is CPageNumberValue)
            {
                CPageNumberValue PageNumber = (CPageNumberValue)FormObject;
                if (PageNumbersShown())
                    DrawText(g, PageNumberText(), PageNumber.Font, PageNumber.HorizontalJustification.Justification, CAttributeBase.T_VERTICAL_JUSTIFICATION.Top, 0, Area);
            }
            else if (FormObject is CImageValue)
            {
                CImageValue ImageValue = (CImageValue)FormObject;
                DrawImage(g, m_ValueServer.ImageValue(ImageValue.ImageValueName), ImageValue.HorizontalJustification.Justification, ImageValue.Rotation.Angle, Area);
            }
            else if (FormObject is CPictureValue)
            {
                CPictureValue Picture = (CPictureValue)FormObject;
                if (File.Exists(Picture.ImageValueName))
                    using (Image PictureImage = Image.FromFile(Picture.ImageValueName))
                        DrawImage(g, PictureImage, Picture.HorizontalJustification.Justification, Picture.Rotation.Angle, Area);
            }
            else if (FormObject is CColumns)
            {
                PaintColumns(g, (CColumns)FormObject, Area);
            }
            else if (FormObject is CDataColumns)
            {
                PaintDataColumns(g, (CDataColumns)FormObject, Area);
            }
        }

        /// <summary>
        /// A column list: the named value's lines, each split at its tabs into the columns.
        /// </summary>
        private void PaintColumns(Graphics g, CColumns Columns, RectangleF Area)
        {
            Columns.CheckColumnWidths();
            string[] Lines = m_ValueServer.TextValue(Columns.ValueName).Replace("\r", "").Split('\n');
            using (Font TextFont = NewFont(Columns.Font))
            {
                float RowHeight = TextFont.GetHeight(g) * m_InterRowSpacingFactor / 100.0f;
                float Y = Area.Top;
                foreach (string Line in Lines)
                {
                    if (Y + RowHeight > Area.Bottom + 0.5f)
                        break;
                    string[] Cells = Line.Split('\t');
                    float X = Area.Left;
                    for (int Column = 0; Column < Columns.ColWidths.Count && Column < Cells.Length; Column++)
                    {
                        RectangleF Cell = new RectangleF(X, Y, Columns.ColWidths[Column], RowHeight);
                        DrawText(g, Cells[Column], TextFont, Columns.Font.ForeColor.Color, Columns.Justification(Column).Justification, CAttributeBase.T_VERTICAL_JUSTIFICATION.Top, 0, Cell);
                        X += Columns.ColWidths[Column];
                    }
                    Y += RowHeight;
                }
            }
        }

        /// <summary>
        /// On a standard template, the standard options leave out the quantity and each columns
        /// and the tax rate and tax value columns when they are off.
        /// </summary>
        private bool ColumnShown(CDataColumn Column)
        {
            CTemplateOptions Options = m_ValueServer.StandardOptions();
            if (Options == null || !m_ValueServer.IsStandardTemplate())
                return true;
            if (Column.DataName == Properties.Resources.STD_COLUMN_QUANTITY || Column.DataName == Properties.Resources.STD_COLUMN_EACH)
                return Options.ProductInvoice;
            if (Column.DataName == Properties.Resources.STD_COLUMN_TAX_RATE)
                return Options.ShowTaxRateColumn;
            return Column.DataName != Properties.Resources.STD_COLUMN_VAT || Options.ShowTaxValueColumn;
        }

        /// <summary>
        /// A table: a heading row, then the rows of the named list from the first one not yet
        /// drawn, as many as fit. Column widths are shares of the table's width; a column whose
        /// cells on the page are numbers is right-aligned.
        /// </summary>
        private void PaintDataColumns(Graphics g, CDataColumns Table, RectangleF Area)
        {
            List<CDataColumn> Columns = Table.Columns.FindAll(ColumnShown);
            if (Columns.Count == 0)
                return;
            float TotalWidth = 0;
            foreach (CDataColumn Column in Columns)
                TotalWidth += Column.Width;
            float[] Widths = new float[Columns.Count];
            for (int i = 0; i < Columns.Count; i++)
                Widths[i] = Area.Width * Columns[i].Width / TotalWidth;

            List<Dictionary<string, string>> Rows = m_ValueServer.Rows(Table.ValueName);
            int First = m_ValueServer.FirstRow(Table.ValueName);
            bool[] Numeric = new bool[Columns.Count];
            for (int i = 0; i < Columns.Count; i++)
            {
                Numeric[i] = true;
                bool Any = false;
                for (int Row = First; Row < Rows.Count; Row++)
                {
                    string Text = Cell(Rows[Row], Columns[i].DataName);
                    decimal Number;
                    if (Text.Trim() == "")
                        continue;
                    Any = true;
                    Numeric[i] &= decimal.TryParse(Text.TrimEnd('%'), NumberStyles.Currency, CultureInfo.CurrentCulture, out Number);
                }
                Numeric[i] &= Any;
            }

            using (Font HeaderFont = NewFont(Table.HeaderFont))
            using (Font DataFont = NewFont(Table.DataFont))
            {
                RectangleF Header = new RectangleF(Area.Left, Area.Top, Area.Width, Table.HeaderHeight);
                PaintBorderAndFill(g, Table.HeaderBorderStyle, Header);
                float X = Area.Left;
                for (int i = 0; i < Columns.Count; i++)
                {
                    string Heading = Columns[i].Heading != "" ? Columns[i].Heading : Table.HeadingValue(Columns[i].DataName);
                    DrawText(g, Heading, HeaderFont, Table.HeaderFont.ForeColor.Color, Justification(Numeric[i]), CAttributeBase.T_VERTICAL_JUSTIFICATION.Centre, 0, Inset(new RectangleF(X, Header.Top, Widths[i], Header.Height)));
                    X += Widths[i];
                }

                RectangleF Body = new RectangleF(Area.Left, Header.Bottom, Area.Width, Area.Height - Header.Height);
                PaintBorderAndFill(g, Table.Region.BorderStyle, Body);
                float LineHeight = DataFont.GetHeight(g) * m_InterRowSpacingFactor / 100.0f;
                float Y = Body.Top;
                int Next = First;
                for (; Next < Rows.Count; Next++)
                {
                    float RowHeight = LineHeight;
                    for (int i = 0; i < Columns.Count; i++)
                    {
                        SizeF Size = g.MeasureString(Cell(Rows[Next], Columns[i].DataName), DataFont, (int)Math.Max(1, Widths[i] - 4));
                        RowHeight = Math.Max(RowHeight, Size.Height * m_InterRowSpacingFactor / 100.0f);
                    }
                    if (Y + RowHeight > Body.Bottom + 0.5f)
                        break;
                    X = Area.Left;
                    for (int i = 0; i < Columns.Count; i++)
                    {
                        DrawText(g, Cell(Rows[Next], Columns[i].DataName), DataFont, Table.DataFont.ForeColor.Color, Justification(Numeric[i]), CAttributeBase.T_VERTICAL_JUSTIFICATION.Top, 0, Inset(new RectangleF(X, Y, Widths[i], RowHeight)));
                        X += Widths[i];
                    }
                    Y += RowHeight;
                }
                m_ValueServer.SetNextRow(Table.ValueName, Next);
                if (Next < Rows.Count)
                    m_ValueServer.ThereAreMorePages = true;
            }
        }

        private static string Cell(Dictionary<string, string> Row, string DataName)
        {
            string Text;
            return Row.TryGetValue(DataName, out Text) && Text != null ? Text : "";
        }

        private static CAttributeBase.T_HORIZONTAL_JUSTIFICATION Justification(bool Numeric)
        {
            return Numeric ? CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Right : CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Left;
        }

        private static RectangleF Inset(RectangleF Area)
        {
            return new RectangleF(Area.X + 2, Area.Y, Math.Max(1, Area.Width - 4), Area.Height);
        }

        private void PaintBorderAndFill(Graphics g, CBorderAndFillStyle Style, RectangleF Area)
        {
            if (Area.Width <= 0 || Area.Height <= 0)
                return;
            using (GraphicsPath Outline = RoundedRectangle(Area, Style.RoundRadius.Radius, Style.RoundBorderSide.RoundBorder))
            {
                Color Fill = Style.FillColor.UseFormScheme ? m_ParentForm.ColorSchemes[m_ParentForm.SelectedColorSchemeIndex] : Style.FillColor.Color;
                if (Fill.A != 0)
                {
                    Brush FillBrush;
                    if (Style.FillOrientation.Orientation == CFillOrientation.T_FILL_ORIENTATION.Solid)
                        FillBrush = new SolidBrush(Fill);
                    else
                        FillBrush = new LinearGradientBrush(Area, Fill, Color.White, Style.FillOrientation.Orientation == CFillOrientation.T_FILL_ORIENTATION.Horizontal ? 0.0f : 90.0f);
                    using (FillBrush)
                        g.FillPath(FillBrush, Outline);
                }
                if (Style.BorderSides.Sides == CAttributeBase.T_BORDER_SIDES.All)
                {
                    using (Pen BorderPen = NewPen(Style.LineStyle))
                    {
                        if (Style.TopBottom.Setting == CAttributeBase.T_TOP_BOTTOM_SETTING.TopBottom)
                        {
                            g.DrawLine(BorderPen, Area.Left, Area.Top, Area.Right, Area.Top);
                            g.DrawLine(BorderPen, Area.Left, Area.Bottom, Area.Right, Area.Bottom);
                        }
                        else
                        {
                            g.DrawPath(BorderPen, Outline);
                        }
                    }
                }
            }
        }

        private static GraphicsPath RoundedRectangle(RectangleF Area, float Radius, CRoundBorderSide.T_ROUND_BORDER Corners)
        {
            GraphicsPath Path = new GraphicsPath();
            float D = Math.Min(Radius * 2, Math.Min(Area.Width, Area.Height));
            if (D <= 0)
            {
                Path.AddRectangle(Area);
                return Path;
            }
            bool All = Corners == CRoundBorderSide.T_ROUND_BORDER.All;
            bool TopLeft = All || Corners == CRoundBorderSide.T_ROUND_BORDER.TopOnly || Corners == CRoundBorderSide.T_ROUND_BORDER.LeftOnly;
            bool TopRight = All || Corners == CRoundBorderSide.T_ROUND_BORDER.TopOnly || Corners == CRoundBorderSide.T_ROUND_BORDER.RightOnly;
            bool BottomRight = All || Corners == CRoundBorderSide.T_ROUND_BORDER.BottomOnly || Corners == CRoundBorderSide.T_ROUND_BORDER.RightOnly;
            bool BottomLeft = All || Corners == CRoundBorderSide.T_ROUND_BORDER.BottomOnly || Corners == CRoundBorderSide.T_ROUND_BORDER.LeftOnly;
            Corner(Path, TopLeft, Area.Left, Area.Top, D, 180);
            Corner(Path, TopRight, Area.Right - D, Area.Top, D, 270);
            Corner(Path, BottomRight, Area.Right - D, Area.Bottom - D, D, 0);
            Corner(Path, BottomLeft, Area.Left, Area.Bottom - D, D, 90);
            Path.CloseFigure();
            return Path;
        }

        private static void Corner(GraphicsPath Path, bool Round, float X, float Y, float D, float StartAngle)
        {
            if (Round)
            {
                Path.AddArc(X, Y, D, D, StartAngle, 90);
            }
            else
            {
                // The square corner is the arc's box corner on the outside of the turn.
                float CX = (StartAngle == 180 || StartAngle == 90) ? X : X + D;
                float CY = (StartAngle == 180 || StartAngle == 270) ? Y : Y + D;
                Path.AddLine(CX, CY, CX, CY);
            }
        }

        private static Pen NewPen(CLineStyle LineStyle)
        {
            Pen LinePen = new Pen(LineStyle.LineColor.Color, LineStyle.LineThickness.Thickness);
            LinePen.DashStyle = LineStyle.DashStyle.DashStyle;
            LinePen.StartCap = LineStyle.StartCap.LineCap;
            LinePen.EndCap = LineStyle.EndCap.LineCap;
            return LinePen;
        }

        private static Font NewFont(CFont TheFont)
        {
            return new Font(TheFont.FontName, Math.Max(1.0f, TheFont.FontSize), TheFont.FontStyle, GraphicsUnit.Point);
        }

        private void DrawText(Graphics g, string Text, CFont TheFont, CAttributeBase.T_HORIZONTAL_JUSTIFICATION Horizontal, CAttributeBase.T_VERTICAL_JUSTIFICATION Vertical, int Angle, RectangleF Area)
        {
            using (Font TextFont = NewFont(TheFont))
                DrawText(g, Text, TextFont, TheFont.ForeColor.Color, Horizontal, Vertical, Angle, Inset(Area));
        }

        private static void DrawText(Graphics g, string Text, Font TextFont, Color TextColor, CAttributeBase.T_HORIZONTAL_JUSTIFICATION Horizontal, CAttributeBase.T_VERTICAL_JUSTIFICATION Vertical, int Angle, RectangleF Area)
        {
            if (string.IsNullOrEmpty(Text))
                return;
            using (StringFormat Format = new StringFormat())
            using (Brush TextBrush = new SolidBrush(TextColor))
            {
                Format.Alignment = Horizontal == CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Left ? StringAlignment.Near
                    : Horizontal == CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Centre ? StringAlignment.Center : StringAlignment.Far;
                Format.LineAlignment = Vertical == CAttributeBase.T_VERTICAL_JUSTIFICATION.Top ? StringAlignment.Near
                    : Vertical == CAttributeBase.T_VERTICAL_JUSTIFICATION.Centre ? StringAlignment.Center : StringAlignment.Far;
                GraphicsState State = Rotate(g, Angle, ref Area);
                g.DrawString(Text, TextFont, TextBrush, Area, Format);
                g.Restore(State);
            }
        }

        private static void DrawImage(Graphics g, Image Picture, CAttributeBase.T_HORIZONTAL_JUSTIFICATION Horizontal, int Angle, RectangleF Area)
        {
            if (Picture == null || Picture.Width == 0 || Picture.Height == 0)
                return;
            GraphicsState State = Rotate(g, Angle, ref Area);
            // Scaled to fit the area, keeping its shape, at the top.
            float Scale = Math.Min(Area.Width / Picture.Width, Area.Height / Picture.Height);
            float Width = Picture.Width * Scale;
            float X = Horizontal == CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Left ? Area.Left
                : Horizontal == CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Centre ? Area.Left + (Area.Width - Width) / 2 : Area.Right - Width;
            g.DrawImage(Picture, X, Area.Top, Width, Picture.Height * Scale);
            g.Restore(State);
        }

        /// <summary>
        /// Turns the Graphics by Angle degrees about the area's centre and moves the area to match.
        /// </summary>
        private static GraphicsState Rotate(Graphics g, int Angle, ref RectangleF Area)
        {
            GraphicsState State = g.Save();
            if (Angle != 0)
            {
                PointF Centre = new PointF(Area.Left + Area.Width / 2, Area.Top + Area.Height / 2);
                g.TranslateTransform(Centre.X, Centre.Y);
                g.RotateTransform(Angle);
                Area = new RectangleF(-Area.Width / 2, -Area.Height / 2, Area.Width, Area.Height);
            }
            return State;
        }
    }
}
