using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;


namespace TaskPanelLibrary
{
    /// <summary>

    /// A custom transparent control.  The TitledPanel2 control is a panel with a

    /// title at the top of the control and rounded or rectangular edges.  The title,

    /// the back ground color, the gig background color and the border widths are

    /// gui settable in the IDE

    /// </summary>
    ///

    [Designer("System.Windows.Forms.Design.ParentControlDesigner,System.Design", typeof(IDesigner))]

    public class TitledPanel2 : UserControl
    {
        private Image mTitleImage;
        private Font mTitleFont;
        private Image mIcon;

        // True if round bottom edge, else False
        private bool mRoundBottom;
        // True if round top edge, else False
        private bool mRoundTop;

        // Denotes whether the title, icon, and/or title bar should be shown
        public bool mShowTitle = true;

        // The title to display on the panel
        private string mTitle = "";

        // The ratio to the title height to top padding

        private double mTitleHeightRatio = 0.75d;

        // The title text color
        private Color mTitleTextColor = Color.Black;
        private Color mTitleFromColor = Color.Maroon;
        private Color mTitleToColor = Color.MistyRose;
        private Color mBorderColor = Color.Black;
        private Color mFillColor = Color.White;
        private Color mFillToColor = Color.White;


        private bool mFillVertical = true;
        private bool mTitleFillVertical = false;

        private int mTopPadding = 10;
        private int mRadius = 30;
        private int mBorderWidth = 1;


        private float mGradientFocus = 0.5f;
        private float mGradientScale = 0.5f;

        private bool mHasBorder = true;
        private bool mShowShadow;
        private bool mTitleCentered;

        private PictureBox m_pictureBox1;
        private IContainer components;

        public TitledPanel2()
        {
            InitializeComponent();

            // These styles make all drawing happen in the Paint handler, into an off-screen
            // buffer, which avoids flicker on resize.
            this.SetStyle(ControlStyles.DoubleBuffer, true);

            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            this.SetStyle(ControlStyles.UserPaint, true);

            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // Docked children start below the title bar from the moment the control is created.
            this.DockPadding.Top = this.TopPadding;

            // The title font starts as the control's own font until TitleFont is set.
            mTitleFont = this.Font;
        }

        // Focus of the gradient, with 0.0 at the left and 1.0 at the right
        public float GradientFocus
        {
            get { return mGradientFocus; }
            set
            {
                mGradientFocus = value;
                // Values outside 0..1 are clamped rather than rejected, so designer input cannot
                // reach SetSigmaBellShape out of range.
                if (mGradientFocus < 0)
                {
                    mGradientFocus = 0;
                }
                else if (mGradientFocus > 1)
                {
                    mGradientFocus = 1;
                }
                this.Invalidate();
            }
        }

        // Denotes whether to round the bottom of the control
        public bool RoundBottom
        {
            get { return mRoundBottom; }
            set
            {
                mRoundBottom = value;
                this.Invalidate();
            }
        }

        // The image to draw at far left of the title bar

        public Image TitleImage
        {
            get { return mTitleImage; }
            set
            {
                mTitleImage = value;
                // If no image, hide the picture box
                if (value == null)
                {
                    // The picture box shows the image. Hiding it when the image is null also
                    // removes the image offsets in Paint, because those check TitleImage.
                    m_pictureBox1.Visible = false;
                }
                else
                {
                    m_pictureBox1.Visible = true;
                    m_pictureBox1.Image = value;
                }
                this.Invalidate();
            }
        }



        // Denotes whether to round the top of the control
        public bool RoundTop
        {
            get { return mRoundTop; }
            set
            {
                mRoundTop = value;
                this.Invalidate();
            }

        }

        // Denotes whether the title, icon, and/or title bar should be shown

        public bool ShowTitle
        {
            get { return mShowTitle; }
            set
            {
                mShowTitle = value;
                // Assigning the stored title height to TopPadding runs its setter again, which recomputes
                // DockPadding.Top for the new ShowTitle state.
                this.TopPadding = mTopPadding; // Get proper top padding
                this.Invalidate();
            }
        }

        // Sets the corner radius for the control.  0 = square corners

        public int Radius
        {
            get { return mRadius; }
            set
            {
                mRadius = value;
                // The radius raises the stored title height so the corner arcs never extend below
                // the title bar. Lowering the radius does not shrink it again.
                if (mRadius > mTopPadding)
                {
                    this.TopPadding = mRadius;
                }
                this.Invalidate();
            }
        }

        // This Value controls what drop between the focus points is gradual.
        // 0.0 is linear, 1.0 is the fastest drop

