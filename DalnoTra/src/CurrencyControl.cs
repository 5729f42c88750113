/*
 * Lets the user pick a currency symbol from pound, euro, dollar or a free-text Other box. SetData
 * loads a saved symbol from the data access object into the radio buttons. CurrencySymbol reads
 * the current choice back, and SaveData writes it to the data access object. DataOK rejects an
 * Other choice left blank. A change of selection or of the Other text raises CurrencyChanged for
 * the host.
 */
#region " Imports "
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
#endregion

namespace DalnoTra
{
   public partial class CurrencyControl:System.Windows.Forms.UserControl 
   {
		/// <summary>
		/// Handlers get no arguments, so the new value has to be read from CurrencySymbol.
		/// </summary>
		public delegate void CurrencyChangedHandler();
		public event CurrencyChangedHandler CurrencyChanged;

		/// <summary>
		/// Set only by SetData, and SaveData writes the chosen symbol back into its ControlData.
		/// </summary>
		private CDataAccess dataAccess;
		private static void PrepareControl(Control Control) { }

		public CurrencyControl()
		{
			PrepareControl(this);
			// InitializeComponent checks Pound, so a fresh control reports "£" until SetData runs.
			InitializeComponent();
		}

		/// <summary>
		/// Fires on typing and also when code sets Text, such as the "£" fill-in when Other is
		/// chosen with a blank box.
		/// </summary>
		private void textBoxOtherCurrency_TextChanged(object sender, System.EventArgs e)
		{
			if (null !=CurrencyChanged)
			{
				CurrencyChanged();
			}
		}

		public void SetData(CDataAccess DataAccess)
		{
			dataAccess = DataAccess;

			// avoid events being raised while the controls are set up
			radioButtonPound.CheckedChanged -= new System.EventHandler(radioButtonPound_CheckedChanged);
			radioButtonEuro.CheckedChanged -= new System.EventHandler(radioButtonEuro_CheckedChanged);
			radioButtonDollar.CheckedChanged -= new System.EventHandler(radioButtonDollar_CheckedChanged);
			radioButtonOther.CheckedChanged -= new System.EventHandler(radioButtonOther_CheckedChanged);

			// Matching is exact, so a saved "US$" selects Other and puts "US$" in the box.
			string CurrencySymbol = dataAccess.ControlData.CurrencySymbol;
			// The text box's TextChanged stays wired, so these text assignments can still raise
			// CurrencyChanged.
			textBoxOtherCurrency.Text = "";

			if ("$" == CurrencySymbol)
			{
				radioButtonDollar.Checked = true;
			}
			else
			{
				if ("€" == CurrencySymbol)
				{
					radioButtonEuro.Checked = true;
				}
				else
				{
					if ("£" == CurrencySymbol)
					{
						radioButtonPound.Checked = true;
					}
					else
					{
						// A null symbol would throw here. An empty one falls back to pound.
						if (CurrencySymbol.Length >0)
						{
							radioButtonOther.Checked = true;
							textBoxOtherCurrency.Text = CurrencySymbol;
						}
						else
						{
							radioButtonPound.Checked = true; // default setting
						}
					}
				}
			}

			// Done by hand because radioButtonOther_CheckedChanged, which normally keeps the box's
			// enabled state in step, is detached at this point.
			textBoxOtherCurrency.Enabled = radioButtonOther.Checked;
			// A whitespace-only saved symbol, such as "  ", arrives as Other with blank text and
			// is shown as "£".
			if (radioButtonOther.Checked)
			{
				if (textBoxOtherCurrency.Text.Trim() =="" )
				{
					textBoxOtherCurrency.Text ="£";
				}
			}

			// Handlers are removed first and re-added last, so each is attached once however often
			// SetData runs. The radio checks above raise no CurrencyChanged, because these are not
			// wired anywhere else.
			radioButtonPound.CheckedChanged += new System.EventHandler(radioButtonPound_CheckedChanged);
			radioButtonEuro.CheckedChanged += new System.EventHandler(radioButtonEuro_CheckedChanged);
			radioButtonDollar.CheckedChanged += new System.EventHandler(radioButtonDollar_CheckedChanged);
			radioButtonOther.CheckedChanged += new System.EventHandler(radioButtonOther_CheckedChanged);
		}

