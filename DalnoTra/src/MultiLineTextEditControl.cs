using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using bl = Utilities.BitLogic;
 
namespace DalnoTra
{
	using u = global::Utilities.SQLUtilities;
	/// <summary>
	/// Handles the MultiLineTextEditControl of the invoicing application.  
	/// The class is used to manage and control the multi line text control within the application's grid.
	/// </summary>
	public class MultiLineTextEditControl : System.Windows.Forms.UserControl
	{
		#region Declarations
		/// <summary>
		/// event handler for text events
		/// </summary>
		public delegate void TextChangedHandler();

		/// <summary>
		/// the variable used to call text changed events
		/// </summary>
		private TextChangedHandler TextChangedEvent;

		/// <summary>
		/// the maximum number of lines allowed in the text box
		/// </summary>
		private int max_lines;

		/// <summary>
		/// Required designer variable
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// the text box showing the text
		/// </summary>
		private System.Windows.Forms.TextBox textBox;
    #endregion

    #region Constructor
    /// <summary>
    /// Default Constructor.
    /// </summary>
    public MultiLineTextEditControl()
		{
			InitializeComponent ();
			// Defaults to one visible line until MaxLines is set.
			max_lines  = 1;
			if(u.DesignMode)
			{
				u.InitializeStaticVars();
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// glues the text from the text box to the handler/grid
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void GlueText(object sender, System.EventArgs e)
		{
			// Trims first so handlers see text that already fits.
			ComputeSize();
			if(TextChangedEvent!= null)
			   TextChangedEvent();
		}

		/// <summary>
		/// Cleans up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
    #endregion

    #region Windows Controls
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
		{
			if (!bl.ysr(1696))
			{
				return;
			}
			this.textBox = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// textBox
			// 
			this.textBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBox.Location = new System.Drawing.Point(0, 0);
			this.textBox.Multiline = true;
			this.textBox.Name = "textBox";
			this.textBox.Size = new System.Drawing.Size(339, 208);
			this.textBox.TabIndex = 0;
			this.textBox.TextChanged += new System.EventHandler(this.GlueText);
			// 
			// MultiLineTextEditControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.textBox);
			this.Name = "MultiLineTextEditControl";
			this.Size = new System.Drawing.Size(339, 208);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Properties
		/// <summary>
		/// Adds or removes the TextChanged event
		/// </summary>
		public event TextChangedHandler TextChanged
		{
            add
            {
                // Combine and Remove accept a null delegate, so the first add and the last remove
                // need no special case.
                TextChangedEvent = (TextChangedHandler)Delegate.Combine(TextChangedEvent, value);
            }
            remove
            {
                TextChangedEvent = (TextChangedHandler)Delegate.Remove(TextChangedEvent, value);
            }
		}

		/// <summary>
		/// Sets/gets the text
		/// </summary>
		public override string Text
		{
			get { return textBox.Text; }
			set { textBox.Text = value; ComputeSize (); }
		}

		/// <summary>
		/// Sets the "Read Only" property
		/// </summary>
		public bool ReadOnly
		{
			set 
			{ 
				// The back colour changes with the read-only state so it can be seen in the grid.
				if (value == true) 
				{
					textBox.ReadOnly   = true;
					textBox.BackColor  = Color.WhiteSmoke;
				}
				else 
				{
					textBox.ReadOnly   = false;
					textBox.BackColor  = Color.White;
				}
			} 
		}

		/// <summary>
		/// Sets the scroll bars of the text box
		/// </summary>
		public RichTextBoxScrollBars ScrollBars
		{
			set { textBox.ScrollBars = (System.Windows.Forms.ScrollBars)((int)value & 3); }
		}

		/// <summary>
		/// Sets/gets the selection start
		/// </summary>
		public int SelectionStart
		{
			get { return textBox.SelectionStart;  }
			set { textBox.SelectionStart = value; }
		}

		/// <summary>
		/// Sets/gets the maximum number of lines
		/// </summary>
		public int MaxLines
		{ 
			get
			{
				return max_lines;
			}
			set 
			{
                // Zero or negative values are ignored and the previous limit stays.
                if (value <= 0)
                {
                    return;
                }
                max_lines = value;
				int singlelineheight;
				Size single_size       = TextRenderer.MeasureText("*", textBox.Font);
				singlelineheight       = single_size.Height; 
				// Only the height changes, e.g. 3 lines at 13 pixels per line gives a client
				// height of 39.
				ClientSize             = new Size(ClientSize.Width, max_lines * singlelineheight);
 				ComputeSize();
			}
		}

		/// <summary>
		/// Computes the size of the cell
		/// </summary>
		private void ComputeSize()
		{
			if(bl.ysr(1692))
			{
				return;
			}

			// Measured with word wrap at the inner text box width, so the height counts wrapped
			// lines as well as line breaks.
			TextFormatFlags text_flags = TextFormatFlags.TextBoxControl | TextFormatFlags.WordBreak;
			Size proposed_size = TextRenderer.MeasureText(textBox.Text,textBox.Font,textBox.ClientSize,text_flags);
			
			#region compute the single line height
			// One line's height, taken from a single character in the current font, is the unit
			// for the line limit.
			Size single_size     = TextRenderer.MeasureText("*", textBox.Font);
			int singlelineheight = single_size.Height;
			#endregion

			// Read before trimming, because replacing the text moves the caret.
			int originalpos      = this.SelectionStart;
			//the text already fits, nothing to trim
			if (proposed_size.Height <= MaxLines * singlelineheight) { return; }

			string a_string      = textBox.Text;
			//remove characters from the end until the text fits in the available region
			while (a_string != "")
			{
			   // Drops one character per pass and measures again, so long overflows cost one
			   // measurement per removed character; an empty string ends the loop even if it still
			   // does not fit.
			   a_string      = (string) a_string.Substring(0,a_string.Length-1);
			   proposed_size = TextRenderer.MeasureText(a_string,textBox.Font,textBox.ClientSize,text_flags);
			   if (proposed_size.Height <= MaxLines * singlelineheight) { break; }
			}
            //restore the text and position
			textBox.Text = a_string;
			// Keeps the caret where it was, clamped to 0 through the trimmed length, e.g. caret 40
			// in text trimmed to 32 characters goes to 32.
			if (originalpos < 0) {SelectionStart = 0;}
			else if (originalpos <= a_string.Length) {SelectionStart = originalpos;}
			else {SelectionStart = a_string.Length;}
		} // end compute form
        #endregion
	} //end class
} //end namespace
