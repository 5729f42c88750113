/*
 * Edits one product or discount item (name, description, price or discount, VAT rate and notes) on
 * a Details tab and a Notes tab. Callers set DataAccess first and then assign Data, which fills
 * the controls while mSetUpDone holds back change notices. Reading Data copies the controls back
 * into the held ProductData and clears Updated. User edits all pass through FieldChange, which
 * sets Updated and raises ProductUpdated, while Validating handlers check the name through
 * FieldsOK and the price against limits chosen by SetUnitPriceLimits.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TaskPanelLibrary;
using C1.Win.C1Ribbon;
using C1.Win.C1SuperTooltip;

namespace DalnoTra
{
	#region ProductEditNotesControl Class
	//============================
	public class ProductEditNotesControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Carries no arguments, so a subscriber must read Data to see what changed.
		/// </summary>
		public delegate void ProductUpdatedHandler();

		#region Controls
		//==============
		private System.ComponentModel.IContainer components;
		private VATRateSelectorControl VATRateControl;
		private CNumericTextBoxWithDecimalPlaces textBoxUnitPrice;
		private System.Windows.Forms.TextBox textBoxItemCode;
		private System.Windows.Forms.TextBox textBoxDescription;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Label labelDescriptionTitle;
		private System.Windows.Forms.Label labelAmountTitle;
		private System.Windows.Forms.Label labelVATRateTitle;
		private System.Windows.Forms.RadioButton radioButtonAmount;
		private System.Windows.Forms.RadioButton radioButtonPercent;
		private C1.Win.C1SuperTooltip.C1SuperTooltip c1SuperTooltip1;
		private System.Windows.Forms.PictureBox pictureBoxProduct;
		private System.Windows.Forms.PictureBox pictureBoxDiscount;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox pictureBox2;
		private FlatTabControl flatTabControlItem;
		private System.Windows.Forms.TabPage tabPageDetails;
		private TaskPanelLibrary.RoundPanel roundPanel3;
		private System.Windows.Forms.TabPage tabPageCustomer;
		private System.Windows.Forms.TextBox textBoxNotes;
		private System.Windows.Forms.PictureBox pictureBox7;
		private System.Windows.Forms.SplitContainer splitContainer1;
		#endregion

		#region Fields
		//============
		private ProductData mProduct;
		private CDataAccess mDataAccess;
		/// <summary>
		/// Backs Updated: set by FieldChange on a user edit, cleared whenever Data is assigned or
		/// read.
		/// </summary>
		private Boolean mProductUpdated;
		/// <summary>
		/// True while controls are filled in code, so their change events do not count as user
		/// edits; the constructor leaves it true, so nothing is reported until Data has been
		/// assigned once.
		/// </summary>
		private Boolean mSetUpDone;
		/// <summary>
		/// Holds the name box text as of the last Data assignment; it is written back into the name
		/// box when name validation fails.
		/// </summary>
		private String mMinAmountString;
		#endregion

		#region Dispose
		//=========
		protected override void Dispose( bool disposing )
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		//=======================================
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductEditNotesControl));
			CVATRate cvatRate1 = new CVATRate();
			this.textBoxItemCode = new System.Windows.Forms.TextBox();
			this.textBoxDescription = new System.Windows.Forms.TextBox();
			this.labelName = new System.Windows.Forms.Label();
			this.labelDescriptionTitle = new System.Windows.Forms.Label();
			this.labelAmountTitle = new System.Windows.Forms.Label();
			this.labelVATRateTitle = new System.Windows.Forms.Label();
			this.radioButtonAmount = new System.Windows.Forms.RadioButton();
			this.radioButtonPercent = new System.Windows.Forms.RadioButton();
			this.c1SuperTooltip1 = new C1.Win.C1SuperTooltip.C1SuperTooltip(this.components);
			this.pictureBoxProduct = new System.Windows.Forms.PictureBox();
			this.pictureBoxDiscount = new System.Windows.Forms.PictureBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox7 = new System.Windows.Forms.PictureBox();
			this.textBoxUnitPrice = new CNumericTextBoxWithDecimalPlaces();
			this.VATRateControl = new VATRateSelectorControl();
			this.flatTabControlItem = new FlatTabControl();
			this.tabPageDetails = new System.Windows.Forms.TabPage();
			this.roundPanel3 = new TaskPanelLibrary.RoundPanel();
			this.tabPageCustomer = new System.Windows.Forms.TabPage();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.textBoxNotes = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxProduct)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDiscount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
			this.flatTabControlItem.SuspendLayout();
			this.tabPageDetails.SuspendLayout();
			this.roundPanel3.SuspendLayout();
			this.tabPageCustomer.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.SuspendLayout();
			// 
			// textBoxItemCode
			// 
			this.textBoxItemCode.Location = new System.Drawing.Point(14, 28);
			this.textBoxItemCode.Name = "textBoxItemCode";
			this.textBoxItemCode.Size = new System.Drawing.Size(227, 21);
			this.textBoxItemCode.TabIndex = 0;
			this.textBoxItemCode.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			this.textBoxItemCode.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxItemCode_Validating);
			// 
			// textBoxDescription
			// 
			this.textBoxDescription.AcceptsReturn = true;
			this.textBoxDescription.Location = new System.Drawing.Point(14, 68);
			this.textBoxDescription.Multiline = true;
			this.textBoxDescription.Name = "textBoxDescription";
			this.textBoxDescription.Size = new System.Drawing.Size(289, 60);
			this.textBoxDescription.TabIndex = 1;
			this.textBoxDescription.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			// 
			// labelName
			// 
			this.labelName.AutoSize = true;
			this.labelName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelName.Location = new System.Drawing.Point(14, 12);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(42, 13);
			this.labelName.TabIndex = 11;
			this.labelName.Text = "Name:";
			// 
			// labelDescriptionTitle
			// 
			this.labelDescriptionTitle.AutoSize = true;
			this.labelDescriptionTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDescriptionTitle.Location = new System.Drawing.Point(14, 52);
			this.labelDescriptionTitle.Name = "labelDescriptionTitle";
			this.labelDescriptionTitle.Size = new System.Drawing.Size(74, 13);
			this.labelDescriptionTitle.TabIndex = 12;
			this.labelDescriptionTitle.Text = "Description:";
			// 
			// labelAmountTitle
			// 
			this.labelAmountTitle.AutoSize = true;
			this.labelAmountTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelAmountTitle.Location = new System.Drawing.Point(316, 12);
			this.labelAmountTitle.Name = "labelAmountTitle";
			this.labelAmountTitle.Size = new System.Drawing.Size(67, 13);
			this.labelAmountTitle.TabIndex = 13;
			this.labelAmountTitle.Text = "Price Each:";
			// 
			// labelVATRateTitle
			// 
			this.labelVATRateTitle.AutoSize = true;
			this.labelVATRateTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelVATRateTitle.Location = new System.Drawing.Point(316, 53);
			this.labelVATRateTitle.Name = "labelVATRateTitle";
			this.labelVATRateTitle.Size = new System.Drawing.Size(62, 13);
			this.labelVATRateTitle.TabIndex = 14;
			this.labelVATRateTitle.Text = "VAT Rate:";
			// 
			// radioButtonAmount
			// 
			this.radioButtonAmount.AutoSize = true;
			this.radioButtonAmount.Location = new System.Drawing.Point(464, 33);
			this.radioButtonAmount.Name = "radioButtonAmount";
			this.radioButtonAmount.Size = new System.Drawing.Size(31, 17);
			this.radioButtonAmount.TabIndex = 16;
			this.radioButtonAmount.TabStop = true;
			this.radioButtonAmount.Text = "£";
			this.radioButtonAmount.UseVisualStyleBackColor = true;
			this.radioButtonAmount.CheckedChanged += new System.EventHandler(this.radioButtonAmount_CheckedChanged);
			// 
			// radioButtonPercent
			// 
			this.radioButtonPercent.AutoSize = true;
			this.radioButtonPercent.Location = new System.Drawing.Point(424, 33);
			this.radioButtonPercent.Name = "radioButtonPercent";
			this.radioButtonPercent.Size = new System.Drawing.Size(36, 17);
			this.radioButtonPercent.TabIndex = 15;
			this.radioButtonPercent.TabStop = true;
			this.radioButtonPercent.Text = "%";
			this.radioButtonPercent.UseVisualStyleBackColor = true;
			this.radioButtonPercent.CheckedChanged += new System.EventHandler(this.radioButtonPercent_CheckedChanged);
			// 
			// c1SuperTooltip1
			// 
			this.c1SuperTooltip1.AutoPopDelay = 10000;
			this.c1SuperTooltip1.Font = new System.Drawing.Font("Tahoma", 8F);
			this.c1SuperTooltip1.IsBalloon = true;
			// 
			// pictureBoxProduct
			// 
			this.pictureBoxProduct.Image = global::DalnoTra.Properties.Resources.info_16;
			this.pictureBoxProduct.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pictureBoxProduct.Location = new System.Drawing.Point(526, 40);
			this.pictureBoxProduct.Name = "pictureBoxProduct";
			this.pictureBoxProduct.Size = new System.Drawing.Size(21, 22);
			this.pictureBoxProduct.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBoxProduct.TabIndex = 110;
			this.pictureBoxProduct.TabStop = false;
			this.c1SuperTooltip1.SetToolTip(this.pictureBoxProduct, resources.GetString("pictureBoxProduct.ToolTip"));
			// 
			// pictureBoxDiscount
			// 
			this.pictureBoxDiscount.Image = global::DalnoTra.Properties.Resources.info_16;
			this.pictureBoxDiscount.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pictureBoxDiscount.Location = new System.Drawing.Point(526, 12);
			this.pictureBoxDiscount.Name = "pictureBoxDiscount";
			this.pictureBoxDiscount.Size = new System.Drawing.Size(21, 22);
			this.pictureBoxDiscount.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBoxDiscount.TabIndex = 109;
			this.pictureBoxDiscount.TabStop = false;
			this.c1SuperTooltip1.SetToolTip(this.pictureBoxDiscount, resources.GetString("pictureBoxDiscount.ToolTip"));
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = global::DalnoTra.Properties.Resources.info_16;
			this.pictureBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pictureBox1.Location = new System.Drawing.Point(247, 28);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(21, 22);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox1.TabIndex = 111;
			this.pictureBox1.TabStop = false;
			this.c1SuperTooltip1.SetToolTip(this.pictureBox1, resources.GetString("pictureBox1.ToolTip"));
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = global::DalnoTra.Properties.Resources.info_16;
			this.pictureBox2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pictureBox2.Location = new System.Drawing.Point(309, 105);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(21, 22);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox2.TabIndex = 112;
			this.pictureBox2.TabStop = false;
			this.c1SuperTooltip1.SetToolTip(this.pictureBox2, resources.GetString("pictureBox2.ToolTip"));
			// 
			// pictureBox7
			// 
			this.pictureBox7.Image = global::DalnoTra.Properties.Resources.info_16;
			this.pictureBox7.Location = new System.Drawing.Point(3, 5);
			this.pictureBox7.Name = "pictureBox7";
			this.pictureBox7.Size = new System.Drawing.Size(21, 22);
			this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox7.TabIndex = 116;
			this.pictureBox7.TabStop = false;
			this.c1SuperTooltip1.SetToolTip(this.pictureBox7, resources.GetString("pictureBox7.ToolTip"));
			// 
			// textBoxUnitPrice
			// 
			this.textBoxUnitPrice.AllowPercentages = false;
			this.textBoxUnitPrice.DecimalPlaces = 5;
			this.textBoxUnitPrice.DefaultValue = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.textBoxUnitPrice.DesiredMinDPs = 2;
			this.textBoxUnitPrice.InnerBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBoxUnitPrice.Location = new System.Drawing.Point(316, 28);
			this.textBoxUnitPrice.Margin = new System.Windows.Forms.Padding(0);
			this.textBoxUnitPrice.MaxValue = 1000000000D;
			this.textBoxUnitPrice.MinimumSize = new System.Drawing.Size(96, 0);
			this.textBoxUnitPrice.MinValue = 0D;
			this.textBoxUnitPrice.Name = "textBoxUnitPrice";
			this.textBoxUnitPrice.ReadOnly = false;
			this.textBoxUnitPrice.Signed = false;
			this.textBoxUnitPrice.Size = new System.Drawing.Size(96, 21);
			this.textBoxUnitPrice.TabIndex = 2;
			this.textBoxUnitPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.textBoxUnitPrice.TheBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBoxUnitPrice.Value = "1.00";
			this.textBoxUnitPrice.ValueAsNumber = new decimal(new int[] {
			100,
			0,
			0,
			131072});
			this.textBoxUnitPrice.ValueChanged += new CNumericTextBoxWithDecimalPlaces.ValueChangedEventHandler(this.textBoxUnitPrice_ValueChanged);
			this.textBoxUnitPrice.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxUnitPrice_Validating);
			// 
			// VATRateControl
			// 
			this.VATRateControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.VATRateControl.Location = new System.Drawing.Point(316, 69);
			this.VATRateControl.Margin = new System.Windows.Forms.Padding(0);
			this.VATRateControl.Name = "VATRateControl";
			this.VATRateControl.Size = new System.Drawing.Size(231, 21);
			this.VATRateControl.TabIndex = 3;
			cvatRate1.VATRateValue = new decimal(new int[] {
			0,
			0,
			0,
			65536});
			this.VATRateControl.Value = cvatRate1;
			this.VATRateControl.VATRateSelected += new VATRateSelectorControl.VATRateSelectedHandler(this.VATRateControl_VATRateSelected);
			// 
			// flatTabControlItem
			// 
			this.flatTabControlItem.Controls.Add(this.tabPageDetails);
			this.flatTabControlItem.Controls.Add(this.tabPageCustomer);
			this.flatTabControlItem.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flatTabControlItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.flatTabControlItem.Location = new System.Drawing.Point(0, 0);
			this.flatTabControlItem.myBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(170)))), ((int)(((byte)(215)))));
			this.flatTabControlItem.Name = "flatTabControlItem";
			this.flatTabControlItem.SelectedIndex = 0;
			this.flatTabControlItem.Size = new System.Drawing.Size(819, 196);
			this.flatTabControlItem.TabIndex = 113;
			// 
			// tabPageDetails
			// 
			this.tabPageDetails.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(243)))));
			this.tabPageDetails.Controls.Add(this.roundPanel3);
			this.tabPageDetails.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tabPageDetails.Location = new System.Drawing.Point(4, 25);
			this.tabPageDetails.Name = "tabPageDetails";
			this.tabPageDetails.Padding = new System.Windows.Forms.Padding(5);
			this.tabPageDetails.Size = new System.Drawing.Size(811, 167);
			this.tabPageDetails.TabIndex = 0;
			this.tabPageDetails.Text = "Details";
			// 
			// roundPanel3
			// 
			this.roundPanel3.BackColor = System.Drawing.Color.Transparent;
			this.roundPanel3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(178)))), ((int)(((byte)(227)))));
			this.roundPanel3.BorderWidth = 1;
			this.roundPanel3.Controls.Add(this.textBoxDescription);
			this.roundPanel3.Controls.Add(this.pictureBox2);
			this.roundPanel3.Controls.Add(this.VATRateControl);
			this.roundPanel3.Controls.Add(this.pictureBox1);
			this.roundPanel3.Controls.Add(this.textBoxUnitPrice);
			this.roundPanel3.Controls.Add(this.pictureBoxProduct);
			this.roundPanel3.Controls.Add(this.textBoxItemCode);
			this.roundPanel3.Controls.Add(this.pictureBoxDiscount);
			this.roundPanel3.Controls.Add(this.labelName);
			this.roundPanel3.Controls.Add(this.radioButtonAmount);
			this.roundPanel3.Controls.Add(this.labelDescriptionTitle);
			this.roundPanel3.Controls.Add(this.radioButtonPercent);
			this.roundPanel3.Controls.Add(this.labelAmountTitle);
			this.roundPanel3.Controls.Add(this.labelVATRateTitle);
			this.roundPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.roundPanel3.FillColor = System.Drawing.Color.White;
			this.roundPanel3.Location = new System.Drawing.Point(5, 5);
			this.roundPanel3.Name = "roundPanel3";
			this.roundPanel3.Radius = 3;
			this.roundPanel3.RoundBottom = true;
			this.roundPanel3.Shadow = false;
			this.roundPanel3.ShadowColor = System.Drawing.Color.Black;
			this.roundPanel3.ShadowWidth = 10;
			this.roundPanel3.Size = new System.Drawing.Size(801, 157);
			this.roundPanel3.TabIndex = 93;
			// 
			// tabPageCustomer
			// 
			this.tabPageCustomer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(243)))));
			this.tabPageCustomer.Controls.Add(this.splitContainer1);
			this.tabPageCustomer.Location = new System.Drawing.Point(4, 25);
			this.tabPageCustomer.Name = "tabPageCustomer";
			this.tabPageCustomer.Size = new System.Drawing.Size(811, 167);
			this.tabPageCustomer.TabIndex = 1;
			this.tabPageCustomer.Text = "Notes";
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splitContainer1.IsSplitterFixed = true;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.textBoxNotes);
			this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(5);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.pictureBox7);
			this.splitContainer1.Size = new System.Drawing.Size(811, 167);
			this.splitContainer1.SplitterDistance = 775;
			this.splitContainer1.TabIndex = 117;
			// 
			// textBoxNotes
			// 
			this.textBoxNotes.AcceptsReturn = true;
			this.textBoxNotes.BackColor = System.Drawing.Color.White;
			this.textBoxNotes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxNotes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxNotes.ForeColor = System.Drawing.Color.Black;
			this.textBoxNotes.Location = new System.Drawing.Point(5, 5);
			this.textBoxNotes.Multiline = true;
			this.textBoxNotes.Name = "textBoxNotes";
			this.textBoxNotes.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBoxNotes.Size = new System.Drawing.Size(765, 157);
			this.textBoxNotes.TabIndex = 8;
			this.textBoxNotes.TextChanged += new System.EventHandler(this.textBoxNotes_TextChanged);
			// 
			// ProductEditNotesControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.flatTabControlItem);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ProductEditNotesControl";
			this.Size = new System.Drawing.Size(819, 196);
			this.Load += new System.EventHandler(this.ProductEditNotesControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxProduct)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDiscount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
			this.flatTabControlItem.ResumeLayout(false);
			this.tabPageDetails.ResumeLayout(false);
			this.roundPanel3.ResumeLayout(false);
			this.roundPanel3.PerformLayout();
			this.tabPageCustomer.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.PerformLayout();
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region Constructor
		//=================
		public ProductEditNotesControl()
		{
			// Gives NameDifferent and the Data getter an object to work on before any Data is
			// assigned.
			mProduct = new ProductData();

			mSetUpDone = true;

			mMinAmountString = "";

			// Runs after mSetUpDone is true, so change events fired while the designer sets
			// initial values, such as the price "1.00", are ignored by FieldChange.
			InitializeComponent();
		}
		#endregion

		#region Properties
		//================
		public CDataAccess DataAccess
		{
			set
			{
				// Must be set before Data, because the Data setter fills nothing while this is
				// null.
				mDataAccess = value;

				if( mDataAccess != null )
				{
					this.radioButtonAmount.Text = mDataAccess.ControlData.CurrencySymbol;
				}
			}
		}//C

		public ProductData Data
		{
			set
			{
				String UnitPriceString;

				// Stops the text, price, radio and VAT events raised below from marking the item
				// as edited.
				this.mSetUpDone = true;

				if( mDataAccess != null )
				{
					UnitPriceString = "";

					if( value != null ) // Product already exists
					{
						this.Enabled = true;

						mProduct = value;

						// Display in text boxes
						this.textBoxItemCode.Text = mProduct.ItemCode;
						this.textBoxDescription.Text = mProduct.Description;
						UnitPriceString = mProduct.UnitPrice.ToString();
						this.VATRateControl.SetItems( mDataAccess, mProduct.VATRate );
						this.textBoxNotes.Text = mProduct.Notes;
					}
					else
					{
						// A null value gives a blank new Product item and disables the control,
						// which makes FieldsOK accept it without checks.
						mProduct = new ProductData( mDataAccess, ProductData.T_ITEM_KIND.Product );

						this.textBoxItemCode.Text = "";

						this.textBoxDescription.Text = "";

						UnitPriceString = "1";

						this.VATRateControl.SetItems( mDataAccess, null );

						this.textBoxNotes.Text = "";

						this.Enabled = false;
					} // End of else to if( value != null )

					// Only Product items hide the amount/percent choice; other kinds show it and
					// check the button that matches DiscountType, and that check fires
					// CheckedChanged, which resets the price limits.
					if( mProduct.ItemKind == ProductData.T_ITEM_KIND.Product )
					{
						this.labelAmountTitle.Text = Properties.Resources.PRICE_EACH + ":";

						this.radioButtonAmount.Visible = false;
						this.radioButtonPercent.Visible = false;
						this.pictureBoxProduct.Visible = true;
						this.pictureBoxDiscount.Visible = false;
					}
					else
					{
						this.labelAmountTitle.Text = Properties.Resources.DISCOUNT_AMOUNT + ":";

						this.radioButtonAmount.Visible = true;
						this.radioButtonPercent.Visible = true;

						if( mProduct.DiscountType == ProductData.T_DISCOUNT.PERCENTAGE )
						{
							this.radioButtonPercent.Checked = true;
						}
						else
						{
							this.radioButtonAmount.Checked = true;
						}

						this.pictureBoxProduct.Visible = false;
						this.pictureBoxDiscount.Visible = true;
					} // End of else to if( mProduct.ItemKind == ProductData.T_ITEM_KIND.Product )

					// The price is set after the radio buttons, then SetUnitPriceLimits applies
					// the range for this kind and discount type.
					this.textBoxUnitPrice.Value = UnitPriceString;

					this.SetUnitPriceLimits();

					// The VAT row shows only for a VAT-registered company and a Product item, and
					// its label takes the configured tax name.
					if( mDataAccess.CompanyData.VATRegistered && ( mProduct.ItemKind == ProductData.T_ITEM_KIND.Product ) )
					{
						labelVATRateTitle.Text = mDataAccess.ControlData.TaxName;
						labelVATRateTitle.Visible = true;
						VATRateControl.Visible = true;
					}
					else
					{
						labelVATRateTitle.Visible = false;
						VATRateControl.Visible = false;
					}
				} // End of if( mDataAccess != null )

				// Taken after the name box is filled, so a failed name check can restore this
				// value.
				mMinAmountString = this.textBoxItemCode.Text;

				this.Updated = false;

				this.mSetUpDone = false;
			}//S

			// Mutates and returns the same held ProductData instance rather than a copy, and
			// reading it clears Updated.
			get
			{
				// For Product items the radio buttons are hidden, but DiscountType is still
				// written from whichever one is checked.
				if( this.radioButtonAmount.Checked )
				{
					this.mProduct.DiscountType = ProductData.T_DISCOUNT.AMOUNT;
				}
				else
				{
					// Assume percentage type
					this.mProduct.DiscountType = ProductData.T_DISCOUNT.PERCENTAGE;
				} // End of else to if( this.radioButtonAmount.Checked )

				this.mProduct.ItemCode = this.textBoxItemCode.Text.Trim();
				this.mProduct.Description = this.textBoxDescription.Text.Trim();

				this.mProduct.UnitPrice = this.textBoxUnitPrice.ValueAsNumber;

				this.mProduct.VATRate = (CVATRate)this.VATRateControl.Value;

				this.mProduct.Notes = this.textBoxNotes.Text.Trim();

				this.Updated = false;

				return ( this.mProduct );
			}//G
		}//C

		public Boolean NameDifferent
		{
			get
			{
				// The stored ItemCode changes only when Data is assigned or read, so this is true
				// when the name box was edited since then; string CompareTo compares by the
				// current culture.
				return ( this.mProduct.ItemCode.CompareTo( EditedName ) != 0 );
			}//G
		}//C

		public String EditedName
		{
			get
			{
				return ( this.textBoxItemCode.Text.Trim() );
			}//G
		}//C
		#endregion

		#region Event Handlers
		//====================
		private void textBox_TextChanged(object sender, EventArgs e)
		{
			this.FieldChange();
		}//E

		private void textBoxNotes_TextChanged(object sender, EventArgs e)
		{
			this.FieldChange();
		}//E

		private void radioButtonAmount_CheckedChanged(object sender, EventArgs e)
		{
			// Acts only for the button that became checked, so one switch between % and amount
			// runs this once, not again for the other button's uncheck.
			if( this.radioButtonAmount.Checked )
			{
				this.SetUnitPriceLimits();
				// Called after the new limits are in place, so the current price is handled
				// against the range for the newly chosen discount type.
				this.textBoxUnitPrice.ClipAmount();
				this.FieldChange();
			}
		}//E

		private void radioButtonPercent_CheckedChanged(object sender, EventArgs e)
		{
			if( this.radioButtonPercent.Checked )
			{
				this.SetUnitPriceLimits();
				this.textBoxUnitPrice.ClipAmount();
				this.FieldChange();
			}
		}//E

		void textBoxUnitPrice_ValueChanged( object value )
		{
			this.FieldChange();
		}//E

		private void VATRateControl_VATRateSelected( CVATRate value )
		{
			this.FieldChange();
		}//E

		private void ProductEditNotesControl_Load(object sender, EventArgs e)
		{
			this.textBoxItemCode.Focus();
		}//E

		private void textBoxItemCode_Validating(object sender, CancelEventArgs e)
		{
			// Skipped when there is no data access or the connection is closed, so focus can leave
			// freely then.
			if( ( mDataAccess != null ) && mDataAccess.ConnectionIsOpen )
			{
				if( this.FieldsOK() )
				{
					e.Cancel = false;
				}
				else
				{
					this.textBoxItemCode.Text = mMinAmountString;
					this.textBoxItemCode.Focus();
					// Cancelling keeps focus in the name box until a valid name is entered.
					e.Cancel = true;
				}
			}
		}//E

		private void textBoxUnitPrice_Validating(object sender, CancelEventArgs e)
		{
			// For a percentage discount the message shows the range 0 .. 100, each end formatted
			// by FormatAmount.
			if( !this.textBoxUnitPrice.ValueIsInRange && mDataAccess.ConnectionIsOpen )
			{
				double dMinValue, dMaxValue;
				String MinString, MaxString;

				dMinValue = this.textBoxUnitPrice.MinValue;
				dMaxValue = this.textBoxUnitPrice.MaxValue;

				MinString = Formatting.AmountFormatter.FormatAmount( (Decimal)dMinValue );
				MaxString = Formatting.AmountFormatter.FormatAmount( (Decimal)dMaxValue );

				System.Windows.Forms.MessageBox.Show( Properties.Resources.PRODUCT_AMOUNT_OUT_OF_RANGE + " " + MinString + " .. " + MaxString, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );

				// Runs after the message, then FieldChange reports the changed value.
				this.textBoxUnitPrice.ClipAmount();

				this.FieldChange();
			}
		}//E
		#endregion

		#region Events
		//============
		public event ProductUpdatedHandler ProductUpdated;

		public Boolean Updated
		{
			get { return ( mProductUpdated ); }
			set { mProductUpdated = value; }
		}//C
		#endregion

		#region Support Code
		//==================
		public Boolean FieldsOK()
		{
			String EditedName;

			// A disabled control means Data was assigned null, so there is no item to check.
			if( !this.Enabled )
			{
				return ( true );
			}

			EditedName = this.textBoxItemCode.Text.Trim();

			if( EditedName == "" )
			{
				System.Windows.Forms.MessageBox.Show( Properties.Resources.ITEM_CODE_TITLE_NOT_SPECIFIED, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );

				this.textBoxItemCode.Text = mMinAmountString;
				this.textBoxItemCode.Focus();
				return ( false );
			}

			// Passes the item being edited together with the new name; unlike the empty-name case,
			// focus is not moved here.
			if( mDataAccess.ProductList.ProductNameClash( mProduct, EditedName ) )
			{
				System.Windows.Forms.MessageBox.Show( Properties.Resources.ITEM_CODE_ALREADY_DEFINED, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );

				this.textBoxItemCode.Text = mMinAmountString;
				return ( false );
			}

			return ( true );
		}//M

		#region FieldChange
		//=================
		private void FieldChange()
		{
			// Any change made while not filling the controls is taken as a user edit.
			if( !mSetUpDone )
			{
				// The fields are not being set up, therefore any change by the user means that we need to update...
				this.Updated = true;
	
				if( this.ProductUpdated != null )
				{
					this.ProductUpdated();
				}
			} // End of if( !mSetUpDone )
		}//M
		#endregion

		#region SetUnitPriceLimits
		//========================
		private void SetUnitPriceLimits()
		{
			// Product prices range from 0 to Int32.MaxValue (2147483647) with up to 5 decimals,
			// replacing the designer's 1000000000 limit.
			if( mProduct.ItemKind == ProductData.T_ITEM_KIND.Product )
			{
				this.textBoxUnitPrice.MinValue = 0;
				this.textBoxUnitPrice.MaxValue = System.Int32.MaxValue;
				this.textBoxUnitPrice.DecimalPlaces = 5;
				this.textBoxUnitPrice.DesiredMinDPs = 2;
			}
			else
			{
				// Discounts use 2 decimals; a percentage ranges from 0 to 100 and an amount from 0
				// to Int32.MaxValue.
				this.textBoxUnitPrice.DecimalPlaces = 2;
				this.textBoxUnitPrice.DesiredMinDPs = 2;

				if( this.radioButtonPercent.Checked )
				{
					this.textBoxUnitPrice.MinValue = 0;
					this.textBoxUnitPrice.MaxValue = 100;
				}
				else
				{
					this.textBoxUnitPrice.MinValue = 0;
					this.textBoxUnitPrice.MaxValue = System.Int32.MaxValue;
				} // End of else to if( this.radioButtonPercent.Checked )
			} // End of else to if( mProduct.ItemKind == ProductData.T_ITEM_KIND.Product )
		}//M
		#endregion
		#endregion
	}//End of class ProductEditNotesControl
	//==============================
	#endregion
}//End of namespace DalnoTra
//============================= End of file ==========================