		/// <summary>
		/// The three fixed-symbol handlers only forward the event, while Other's handler also
		/// manages the text box.
		/// </summary>
		private void radioButtonDollar_CheckedChanged(object sender, System.EventArgs e)
		{
			if (null !=CurrencyChanged)
			{
				CurrencyChanged();
			}
		}

		private void radioButtonEuro_CheckedChanged(object sender, System.EventArgs e)
		{
			if (null !=CurrencyChanged)
			{
				CurrencyChanged();
			}
		}

		private void radioButtonPound_CheckedChanged(object sender, System.EventArgs e)
		{
			if (null !=CurrencyChanged)
			{
				CurrencyChanged();
			}
		}

		/// <summary>
		/// This also fires when Other is unchecked by picking another button, which is what
		/// disables the text box. A switch therefore raises CurrencyChanged twice.
		/// </summary>
		private void radioButtonOther_CheckedChanged(object sender, System.EventArgs e)
		{
			// Entering Other with an empty or blank box fills in "£", so Other never shows blank.
			// That text change raises CurrencyChanged a further time through TextChanged.
			if (radioButtonOther.Checked)
			{
				textBoxOtherCurrency.Enabled = true;
				if (textBoxOtherCurrency.Text.Trim() =="" )
				{
					textBoxOtherCurrency.Text ="£";
				}
			}
			else
			{
				textBoxOtherCurrency.Enabled = false;
			}

			if (null !=CurrencyChanged)
			{
				CurrencyChanged();
			}
		}

		/// <summary>
		/// Pound is the fallback when Pound is checked, when nothing is checked, and when Other is
		/// blank. Other text is trimmed, so " R " gives "R", at most three characters.
		/// </summary>
		public string CurrencySymbol
		{
			get
			{
				// Checks run Dollar, Euro, Other. Pound is never tested and is reached through the
				// final return.
				if (radioButtonDollar.Checked)
				{
					return "$";
				}
				else
				{
					if (radioButtonEuro.Checked)
					{
						return "€";
					}
					else
					{
						if (radioButtonOther.Checked)
						{
							if (textBoxOtherCurrency.Text.Trim() != "")
							{
								return textBoxOtherCurrency.Text.Trim();
							}
							return "£";
						}
					}
				}
				return "£";
			}
		}


