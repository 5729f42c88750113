using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Diagnostics.Contracts;

namespace DalnoTra
{
    /// <summary>
    /// A user control for editing a product or a discount item.
    /// </summary>
    public partial class ProductEditControl : UserControl
    {
        #region Declarations

        /// <summary>
        /// The product data.
        /// </summary>
        private ProductData _productData;

        /// <summary>
        /// A reference to the database engine.
        /// </summary>
        private CDataAccess _dataAccess;        

        /// <summary>
        /// The ProductUpdated event handler type.
        /// </summary>
        public delegate void ProductUpdatedHandler();

        /// <summary>
        /// Whether the user has changed the product data since it was last
		/// loaded or read. Returned by the Updated property.
        /// </summary>
        private bool _updated;

        /// <summary>
        /// Whether the control has fully initialized yet.
        /// </summary>
        private bool _initializationCompleted;

        /// <summary>
        /// The item code as loaded, restored when an invalid one is entered.
        /// </summary>
        private string _testableName;
		
        /// <summary>
        /// Contains the control's required designer variables.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private VATRateSelectorControl _vatRateControl;
        private CNumericTextBoxWithDecimalPlaces _editDiscount;
        private TextBox _editItemCode;
        private TextBox _editDescription;
        private Label _labelName;
        private Label _labelDescriptionTitle;
        private Label _labelAmountTitle;
        private Label _labelVATRateTitle;
        private RadioButton _radioButtonDiscountAmount;
        private RadioButton _radioButtonDiscountPercent;
        private C1.Win.C1SuperTooltip.C1SuperTooltip _superTooltip;
        private PictureBox _pictureBoxProduct;
        private PictureBox _pictureBoxDiscount;
        private PictureBox _pictureBox1;
        private PictureBox _pictureBox2;

        #endregion
        #region Events

        /// <summary>
        /// An event that signals the product data has been changed by the
		/// user.
        /// </summary>
        public event ProductUpdatedHandler ProductUpdated;

        #endregion
        #region Members
        #region Private

        /// <summary>
        /// Called when the product data has been updated.
        /// </summary>
        private void OnProductUpdated()
        {
            // Changes made while loading are ignored so that loading alone never reports an
            // update.
            if (_initializationCompleted)
            {
                _updated = true;

                if (ProductUpdated != null)
                {
                    ProductUpdated();
                }
            }
        }

        /// <summary>
        /// Setup the unit price limits, the number of decimal places and the
		/// expected minimum number of decimal places
        /// </summary>
        private void SetPriceDecimals()
        {
            if (_productData.ItemKind == ProductData.T_ITEM_KIND.Product)
            {
                _editDiscount.MinValue = 0;
                // The upper limit is int.MaxValue (2147483647), which replaces the designer's
                // 1000000000.
                _editDiscount.MaxValue = int.MaxValue;
                // Product prices take up to 5 decimal places. Discounts take 2.
                _editDiscount.DecimalPlaces = 5;
                _editDiscount.DesiredMinDPs = 2;
            }
            else
            {
                _editDiscount.DecimalPlaces = 2;
                _editDiscount.DesiredMinDPs = 2;
                if (_radioButtonDiscountPercent.Checked)
                {
                    _editDiscount.MinValue = 0;
                    // A percentage discount is limited to 0..100.
                    _editDiscount.MaxValue = 100;
                }
                else
                {
                    _editDiscount.MinValue = 0;
                    _editDiscount.MaxValue = int.MaxValue;
                }
            }
        }

        /// <summary>
        /// Called when the text of an edit box changes.
        /// </summary>
        /// <param name="sender"> Unused. </param>
        /// <param name="e"> Unused. </param>
        private void ProductDataChanged(object sender, EventArgs e)
        {
            OnProductUpdated();
        }

        /// <summary>
        /// Called when the unit price value changes.
        /// </summary>
        /// <param name="sender"> Unused. </param>
        private void UnitPriceValueChanged(object sender)
        {
            OnProductUpdated();
        }

        /// <summary>
        /// Called when the VAT rate changes.
        /// </summary>
        /// <param name="vatRate"> The VAT rate as a CVATRate object. </param>
        private void VATRateChanged(CVATRate vatRate)
        {
            OnProductUpdated();
        }
		
        /// <summary>
        /// Give the item code keyboard focus when the control loads
        /// </summary>
        /// <param name="sender"> Unused. </param>
        /// <param name="e"> Unused. </param>
        private void OnLoadControl(object sender, EventArgs e)
        {
            _editItemCode.Focus();
        }

