using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;

namespace App.Drawing
{
	 public sealed class DashStyleProperty : DashStylePropertyBase
	 {
		  public DashStyleProperty() : base(typeof(DashStyle))
		  {
				// Starts as a solid line; the DashStyleEditor instance, the two false flags and 40
				// are passed on to the base class.
				LineStyle = DashStyle.Solid;
				c2629e6833110028bcb8c40d80dedcb01(new DashStyleEditor());
				c98c32272db90ba276d9c6854f3488e9b(false);
				c790184068c94ad1b3e86c21992cee239(false);
				c82f512b6fade8b0aeff27d97439d8e23(40);
		  }

		  /// <summary>
		  /// Reads back the base's stored object and casts it to DashStyle, so that object must be
		  /// a DashStyle; the setter boxes the value before handing it over.
		  /// </summary>
		  public DashStyle LineStyle
		  {
				get
				{
					 return (DashStyle)base.c7120bba26f3df46a633f6a2fc6d5af44();
				}
				set
				{
					 c5c29b137113eb5aa4d6db063c179e6f2((object)value);
				}
		  }

		  #region -- LinePickerUIEditor --

		  /// <summary>
		  /// Offers no drop-down or dialog (edit style None) and only paints a preview of the dash
		  /// pattern.
		  /// </summary>
		  private sealed class DashStyleEditor : UITypeEditor
		  {
				#region -- UITypeEditor overrides --

				public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
				{
					 return UITypeEditorEditStyle.None;
				}

				public override bool GetPaintValueSupported(ITypeDescriptorContext context)
				{
					 return true;
				}

				public override void PaintValue(PaintValueEventArgs e)
				{
					 // A null value paints nothing.
					 if (e.Value != null)
					 {
						  DashStyle dashStyle = (DashStyle)e.Value;
						  Rectangle rect = e.Bounds;
						  // Centres the line vertically, for example bounds with Y 4 and height 16
						  // give y 12.
						  int y = rect.Y + rect.Height / 2;
						  Point p1 = new Point(rect.Left, y);
						  Point p2 = new Point(rect.Right, y);
						  Pen pen = new Pen(SystemColors.WindowText);
						  pen.DashStyle = dashStyle;
						  pen.Width = 2.0f;
						  Brush backBrush = new SolidBrush(SystemColors.Window);
						  try
						  {
								GraphicsState saveGraphicsState = e.Graphics.Save();
								e.Graphics.FillRectangle(backBrush, rect);
								e.Graphics.DrawLine(pen, p1, p2);
								e.Graphics.Restore(saveGraphicsState);
						  }
						  finally
						  {
								// The pen and brush are released even if drawing throws.
								pen.Dispose();
								backBrush.Dispose();
						  }
					 }
				}

				#endregion
		  }

		  #endregion
	 }
}
