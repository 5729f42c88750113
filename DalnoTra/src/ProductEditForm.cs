/*
 * Runs a modal dialog that creates one new product or discount item. The constructor stores the
 * data access and an optional item code, then checks the product radio button. That fires a
 * handler which builds a default item with an unused generated code and binds it to the edit
 * control. Checking the other radio button rebuilds the item for that kind. OK reads the item back
 * from the control and adds it to the product list, saving it only when the add succeeds.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DalnoTra
{
    public class ProductEditForm : Form
    {
        /// <summary>
        /// Supplies the product list used for code lookups and adds, the default VAT rate and Save;
        /// every handler depends on it being set.
        /// </summary>
        private CDataAccess m_DataAccess;
        private ProductData m_Product;
        /// <summary>
        /// An optional caller-supplied code; null or empty means the generated code is kept.
        /// </summary>
        private string m_ItemCode = "";

        private IContainer components = null;
        private ProductEditControl ProductDetails;
        private Button buttonCancel;
        private Button buttonOK;
        private TaskPanelLibrary.RoundPanel roundPanelFilter;
        private Label label1;
        private RadioButton radioButtonDiscount;
        private RadioButton radioButtonProduct;

        public ProductEditForm(string ItemCode, CDataAccess DataAccess)
        {
            InitializeComponent();

            // Assigned before radioButtonProduct is checked, because the handler that check fires
            // reads m_DataAccess and m_ItemCode.
            m_DataAccess = DataAccess;

            m_ItemCode = ItemCode;

            // Setting Checked fires CheckedChanged, which runs On_Click_RadioButtonProduct, so
            // m_Product and ProductDetails.Data hold a product default before the form is shown.
            radioButtonProduct.Checked = true;
        }

        /// <summary>
        /// Returns the item most recently built by a radio handler, not the value read back from
        /// ProductDetails on OK.
        /// </summary>
        public ProductData Product { get { return m_Product; } }

        private void On_Load_Form(object sender, EventArgs e)
        {
            // Puts the caret in the edit control when the dialog first opens.
            this.ProductDetails.Focus();
        }

        /// <summary>
        /// Wired to CheckedChanged, so it also runs when the button is unchecked; each kind switch
        /// rebuilds the item and discards any edits.
        /// </summary>
        private void On_Click_RadioButtonProduct(object sender, EventArgs e)
        {
            // update screen for a product
            string new_description_format = Properties.Resources.NEW_PRODUCT_NAME;

            string item_code = "";

            int copies = 1;

            bool done = false;

            // Tries suffixes 1, 2, 3... until ProductRecord finds nothing, e.g. with codes ending
            // 1 and 2 taken it picks 3.
            while (!done)
            {
                // The counter is appended straight to the resource prefix with no separator.
                item_code = new_description_format + copies.ToString();

                ++copies;

                // The loop ends only when ProductRecord returns null for a code.
                done = m_DataAccess.ProductList.ProductRecord(item_code) == null;
            }

            // A fresh object each time, so values from the previously selected kind do not carry
            // over.
            m_Product = new ProductData(m_DataAccess, ProductData.T_ITEM_KIND.Product);

            m_Product.VATRate = m_DataAccess.VATRates.DefaultVATRate(m_DataAccess);
            m_Product.ItemCode = item_code;
            m_Product.UnitPrice = 1.0m;
            m_Product.Description = Properties.Resources.NEW_PRODUCT_DESCRIPTION;

            // A code passed in by the caller overrides the generated one even if it already
            // exists; the duplicate is caught on OK.
            if (!string.IsNullOrEmpty(m_ItemCode))
                m_Product.ItemCode = m_ItemCode;

            this.ProductDetails.DataAccess = m_DataAccess;
            this.ProductDetails.Data = m_Product;
        }

        /// <summary>
        /// If we select to modify the form to describe a discount
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void On_Click_RadioButtonDiscount(object sender, EventArgs e)
        {
            string new_description_format = Properties.Resources.NEW_DISCOUNT_NAME;

            string item_code = "";

            int copies = 1;

            bool done = false;

            // Same suffix search as for products, using the discount prefix.
            while (!done)
            {
                item_code = new_description_format + copies.ToString();

                ++copies;

                done = this.m_DataAccess.ProductList.ProductRecord(item_code) == null;
            }

            // Built fresh, so no values entered under the product kind survive the switch.
            m_Product = new ProductData(m_DataAccess, ProductData.T_ITEM_KIND.Discount);

            m_Product.DiscountType = ProductData.T_DISCOUNT.PERCENTAGE;
            m_Product.VATRate = m_DataAccess.VATRates.DefaultVATRate(m_DataAccess);
            m_Product.ItemCode = item_code;
            // With DiscountType set to PERCENTAGE this default reads as 10 percent.
            m_Product.UnitPrice = 10.0m;

            m_Product.Description = Properties.Resources.NEW_DISCOUNT_DESCRIPTION;

            if (!string.IsNullOrEmpty(m_ItemCode))
                m_Product.ItemCode = m_ItemCode;

            this.ProductDetails.DataAccess = m_DataAccess;
            this.ProductDetails.Data = m_Product;
        }

        private void On_Click_ButtonOK(object sender, EventArgs e)
        {
            // Reads back the control's current item, including the user's edits, rather than
            // m_Product.
            ProductData product = (ProductData)this.ProductDetails.Data;

            // Any status other than OK is reported as a duplicate code; DialogResult stays unset,
            // so the dialog remains open for correction.
            if (m_DataAccess.ProductList.AddProduct(product) != ProductDataList.T_UPDATE_STATUS.Ok)
            {
                MessageBox.Show(Properties.Resources.ITEM_CODE_ALREADY_DEFINED, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                this.ProductDetails.Focus();
            } else {

                // Saved only after AddProduct succeeds, so a rejected item is never persisted.
                m_DataAccess.Save(product);

                // Setting DialogResult closes the modal dialog.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        private void ProductEditSuppData_Enter(object sender, EventArgs e)
        {
            // Passes focus on to the edit control whenever the form itself is entered.
            this.ProductDetails.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer container; the child controls are released by
            // base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls. ProductDetails first gets a placeholder item with no
        /// VAT rate, which the constructor replaces. AcceptButton makes Enter run
        /// On_Click_ButtonOK. CancelButton, together with buttonCancel's DialogResult of Cancel,
        /// lets Escape or Cancel close the dialog without adding anything.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ProductEditForm));
            DalnoTra.ProductData productData1 = new DalnoTra.ProductData();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.ProductDetails = new DalnoTra.ProductEditControl();
            this.roundPanelFilter = new TaskPanelLibrary.RoundPanel();
            this.radioButtonProduct = new System.Windows.Forms.RadioButton();
            this.radioButtonDiscount = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.roundPanelFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.On_Click_ButtonOK);
            // 
            // ProductDetails
            // 
            productData1.Description = "";
            productData1.DiscountType = DalnoTra.ProductData.T_DISCOUNT.PERCENTAGE;
            productData1.ItemCode = "";
            productData1.ItemKind = DalnoTra.ProductData.T_ITEM_KIND.Product;
            productData1.UnitPrice = new decimal(1);
            productData1.VATRate = null;
            this.ProductDetails.Data = productData1;
            resources.ApplyResources(this.ProductDetails, "ProductDetails");
            this.ProductDetails.Name = "ProductDetails";
            this.ProductDetails.Updated = false;
            // 
            // roundPanelFilter
            // 
            this.roundPanelFilter.BackColor = System.Drawing.Color.Transparent;
            this.roundPanelFilter.BorderColor = System.Drawing.Color.FromArgb(141, 178, 227);
            this.roundPanelFilter.BorderWidth = 1;
            this.roundPanelFilter.Controls.Add(this.label1);
            this.roundPanelFilter.Controls.Add(this.radioButtonDiscount);
            this.roundPanelFilter.Controls.Add(this.radioButtonProduct);
            this.roundPanelFilter.FillColor = System.Drawing.Color.White;
            resources.ApplyResources(this.roundPanelFilter, "roundPanelFilter");
            this.roundPanelFilter.Name = "roundPanelFilter";
            this.roundPanelFilter.Radius = 3;
            this.roundPanelFilter.RoundBottom = true;
            this.roundPanelFilter.Shadow = false;
            this.roundPanelFilter.ShadowColor = System.Drawing.Color.Black;
            this.roundPanelFilter.ShadowWidth = 10;
            // 
            // radioButtonProduct
            // 
            resources.ApplyResources(this.radioButtonProduct, "radioButtonProduct");
            this.radioButtonProduct.Name = "radioButtonProduct";
            this.radioButtonProduct.TabStop = true;
            this.radioButtonProduct.UseVisualStyleBackColor = true;
            this.radioButtonProduct.CheckedChanged += new System.EventHandler(this.On_Click_RadioButtonProduct);
            // 
            // radioButtonDiscount
            // 
            resources.ApplyResources(this.radioButtonDiscount, "radioButtonDiscount");
            this.radioButtonDiscount.Name = "radioButtonDiscount";
            this.radioButtonDiscount.TabStop = true;
            this.radioButtonDiscount.UseVisualStyleBackColor = true;
            this.radioButtonDiscount.CheckedChanged += new System.EventHandler(this.On_Click_RadioButtonDiscount);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // ProductEditForm
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.roundPanelFilter);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.ProductDetails);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProductEditForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.On_Load_Form);
            this.Enter += new System.EventHandler(this.ProductEditSuppData_Enter);
            this.roundPanelFilter.ResumeLayout(false);
            this.roundPanelFilter.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