        public float GradientScale
        {
            get { return mGradientScale; }
            set
            {
                mGradientScale = value;
                if (mGradientScale < 0)
                {
                    mGradientScale = 0;
                }
                else if (mGradientScale > 1)
                {
                    mGradientScale = 1;
                }
                this.Invalidate();
            }
        }

        // The passed in title

        public string Title
        {
            get { return mTitle; }
            set { mTitle = value; this.Invalidate(); }
        }


        // The title height ratio, kept within a .1 to 1.0 range

        public double TitleHeightRatio
        {
            get { return mTitleHeightRatio; }
            set
            {
                mTitleHeightRatio = value;
                // The ratio is kept within 0.1..1.0 whatever value is assigned.
                if (mTitleHeightRatio < 0.1d)
                {
                    mTitleHeightRatio = 0.1d;
                }
                else if (mTitleHeightRatio > 1.0d)
                {
                    mTitleHeightRatio = 1.0d;
                }
                this.Invalidate();
            }
        }

        // The icon to display on top left of the border

        public Image Icon
        {
            get { return mIcon; }
            set { mIcon = value; }
        }

        // The title color
        public Color TitleTextColor
        {
            get { return mTitleTextColor; }
            set
            {
                mTitleTextColor = value;
                this.Invalidate();
            }
        }

        // The font of the title
        public Font TitleFont
        {
            get { return mTitleFont; }
            set { mTitleFont = value; this.Invalidate(); }
        }

        // The fill color of the gig - we have this as a seperate color
        // so that you only have to draw the largest inner rectangle as
        // the gig will naturally gradiant...

        public Color FillColor
        {
            get { return mFillColor; }
            set
            {
                mFillColor = value;
                this.Invalidate();
            }
        }

        // True if FillColor VerticalGig
        public bool FillVertical
        {
            get { return mFillVertical; }
            set
            {
                mFillVertical = value;
                this.Invalidate();
            }

        }

        // True if Title has Vertical Gradient
        public bool TitleFillVertical
        {
            get { return mTitleFillVertical; }
            set
            {
                mTitleFillVertical = value;
                this.Invalidate();
            }
        }


        // Fill Gradient To Color
        public Color FillToColor
        {
            get { return mFillToColor; }
            set
            {
                mFillToColor = value;
                this.Invalidate();
            }
        }

        // The border color of the control
        public Color BorderColor
        {
            get { return mBorderColor; }
            set
            {
                mBorderColor = value;
                this.Invalidate();
            }
        }

        // The border width of the control

        public int BorderWidth
        {
            get { return mBorderWidth; }
            set
            {
                mBorderWidth = value;
                // A width below 1 is raised to 1 so the border pen always draws something.
                if (mBorderWidth < 1)
                    mBorderWidth = 1;
                this.Invalidate();
            }
        }

        // Ths number of pixels from the top of the control to the gradient
        // border

        public int TopPadding
        {
            get
            {
                // With no title shown, the bar collapses to the border width, so painting and
                // docking use only the border as the top inset.
                if (this.ShowTitle)
                {
                    return mTopPadding;
                }
                else
                {
                    return this.BorderWidth;
                }
            }
            set
            {

                mTopPadding = value;

                // The title bar is never shorter than 10 pixels, and never shorter than the corner
                // radius, so the arcs fit inside it. For example, setting 5 with a radius of 30
                // stores 30.
                if (mTopPadding < 10)
                {
                    mTopPadding = 10;
                }

                if (mTopPadding < mRadius)
                {
                    mTopPadding = mRadius;
                }

                // The docking padding keeps docked child controls below
                // the title bar - if we are not showing a title, we want
                // to dock at the border width only

                if (this.ShowTitle)
                {
                    // The extra 5 pixels keep docked children clear of the underline drawn at
                    // mTopPadding. A 30 pixel bar docks children at 35.
                    this.DockPadding.Top = mTopPadding + 5;
                }
                else
                {
                    this.DockPadding.Top = this.BorderWidth;
                }

                this.Invalidate();
            }
        }

        // The color that we start the top of gradiant with

        public Color TitleFromColor
        {
            get { return mTitleFromColor; }
            set { mTitleFromColor = value; this.Invalidate(); }

        }

        // The color that we end the top of gradiant with
        public Color TitleToColor
        {
            get { return mTitleToColor; }
            set { mTitleToColor = value; this.Invalidate(); }
        }

        // Whether the border is drawn round the panel
        public bool HasBorder
        {
            get { return mHasBorder; }
            set { mHasBorder = value; this.Invalidate(); }
        }

