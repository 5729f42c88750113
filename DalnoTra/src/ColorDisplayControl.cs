using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace DalnoTra
{
	public class ColorDisplayControl : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;

		public ColorDisplayControl()
		{
			mColor = Color.White;

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
				this.SuspendLayout();
				// 
				// ColorDisplayControl
				// 
				this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
				this.BackColor = System.Drawing.Color.Transparent;
				this.Name = "ColorDisplayControl";
				this.Size = new System.Drawing.Size( 20, 20 );
				this.Paint += new System.Windows.Forms.PaintEventHandler( this.OnMyPaint );
				this.ResumeLayout( false );

		}
		#endregion

		public bool Selected
		{
			get 
			{
				return mSelected;
			}

			set
			{
				// Repaints only on a real change to avoid needless redraws.
				if( value != mSelected )
				{
					mSelected = value;

					this.Invalidate();
				}
			}
		}

		public Color TheColor
		{
			get 
			{
				return mColor;
			}

			set
			{
				mColor = value;

				// Always repaints, even when the colour is unchanged.
				this.Invalidate();
			}
		}

		private bool mSelected;
	private Color mColor;

        // Paint the control to
        //  indicate selection status
        //
		private void OnMyPaint( object sender, System.Windows.Forms.PaintEventArgs e )
		{
			RectangleF	rect;
			Brush		c;
			Rectangle	b, bOuter;

			// The colour fill is inset 4 pixels on each side, leaving room for the selection
			// border drawn inside the client area edge.
			rect = this.ClientRectangle;

			rect.Inflate( -4, -4 );

			c = new SolidBrush( mColor );

            //fill the inside
			e.Graphics.FillRectangle( c, rect );

			c.Dispose();


			if( mSelected == true )
			{
				//
				// Add emphasis to the control
				//
				bOuter = new Rectangle( this.ClientRectangle.X+1, this.ClientRectangle.Y+1, this.ClientRectangle.Width-2, this.ClientRectangle.Height-2 );

				using( Pen p = new Pen( Color.Blue, 2.0f ) )
				{
					e.Graphics.DrawRectangle( p, bOuter );
				}
			}
			else
			{
				// border around the colour
				b = new Rectangle( (int)rect.X+1, (int)rect.Y+1, (int)rect.Width-1, (int)rect.Height-1 );

				using( Pen p2 = new Pen( Color.Black, 1.0f ) )
				{
					e.Graphics.DrawRectangle( p2, b );
				}
			}
		}

	}
}