        /// <summary>
        /// Validate the entered product name
        /// </summary>
        /// <param name="sender"> Unused. </param>
        /// <param name="e"> Whether to revert to the original product name
		/// . </param>
        private void OnValidatingItemCode(object sender,
				CancelEventArgs e)
        {
            // A code made only of spaces trims to empty and is rejected as blank.
            string inputValue = _editItemCode.Text.Trim();
            
            // Don't let the user enter an blank name
            if (!(inputValue == ""))
            {
                // See if we already have a item of that name.
                if (_dataAccess.ProductList.ProductNameClash(_productData,
					inputValue))
                {
                    MessageBox.Show(Properties.Resources.
						ITEM_CODE_ALREADY_DEFINED,
						Application.ProductName,
						MessageBoxButtons.OK,
						MessageBoxIcon.Exclamation);
                    // Restoring the text raises TextChanged, so the control stays marked as
                    // updated. Cancelling keeps focus in the code box.
                    _editItemCode.Text = _testableName;
                    e.Cancel = true;
                }
                else
                {
                    e.Cancel = false;
                }
            }
            else
            {
                // Show error dialog
                MessageBox.Show(Properties.Resources.
					ITEM_CODE_TITLE_NOT_SPECIFIED,
					Application.ProductName,
					MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation);
                _editItemCode.Text = _testableName;
                _editItemCode.Focus();
                e.Cancel = true;                
            }
        }

        /// <summary>
        /// Validate the entered price or discount value and clip it to the
		/// allowed range when it is out of range
        /// </summary>
        /// <param name="sender"> Unused. </param>
        /// <param name="e"> Unused. </param>
        private void OnValidatingDiscount(object sender, CancelEventArgs e)
        {
            // The event is never cancelled. An out-of-range value is reported, clipped into range,
            // and focus may leave the box.
            if (!_editDiscount.ValueIsInRange)
            {
                double lowerLimit = _editDiscount.MinValue;
                double upperLimit = _editDiscount.MaxValue;
                string lowerText =
					Formatting.AmountFormatter.FormatAmount((decimal)lowerLimit);
                string upperText =
					Formatting.AmountFormatter.FormatAmount((decimal)upperLimit);
                // The message is the resource text followed by "min .. max", with each limit
                // formatted as an amount.
                string errorMessage = string.Concat(new string[] {
					Properties.Resources.PRODUCT_AMOUNT_OUT_OF_RANGE,
					" ",
					lowerText,
					" .. ",
					upperText });

                MessageBox.Show(errorMessage, Application.ProductName,
					MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation);
                _editDiscount.ClipAmount();
                // Clipping may change the value, so the change is reported explicitly.
                OnProductUpdated();
            }
        }

        /// <summary>
        /// Updates the price limits when the percentage radio button becomes
		/// selected.
        /// </summary>
        /// <param name="sender"> Unused. </param>
        /// <param name="e"> Unused. </param>
        private void OnCheckedChangedRadioButtonDiscountPercent(object sender,
				EventArgs e)
        {
            // CheckedChanged fires for the button losing the check as well as the one gaining it.
            // This guard makes only the newly checked button do the work.
            if (_radioButtonDiscountPercent.Checked)
            {
                SetPriceDecimals();
                // Switching to percentage narrows the range to 0..100. For example, an amount of
                // 250 becomes 100.
                _editDiscount.ClipAmount();
                OnProductUpdated();
            }
        }

        /// <summary>
        /// Updates the price limits when the amount radio button becomes
		/// selected.
        /// </summary>
        /// <param name="sender"> Unused.</param>
        /// <param name="e"> Unused.</param>
        private void OnCheckedChangedRadioButtonDiscountAmount(object sender,
				EventArgs e)
        {
            if (_radioButtonDiscountAmount.Checked)
            {
                SetPriceDecimals();
                _editDiscount.ClipAmount();
                OnProductUpdated();
            }
        }

        #endregion
        #region Public