        // Whether a shadow is drawn below and to the right of the panel
        public bool ShowShadow
        {
            get { return mShowShadow; }
            set { mShowShadow = value; this.Invalidate(); }
        }

        // Whether the title is centred in the title bar rather than drawn from the left
        public bool TitleCentered
        {
            get { return mTitleCentered; }
            set { mTitleCentered = value; this.Invalidate(); }
        }

        // The names some designers use for the properties above
        public Color GradientStartColor { get { return FillColor; } set { FillColor = value; } }
        public Color GradientEndColor { get { return FillToColor; } set { FillToColor = value; } }
        public Color TitleGradientColor { get { return TitleFromColor; } set { TitleFromColor = value; } }
        public Color TitleShadowColor { get { return TitleToColor; } set { TitleToColor = value; } }
        public Color TitleLabelColor { get { return TitleTextColor; } set { TitleTextColor = value; } }
        public int TitleSize { get { return TopPadding; } set { TopPadding = value; } }
        public double TitleGradientFactor { get { return TitleHeightRatio; } set { TitleHeightRatio = value; } }
        public float HighlightFocus { get { return GradientFocus; } set { GradientFocus = value; } }
        public float HighlightScale { get { return GradientScale; } set { GradientScale = value; } }
        public Image Image { get { return Icon; } set { Icon = value; } }

        // Draws a round rectangle
        public static GraphicsPath GetRoundedRect(RectangleF baseRect, int radius, bool RoundBottom, bool RoundTop)
        {

            // If corner radius is less than or equal to zero, 
            // return the original rectangle 
            if (radius <= 0)
            {
                // With a radius of zero or less the path is a plain rectangle, whatever the
                // rounding flags say.
                GraphicsPath mPath = new GraphicsPath();
                mPath.AddRectangle(baseRect);
                mPath.CloseFigure();
                return mPath;
            }

            // If the corner radius is greater than or equal to 
            // half the width, or height (whichever is shorter) 
            // then return a capsule instead of a lozenge when both top and bottom are rounded 
            if (RoundTop && RoundBottom && radius >= (Math.Min(baseRect.Width, baseRect.Height) / 2.0))
                return GetCapsule(baseRect);

            // Create the arc for the rectangle sides and declare 
            // a graphics path object for the drawing 
            float diameter = radius * 2.0F;
            SizeF sizeF = new SizeF(diameter, diameter);
            RectangleF arc = new RectangleF(baseRect.Location, sizeF);
            GraphicsPath path = new GraphicsPath();

            // If we are not rounding the top, create an invisible edge
            if (!RoundTop)
            {
                // A top that is not rounded uses 1 pixel arcs, which draw as square corners while
                // keeping the same four-arc path shape.
                diameter = 1.0f;
                sizeF = new SizeF(diameter, diameter);
                arc = new RectangleF(baseRect.Location, sizeF);
            }

            // top left arc 
            path.AddArc(arc, 180, 90);

            // top right arc 
            arc.X = baseRect.Right - diameter;

            path.AddArc(arc, 270, 90);


            // bottom right arc 
            if (!RoundTop)
            {
                if (RoundBottom)
                {
                    // When only the bottom is rounded, the full diameter has to be restored here,
                    // because the top branch shrank it to 1.
                    diameter = radius * 2.0F;
                    sizeF = new SizeF(diameter, diameter);
                    arc = new RectangleF(baseRect.Location, sizeF);
                    arc.X = baseRect.Right - diameter;
                }
            }

            if (!RoundBottom)
            {
                diameter = 1.0f;
                sizeF = new SizeF(diameter, diameter);
                arc = new RectangleF(baseRect.Location, sizeF);
                // A square bottom uses a 1 pixel arc placed one pixel in from the right edge.
                arc.X = baseRect.Right - 1;
            }

            // The bottom arcs are placed from the bottom edge using whichever diameter the
            // branches above chose.
            arc.Y = baseRect.Bottom - diameter;

            path.AddArc(arc, 0, 90);


            // bottom left arc
            arc.X = baseRect.Left;

            path.AddArc(arc, 90, 90);

            path.CloseFigure();

            return path;
        }

        // Draws a capsule

