/*
 * A picker for a DashStyle that shows each value as a drawn sample line instead of editable text.
 * The constructor sets up PickerBase for the DashStyle type, starting at Solid, and installs a
 * nested UITypeEditor that only paints the sample. The Value property gives the base value back
 * typed as DashStyle.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using TalsaRia;

namespace TalsaRia
{
	/// <summary>
	/// Provides a value picker for line dash styles.
	/// </summary>
	public class DashStylePicker : PickerBase
	{
        public DashStylePicker() : base(typeof(DashStyle))
		{
			Value = DashStyle.Solid;
			Editor = new CustomEditor();
			TextEditable = false;
			PaintValueFrame = false;
			PaintValueWidth = 40;
		}

		public new DashStyle Value
		{
			get { return (DashStyle)base.Value;}
            set { base.Value = value; }
		}

        private class CustomEditor : UITypeEditor
        {
            public CustomEditor()
            {
            }

            public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
            {
                // None means the editor offers no dialog or drop-down of its own and only paints.
                return UITypeEditorEditStyle.None;
            }

            public override bool GetPaintValueSupported(ITypeDescriptorContext context)
            {
                return true;
            }

            public override void PaintValue(PaintValueEventArgs e)
            {
                if (e.Value != null)
                {
                    DashStyle Style = (DashStyle)e.Value;
                    Rectangle r = e.Bounds;
                    // The line runs across the vertical middle of the bounds; for example, Y 10
                    // and height 16 give medy 18, drawn from the left edge to the right edge.
                    int medy = r.Y + r.Height / 2;
                    Point p1 = new Point(r.Left, medy), p2 = new Point(r.Right, medy);
                    Pen p = new Pen(SystemColors.WindowText);
                    p.DashStyle = Style;
                    p.Width = 2;
                    Brush b = new SolidBrush(SystemColors.Window);
                    try
                    {
                        // The graphics state is saved and restored around the drawing, and the pen
                        // and brush are disposed in finally even if drawing throws.
                        GraphicsState gs = e.Graphics.Save();
                        e.Graphics.FillRectangle(b, e.Bounds);
                        e.Graphics.DrawLine(p, p1, p2);
                        e.Graphics.Restore(gs);
                    }
                    finally
                    {
                        p.Dispose();
                        b.Dispose();
                    }
                }
            }
        }
    }
}
