namespace DalnoTra
{
    partial class ProductEditControl
    {
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductEditControl));
            CVATRate cvatRate1 = new CVATRate();
            this._editItemCode = new System.Windows.Forms.TextBox();
            this._editDescription = new System.Windows.Forms.TextBox();
            this._labelName = new System.Windows.Forms.Label();
            this._labelDescriptionTitle = new System.Windows.Forms.Label();
            this._labelAmountTitle = new System.Windows.Forms.Label();
            this._labelVATRateTitle = new System.Windows.Forms.Label();
            this._radioButtonDiscountAmount = new System.Windows.Forms.RadioButton();
            this._radioButtonDiscountPercent = new System.Windows.Forms.RadioButton();
            this._superTooltip = new C1.Win.C1SuperTooltip.C1SuperTooltip(this.components);
            this._pictureBoxProduct = new System.Windows.Forms.PictureBox();
            this._pictureBoxDiscount = new System.Windows.Forms.PictureBox();
            this._pictureBox1 = new System.Windows.Forms.PictureBox();
            this._pictureBox2 = new System.Windows.Forms.PictureBox();
            this._editDiscount = new CNumericTextBoxWithDecimalPlaces();
            this._vatRateControl = new VATRateSelectorControl();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBoxProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBoxDiscount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // _editItemCode
            // 
            this._editItemCode.Location = new System.Drawing.Point(3, 16);
            this._editItemCode.MaxLength = 250;
            this._editItemCode.Name = "textBoxItemCode";
            this._editItemCode.Size = new System.Drawing.Size(227, 21);
            this._editItemCode.TabIndex = 0;
            this._editItemCode.TextChanged += new System.EventHandler(this.ProductDataChanged);
            this._editItemCode.Validating += new System.ComponentModel.CancelEventHandler(this.OnValidatingItemCode);
            // 
            // _editDescription
            // 
            this._editDescription.AcceptsReturn = true;
            this._editDescription.Location = new System.Drawing.Point(3, 56);
            this._editDescription.Multiline = true;
            this._editDescription.Name = "textBoxDescription";
            this._editDescription.Size = new System.Drawing.Size(289, 60);
            this._editDescription.TabIndex = 1;
            this._editDescription.TextChanged += new System.EventHandler(this.ProductDataChanged);
            // 
            // _labelName
            // 
            this._labelName.AutoSize = true;
            this._labelName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelName.Location = new System.Drawing.Point(3, 0);
            this._labelName.Name = "labelName";
            this._labelName.Size = new System.Drawing.Size(42, 13);
            this._labelName.TabIndex = 11;
            this._labelName.Text = "Name:";
            // 
            // _labelDescriptionTitle
            // 
            this._labelDescriptionTitle.AutoSize = true;
            this._labelDescriptionTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelDescriptionTitle.Location = new System.Drawing.Point(3, 40);
            this._labelDescriptionTitle.Name = "labelDescriptionTitle";
            this._labelDescriptionTitle.Size = new System.Drawing.Size(74, 13);
            this._labelDescriptionTitle.TabIndex = 12;
            this._labelDescriptionTitle.Text = "Description:";
            // 
            // _labelAmountTitle
            // 
            this._labelAmountTitle.AutoSize = true;
            this._labelAmountTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelAmountTitle.Location = new System.Drawing.Point(305, 0);
            this._labelAmountTitle.Name = "labelAmountTitle";
            this._labelAmountTitle.Size = new System.Drawing.Size(67, 13);
            this._labelAmountTitle.TabIndex = 13;
            this._labelAmountTitle.Text = "Price Each:";
            // 
            // _labelVATRateTitle
            // 
            this._labelVATRateTitle.AutoSize = true;
            this._labelVATRateTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelVATRateTitle.Location = new System.Drawing.Point(305, 41);
            this._labelVATRateTitle.Name = "labelVATRateTitle";
            this._labelVATRateTitle.Size = new System.Drawing.Size(62, 13);
            this._labelVATRateTitle.TabIndex = 14;
            this._labelVATRateTitle.Text = "VAT Rate:";
            // 
            // _radioButtonDiscountAmount
            // 
            this._radioButtonDiscountAmount.AutoSize = true;
            this._radioButtonDiscountAmount.Location = new System.Drawing.Point(446, 17);
            this._radioButtonDiscountAmount.Name = "radioButtonAmount";
            this._radioButtonDiscountAmount.Size = new System.Drawing.Size(31, 17);
            this._radioButtonDiscountAmount.TabIndex = 16;
            this._radioButtonDiscountAmount.TabStop = true;
            this._radioButtonDiscountAmount.Text = "£";
            this._radioButtonDiscountAmount.UseVisualStyleBackColor = true;
            this._radioButtonDiscountAmount.CheckedChanged += new System.EventHandler(this.OnCheckedChangedRadioButtonDiscountAmount);
            // 
            // _radioButtonDiscountPercent
            // 
            this._radioButtonDiscountPercent.AutoSize = true;
            this._radioButtonDiscountPercent.Location = new System.Drawing.Point(404, 17);
            this._radioButtonDiscountPercent.Name = "radioButtonPercent";
            this._radioButtonDiscountPercent.Size = new System.Drawing.Size(36, 17);
            this._radioButtonDiscountPercent.TabIndex = 15;
            this._radioButtonDiscountPercent.TabStop = true;
            this._radioButtonDiscountPercent.Text = "%";
            this._radioButtonDiscountPercent.UseVisualStyleBackColor = true;
            this._radioButtonDiscountPercent.CheckedChanged += new System.EventHandler(this.OnCheckedChangedRadioButtonDiscountPercent);
            // 
            // _superTooltip
            // 
            this._superTooltip.AutoPopDelay = 10000;
            this._superTooltip.Font = new System.Drawing.Font("Tahoma", 8F);
            this._superTooltip.IsBalloon = true;
            // 
            // _pictureBoxProduct
            // 
            this._pictureBoxProduct.Image = global::DalnoTra.Properties.Resources.info_16;
            this._pictureBoxProduct.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._pictureBoxProduct.Location = new System.Drawing.Point(515, 3);
            this._pictureBoxProduct.Name = "pictureBoxProduct";
            this._pictureBoxProduct.Size = new System.Drawing.Size(21, 22);
            this._pictureBoxProduct.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pictureBoxProduct.TabIndex = 110;
            this._pictureBoxProduct.TabStop = false;
            this._superTooltip.SetToolTip(this._pictureBoxProduct, resources.GetString("pictureBoxProduct.ToolTip"));
            // 
            // _pictureBoxDiscount
            // 
            this._pictureBoxDiscount.Image = global::DalnoTra.Properties.Resources.info_16;
            this._pictureBoxDiscount.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._pictureBoxDiscount.Location = new System.Drawing.Point(515, 31);
            this._pictureBoxDiscount.Name = "pictureBoxDiscount";
            this._pictureBoxDiscount.Size = new System.Drawing.Size(21, 22);
            this._pictureBoxDiscount.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pictureBoxDiscount.TabIndex = 109;
            this._pictureBoxDiscount.TabStop = false;
            this._superTooltip.SetToolTip(this._pictureBoxDiscount, resources.GetString("pictureBoxDiscount.ToolTip"));
            // 
            // _pictureBox1
            // 
            this._pictureBox1.Image = global::DalnoTra.Properties.Resources.info_16;
            this._pictureBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._pictureBox1.Location = new System.Drawing.Point(236, 16);
            this._pictureBox1.Name = "pictureBox1";
            this._pictureBox1.Size = new System.Drawing.Size(21, 22);
            this._pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pictureBox1.TabIndex = 111;
            this._pictureBox1.TabStop = false;
            this._superTooltip.SetToolTip(this._pictureBox1, resources.GetString("pictureBox1.ToolTip"));
            // 
            // _pictureBox2
            // 
            this._pictureBox2.Image = global::DalnoTra.Properties.Resources.info_16;
            this._pictureBox2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._pictureBox2.Location = new System.Drawing.Point(298, 93);
            this._pictureBox2.Name = "pictureBox2";
            this._pictureBox2.Size = new System.Drawing.Size(21, 22);
            this._pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pictureBox2.TabIndex = 112;
            this._pictureBox2.TabStop = false;
            this._superTooltip.SetToolTip(this._pictureBox2, resources.GetString("pictureBox2.ToolTip"));
            // 
            // _editDiscount
            // 
            this._editDiscount.AllowPercentages = false;
            this._editDiscount.DecimalPlaces = 5;
            this._editDiscount.DefaultValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._editDiscount.DesiredMinDPs = 2;
            this._editDiscount.InnerBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._editDiscount.Location = new System.Drawing.Point(305, 16);
            this._editDiscount.Margin = new System.Windows.Forms.Padding(0);
            this._editDiscount.MaxValue = 1000000000D;
            this._editDiscount.MinimumSize = new System.Drawing.Size(96, 0);
            this._editDiscount.MinValue = 0D;
            this._editDiscount.Name = "textBoxUnitPrice";
            this._editDiscount.ReadOnly = false;
            this._editDiscount.Signed = false;
            this._editDiscount.Size = new System.Drawing.Size(96, 21);
            this._editDiscount.TabIndex = 2;
            this._editDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this._editDiscount.TheBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._editDiscount.Value = "1.00";
            this._editDiscount.ValueAsNumber = new decimal(new int[] {
            100,
            0,
            0,
            131072});
            this._editDiscount.ValueChanged += new CNumericTextBoxWithDecimalPlaces.ValueChangedEventHandler(this.UnitPriceValueChanged);
            this._editDiscount.Validating += new System.ComponentModel.CancelEventHandler(this.OnValidatingDiscount);
            // 
            // _vatRateControl
            // 
            this._vatRateControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._vatRateControl.Location = new System.Drawing.Point(305, 57);
            this._vatRateControl.Margin = new System.Windows.Forms.Padding(0);
            this._vatRateControl.Name = "VATRateControl";
            this._vatRateControl.Size = new System.Drawing.Size(231, 21);
            this._vatRateControl.TabIndex = 3;
            cvatRate1.VATRateValue = new decimal(new int[] {
            0,
            0,
            0,
            65536});
            this._vatRateControl.Value = cvatRate1;
            this._vatRateControl.VATRateSelected += new VATRateSelectorControl.VATRateSelectedHandler(this.VATRateChanged);
            // 
            // ProductEditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._pictureBox2);
            this.Controls.Add(this._pictureBox1);
            this.Controls.Add(this._pictureBoxProduct);
            this.Controls.Add(this._pictureBoxDiscount);
            this.Controls.Add(this._radioButtonDiscountAmount);
            this.Controls.Add(this._radioButtonDiscountPercent);
            this.Controls.Add(this._labelVATRateTitle);
            this.Controls.Add(this._labelAmountTitle);
            this.Controls.Add(this._labelDescriptionTitle);
            this.Controls.Add(this._labelName);
            this.Controls.Add(this._editDescription);
            this.Controls.Add(this._editItemCode);
            this.Controls.Add(this._editDiscount);
            this.Controls.Add(this._vatRateControl);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ProductEditControl";
            this.Size = new System.Drawing.Size(547, 118);
            this.Load += new System.EventHandler(this.OnLoadControl);
            ((System.ComponentModel.ISupportInitialize)(this._pictureBoxProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBoxDiscount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