        // This is a horizontal or vertical section of a circle
        public static GraphicsPath GetCapsule(RectangleF baseRect)
        {

            float diameter;
            RectangleF arc;

            GraphicsPath path = new GraphicsPath();
            try
            {
                // The arcs are the height of a wide rectangle, or the width of a tall one, so the
                // two ends form half circles. A square becomes an ellipse.
                if (baseRect.Width > baseRect.Height)
                {

                    // Horizontal capsule

                    // Define the corner diameter as the height of the rectangle
                    diameter = baseRect.Height;

                    // Define the arcRect
                    SizeF sizeF = new SizeF(diameter, diameter);
                    arc = new RectangleF(baseRect.Location, sizeF);

                    // Left Arc
                    path.AddArc(arc, 90, 180);

                    // Right Arc
                    arc.X = baseRect.Right - diameter;
                    path.AddArc(arc, 270, 180);


                }
                else if (baseRect.Width < baseRect.Height)
                {

                    // Vertical Capsule
                    diameter = baseRect.Width;
                    SizeF sizeF = new SizeF(diameter, diameter);
                    arc = new RectangleF(baseRect.Location, sizeF);

                    path.AddArc(arc, 180, 180);
                    arc.Y = baseRect.Bottom - diameter;
                    path.AddArc(arc, 0, 180);

                }
                else
                {
                    path.AddEllipse(baseRect);
                }
            }
            catch (Exception)
            {
                // If adding the arcs throws, the shape falls back to an ellipse over the same
                // rectangle, so a path is always returned.
                path.AddEllipse(baseRect);
            }
            finally
            {
                path.CloseFigure();
            }

            return path;

        }



        // Paint the control - first the outer border with the given border widths
        // then the given title with the given fonts and title gadgets either
        // previously loaded or the default gadgets as a fall back position