		/// <summary>
		/// SetData must run first, or dataAccess is null.
		/// </summary>
		public void SaveData()
		{
			// Unlike CurrencySymbol, this tests Pound explicitly. If no button is checked, the
			// saved symbol is left as it was.
			if (radioButtonDollar.Checked)
			{
				dataAccess.ControlData.CurrencySymbol ="$";
			}
			else
			{
				if (radioButtonEuro.Checked)
				{
					dataAccess.ControlData.CurrencySymbol ="€";
				}
				else
				{
					if (radioButtonPound.Checked)
					{
						dataAccess.ControlData.CurrencySymbol ="£";
					}
					else
					{
						if (radioButtonOther.Checked )
						{
							if ("" ==textBoxOtherCurrency.Text.Trim() )
							{
								dataAccess.ControlData.CurrencySymbol ="£";
							}
							else
							{
								dataAccess.ControlData.CurrencySymbol =textBoxOtherCurrency.Text.Trim();
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Same as reading DataOK, so it can also show the message box.
		/// </summary>
		public bool CurrencyOK() => DataOK;

		/// <summary>
		/// Reading this can show a message box and move focus, so read it once per check.
		/// </summary>
		public bool DataOK
		{
			get
			{
				// Only Other can fail, and any fixed symbol passes.
				if (radioButtonOther.Checked)
				{
					if ("" ==textBoxOtherCurrency.Text.Trim() )
					{
						MessageBox.Show(Properties.Resources.MUST_SPECIFY_CURRENCY, Application.ProductName,
							MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						// Focus goes to the empty box so the user's next keystroke fills it.
						textBoxOtherCurrency.Focus();
						return false;
					}
				}

				return true;
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Releases the designer's components container when disposing is true, before the
				// base class does its own disposal.
				if (null != components)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

   #region " Windows Form Designer generated code "
   private System.ComponentModel.IContainer components;
   private System.Windows.Forms.TextBox textBoxOtherCurrency;
   private System.Windows.Forms.RadioButton radioButtonDollar;
   private System.Windows.Forms.RadioButton radioButtonEuro;
   private System.Windows.Forms.RadioButton radioButtonPound;
   private System.Windows.Forms.RadioButton radioButtonOther;

   private void InitializeComponent()
   {
      this.textBoxOtherCurrency = new System.Windows.Forms.TextBox();
      this.radioButtonDollar = new System.Windows.Forms.RadioButton();
      this.radioButtonEuro = new System.Windows.Forms.RadioButton();
      this.radioButtonPound = new System.Windows.Forms.RadioButton();
      this.radioButtonOther = new System.Windows.Forms.RadioButton();
      this.SuspendLayout();
      // 
      // textBoxOtherCurrency
      // 
      this.textBoxOtherCurrency.Location = new System.Drawing.Point(60, 76);
      this.textBoxOtherCurrency.MaxLength = 3;
      this.textBoxOtherCurrency.Name = "textBoxOtherCurrency";
      this.textBoxOtherCurrency.Size = new System.Drawing.Size(31, 20);
      this.textBoxOtherCurrency.TabIndex = 4;
      this.textBoxOtherCurrency.TextChanged += new System.EventHandler(this.textBoxOtherCurrency_TextChanged);
      // 
      // radioButtonDollar
      // 
      this.radioButtonDollar.AutoSize = true;
      this.radioButtonDollar.Location = new System.Drawing.Point(3, 26);
      this.radioButtonDollar.Name = "radioButtonDollar";
      this.radioButtonDollar.Size = new System.Drawing.Size(31, 17);
      this.radioButtonDollar.TabIndex = 1;
      this.radioButtonDollar.Text = "$";
      this.radioButtonDollar.UseVisualStyleBackColor = true;
      // 
      // radioButtonEuro
      // 
      this.radioButtonEuro.AutoSize = true;
      this.radioButtonEuro.Location = new System.Drawing.Point(3, 53);
      this.radioButtonEuro.Name = "radioButtonEuro";
      this.radioButtonEuro.Size = new System.Drawing.Size(31, 17);
      this.radioButtonEuro.TabIndex = 2;
      this.radioButtonEuro.Text = "€";
      this.radioButtonEuro.UseVisualStyleBackColor = true;
      // 
      // radioButtonPound
      // 
      this.radioButtonPound.AutoSize = true;
      this.radioButtonPound.Checked = true;
      this.radioButtonPound.Location = new System.Drawing.Point(3, 1);
      this.radioButtonPound.Name = "radioButtonPound";
      this.radioButtonPound.Size = new System.Drawing.Size(31, 17);
      this.radioButtonPound.TabIndex = 0;
      this.radioButtonPound.TabStop = true;
      this.radioButtonPound.Text = "£";
      this.radioButtonPound.UseVisualStyleBackColor = true;
      // 
      // radioButtonOther
      // 
      this.radioButtonOther.AutoSize = true;
      this.radioButtonOther.Location = new System.Drawing.Point(3, 76);
      this.radioButtonOther.Name = "radioButtonOther";
      this.radioButtonOther.Size = new System.Drawing.Size(51, 17);
      this.radioButtonOther.TabIndex = 3;
      this.radioButtonOther.Text = "Other";
      this.radioButtonOther.UseVisualStyleBackColor = true;
      // 
      // CurrencyControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.radioButtonOther);
      this.Controls.Add(this.textBoxOtherCurrency);
      this.Controls.Add(this.radioButtonDollar);
      this.Controls.Add(this.radioButtonEuro);
      this.Controls.Add(this.radioButtonPound);
      this.Name = "CurrencyControl";
      this.Size = new System.Drawing.Size(101, 101);
      this.ResumeLayout(false);
      this.PerformLayout();
   }
   
   #endregion //" Windows Form Designer generated code "
	}
}
