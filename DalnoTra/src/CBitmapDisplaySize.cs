using System.Drawing;
using System.Runtime.CompilerServices;

namespace DalnoTra
{
    public partial class CBitmapDisplaySize
    {

        #region StretchedDisplaySize
        /// <summary>
        /// Useful to scale a picture or a graphics rectangle to 
        /// a control of any size. Given a rectangular size (width and height) of a bitmap or a rectangle
        /// and a maximum desired size (width and height) for display, this procedure calculates
        /// a displayable size that proportionally fits the maximum desired size.
        /// </summary>
        /// <param name="r">The desired rectangle to be drawn onto.</param>
        /// <param name="MaxSize">The maximum rectangle size allowed to draw onto.</param>
        /// <returns>size of rectangle to draw</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Rectangle StretchedDisplaySize(RectangleF r, Rectangle MaxSize)
        {
            int width = 0, height = 0;

            // Pictures that already fit are never enlarged; casting to int drops any fractional
            // part of their size.
            if (r.Width <= MaxSize.Width && r.Height <= MaxSize.Height)
            {
                // The rectangle already fits: keep its own size.
                width = (int)r.Width;
                height = (int)r.Height;
            }
            else if (r.Width <= MaxSize.Width)
            {
                // Only the height is too large.
                width = (int)(r.Width * MaxSize.Height) / (int)r.Height;
                height = MaxSize.Height;
            }
            else if (r.Height <= MaxSize.Height)
            {
                // Only the width is too large.
                height = (int)(r.Height * MaxSize.Width) / (int)r.Width;
                width = MaxSize.Width;
            }
            else
            {
                // Both dimensions are too large: scale by the larger ratio.
                float ratioWidth = r.Width / MaxSize.Width;
                float ratioHeight = r.Height / MaxSize.Height;
                // Scaling by the larger ratio makes the limiting side exactly the maximum, so the
                // other side also fits. For example, 400x300 into 200x200 gives ratios 2 and 1.5,
                // so the result is 200x150.
                if (ratioWidth > ratioHeight)
                {
                    width = MaxSize.Width;
                    // Both sides are cast to int before dividing, so fractions are dropped and the
                    // result can be a pixel smaller. A source side below 1 becomes 0 and makes the
                    // division throw.
                    height = (int)r.Height * MaxSize.Width / (int)r.Width;
                }
                else
                {
                    height = MaxSize.Height;
                    width = MaxSize.Height * (int)r.Width / (int)r.Height;
                }
            }

            // Only the size matters; the location is always 0,0.
            return new Rectangle(0, 0, width, height);
        }
        #endregion

        private static void axg(CBitmapDisplaySize Instance) { }

        #region startup

        /// <summary>
        /// Start up class for the CBitmapDisplaySize class
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CBitmapDisplaySize()
        {
            Initialize();
            axg(this);
        }

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
            u.bt.yvq();
        }
    }
}
