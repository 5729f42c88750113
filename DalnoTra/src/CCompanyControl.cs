/*
 * A Windows Forms user control that shows and edits a company's name, phone, fax, email, website,
 * address and VAT number. LoadData keeps a reference to a CCompanyData object and fills the boxes
 * from it. Any text change in the seven boxes goes through ControlTextChanged and raises the
 * parameterless DataChanged event. The CompanyData getter trims the box texts and writes them back
 * into that same object. ReadOnly switches borders, editing and the email box's visibility
 * together, while FieldsOk and OkToClose require a non-blank name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using C1.Win.C1SuperTooltip;

namespace DalnoTra
{
  /// <summary>
  /// Shows one CCompanyData in seven text boxes; edits are raised through DataChanged and read back
  /// through CompanyData.
  /// </summary>
  public class CCompanyControl : UserControl
  {
    /// Constructor.
    public CCompanyControl()
    {
      // Most text boxes start read-only from the designer; set ReadOnly to false to unlock all
      // seven.
      InitializeComponent();
    }

    /// Event handler for data changed.
    private void ControlTextChanged( object Sender, EventArgs E ) { if( DataChanged != null ) { DataChanged(); } }

    /// Public read/write to set whether the control is read-only. If true, the fields are made read-only.
    public bool ReadOnly
    {
      // Returns only the last value assigned. It starts false even though the designer makes five
      // boxes read-only, so it may not match the boxes until the setter has run once.
      get { return mCurrentlyReadOnly; }
      set
      {
        // There is no check against the current value, so setting the same mode again just
        // reapplies it. The email box is hidden in read-only mode, but its value is still loaded
        // and returned by CompanyData.
        if( value )
        {
          // We're now read only so turn off border on text boxes and hide controls that'll never be used.
          textBoxCompanyName.BorderStyle = BorderStyle.None;
          textBoxPhoneNumber.BorderStyle = BorderStyle.None;
          textBoxFaxNumber.BorderStyle = BorderStyle.None;
          textBoxAddress.BorderStyle = BorderStyle.None;
          textBoxEmailAddress.BorderStyle = BorderStyle.None;
          textBoxVATNumber.BorderStyle = BorderStyle.None;
          textBoxWebsite.BorderStyle = BorderStyle.None;

          // A read-only TextBox still lets the user select and copy text, unlike a disabled one.
          textBoxCompanyName.ReadOnly = true;
          textBoxPhoneNumber.ReadOnly = true;
          textBoxFaxNumber.ReadOnly = true;
          textBoxAddress.ReadOnly = true;
          textBoxEmailAddress.ReadOnly = true;
          textBoxVATNumber.ReadOnly = true;
          textBoxWebsite.ReadOnly = true;

          // Hide the email address text box.
          textBoxEmailAddress.Visible = false;
        }
        else
        {
          // We're now read-write so turn text box borders on and toggle readOnly. 
          textBoxCompanyName.BorderStyle = BorderStyle.FixedSingle;
          textBoxPhoneNumber.BorderStyle = BorderStyle.FixedSingle;
          textBoxFaxNumber.BorderStyle = BorderStyle.FixedSingle;
          textBoxAddress.BorderStyle = BorderStyle.FixedSingle;
          textBoxEmailAddress.BorderStyle = BorderStyle.FixedSingle;
          textBoxVATNumber.BorderStyle = BorderStyle.FixedSingle;
          textBoxWebsite.BorderStyle = BorderStyle.FixedSingle;

          // Email and website are not read-only in the designer, so this step matters most for the
          // other five boxes.
          textBoxCompanyName.ReadOnly = false;
          textBoxPhoneNumber.ReadOnly = false;
          textBoxFaxNumber.ReadOnly = false;
          textBoxAddress.ReadOnly = false;
          textBoxEmailAddress.ReadOnly = false;
          textBoxVATNumber.ReadOnly = false;
          textBoxWebsite.ReadOnly = false;

          // Make additional controls visible.
          textBoxEmailAddress.Visible = true;
        }

        // Stored after the boxes are updated, so the getter reports the mode just applied.
        mCurrentlyReadOnly = value;
      }
    }

    /// Check if fields are ok and do error messaging if necessary.
    public bool FieldsOk()
    {
      // Check mandatory ctrls etc.
      if( textBoxCompanyName.Text.Trim() == "" )
      {
        // A whitespace-only name counts as missing. Only the name is mandatory.
        System.Windows.Forms.MessageBox.Show( Properties.Resources.COMPANY_NAME_NOT_ENTERED_ERROR, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning );
        // Returns at the first failed check, so the warning appears at most once per call.
        return false;
      }

      // Every other field may be empty, including email and website.
      return true;
    }

    /// <summary>
    /// Runs the same check, so asking whether the control may close also shows the warning when the
    /// name is blank.
    /// </summary>
    public bool OkToClose() => FieldsOk();

    /// True when the file is an image the logo can be loaded from.
    public static bool ValidImageLogoExists( string FileName ) { using( Bitmap Logo = CDataAccess.ValidImageLogoExists( FileName ) ) { return Logo != null; } }

    /// Public read of the Company data.
    public CCompanyData CompanyData
    {
      // Writes into the object given to LoadData and returns that same instance, so the caller's
      // object changes too. LoadData must run first because mCompanyData starts null.
      get
      {
        // Values are trimmed on read, so surrounding spaces are never saved; for example "  Main
        // St " becomes "Main St".
        mCompanyData.Name = textBoxCompanyName.Text.Trim();
        // The address box is multiline and accepts Return, so inner line breaks are kept. Trim
        // removes only leading and trailing whitespace, including a trailing newline.
        mCompanyData.Address = textBoxAddress.Text.Trim();
        mCompanyData.PhoneNumber = textBoxPhoneNumber.Text.Trim();
        mCompanyData.FaxNumber = textBoxFaxNumber.Text.Trim();
        mCompanyData.EmailAddress = textBoxEmailAddress.Text.Trim();
        mCompanyData.VATNumber = textBoxVATNumber.Text.Trim();
        mCompanyData.Website = textBoxWebsite.Text.Trim();
        return mCompanyData;
      }
    }

    /// Load the company data.
    public void LoadData( CCompanyData CompanyData )
    {
      // The reference is kept, not copied.
      mCompanyData = CompanyData;
      // Each assignment raises TextChanged when the text differs, so DataChanged can fire up to
      // seven times during a load, once per changed field.
      textBoxCompanyName.Text = mCompanyData.Name;
      // CompanyData must not be null, or reading its Name above throws. A null string property
      // simply gives an empty box, because TextBox treats a null Text as empty.
      textBoxAddress.Text = mCompanyData.Address;
      textBoxPhoneNumber.Text = mCompanyData.PhoneNumber;
      textBoxFaxNumber.Text = mCompanyData.FaxNumber;
      textBoxEmailAddress.Text = mCompanyData.EmailAddress;
      textBoxVATNumber.Text = mCompanyData.VATNumber;
      textBoxWebsite.Text = mCompanyData.Website;
    }

    /// Delegate for data changed event.
    public delegate void DataChangedHandler();

    /// Event for data changed.
    public event DataChangedHandler DataChanged;

    /// Existing company data if any.
    private CCompanyData mCompanyData = null;

    /// Whether the control is currently read only.
    private bool mCurrentlyReadOnly = false;

    #region Designer Generated Code

    /// Required designer variable.
    private System.ComponentModel.IContainer components;

    private TextBox textBoxCompanyName;
    private Label labelCustomerName;
    private Label labelPhoneNumber;
    private Label labelAddress;
    private TextBox textBoxPhoneNumber;
    private TextBox textBoxFaxNumber;
    private Label labelFaxNumber;
    private Label labelEmailAddress;
    private TextBox textBoxAddress;
    private TextBox textBoxEmailAddress;
    /// <summary>
    /// The VAT box is placed inside groupBoxTax, so its Location is measured from the group box,
    /// not from this control.
    /// </summary>
    private TextBox textBoxVATNumber;
    private GroupBox groupBoxTax;
    private TextBox textBoxWebsite;
    private Label labelWebsite;
    /// <summary>
    /// Created on the components container with AutoPopDelay 10000, so each balloon tip stays up
    /// for ten seconds.
    /// </summary>
    private C1SuperTooltip c1SuperTooltip;
    /// <summary>
    /// The info icon next to the VAT box has no click handler. Its only role is to carry the
    /// tooltip text loaded from the resource file.
    /// </summary>
    private PictureBox pictureBoxToolTip;

    /// Required method for designer support - do not modify the contents of this method with the code editor.
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( CCompanyControl ) );
      this.textBoxCompanyName = new System.Windows.Forms.TextBox();
      this.labelCustomerName = new System.Windows.Forms.Label();
      this.labelAddress = new System.Windows.Forms.Label();
      this.labelPhoneNumber = new System.Windows.Forms.Label();
      this.textBoxPhoneNumber = new System.Windows.Forms.TextBox();
      this.textBoxFaxNumber = new System.Windows.Forms.TextBox();
      this.labelFaxNumber = new System.Windows.Forms.Label();
      this.labelEmailAddress = new System.Windows.Forms.Label();
      this.textBoxAddress = new System.Windows.Forms.TextBox();
      this.textBoxVATNumber = new System.Windows.Forms.TextBox();
      this.textBoxEmailAddress = new System.Windows.Forms.TextBox();
      this.groupBoxTax = new System.Windows.Forms.GroupBox();
      this.pictureBoxToolTip = new System.Windows.Forms.PictureBox();
      this.textBoxWebsite = new System.Windows.Forms.TextBox();
      this.labelWebsite = new System.Windows.Forms.Label();
      this.c1SuperTooltip = new C1.Win.C1SuperTooltip.C1SuperTooltip( this.components );
      this.groupBoxTax.SuspendLayout();
      ( (System.ComponentModel.ISupportInitialize)( this.pictureBoxToolTip ) ).BeginInit();
      this.SuspendLayout();
      // 
      // textBoxCompanyName
      // 
      this.textBoxCompanyName.BackColor = System.Drawing.Color.White;
      this.textBoxCompanyName.Font = new System.Drawing.Font( "Tahoma", 8.25F );
      this.textBoxCompanyName.ForeColor = System.Drawing.SystemColors.WindowText;
      this.textBoxCompanyName.Location = new System.Drawing.Point( 9, 17 );
      this.textBoxCompanyName.MaxLength = 250;
      this.textBoxCompanyName.Name = "textBoxCompanyName";
      this.textBoxCompanyName.ReadOnly = true;
      this.textBoxCompanyName.Size = new System.Drawing.Size( 222, 21 );
      this.textBoxCompanyName.TabIndex = 0;
      this.textBoxCompanyName.TextChanged += new System.EventHandler( this.ControlTextChanged );
      // 
      // labelCustomerName
      // 
      this.labelCustomerName.AutoSize = true;
      this.labelCustomerName.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.labelCustomerName.Location = new System.Drawing.Point( 6, 2 );
      this.labelCustomerName.Name = "labelCustomerName";
      this.labelCustomerName.Size = new System.Drawing.Size( 94, 13 );
      this.labelCustomerName.TabIndex = 1;
      this.labelCustomerName.Text = "Business Name:";
      // 
      // labelAddress
      // 
      this.labelAddress.AutoSize = true;
      this.labelAddress.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Bold );
      this.labelAddress.Location = new System.Drawing.Point( 6, 200 );
      this.labelAddress.Name = "labelAddress";
      this.labelAddress.Size = new System.Drawing.Size( 56, 13 );
      this.labelAddress.TabIndex = 9;
      this.labelAddress.Text = "Address:";
      // 
      // labelPhoneNumber
      // 
      this.labelPhoneNumber.AutoSize = true;
      this.labelPhoneNumber.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Bold );
      this.labelPhoneNumber.Location = new System.Drawing.Point( 6, 41 );
      this.labelPhoneNumber.Name = "labelPhoneNumber";
      this.labelPhoneNumber.Size = new System.Drawing.Size( 92, 13 );
      this.labelPhoneNumber.TabIndex = 19;
      this.labelPhoneNumber.Text = "Phone Number:";
      // 
      // textBoxPhoneNumber
      // 
      this.textBoxPhoneNumber.BackColor = System.Drawing.Color.White;
      this.textBoxPhoneNumber.Font = new System.Drawing.Font( "Tahoma", 8.25F );
      this.textBoxPhoneNumber.ForeColor = System.Drawing.SystemColors.WindowText;
      this.textBoxPhoneNumber.Location = new System.Drawing.Point( 9, 56 );
      this.textBoxPhoneNumber.MaxLength = 48;
      this.textBoxPhoneNumber.Name = "textBoxPhoneNumber";
      this.textBoxPhoneNumber.ReadOnly = true;
      this.textBoxPhoneNumber.Size = new System.Drawing.Size( 141, 21 );
      this.textBoxPhoneNumber.TabIndex = 1;
      this.textBoxPhoneNumber.TextChanged += new System.EventHandler( this.ControlTextChanged );
      // 
      // textBoxFaxNumber
      // 
      this.textBoxFaxNumber.BackColor = System.Drawing.Color.White;
      this.textBoxFaxNumber.Font = new System.Drawing.Font( "Tahoma", 8.25F );
      this.textBoxFaxNumber.ForeColor = System.Drawing.SystemColors.WindowText;
      this.textBoxFaxNumber.Location = new System.Drawing.Point( 9, 96 );
      this.textBoxFaxNumber.MaxLength = 48;
      this.textBoxFaxNumber.Name = "textBoxFaxNumber";
      this.textBoxFaxNumber.ReadOnly = true;
      this.textBoxFaxNumber.Size = new System.Drawing.Size( 141, 21 );
      this.textBoxFaxNumber.TabIndex = 2;
      this.textBoxFaxNumber.TextChanged += new System.EventHandler( this.ControlTextChanged );
      // 
      // labelFaxNumber
      // 
      this.labelFaxNumber.AutoSize = true;
      this.labelFaxNumber.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Bold );
      this.labelFaxNumber.Location = new System.Drawing.Point( 6, 80 );
      this.labelFaxNumber.Name = "labelFaxNumber";
      this.labelFaxNumber.Size = new System.Drawing.Size( 77, 13 );
      this.labelFaxNumber.TabIndex = 21;
      this.labelFaxNumber.Text = "Fax Number:";
      // 
      // labelEmailAddress
      // 
      this.labelEmailAddress.AutoSize = true;
      this.labelEmailAddress.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Bold );
      this.labelEmailAddress.Location = new System.Drawing.Point( 6, 120 );
      this.labelEmailAddress.Name = "labelEmailAddress";
      this.labelEmailAddress.Size = new System.Drawing.Size( 89, 13 );
      this.labelEmailAddress.TabIndex = 23;
      this.labelEmailAddress.Text = "Email Address:";
      // 
      // textBoxAddress
      // 
      this.textBoxAddress.AcceptsReturn = true;
      this.textBoxAddress.BackColor = System.Drawing.Color.White;
      this.textBoxAddress.Font = new System.Drawing.Font( "Tahoma", 8.25F );
      this.textBoxAddress.ForeColor = System.Drawing.SystemColors.WindowText;
      this.textBoxAddress.Location = new System.Drawing.Point( 9, 216 );
      this.textBoxAddress.Multiline = true;
      this.textBoxAddress.Name = "textBoxAddress";
      this.textBoxAddress.ReadOnly = true;
      this.textBoxAddress.Size = new System.Drawing.Size( 355, 84 );
      this.textBoxAddress.TabIndex = 5;
      this.textBoxAddress.TextChanged += new System.EventHandler( this.ControlTextChanged );
      // 
      // textBoxVATNumber
      // 
      this.textBoxVATNumber.BackColor = System.Drawing.Color.White;
      this.textBoxVATNumber.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.textBoxVATNumber.ForeColor = System.Drawing.SystemColors.WindowText;
      this.textBoxVATNumber.Location = new System.Drawing.Point( 6, 20 );
      this.textBoxVATNumber.Name = "textBoxVATNumber";
      this.textBoxVATNumber.ReadOnly = true;
      this.textBoxVATNumber.Size = new System.Drawing.Size( 149, 21 );
      this.textBoxVATNumber.TabIndex = 0;
      this.textBoxVATNumber.TextChanged += new System.EventHandler( this.ControlTextChanged );
      // 
      // textBoxEmailAddress
      // 
      this.textBoxEmailAddress.Font = new System.Drawing.Font( "Tahoma", 8.25F );
      this.textBoxEmailAddress.Location = new System.Drawing.Point( 9, 136 );
      this.textBoxEmailAddress.MaxLength = 250;
      this.textBoxEmailAddress.Name = "textBoxEmailAddress";
      this.textBoxEmailAddress.Size = new System.Drawing.Size( 222, 21 );
      this.textBoxEmailAddress.TabIndex = 3;
      this.textBoxEmailAddress.TextChanged += new System.EventHandler( this.ControlTextChanged );
      // 
      // groupBoxTax
      // 
      this.groupBoxTax.Controls.Add( this.pictureBoxToolTip );
      this.groupBoxTax.Controls.Add( this.textBoxVATNumber );
      this.groupBoxTax.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Bold );
      this.groupBoxTax.Location = new System.Drawing.Point( 9, 306 );
      this.groupBoxTax.Name = "groupBox1";
      this.groupBoxTax.Size = new System.Drawing.Size( 355, 52 );
      this.groupBoxTax.TabIndex = 30;
      this.groupBoxTax.TabStop = false;
      this.groupBoxTax.Text = "VAT/ Tax Number";
      // 
      // pictureBoxToolTip
      // 
      this.pictureBoxToolTip.Image = global::DalnoTra.Properties.Resources.info_16;
      this.pictureBoxToolTip.Location = new System.Drawing.Point( 161, 20 );
      this.pictureBoxToolTip.Name = "pictureBox1";
      this.pictureBoxToolTip.Size = new System.Drawing.Size( 21, 22 );
      this.pictureBoxToolTip.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.pictureBoxToolTip.TabIndex = 110;
      this.pictureBoxToolTip.TabStop = false;
      this.c1SuperTooltip.SetToolTip( this.pictureBoxToolTip, resources.GetString( "pictureBox1.ToolTip" ) );
      // 
      // textBoxWebsite
      // 
      this.textBoxWebsite.Font = new System.Drawing.Font( "Tahoma", 8.25F );
      this.textBoxWebsite.Location = new System.Drawing.Point( 9, 176 );
      this.textBoxWebsite.MaxLength = 250;
      this.textBoxWebsite.Name = "textBoxWebsite";
      this.textBoxWebsite.Size = new System.Drawing.Size( 222, 21 );
      this.textBoxWebsite.TabIndex = 4;
      this.textBoxWebsite.TextChanged += new System.EventHandler( this.ControlTextChanged );
      // 
      // labelWebsite
      // 
      this.labelWebsite.AutoSize = true;
      this.labelWebsite.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Bold );
      this.labelWebsite.Location = new System.Drawing.Point( 6, 160 );
      this.labelWebsite.Name = "label1";
      this.labelWebsite.Size = new System.Drawing.Size( 56, 13 );
      this.labelWebsite.TabIndex = 32;
      this.labelWebsite.Text = "Website:";
      // 
      // c1SuperTooltip
      // 
      this.c1SuperTooltip.AutoPopDelay = 10000;
      this.c1SuperTooltip.Font = new System.Drawing.Font( "Tahoma", 8F );
      this.c1SuperTooltip.Images.Add( new C1.Win.C1SuperTooltip.ImageEntry( "info_16.png", ( (System.Drawing.Image)( resources.GetObject( "c1SuperTooltip1.Images" ) ) ) ) );
      this.c1SuperTooltip.IsBalloon = true;
      // 
      // CCompanyControl
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.AutoScroll = true;
      this.BackColor = System.Drawing.SystemColors.ControlLight;
      this.Controls.Add( this.textBoxWebsite );
      this.Controls.Add( this.labelWebsite );
      this.Controls.Add( this.groupBoxTax );
      this.Controls.Add( this.textBoxEmailAddress );
      this.Controls.Add( this.textBoxAddress );
      this.Controls.Add( this.labelEmailAddress );
      this.Controls.Add( this.textBoxFaxNumber );
      this.Controls.Add( this.labelFaxNumber );
      this.Controls.Add( this.textBoxPhoneNumber );
      this.Controls.Add( this.labelPhoneNumber );
      this.Controls.Add( this.labelAddress );
      this.Controls.Add( this.labelCustomerName );
      this.Controls.Add( this.textBoxCompanyName );
      this.DoubleBuffered = true;
      this.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.Name = "CCompanyControl";
      this.Size = new System.Drawing.Size( 371, 371 );
      this.groupBoxTax.ResumeLayout( false );
      this.groupBoxTax.PerformLayout();
      ( (System.ComponentModel.ISupportInitialize)( this.pictureBoxToolTip ) ).EndInit();
      this.ResumeLayout( false );
      this.PerformLayout();
    }

    /// Clean up any resources being used.
    protected override void Dispose( bool disposing )
    {
      // Managed objects are released only when disposing is true, that is, when called from
      // Dispose(). When called from a finalizer, other objects may already be gone.
      if( disposing )
      {
        // components is set in InitializeComponent, so it is null only if construction failed
        // before that line.
        if( components != null )
        {
          // This also disposes c1SuperTooltip, which was created on this container.
          components.Dispose();
        }
      }
      // Always called, so the base control can release its handle and the child controls in
      // Controls.
      base.Dispose( disposing );
    }

    #endregion Designer Generated Code
  }
}