        /// <summary>
        /// Whether the user has changed the product data.
        /// </summary>
        public bool Updated
        {
            get
            {
                return _updated;
            }

            set
            {
                _updated = value;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ProductEditControl()
        {
            // A placeholder item lets members run before Data is set.
            _productData = new ProductData();

            // User has not selected anything yet
            _initializationCompleted = false;
			_testableName = "";
			
            //Required by the Windows Form Designer
            InitializeComponent();
        }

        /// <summary>
        /// Sets the control's internal reference to the data access object
		/// and shows the currency symbol.
        /// </summary>
        public CDataAccess DataAccess
        {
            set
            {
                _dataAccess = value;

                // A null value is accepted. The amount button then keeps its existing text.
                if (_dataAccess != null)
                {
                    _radioButtonDiscountAmount.Text =
						_dataAccess.ControlData.CurrencySymbol;
                }
            }
        }

        /// <summary>
        /// Reads / writes the product data of the control and calls on the
		/// control to redraw itself.
        /// </summary>
        public ProductData Data
        {
            get
            {
                // Copy state of radio buttons back to data.
                _productData.DiscountType = _radioButtonDiscountAmount.Checked ?
					ProductData.T_DISCOUNT.AMOUNT :
					ProductData.T_DISCOUNT.PERCENTAGE;
                _productData.ItemCode = _editItemCode.Text.Trim();
                _productData.Description = _editDescription.Text.Trim();
                // For a discount, UnitPrice holds either the amount or the percentage, depending
                // on DiscountType.
                _productData.UnitPrice = _editDiscount.ValueAsNumber;
                _productData.VATRate = _vatRateControl.Value;
                // Reading the data counts as taking the user's changes, so the updated flag is
                // cleared.
                _updated = false;
                return _productData;
            }

            set
            {
                // Loading fills the edit boxes and radio buttons, which raises their change
                // events. Clearing this flag first stops those events from marking the control
                // updated or raising ProductUpdated.
                _initializationCompleted = false;

                // Without a data access object nothing is loaded, but the flags below are still
                // reset. DataAccess should therefore be set before Data.
                if (_dataAccess != null)
                {
                    string unitPriceText = "";

                    if (value != null)
                    {
                        _productData = value;
                        _editItemCode.Text = _productData.ItemCode;
                        _editDescription.Text = _productData.Description;
                        unitPriceText = _productData.UnitPrice.ToString();
                        _vatRateControl.SetItems(_dataAccess,
							_productData.VATRate);
                    }
                    else
                    {
                        _productData = new ProductData(_dataAccess,
							ProductData.T_ITEM_KIND.Product);
                        _editItemCode.Text = "";
                        _editDescription.Text = "";
                        // A new item starts as a product priced at 1.
                        unitPriceText = "1";
                        _vatRateControl.SetItems(_dataAccess, null);
                    }

                    if (_productData.ItemKind == ProductData.T_ITEM_KIND.Product)
                    {
                        _labelAmountTitle.Text =
							Properties.Resources.PRICE_EACH + ":";
                        _radioButtonDiscountAmount.Visible = false;
                        _radioButtonDiscountPercent.Visible = false;
                        _pictureBoxProduct.Visible = true;
                        _pictureBoxDiscount.Visible = false;
                    }
                    else
                    {
                        _labelAmountTitle.Text =
							Properties.Resources.DISCOUNT_AMOUNT + ":";
                        _radioButtonDiscountAmount.Visible = true;
                        _radioButtonDiscountPercent.Visible = true;

                        if (_productData.DiscountType ==
							ProductData.T_DISCOUNT.PERCENTAGE)
                        {
                            // Checking a radio button runs its CheckedChanged handler here, which
                            // sets limits and clips the old value. Its OnProductUpdated call has
                            // no effect during loading.
                            _radioButtonDiscountPercent.Checked = true;
                        }
                        else
                        {
                            _radioButtonDiscountAmount.Checked = true;
                        }

                        _pictureBoxProduct.Visible = false;
                        _pictureBoxDiscount.Visible = true;
                    }

                    // The loaded value is written before the limits are set. The radio-button
                    // handlers above have already run against the previous value.
                    _editDiscount.Value = unitPriceText;
                    SetPriceDecimals();

                    // The tax rate is shown only for products, and only when the company is VAT
                    // registered.
                    if (_dataAccess.CompanyData.VATRegistered &&
						_productData.ItemKind == ProductData.T_ITEM_KIND.Product)
                    {
                        _labelVATRateTitle.Text =
							_dataAccess.ControlData.TaxName;
                        _labelVATRateTitle.Visible = true;
                        _vatRateControl.Visible = true;
                    }
                    else
                    {
                        _labelVATRateTitle.Visible = false;
                        _vatRateControl.Visible = false;
                    }
                }

                // The code as loaded becomes the fallback that OnValidatingItemCode restores on a
                // blank or clashing entry.
                _testableName = _editItemCode.Text;
                _updated = false;
                // Only from here on do user edits count as updates.
                _initializationCompleted = true;
            }
        }

        /// <summary>
        /// Allows the name to be tested to see if it has changed.
        /// </summary>
        public bool NameDifferent
        {
            get
            {
                // This compares the stored code, as last loaded or read back through Data, with
                // the trimmed text using the culture-sensitive string.CompareTo.
                return (_productData.ItemCode.CompareTo(this.EditedName) != 0);
            }
        }

        /// <summary>
        /// Returns the edited name
        /// </summary>
        public string EditedName
        {
            get
            {
                return _editItemCode.Text.Trim();
            }
        }

        #endregion
        #endregion
    }
}
