using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace TaskPanelLibrary
{
    /// <summary>
    /// A panel drawn as a filled rectangle with rounded corners (the bottom ones only when
    /// RoundBottom is set) and a border, with an optional drop shadow of ShadowWidth pixels
    /// below and to the right.  Controls are placed on it like on any panel.
    /// </summary>
    public class RoundPanel : Panel
    {
        private Color mBorderColor = Color.Black;
        private Color mFillColor = Color.White;
        private Color mShadowColor = Color.Black;
        private int mBorderWidth = 1;
        private int mRadius = 5;
        private int mShadowWidth = 5;
        private bool mRoundBottom = true;
        private bool mShadow;

        public RoundPanel()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        public Color BorderColor { get { return mBorderColor; } set { mBorderColor = value; this.Invalidate(); } }
        public Color FillColor { get { return mFillColor; } set { mFillColor = value; this.Invalidate(); } }
        public Color ShadowColor { get { return mShadowColor; } set { mShadowColor = value; this.Invalidate(); } }
        public int BorderWidth { get { return mBorderWidth; } set { mBorderWidth = value; this.Invalidate(); } }
        public int Radius { get { return mRadius; } set { mRadius = value; this.Invalidate(); } }
        public int ShadowWidth { get { return mShadowWidth; } set { mShadowWidth = value; this.Invalidate(); } }
        public bool RoundBottom { get { return mRoundBottom; } set { mRoundBottom = value; this.Invalidate(); } }
        public bool Shadow { get { return mShadow; } set { mShadow = value; this.Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle rectangle = this.ClientRectangle;
            rectangle.Width -= mBorderWidth;
            rectangle.Height -= mBorderWidth;
            if (mShadow)
            {
                // The shadow is the panel's own shape, shifted and half transparent.
                rectangle.Width -= mShadowWidth;
                rectangle.Height -= mShadowWidth;
                Rectangle shadow = rectangle;
                shadow.Offset(mShadowWidth, mShadowWidth);
                using (GraphicsPath path = TitledPanel2.GetRoundedRect(shadow, mRadius, mRoundBottom, true))
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(64, mShadowColor)))
                    e.Graphics.FillPath(brush, path);
            }
            using (GraphicsPath path = TitledPanel2.GetRoundedRect(rectangle, mRadius, mRoundBottom, true))
            {
                using (SolidBrush brush = new SolidBrush(mFillColor))
                    e.Graphics.FillPath(brush, path);
                using (Pen pen = new Pen(mBorderColor, mBorderWidth))
                    e.Graphics.DrawPath(pen, path);
            }
        }
    }

    /// <summary>
    /// The same rounded panel, under the name the invoice editor's message area uses.
    /// </summary>
    public class RoundPanel2 : RoundPanel
    {
    }
}