        private void TitledPanel2_Paint(object sender, PaintEventArgs e)
        {

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // The control supports a transparent back colour, so clearing with a transparent brush
            // leaves whatever the parent painted showing through the areas outside the rounded
            // body.
            e.Graphics.FillRectangle(Brushes.Transparent, this.ClientRectangle);

            // Draw Gig Area

            Rectangle rectangle = this.ClientRectangle;

            // Calculate Title Image Offset
            float imageOffset = m_pictureBox1.Height / 3f;

            if (this.TitleImage == null)
            {
                imageOffset = 0;
            }


            // Taking the border width off the width and height keeps the right and bottom border
            // strokes inside the client area.
            rectangle.Width -= mBorderWidth;
            // With a title image the body starts lower by a third of the picture box height (24 /
            // 3 = 8 pixels by default), so the image overlaps the top edge of the title bar. The
            // height shrinks by the same amount so the bottom edge stays put.
            rectangle.Height -= mBorderWidth + (int)imageOffset;

            rectangle.Y += (int)imageOffset;

            if (mShowShadow)
            {
                // The shadow is the panel's shape shifted 3 pixels, so the panel shrinks by as much.
                rectangle.Width -= 3;
                rectangle.Height -= 3;
                GraphicsPath pathShadow = GetRoundedRect(new Rectangle(rectangle.X + 3, rectangle.Y + 3, rectangle.Width, rectangle.Height), mRadius, mRoundBottom, mRoundTop);
                SolidBrush shadowBrush = new SolidBrush(Color.FromArgb(48, Color.Black));
                e.Graphics.FillPath(shadowBrush, pathShadow);
                shadowBrush.Dispose();
                pathShadow.Dispose();
            }

            LinearGradientBrush lb;

            // Designate whether the gradient is vertical or horizontal
            if (this.FillVertical)
            {
                lb = new LinearGradientBrush(new Point(rectangle.X, rectangle.Y), new Point(rectangle.X, rectangle.Y + rectangle.Height - 1), this.FillColor, this.FillToColor);
            }
            else
            {
                lb = new LinearGradientBrush(new Point(rectangle.X, rectangle.Y), new Point(rectangle.Width - 1, rectangle.Y), this.FillColor, this.FillToColor);
            }

            GraphicsPath pathOuter = GetRoundedRect(rectangle, mRadius, mRoundBottom, mRoundTop);
            e.Graphics.FillPath(lb, pathOuter);
            pathOuter.Dispose();
            lb.Dispose();

            // Draw the Title Area

            // Calculate the headerOffset
            float headerOffset = 0;

            if (TitleImage != null)
            {
                // With an image the text starts past the picture box's right edge. With the
                // default 6 + 24 that is 30 pixels, added after the radius.
                headerOffset = m_pictureBox1.Width + m_pictureBox1.Left;
            }

            Rectangle titleRect = rectangle;
            titleRect.Height = this.TopPadding;
            // Restrict the dimensions to just the title bar area
            Region ClipRegion = e.Graphics.Clip;
            // The title bar is filled through a clip limited to the top TopPadding pixels of the
            // body.
            e.Graphics.Clip = new Region(titleRect);

            // The title path is drawn twice as tall as the clip. Its square bottom corners then
            // fall outside the clip, and only the rounded top of the path shows.
            titleRect.Height += TopPadding;

            GraphicsPath pathTitle = GetRoundedRect(titleRect, mRadius, false, mRoundTop);

            // Set either Vertical or Horizontal Gradient
            if (this.TitleFillVertical)
            {
                // The gradient ends at the title height less the radius (for example 60 - 30 =
                // 30), so the colour change happens within the visible bar.
                lb = new LinearGradientBrush(new Point(0, 0), new Point(0, titleRect.Height - mRadius), this.TitleFromColor, this.TitleToColor);
            }
            else
            {
                lb = new LinearGradientBrush(new Point(0, titleRect.Height - mRadius), new Point(titleRect.Width, 0), this.TitleFromColor, this.TitleToColor);
            }

            // The bell shape peaks at GradientFocus, and GradientScale sets how fast the colour
            // falls off on either side. Both setters clamp to 0..1, which is the range this call
            // accepts.
            lb.SetSigmaBellShape(GradientFocus, GradientScale);

            e.Graphics.FillPath(lb, pathTitle);

            // Restore old dimension restriction
            e.Graphics.Clip = ClipRegion;

            pathTitle.Dispose();
            lb.Dispose();

            // Now Draw the Borders

            GraphicsPath pathBorder = GetRoundedRect(rectangle, mRadius, RoundBottom, RoundTop);

            // Without a border the path is emptied, so nothing is drawn round the panel.
            if (!mHasBorder)
                pathBorder.Reset();

            Pen pen = new Pen(mBorderColor, mBorderWidth);
            e.Graphics.DrawPath(pen, pathBorder);

            // Now draw title border underline
            PointF ls = new PointF(rectangle.X, rectangle.Y + mTopPadding);
            PointF le = new PointF(rectangle.X + rectangle.Width - 1, ls.Y);
            if (mShowTitle) e.Graphics.DrawLine(pen, ls, le);

            pen.Dispose();

            pathBorder.Dispose();

            // Now Paint Title (if applicable) and Icons if applicable

            SizeF size = e.Graphics.MeasureString(this.mTitle, this.mTitleFont);
            // The text starts one radius in from the left so it clears the top-left arc. It is
            // centred vertically in mTopPadding; for example, a 30 pixel bar and a 15 pixel font
            // give Y = 7.5, before the image offset is added.
            PointF point = new PointF(mRadius, (mTopPadding - size.Height) / 2.0f);

            point.X = point.X + headerOffset;
            if (mTitleCentered)
                point.X = rectangle.X + (rectangle.Width - size.Width) / 2.0f;
            point.Y = point.Y + imageOffset;
            SolidBrush sb = new SolidBrush(this.mTitleTextColor);
            if (mShowTitle) e.Graphics.DrawString(this.mTitle, this.mTitleFont, sb, point);
            sb.Dispose();

            // Draw Icon if applicable

            if (mShowTitle && mIcon != null)
            {
                // The icon is a square six pixels smaller than the title bar, so a 30 pixel bar
                // gives a 24 x 24 icon at the top-left corner.
                Rectangle rect = new Rectangle(0, 0, TopPadding - 6, TopPadding - 6);
                e.Graphics.DrawImage(mIcon, rect);
            }
        }

        /// <summary>
        /// Calls Invalidate when the control is being resized
        /// </summary>
        private void TitledPanel2_Resize(object sender, EventArgs e)
        {
            // Invalidating on resize is needed because the gradients and paths are sized from the
            // client rectangle.
            this.Invalidate();
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>

        protected override void Dispose(bool disposing)
        {

            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>

        /// Required method for Designer support - do not modify

        /// the contents of this method with the code editor.

        /// </summary>

        private void InitializeComponent()
        {
            this.m_pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // m_pictureBox1
            // 
            this.m_pictureBox1.Location = new System.Drawing.Point(6, 4);
            this.m_pictureBox1.Name = "m_pictureBox1";
            this.m_pictureBox1.Size = new System.Drawing.Size(24, 24);
            this.m_pictureBox1.TabIndex = 0;
            this.m_pictureBox1.TabStop = false;
            // 
            // TitledPanel2
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.m_pictureBox1);
            this.DoubleBuffered = true;
            this.Name = "TitledPanel2";
            this.Size = new System.Drawing.Size(384, 346);
            this.Resize += new System.EventHandler(this.TitledPanel2_Resize);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.TitledPanel2_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }

}
