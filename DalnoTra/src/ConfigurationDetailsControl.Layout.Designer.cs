using System.Windows.Forms;

namespace DalnoTra
{
    public partial class ConfigurationDetailsControl : UserControl
    {
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationDetailsControl));
            this._imageList1 = new System.Windows.Forms.ImageList(this.components);
            this._tabPage5 = new System.Windows.Forms.TabPage();
            this._tabPage3 = new System.Windows.Forms.TabPage();
            this._dataListView = new SimpleDataListView();
            this._c1SuperTooltip1 = new C1.Win.C1SuperTooltip.C1SuperTooltip(this.components);
            this._pictureBox11 = new System.Windows.Forms.PictureBox();
            this._pictureBox7 = new System.Windows.Forms.PictureBox();
            this._pictureBox5 = new System.Windows.Forms.PictureBox();
            this._pictureBox2 = new System.Windows.Forms.PictureBox();
            this._pictureBox1 = new System.Windows.Forms.PictureBox();
            this._pictureBoxPreviewTypesHelp = new System.Windows.Forms.PictureBox();
            this._pictureBox3 = new System.Windows.Forms.PictureBox();
            this._pictureBox4 = new System.Windows.Forms.PictureBox();
            this._pictureBox9 = new System.Windows.Forms.PictureBox();
            this._pictureBox8 = new System.Windows.Forms.PictureBox();
            this._pictureBox10 = new System.Windows.Forms.PictureBox();
            this._pictureBox6 = new System.Windows.Forms.PictureBox();
            this._pictureBox12 = new System.Windows.Forms.PictureBox();
            this._tabControlConfiguration = new FlatTabControl();
            this._tabPageBusinessDetails = new System.Windows.Forms.TabPage();
            this._titledPanelTaxInclusive = new TaskPanelLibrary.TitledPanel2();
            this._checkBoxTaxInclusive = new System.Windows.Forms.CheckBox();
            this._titledPanel212 = new TaskPanelLibrary.TitledPanel2();
            this._textBoxTaxName = new System.Windows.Forms.TextBox();
            this._titledPanel28 = new TaskPanelLibrary.TitledPanel2();
            this._currencyControl = new CurrencyControl();
            this._titledPanel25 = new TaskPanelLibrary.TitledPanel2();
            this._CCompanyControl = new CCompanyControl();
            this._titledPanel24 = new TaskPanelLibrary.TitledPanel2();
            this._textBoxComments = new MultiLineTextEditControl();
            this._tabPageInvoiceSetup = new System.Windows.Forms.TabPage();
            this._splitContainerInvoiceSetup = new System.Windows.Forms.SplitContainer();
            this._flatTabControl1 = new FlatTabControl();
            this._tabPage1 = new System.Windows.Forms.TabPage();
            this._quickTemplateSelectorControl = new QuickTemplateSelectorControl();
            this._tabPageOptions = new System.Windows.Forms.TabPage();
            this._allTemplateOptionsControl = new AllTemplateOptionsControl();
            this._titledPanel22 = new TaskPanelLibrary.TitledPanel2();
            this._flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this._label1 = new System.Windows.Forms.Label();
            this._templateOptionsControl = new TemplateOptionsControl();
            this._titledPanel23 = new TaskPanelLibrary.TitledPanel2();
            this._radioButtonDeliveryNote = new System.Windows.Forms.RadioButton();
            this._radioButtonInvoice = new System.Windows.Forms.RadioButton();
            this._buttonPrintPreview = new System.Windows.Forms.Button();
            this._radioButtonQuote = new System.Windows.Forms.RadioButton();
            this._radioButtonFullyPaid = new System.Windows.Forms.RadioButton();
            this._radioButtonStatement = new System.Windows.Forms.RadioButton();
            this._radioButtonCreditNote = new System.Windows.Forms.RadioButton();
            this._radioButtonReminder = new System.Windows.Forms.RadioButton();
            this._InvoicePreviewControl = new InvoicePreviewControl();
            this._tabPagePaymentTerms = new System.Windows.Forms.TabPage();
            this._titledPanel26 = new TaskPanelLibrary.TitledPanel2();
            this._PaymentTermsControl = new PaymentTermsControl();
            this._tabPageVATRates = new System.Windows.Forms.TabPage();
            this._buttonTaxWizard = new System.Windows.Forms.Button();
            this._titledPanelVATRates = new TaskPanelLibrary.TitledPanel2();
            this._VatRates = new VATRatesControl();
            this._tabPageEmail = new System.Windows.Forms.TabPage();
            this._buttonEmailOptions = new System.Windows.Forms.Button();
            this._buttonEmailTemplates = new System.Windows.Forms.Button();
            this._tabPageHouseKeeping = new System.Windows.Forms.TabPage();
            this._buttonEditLists = new System.Windows.Forms.Button();
            this._buttonVerify = new System.Windows.Forms.Button();
            this._tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBoxPreviewTypesHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox12)).BeginInit();
            this._tabControlConfiguration.SuspendLayout();
            this._tabPageBusinessDetails.SuspendLayout();
            this._titledPanelTaxInclusive.SuspendLayout();
            this._titledPanel212.SuspendLayout();
            this._titledPanel28.SuspendLayout();
            this._titledPanel25.SuspendLayout();
            this._titledPanel24.SuspendLayout();
            this._tabPageInvoiceSetup.SuspendLayout();
            this._splitContainerInvoiceSetup.Panel1.SuspendLayout();
            this._splitContainerInvoiceSetup.Panel2.SuspendLayout();
            this._splitContainerInvoiceSetup.SuspendLayout();
            this._flatTabControl1.SuspendLayout();
            this._tabPage1.SuspendLayout();
            this._tabPageOptions.SuspendLayout();
            this._titledPanel22.SuspendLayout();
            this._flowLayoutPanel1.SuspendLayout();
            this._titledPanel23.SuspendLayout();
            this._tabPagePaymentTerms.SuspendLayout();
            this._titledPanel26.SuspendLayout();
            this._tabPageVATRates.SuspendLayout();
            this._titledPanelVATRates.SuspendLayout();
            this._tabPageEmail.SuspendLayout();
            this._tabPageHouseKeeping.SuspendLayout();
            this.SuspendLayout();
            // 
            // _imageList1
            // 
            this._imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this._imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this._imageList1.Images.SetKeyName(0, "company_16_hot.png");
            this._imageList1.Images.SetKeyName(1, "invoice_16_hot.png");
            this._imageList1.Images.SetKeyName(2, "coin_16_hot.png");
            this._imageList1.Images.SetKeyName(3, "refund_16_hot.png");
            this._imageList1.Images.SetKeyName(4, "taxes_16_hot.png");
            this._imageList1.Images.SetKeyName(5, "watchman_16_hot.png");
            // 
            // _tabPage5
            // 
            this._tabPage5.Location = new System.Drawing.Point(0, 0);
            this._tabPage5.Name = "tabPage5";
            this._tabPage5.Size = new System.Drawing.Size(200, 100);
            this._tabPage5.TabIndex = 0;
            this._tabPage5.Text = "VAT Rates";
            this._tabPage5.UseVisualStyleBackColor = true;
            // 
            // _tabPage3
            // 
            this._tabPage3.BackColor = System.Drawing.SystemColors.Control;
            this._tabPage3.Controls.Add(this._dataListView);
            this._tabPage3.Location = new System.Drawing.Point(4, 25);
            this._tabPage3.Name = "tabPage3";
            this._tabPage3.Size = new System.Drawing.Size(867, 371);
            this._tabPage3.TabIndex = 0;
            this._tabPage3.Text = "Products";
            // 
            // _dataListView
            // 
            this._dataListView.AutoGenerateColumns = false;
            this._dataListView.BackColor = System.Drawing.Color.White;
            this._dataListView.CellEditUseWholeCell = false;
            this._dataListView.Font = new System.Drawing.Font("Tahoma", 9F);
            this._dataListView.Location = new System.Drawing.Point(4, 3);
            this._dataListView.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this._dataListView.Name = "DataListView";
            this._dataListView.SelectedIndex = -1;
            this._dataListView.Size = new System.Drawing.Size(859, 367);
            this._dataListView.TabIndex = 0;
            // 
            // _c1SuperTooltip1
            // 
            this._c1SuperTooltip1.AutoPopDelay = 10000;
            this._c1SuperTooltip1.Font = new System.Drawing.Font("Tahoma", 8F);
            this._c1SuperTooltip1.IsBalloon = true;
            // 
            // _pictureBox11
            // 
            this._pictureBox11.Image = global::DalnoTra.Properties.Resources.help_16;
            this._pictureBox11.Location = new System.Drawing.Point(206, 3);
            this._pictureBox11.Name = "pictureBox11";
            this._pictureBox11.Size = new System.Drawing.Size(21, 22);
            this._pictureBox11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pictureBox11.TabIndex = 106;
            this._pictureBox11.TabStop = false;
            this._c1SuperTooltip1.SetToolTip(this._pictureBox11, resources.GetString("pictureBox11.ToolTip"));
            // 
            // _pictureBox7
            // 
            this._pictureBox7.Image = global::DalnoTra.Properties.Resources.help_16;
            this._pictureBox7.Location = new System.Drawing.Point(206, 3);
            this._pictureBox7.Name = "pictureBox7";
            this._pictureBox7.Size = new System.Drawing.Size(21, 22);
            this._pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pictureBox7.TabIndex = 106;
            this._pictureBox7.TabStop = false;
            this._c1SuperTooltip1.SetToolTip(this._pictureBox7, resources.GetString("pictureBox7.ToolTip"));
            // 
            // _pictureBox5
            // 
            this._pictureBox5.Image = global::DalnoTra.Properties.Resources.help_16;
            this._pictureBox5.Location = new System.Drawing.Point(206, 3);
            this._pictureBox5.Name = "pictureBox5";
            this._pictureBox5.Size = new System.Drawing.Size(21, 22);
            this._pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pictureBox5.TabIndex = 106;
            this._pictureBox5.TabStop = false;
            this._c1SuperTooltip1.SetToolTip(this._pictureBox5, resources.GetString("pictureBox5.ToolTip"));
            // 
            // _pictureBox2
            // 
            this._pictureBox2.Image = global::DalnoTra.Properties.Resources.help_16;
            this._pictureBox2.Location = new System.Drawing.Point(357, 3);
            this._pictureBox2.Name = "pictureBox2";
            this._pictureBox2.Size = new System.Drawing.Size(21, 22);
            this._pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pictureBox2.TabIndex = 106;
            this._pictureBox2.TabStop = false;
            this._c1SuperTooltip1.SetToolTip(this._pictureBox2, resources.GetString("pictureBox2.ToolTip"));
            // 
            // _pictureBox1
            // 
            this._pictureBox1.Image = global::DalnoTra.Properties.Resources.help_16;
            this._pictureBox1.Location = new System.Drawing.Point(705, 2);
            this._pictureBox1.Name = "pictureBox1";
            this._pictureBox1.Size = new System.Drawing.Size(21, 22);
            this._pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pictureBox1.TabIndex = 106;
            this._pictureBox1.TabStop = false;
            this._c1SuperTooltip1.SetToolTip(this._pictureBox1, resources.GetString("pictureBox1.ToolTip"));
            // 
            // _pictureBoxPreviewTypesHelp
            // 
            this._pictureBoxPreviewTypesHelp.Image = global::DalnoTra.Properties.Resources.help_16;
            this._pictureBoxPreviewTypesHelp.Location = new System.Drawing.Point(377, 3);
            this._pictureBoxPreviewTypesHelp.Name = "pictureBoxPreviewTypesHelp";
            this._pictureBoxPreviewTypesHelp.Size = new System.Drawing.Size(21, 22);
            this._pictureBoxPreviewTypesHelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pictureBoxPreviewTypesHelp.TabIndex = 106;
            this._pictureBoxPreviewTypesHelp.TabStop = false;
            this._c1SuperTooltip1.SetToolTip(this._pictureBoxPreviewTypesHelp, resources.GetString("pictureBoxPreviewTypesHelp.ToolTip"));
            // 
            // _pictureBox3
            // 
            this._pictureBox3.Image = global::DalnoTra.Properties.Resources.help_16;
            this._pictureBox3.Location = new System.Drawing.Point(309, 3);
            this._pictureBox3.Name = "pictureBox3";
            this._pictureBox3.Size = new System.Drawing.Size(21, 22);
            this._pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pictureBox3.TabIndex = 106;
            this._pictureBox3.TabStop = false;
            this._c1SuperTooltip1.SetToolTip(this._pictureBox3, resources.GetString("pictureBox3.ToolTip"));
            // 
            // _pictureBox4
            // 
            this._pictureBox4.Image = global::DalnoTra.Properties.Resources.help_16;
            this._pictureBox4.Location = new System.Drawing.Point(249, 3);
            this._pictureBox4.Name = "pictureBox4";
            this._pictureBox4.Size = new System.Drawing.Size(21, 22);
            this._pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pictureBox4.TabIndex = 106;
            this._pictureBox4.TabStop = false;
            this._c1SuperTooltip1.SetToolTip(this._pictureBox4, resources.GetString("pictureBox4.ToolTip"));
            // 
            // _pictureBox9
            // 
            this._pictureBox9.Image = global::DalnoTra.Properties.Resources.help_16;
            this._pictureBox9.Location = new System.Drawing.Point(13, 54);
            this._pictureBox9.Name = "pictureBox9";
            this._pictureBox9.Size = new System.Drawing.Size(21, 22);
            this._pictureBox9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pictureBox9.TabIndex = 108;
            this._pictureBox9.TabStop = false;
            this._c1SuperTooltip1.SetToolTip(this._pictureBox9, resources.GetString("pictureBox9.ToolTip"));
            // 
            // _pictureBox8
            // 
            this._pictureBox8.Image = global::DalnoTra.Properties.Resources.help_16;
            this._pictureBox8.Location = new System.Drawing.Point(13, 19);
            this._pictureBox8.Name = "pictureBox8";
            this._pictureBox8.Size = new System.Drawing.Size(21, 22);
            this._pictureBox8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pictureBox8.TabIndex = 106;
            this._pictureBox8.TabStop = false;
            this._c1SuperTooltip1.SetToolTip(this._pictureBox8, resources.GetString("pictureBox8.ToolTip"));
            // 
            // _pictureBox10
            // 
            this._pictureBox10.Image = global::DalnoTra.Properties.Resources.help_16;
            this._pictureBox10.Location = new System.Drawing.Point(13, 54);
            this._pictureBox10.Name = "pictureBox10";
            this._pictureBox10.Size = new System.Drawing.Size(21, 22);
            this._pictureBox10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pictureBox10.TabIndex = 109;
            this._pictureBox10.TabStop = false;
            this._c1SuperTooltip1.SetToolTip(this._pictureBox10, resources.GetString("pictureBox10.ToolTip"));
            // 
            // _pictureBox6
            // 
            this._pictureBox6.Image = global::DalnoTra.Properties.Resources.help_16;
            this._pictureBox6.Location = new System.Drawing.Point(13, 19);
            this._pictureBox6.Name = "pictureBox6";
            this._pictureBox6.Size = new System.Drawing.Size(21, 22);
            this._pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pictureBox6.TabIndex = 106;
            this._pictureBox6.TabStop = false;
            this._c1SuperTooltip1.SetToolTip(this._pictureBox6, resources.GetString("pictureBox6.ToolTip"));
            // 
            // _pictureBox12
            // 
            this._pictureBox12.Image = global::DalnoTra.Properties.Resources.help_16;
            this._pictureBox12.Location = new System.Drawing.Point(525, 11);
            this._pictureBox12.Name = "pictureBox12";
            this._pictureBox12.Size = new System.Drawing.Size(21, 22);
            this._pictureBox12.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pictureBox12.TabIndex = 116;
            this._pictureBox12.TabStop = false;
            this._c1SuperTooltip1.SetToolTip(this._pictureBox12, resources.GetString("pictureBox12.ToolTip"));
            // 
            // _tabControlConfiguration
            // 
            this._tabControlConfiguration.Controls.Add(this._tabPageBusinessDetails);
            this._tabControlConfiguration.Controls.Add(this._tabPageInvoiceSetup);
            this._tabControlConfiguration.Controls.Add(this._tabPagePaymentTerms);
            this._tabControlConfiguration.Controls.Add(this._tabPageVATRates);
            this._tabControlConfiguration.Controls.Add(this._tabPageEmail);
            this._tabControlConfiguration.Controls.Add(this._tabPageHouseKeeping);
            this._tabControlConfiguration.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tabControlConfiguration.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tabControlConfiguration.ImageList = this._imageList1;
            this._tabControlConfiguration.Location = new System.Drawing.Point(0, 0);
            this._tabControlConfiguration.HighlightColor = System.Drawing.Color.FromArgb(136, 170, 215);
            this._tabControlConfiguration.Name = "tabControlConfiguration";
            this._tabControlConfiguration.SelectedIndex = 0;
            this._tabControlConfiguration.Size = new System.Drawing.Size(834, 591);
            this._tabControlConfiguration.TabIndex = 0;
            this._tabControlConfiguration.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this._tabControlConfiguration_Selecting);
            this._tabControlConfiguration.SelectedIndexChanged += new System.EventHandler(this._tabControlConfiguration_SelectedIndexChanged);
            // 
            // _tabPageBusinessDetails
            // 
            this._tabPageBusinessDetails.BackColor = System.Drawing.Color.FromArgb(212, 228, 243);
            this._tabPageBusinessDetails.Controls.Add(this._titledPanelTaxInclusive);
            this._tabPageBusinessDetails.Controls.Add(this._titledPanel212);
            this._tabPageBusinessDetails.Controls.Add(this._titledPanel28);
            this._tabPageBusinessDetails.Controls.Add(this._titledPanel25);
            this._tabPageBusinessDetails.Controls.Add(this._titledPanel24);
            this._tabPageBusinessDetails.Location = new System.Drawing.Point(4, 25);
            this._tabPageBusinessDetails.Name = "tabPageBusinessDetails";
            this._tabPageBusinessDetails.Size = new System.Drawing.Size(826, 562);
            this._tabPageBusinessDetails.TabIndex = 0;
            this._tabPageBusinessDetails.Text = "Business Details";
            // 
            // _titledPanelTaxInclusive
            // 
            this._titledPanelTaxInclusive.BackColor = System.Drawing.Color.Transparent;
            this._titledPanelTaxInclusive.BorderColor = System.Drawing.Color.FromArgb(141, 178, 227);
            this._titledPanelTaxInclusive.BorderWidth = 1;
            this._titledPanelTaxInclusive.Controls.Add(this._checkBoxTaxInclusive);
            this._titledPanelTaxInclusive.Controls.Add(this._pictureBox11);
            this._titledPanelTaxInclusive.GradientEndColor = System.Drawing.Color.White;
            this._titledPanelTaxInclusive.GradientStartColor = System.Drawing.Color.AliceBlue;
            this._titledPanelTaxInclusive.HasBorder = true;
            this._titledPanelTaxInclusive.HighlightFocus = 0.5F;
            this._titledPanelTaxInclusive.HighlightScale = 0.5F;
            this._titledPanelTaxInclusive.Image = null;
            this._titledPanelTaxInclusive.Location = new System.Drawing.Point(403, 252);
            this._titledPanelTaxInclusive.Name = "titledPanelTaxInclusive";
            this._titledPanelTaxInclusive.Padding = new System.Windows.Forms.Padding(0, 30, 0, 0);
            this._titledPanelTaxInclusive.Radius = 5;
            this._titledPanelTaxInclusive.RoundBottom = false;
            this._titledPanelTaxInclusive.RoundTop = true;
            this._titledPanelTaxInclusive.ShowShadow = true;
            this._titledPanelTaxInclusive.Size = new System.Drawing.Size(233, 64);
            this._titledPanelTaxInclusive.TabIndex = 118;
            this._titledPanelTaxInclusive.Title = "Tax Inclusive Prices";
            this._titledPanelTaxInclusive.TitleCentered = false;
            this._titledPanelTaxInclusive.TitleFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._titledPanelTaxInclusive.TitleGradientColor = System.Drawing.Color.AliceBlue;
            this._titledPanelTaxInclusive.TitleGradientFactor = 0.75D;
            this._titledPanelTaxInclusive.TitleImage = null;
            this._titledPanelTaxInclusive.TitleLabelColor = System.Drawing.Color.Black;
            this._titledPanelTaxInclusive.TitleShadowColor = System.Drawing.Color.AliceBlue;
            this._titledPanelTaxInclusive.TitleSize = 25;
            // 
            // _checkBoxTaxInclusive
            // 
            this._checkBoxTaxInclusive.AutoSize = true;
            this._checkBoxTaxInclusive.Location = new System.Drawing.Point(9, 34);
            this._checkBoxTaxInclusive.Name = "checkBoxTaxInclusive";
            this._checkBoxTaxInclusive.Size = new System.Drawing.Size(120, 17);
            this._checkBoxTaxInclusive.TabIndex = 107;
            this._checkBoxTaxInclusive.Text = "Tax Inclusive Prices";
            this._checkBoxTaxInclusive.UseVisualStyleBackColor = true;
            // 
            // _titledPanel212
            // 
            this._titledPanel212.BackColor = System.Drawing.Color.Transparent;
            this._titledPanel212.BorderColor = System.Drawing.Color.FromArgb(141, 178, 227);
            this._titledPanel212.BorderWidth = 1;
            this._titledPanel212.Controls.Add(this._textBoxTaxName);
            this._titledPanel212.Controls.Add(this._pictureBox7);
            this._titledPanel212.GradientEndColor = System.Drawing.Color.White;
            this._titledPanel212.GradientStartColor = System.Drawing.Color.AliceBlue;
            this._titledPanel212.HasBorder = true;
            this._titledPanel212.HighlightFocus = 0.5F;
            this._titledPanel212.HighlightScale = 0.5F;
            this._titledPanel212.Image = null;
            this._titledPanel212.Location = new System.Drawing.Point(403, 182);
            this._titledPanel212.Name = "titledPanel212";
            this._titledPanel212.Padding = new System.Windows.Forms.Padding(0, 30, 0, 0);
            this._titledPanel212.Radius = 5;
            this._titledPanel212.RoundBottom = false;
            this._titledPanel212.RoundTop = true;
            this._titledPanel212.ShowShadow = true;
            this._titledPanel212.Size = new System.Drawing.Size(233, 64);
            this._titledPanel212.TabIndex = 117;
            this._titledPanel212.Title = "Choose Tax Name";
            this._titledPanel212.TitleCentered = false;
            this._titledPanel212.TitleFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._titledPanel212.TitleGradientColor = System.Drawing.Color.AliceBlue;
            this._titledPanel212.TitleGradientFactor = 0.75D;
            this._titledPanel212.TitleImage = null;
            this._titledPanel212.TitleLabelColor = System.Drawing.Color.Black;
            this._titledPanel212.TitleShadowColor = System.Drawing.Color.AliceBlue;
            this._titledPanel212.TitleSize = 25;
            // 
            // _textBoxTaxName
            // 
            this._textBoxTaxName.Location = new System.Drawing.Point(9, 33);
            this._textBoxTaxName.MaxLength = 50;
            this._textBoxTaxName.Name = "textBoxTaxName";
            this._textBoxTaxName.Size = new System.Drawing.Size(77, 21);
            this._textBoxTaxName.TabIndex = 107;
            // 
            // _titledPanel28
            // 
            this._titledPanel28.BackColor = System.Drawing.Color.Transparent;
            this._titledPanel28.BorderColor = System.Drawing.Color.FromArgb(141, 178, 227);
            this._titledPanel28.BorderWidth = 1;
            this._titledPanel28.Controls.Add(this._currencyControl);
            this._titledPanel28.Controls.Add(this._pictureBox5);
            this._titledPanel28.GradientEndColor = System.Drawing.Color.White;
            this._titledPanel28.GradientStartColor = System.Drawing.Color.AliceBlue;
            this._titledPanel28.HasBorder = true;
            this._titledPanel28.HighlightFocus = 0.5F;
            this._titledPanel28.HighlightScale = 0.5F;
            this._titledPanel28.Image = null;
            this._titledPanel28.Location = new System.Drawing.Point(403, 11);
            this._titledPanel28.Name = "titledPanel28";
            this._titledPanel28.Padding = new System.Windows.Forms.Padding(0, 30, 0, 0);
            this._titledPanel28.Radius = 5;
            this._titledPanel28.RoundBottom = false;
            this._titledPanel28.RoundTop = true;
            this._titledPanel28.ShowShadow = true;
            this._titledPanel28.Size = new System.Drawing.Size(233, 165);
            this._titledPanel28.TabIndex = 116;
            this._titledPanel28.Title = "Choose a Currency";
            this._titledPanel28.TitleCentered = false;
            this._titledPanel28.TitleFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._titledPanel28.TitleGradientColor = System.Drawing.Color.AliceBlue;
            this._titledPanel28.TitleGradientFactor = 0.75D;
            this._titledPanel28.TitleImage = null;
            this._titledPanel28.TitleLabelColor = System.Drawing.Color.Black;
            this._titledPanel28.TitleShadowColor = System.Drawing.Color.AliceBlue;
            this._titledPanel28.TitleSize = 25;
            // 
            // _currencyControl
            // 
            this._currencyControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._currencyControl.Location = new System.Drawing.Point(9, 33);
            this._currencyControl.Name = "currencyControl";
            this._currencyControl.Size = new System.Drawing.Size(122, 101);
            this._currencyControl.TabIndex = 107;
            // 
            // _titledPanel25
            // 
            this._titledPanel25.BackColor = System.Drawing.Color.Transparent;
            this._titledPanel25.BorderColor = System.Drawing.Color.FromArgb(141, 178, 227);
            this._titledPanel25.BorderWidth = 1;
            this._titledPanel25.Controls.Add(this._CCompanyControl);
            this._titledPanel25.Controls.Add(this._pictureBox2);
            this._titledPanel25.GradientEndColor = System.Drawing.Color.White;
            this._titledPanel25.GradientStartColor = System.Drawing.Color.AliceBlue;
            this._titledPanel25.HasBorder = true;
            this._titledPanel25.HighlightFocus = 0.5F;
            this._titledPanel25.HighlightScale = 0.5F;
            this._titledPanel25.Image = null;
            this._titledPanel25.Location = new System.Drawing.Point(13, 11);
            this._titledPanel25.Name = "titledPanel25";
            this._titledPanel25.Padding = new System.Windows.Forms.Padding(0, 30, 0, 0);
            this._titledPanel25.Radius = 5;
            this._titledPanel25.RoundBottom = false;
            this._titledPanel25.RoundTop = true;
            this._titledPanel25.ShowShadow = true;
            this._titledPanel25.Size = new System.Drawing.Size(382, 402);
            this._titledPanel25.TabIndex = 113;
            this._titledPanel25.Title = "Your Details";
            this._titledPanel25.TitleCentered = false;
            this._titledPanel25.TitleFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._titledPanel25.TitleGradientColor = System.Drawing.Color.AliceBlue;
            this._titledPanel25.TitleGradientFactor = 0.75D;
            this._titledPanel25.TitleImage = null;
            this._titledPanel25.TitleLabelColor = System.Drawing.Color.Black;
            this._titledPanel25.TitleShadowColor = System.Drawing.Color.AliceBlue;
            this._titledPanel25.TitleSize = 25;
            // 
            // _CCompanyControl
            // 
            this._CCompanyControl.AutoScroll = true;
            this._CCompanyControl.BackColor = System.Drawing.Color.Transparent;
            this._CCompanyControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._CCompanyControl.Location = new System.Drawing.Point(5, 31);
            this._CCompanyControl.Name = "BusinessDetails";
            this._CCompanyControl.ReadOnly = false;
            this._CCompanyControl.Size = new System.Drawing.Size(379, 367);
            this._CCompanyControl.TabIndex = 0;
            // 
            // _titledPanel24
            // 
            this._titledPanel24.BackColor = System.Drawing.Color.Transparent;
            this._titledPanel24.BorderColor = System.Drawing.Color.FromArgb(141, 178, 227);
            this._titledPanel24.BorderWidth = 1;
            this._titledPanel24.Controls.Add(this._textBoxComments);
            this._titledPanel24.Controls.Add(this._pictureBox1);
            this._titledPanel24.GradientEndColor = System.Drawing.Color.White;
            this._titledPanel24.GradientStartColor = System.Drawing.Color.AliceBlue;
            this._titledPanel24.HasBorder = true;
            this._titledPanel24.HighlightFocus = 0.5F;
            this._titledPanel24.HighlightScale = 0.5F;
            this._titledPanel24.Image = null;
            this._titledPanel24.Location = new System.Drawing.Point(13, 419);
            this._titledPanel24.Name = "titledPanel24";
            this._titledPanel24.Padding = new System.Windows.Forms.Padding(0, 30, 0, 0);
            this._titledPanel24.Radius = 5;
            this._titledPanel24.RoundBottom = false;
            this._titledPanel24.RoundTop = true;
            this._titledPanel24.ShowShadow = true;
            this._titledPanel24.Size = new System.Drawing.Size(733, 84);
            this._titledPanel24.TabIndex = 112;
            this._titledPanel24.Title = "Standard Text";
            this._titledPanel24.TitleCentered = false;
            this._titledPanel24.TitleFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._titledPanel24.TitleGradientColor = System.Drawing.Color.AliceBlue;
            this._titledPanel24.TitleGradientFactor = 0.75D;
            this._titledPanel24.TitleImage = null;
            this._titledPanel24.TitleLabelColor = System.Drawing.Color.Black;
            this._titledPanel24.TitleShadowColor = System.Drawing.Color.AliceBlue;
            this._titledPanel24.TitleSize = 25;
            // 
            // _textBoxComments
            // 
            this._textBoxComments.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._textBoxComments.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textBoxComments.Location = new System.Drawing.Point(14, 34);
            this._textBoxComments.Margin = new System.Windows.Forms.Padding(4);
            this._textBoxComments.MaxLines = 2;
            this._textBoxComments.Name = "textBoxComments";
            this._textBoxComments.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this._textBoxComments.Size = new System.Drawing.Size(707, 39);
            this._textBoxComments.TabIndex = 93;
            this._textBoxComments.Validating += new System.ComponentModel.CancelEventHandler(this._textBoxComments_Validating);
            // 
            // _tabPageInvoiceSetup
            // 
            this._tabPageInvoiceSetup.BackColor = System.Drawing.Color.FromArgb(212, 228, 243);
            this._tabPageInvoiceSetup.Controls.Add(this._splitContainerInvoiceSetup);
            this._tabPageInvoiceSetup.Location = new System.Drawing.Point(4, 25);
            this._tabPageInvoiceSetup.Name = "tabPageInvoiceSetup";
            this._tabPageInvoiceSetup.Size = new System.Drawing.Size(826, 562);
            this._tabPageInvoiceSetup.TabIndex = 1;
            this._tabPageInvoiceSetup.Text = "Template Setup";
            // 
            // _splitContainerInvoiceSetup
            // 
            this._splitContainerInvoiceSetup.Dock = System.Windows.Forms.DockStyle.Fill;
            this._splitContainerInvoiceSetup.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this._splitContainerInvoiceSetup.IsSplitterFixed = true;
            this._splitContainerInvoiceSetup.Location = new System.Drawing.Point(0, 0);
            this._splitContainerInvoiceSetup.Name = "splitContainer1";
            // 
            // _splitContainerInvoiceSetup.Panel1
            // 
            this._splitContainerInvoiceSetup.Panel1.Controls.Add(this._flatTabControl1);
            this._splitContainerInvoiceSetup.Panel1.Controls.Add(this._titledPanel22);
            this._splitContainerInvoiceSetup.Panel1.Controls.Add(this._titledPanel23);
            // 
            // _splitContainerInvoiceSetup.Panel2
            // 
            this._splitContainerInvoiceSetup.Panel2.Controls.Add(this._InvoicePreviewControl);
            this._splitContainerInvoiceSetup.Panel2.Padding = new System.Windows.Forms.Padding(10);
            this._splitContainerInvoiceSetup.Size = new System.Drawing.Size(826, 562);
            this._splitContainerInvoiceSetup.SplitterDistance = 411;
            this._splitContainerInvoiceSetup.TabIndex = 6;
            // 
            // _flatTabControl1
            // 
            this._flatTabControl1.Controls.Add(this._tabPage1);
            this._flatTabControl1.Controls.Add(this._tabPageOptions);
            this._flatTabControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._flatTabControl1.Location = new System.Drawing.Point(3, 115);
            this._flatTabControl1.HighlightColor = System.Drawing.Color.FromArgb(212, 228, 243);
            this._flatTabControl1.Name = "flatTabControl1";
            this._flatTabControl1.SelectedIndex = 0;
            this._flatTabControl1.Size = new System.Drawing.Size(405, 259);
            this._flatTabControl1.TabIndex = 8;
            // 
            // _tabPage1
            // 
            this._tabPage1.BackColor = System.Drawing.Color.AliceBlue;
            this._tabPage1.Controls.Add(this._quickTemplateSelectorControl);
            this._tabPage1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tabPage1.Location = new System.Drawing.Point(4, 25);
            this._tabPage1.Name = "tabPage1";
            this._tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this._tabPage1.Size = new System.Drawing.Size(397, 230);
            this._tabPage1.TabIndex = 0;
            this._tabPage1.Text = "Select & Edit Templates";
            // 
            // _quickTemplateSelectorControl
            // 
            this._quickTemplateSelectorControl.BackColor = System.Drawing.Color.Transparent;
            this._quickTemplateSelectorControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._quickTemplateSelectorControl.Location = new System.Drawing.Point(6, 7);
            this._quickTemplateSelectorControl.Name = "quickTemplateSelectorControl";
            this._quickTemplateSelectorControl.Size = new System.Drawing.Size(375, 217);
            this._quickTemplateSelectorControl.TabIndex = 103;
            // 
            // _tabPageOptions
            // 
            this._tabPageOptions.BackColor = System.Drawing.Color.AliceBlue;
            this._tabPageOptions.Controls.Add(this._allTemplateOptionsControl);
            this._tabPageOptions.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tabPageOptions.Location = new System.Drawing.Point(4, 25);
            this._tabPageOptions.Name = "Options";
            this._tabPageOptions.Padding = new System.Windows.Forms.Padding(3);
            this._tabPageOptions.Size = new System.Drawing.Size(397, 230);
            this._tabPageOptions.TabIndex = 1;
            this._tabPageOptions.Text = "Options";
            // 
            // _allTemplateOptionsControl
            // 
            this._allTemplateOptionsControl.BackColor = System.Drawing.Color.Transparent;
            this._allTemplateOptionsControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._allTemplateOptionsControl.Location = new System.Drawing.Point(6, 6);
            this._allTemplateOptionsControl.Name = "allTemplateOptionsControl";
            this._allTemplateOptionsControl.Size = new System.Drawing.Size(380, 150);
            this._allTemplateOptionsControl.TabIndex = 104;
            // 
            // _titledPanel22
            // 
            this._titledPanel22.BackColor = System.Drawing.Color.Transparent;
            this._titledPanel22.BorderColor = System.Drawing.Color.FromArgb(141, 178, 227);
            this._titledPanel22.BorderWidth = 1;
            this._titledPanel22.Controls.Add(this._flowLayoutPanel1);
            this._titledPanel22.GradientEndColor = System.Drawing.Color.White;
            this._titledPanel22.GradientStartColor = System.Drawing.Color.AliceBlue;
            this._titledPanel22.HasBorder = true;
            this._titledPanel22.HighlightFocus = 0.5F;
            this._titledPanel22.HighlightScale = 0.5F;
            this._titledPanel22.Image = null;
            this._titledPanel22.Location = new System.Drawing.Point(3, 380);
            this._titledPanel22.Name = "titledPanel22";
            this._titledPanel22.Padding = new System.Windows.Forms.Padding(0, 30, 0, 0);
            this._titledPanel22.Radius = 5;
            this._titledPanel22.RoundBottom = false;
            this._titledPanel22.RoundTop = true;
            this._titledPanel22.ShowShadow = true;
            this._titledPanel22.Size = new System.Drawing.Size(405, 159);
            this._titledPanel22.TabIndex = 7;
            this._titledPanel22.Title = "Standard Template Options";
            this._titledPanel22.TitleCentered = false;
            this._titledPanel22.TitleFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._titledPanel22.TitleGradientColor = System.Drawing.Color.AliceBlue;
            this._titledPanel22.TitleGradientFactor = 0.75D;
            this._titledPanel22.TitleImage = null;
            this._titledPanel22.TitleLabelColor = System.Drawing.Color.Black;
            this._titledPanel22.TitleShadowColor = System.Drawing.Color.AliceBlue;
            this._titledPanel22.TitleSize = 25;
            // 
            // _flowLayoutPanel1
            // 
            this._flowLayoutPanel1.Controls.Add(this._label1);
            this._flowLayoutPanel1.Controls.Add(this._templateOptionsControl);
            this._flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this._flowLayoutPanel1.Location = new System.Drawing.Point(0, 30);
            this._flowLayoutPanel1.Name = "flowLayoutPanel1";
            this._flowLayoutPanel1.Size = new System.Drawing.Size(405, 129);
            this._flowLayoutPanel1.TabIndex = 1;
            // 
            // _label1
            // 
            this._label1.Location = new System.Drawing.Point(3, 0);
            this._label1.Name = "label1";
            this._label1.Size = new System.Drawing.Size(391, 28);
            this._label1.TabIndex = 94;
            this._label1.Text = "These options only apply to standard templates. Using the template editor, you can apply individual options to each template.";
            // 
            // _templateOptionsControl
            // 
            this._templateOptionsControl.BackColor = System.Drawing.Color.Transparent;
            this._templateOptionsControl.Location = new System.Drawing.Point(3, 31);
            this._templateOptionsControl.Name = "templateOptionsControl";
            this._templateOptionsControl.Size = new System.Drawing.Size(391, 60);
            this._templateOptionsControl.TabIndex = 33;
            // 
            // _titledPanel23
            // 
            this._titledPanel23.BackColor = System.Drawing.Color.Transparent;
            this._titledPanel23.BorderColor = System.Drawing.Color.FromArgb(141, 178, 227);
            this._titledPanel23.BorderWidth = 1;
            this._titledPanel23.Controls.Add(this._radioButtonDeliveryNote);
            this._titledPanel23.Controls.Add(this._radioButtonInvoice);
            this._titledPanel23.Controls.Add(this._pictureBoxPreviewTypesHelp);
            this._titledPanel23.Controls.Add(this._buttonPrintPreview);
            this._titledPanel23.Controls.Add(this._radioButtonQuote);
            this._titledPanel23.Controls.Add(this._radioButtonFullyPaid);
            this._titledPanel23.Controls.Add(this._radioButtonStatement);
            this._titledPanel23.Controls.Add(this._radioButtonCreditNote);
            this._titledPanel23.Controls.Add(this._radioButtonReminder);
            this._titledPanel23.GradientEndColor = System.Drawing.Color.White;
            this._titledPanel23.GradientStartColor = System.Drawing.Color.AliceBlue;
            this._titledPanel23.HasBorder = true;
            this._titledPanel23.HighlightFocus = 0.5F;
            this._titledPanel23.HighlightScale = 0.5F;
            this._titledPanel23.Image = null;
            this._titledPanel23.Location = new System.Drawing.Point(3, 3);
            this._titledPanel23.Name = "titledPanel23";
            this._titledPanel23.Padding = new System.Windows.Forms.Padding(0, 30, 0, 0);
            this._titledPanel23.Radius = 5;
            this._titledPanel23.RoundBottom = false;
            this._titledPanel23.RoundTop = true;
            this._titledPanel23.ShowShadow = true;
            this._titledPanel23.Size = new System.Drawing.Size(405, 106);
            this._titledPanel23.TabIndex = 5;
            this._titledPanel23.Title = "Preview Types";
            this._titledPanel23.TitleCentered = false;
            this._titledPanel23.TitleFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._titledPanel23.TitleGradientColor = System.Drawing.Color.AliceBlue;
            this._titledPanel23.TitleGradientFactor = 0.75D;
            this._titledPanel23.TitleImage = null;
            this._titledPanel23.TitleLabelColor = System.Drawing.Color.Black;
            this._titledPanel23.TitleShadowColor = System.Drawing.Color.AliceBlue;
            this._titledPanel23.TitleSize = 25;
            // 
            // _radioButtonDeliveryNote
            // 
            this._radioButtonDeliveryNote.AutoSize = true;
            this._radioButtonDeliveryNote.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._radioButtonDeliveryNote.Location = new System.Drawing.Point(134, 79);
            this._radioButtonDeliveryNote.Name = "radioButtonDeliveryNote";
            this._radioButtonDeliveryNote.Size = new System.Drawing.Size(101, 17);
            this._radioButtonDeliveryNote.TabIndex = 108;
            this._radioButtonDeliveryNote.Text = "Delivery Note";
            this._radioButtonDeliveryNote.UseVisualStyleBackColor = true;
            this._radioButtonDeliveryNote.CheckedChanged += new System.EventHandler(this._radioButtonDeliveryNote_CheckedChanged);
            // 
            // _radioButtonInvoice
            // 
            this._radioButtonInvoice.AutoSize = true;
            this._radioButtonInvoice.Checked = true;
            this._radioButtonInvoice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._radioButtonInvoice.Location = new System.Drawing.Point(7, 33);
            this._radioButtonInvoice.Name = "radioButtonInvoice";
            this._radioButtonInvoice.Size = new System.Drawing.Size(109, 17);
            this._radioButtonInvoice.TabIndex = 94;
            this._radioButtonInvoice.TabStop = true;
            this._radioButtonInvoice.Text = "Unpaid Invoice";
            this._radioButtonInvoice.UseVisualStyleBackColor = true;
            // 
            // _buttonPrintPreview
            // 
            this._buttonPrintPreview.Image = global::DalnoTra.Properties.Resources.print_preview_16;
            this._buttonPrintPreview.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonPrintPreview.Location = new System.Drawing.Point(276, 33);
            this._buttonPrintPreview.Name = "buttonPrintPreview";
            this._buttonPrintPreview.Size = new System.Drawing.Size(122, 28);
            this._buttonPrintPreview.TabIndex = 107;
            this._buttonPrintPreview.Text = "Print Preview";
            this._buttonPrintPreview.UseVisualStyleBackColor = true;
            this._buttonPrintPreview.Click += new System.EventHandler(this._buttonPrintPreview_Click);
            // 
            // _radioButtonQuote
            // 
            this._radioButtonQuote.AutoSize = true;
            this._radioButtonQuote.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._radioButtonQuote.Location = new System.Drawing.Point(7, 56);
            this._radioButtonQuote.Name = "radioButtonQuote";
            this._radioButtonQuote.Size = new System.Drawing.Size(59, 17);
            this._radioButtonQuote.TabIndex = 96;
            this._radioButtonQuote.Text = "Quote";
            this._radioButtonQuote.UseVisualStyleBackColor = true;
            this._radioButtonQuote.CheckedChanged += new System.EventHandler(this._radioButtonQuote_CheckedChanged);
            // 
            // _radioButtonFullyPaid
            // 
            this._radioButtonFullyPaid.AutoSize = true;
            this._radioButtonFullyPaid.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._radioButtonFullyPaid.Location = new System.Drawing.Point(134, 33);
            this._radioButtonFullyPaid.Name = "radioButtonFullyPaid";
            this._radioButtonFullyPaid.Size = new System.Drawing.Size(94, 17);
            this._radioButtonFullyPaid.TabIndex = 100;
            this._radioButtonFullyPaid.Text = "Paid Invoice";
            this._radioButtonFullyPaid.UseVisualStyleBackColor = true;
            this._radioButtonFullyPaid.CheckedChanged += new System.EventHandler(this._radioButtonFullyPaid_CheckedChanged);
            // 
            // _radioButtonStatement
            // 
            this._radioButtonStatement.AutoSize = true;
            this._radioButtonStatement.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._radioButtonStatement.Location = new System.Drawing.Point(7, 79);
            this._radioButtonStatement.Name = "radioButtonStatement";
            this._radioButtonStatement.Size = new System.Drawing.Size(86, 17);
            this._radioButtonStatement.TabIndex = 98;
            this._radioButtonStatement.Text = "Statement";
            this._radioButtonStatement.UseVisualStyleBackColor = true;
            this._radioButtonStatement.CheckedChanged += new System.EventHandler(this._radioButtonStatement_CheckedChanged);
            // 
            // _radioButtonCreditNote
            // 
            this._radioButtonCreditNote.AutoSize = true;
            this._radioButtonCreditNote.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._radioButtonCreditNote.Location = new System.Drawing.Point(134, 56);
            this._radioButtonCreditNote.Name = "radioButtonCreditNote";
            this._radioButtonCreditNote.Size = new System.Drawing.Size(88, 17);
            this._radioButtonCreditNote.TabIndex = 97;
            this._radioButtonCreditNote.Text = "Credit Note";
            this._radioButtonCreditNote.UseVisualStyleBackColor = true;
            this._radioButtonCreditNote.CheckedChanged += new System.EventHandler(this._radioButtonCreditNote_CheckedChanged);
            // 
            // _radioButtonReminder
            // 
            this._radioButtonReminder.AutoSize = true;
            this._radioButtonReminder.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._radioButtonReminder.Location = new System.Drawing.Point(276, 79);
            this._radioButtonReminder.Name = "radioButtonReminder";
            this._radioButtonReminder.Size = new System.Drawing.Size(80, 17);
            this._radioButtonReminder.TabIndex = 95;
            this._radioButtonReminder.Text = "Reminder";
            this._radioButtonReminder.UseVisualStyleBackColor = true;
            this._radioButtonReminder.Visible = false;
            this._radioButtonReminder.CheckedChanged += new System.EventHandler(this._radioButtonReminder_CheckedChanged);
            // 
            // _InvoicePreviewControl
            // 
            this._InvoicePreviewControl.AutoSizeParentPanel = false;
            this._InvoicePreviewControl.BackColor = System.Drawing.Color.Transparent;
            this._InvoicePreviewControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._InvoicePreviewControl.InitialZoomPercent = 100F;
            this._InvoicePreviewControl.InvoiceData = null;
            this._InvoicePreviewControl.ItemType = CInvoiceValueServer.T_ITEM_TYPE.INVOICE;
            this._InvoicePreviewControl.Location = new System.Drawing.Point(10, 10);
            this._InvoicePreviewControl.Margin = new System.Windows.Forms.Padding(4);
            this._InvoicePreviewControl.Name = "InvoicePreview";
            this._InvoicePreviewControl.Size = new System.Drawing.Size(383, 542);
            this._InvoicePreviewControl.SourceInvoice = null;
            this._InvoicePreviewControl.TabIndex = 0;
            // 
            // _tabPagePaymentTerms
            // 
            this._tabPagePaymentTerms.BackColor = System.Drawing.Color.FromArgb(212, 228, 243);
            this._tabPagePaymentTerms.Controls.Add(this._titledPanel26);
            this._tabPagePaymentTerms.Location = new System.Drawing.Point(4, 25);
            this._tabPagePaymentTerms.Name = "tabPagePaymentTerms";
            this._tabPagePaymentTerms.Size = new System.Drawing.Size(826, 562);
            this._tabPagePaymentTerms.TabIndex = 2;
            this._tabPagePaymentTerms.Text = "Payment Terms";
            // 
            // _titledPanel26
            // 
            this._titledPanel26.BackColor = System.Drawing.Color.Transparent;
            this._titledPanel26.BorderColor = System.Drawing.Color.FromArgb(141, 178, 227);
            this._titledPanel26.BorderWidth = 1;
            this._titledPanel26.Controls.Add(this._PaymentTermsControl);
            this._titledPanel26.Controls.Add(this._pictureBox3);
            this._titledPanel26.GradientEndColor = System.Drawing.Color.White;
            this._titledPanel26.GradientStartColor = System.Drawing.Color.AliceBlue;
            this._titledPanel26.HasBorder = true;
            this._titledPanel26.HighlightFocus = 0.5F;
            this._titledPanel26.HighlightScale = 0.5F;
            this._titledPanel26.Image = null;
            this._titledPanel26.Location = new System.Drawing.Point(13, 11);
            this._titledPanel26.Name = "titledPanel26";
            this._titledPanel26.Padding = new System.Windows.Forms.Padding(0, 30, 0, 0);
            this._titledPanel26.Radius = 5;
            this._titledPanel26.RoundBottom = false;
            this._titledPanel26.RoundTop = true;
            this._titledPanel26.ShowShadow = true;
            this._titledPanel26.Size = new System.Drawing.Size(338, 345);
            this._titledPanel26.TabIndex = 114;
            this._titledPanel26.Title = "Payment Terms";
            this._titledPanel26.TitleCentered = false;
            this._titledPanel26.TitleFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._titledPanel26.TitleGradientColor = System.Drawing.Color.AliceBlue;
            this._titledPanel26.TitleGradientFactor = 0.75D;
            this._titledPanel26.TitleImage = null;
            this._titledPanel26.TitleLabelColor = System.Drawing.Color.Black;
            this._titledPanel26.TitleShadowColor = System.Drawing.Color.AliceBlue;
            this._titledPanel26.TitleSize = 25;
            // 
            // _PaymentTermsControl
            // 
            this._PaymentTermsControl.AutoScroll = true;
            this._PaymentTermsControl.BackColor = System.Drawing.Color.Transparent;
            this._PaymentTermsControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._PaymentTermsControl.Location = new System.Drawing.Point(3, 33);
            this._PaymentTermsControl.Name = "PaymentTerms";
            this._PaymentTermsControl.Size = new System.Drawing.Size(413, 299);
            this._PaymentTermsControl.TabIndex = 0;
            // 
            // _tabPageVATRates
            // 
            this._tabPageVATRates.BackColor = System.Drawing.Color.FromArgb(212, 228, 243);
            this._tabPageVATRates.Controls.Add(this._pictureBox12);
            this._tabPageVATRates.Controls.Add(this._buttonTaxWizard);
            this._tabPageVATRates.Controls.Add(this._titledPanelVATRates);
            this._tabPageVATRates.Location = new System.Drawing.Point(4, 25);
            this._tabPageVATRates.Name = "tabPageVATRates";
            this._tabPageVATRates.Size = new System.Drawing.Size(826, 562);
            this._tabPageVATRates.TabIndex = 3;
            this._tabPageVATRates.Text = "VAT/ Tax Rates";
            // 
            // _buttonTaxWizard
            // 
            this._buttonTaxWizard.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._buttonTaxWizard.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonTaxWizard.Image = global::DalnoTra.Properties.Resources.wizard_16;
            this._buttonTaxWizard.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonTaxWizard.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._buttonTaxWizard.Location = new System.Drawing.Point(313, 11);
            this._buttonTaxWizard.Name = "buttonTaxWizard";
            this._buttonTaxWizard.Size = new System.Drawing.Size(206, 35);
            this._buttonTaxWizard.TabIndex = 117;
            this._buttonTaxWizard.Text = "Tax Rate Change Wizard";
            this._buttonTaxWizard.UseVisualStyleBackColor = true;
            this._buttonTaxWizard.Click += new System.EventHandler(this._buttonTaxWizard_Click);
            // 
            // _titledPanelVATRates
            // 
            this._titledPanelVATRates.BackColor = System.Drawing.Color.Transparent;
            this._titledPanelVATRates.BorderColor = System.Drawing.Color.FromArgb(141, 178, 227);
            this._titledPanelVATRates.BorderWidth = 1;
            this._titledPanelVATRates.Controls.Add(this._VatRates);
            this._titledPanelVATRates.Controls.Add(this._pictureBox4);
            this._titledPanelVATRates.GradientEndColor = System.Drawing.Color.White;
            this._titledPanelVATRates.GradientStartColor = System.Drawing.Color.AliceBlue;
            this._titledPanelVATRates.HasBorder = true;
            this._titledPanelVATRates.HighlightFocus = 0.5F;
            this._titledPanelVATRates.HighlightScale = 0.5F;
            this._titledPanelVATRates.Image = null;
            this._titledPanelVATRates.Location = new System.Drawing.Point(13, 11);
            this._titledPanelVATRates.Name = "titledPanelVATRates";
            this._titledPanelVATRates.Padding = new System.Windows.Forms.Padding(0, 30, 0, 0);
            this._titledPanelVATRates.Radius = 5;
            this._titledPanelVATRates.RoundBottom = false;
            this._titledPanelVATRates.RoundTop = true;
            this._titledPanelVATRates.ShowShadow = true;
            this._titledPanelVATRates.Size = new System.Drawing.Size(276, 419);
            this._titledPanelVATRates.TabIndex = 115;
            this._titledPanelVATRates.Title = "VAT/ Tax Rates";
            this._titledPanelVATRates.TitleCentered = false;
            this._titledPanelVATRates.TitleFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._titledPanelVATRates.TitleGradientColor = System.Drawing.Color.AliceBlue;
            this._titledPanelVATRates.TitleGradientFactor = 0.75D;
            this._titledPanelVATRates.TitleImage = null;
            this._titledPanelVATRates.TitleLabelColor = System.Drawing.Color.Black;
            this._titledPanelVATRates.TitleShadowColor = System.Drawing.Color.AliceBlue;
            this._titledPanelVATRates.TitleSize = 25;
            // 
            // _VatRates
            // 
            this._VatRates.BackColor = System.Drawing.Color.Transparent;
            this._VatRates.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._VatRates.Location = new System.Drawing.Point(13, 33);
            this._VatRates.Name = "VatRates";
            this._VatRates.Size = new System.Drawing.Size(262, 387);
            this._VatRates.TabIndex = 0;
            // 
            // _tabPageEmail
            // 
            this._tabPageEmail.BackColor = System.Drawing.Color.FromArgb(212, 228, 243);
            this._tabPageEmail.Controls.Add(this._pictureBox9);
            this._tabPageEmail.Controls.Add(this._buttonEmailOptions);
            this._tabPageEmail.Controls.Add(this._pictureBox8);
            this._tabPageEmail.Controls.Add(this._buttonEmailTemplates);
            this._tabPageEmail.Location = new System.Drawing.Point(4, 25);
            this._tabPageEmail.Name = "tabPageEmail";
            this._tabPageEmail.Size = new System.Drawing.Size(826, 562);
            this._tabPageEmail.TabIndex = 5;
            this._tabPageEmail.Text = "Email";
            // 
            // _buttonEmailOptions
            // 
            this._buttonEmailOptions.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._buttonEmailOptions.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonEmailOptions.Image = global::DalnoTra.Properties.Resources.email_16;
            this._buttonEmailOptions.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonEmailOptions.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._buttonEmailOptions.Location = new System.Drawing.Point(43, 51);
            this._buttonEmailOptions.Name = "buttonEmailOptions";
            this._buttonEmailOptions.Size = new System.Drawing.Size(198, 28);
            this._buttonEmailOptions.TabIndex = 109;
            this._buttonEmailOptions.Text = "Email Sending Options";
            this._buttonEmailOptions.UseVisualStyleBackColor = true;
            this._buttonEmailOptions.Click += new System.EventHandler(this._buttonEmailOptions_Click);
            // 
            // _buttonEmailTemplates
            // 
            this._buttonEmailTemplates.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._buttonEmailTemplates.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonEmailTemplates.Image = global::DalnoTra.Properties.Resources.email_16;
            this._buttonEmailTemplates.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonEmailTemplates.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._buttonEmailTemplates.Location = new System.Drawing.Point(43, 17);
            this._buttonEmailTemplates.Name = "buttonEmailTemplates";
            this._buttonEmailTemplates.Size = new System.Drawing.Size(198, 28);
            this._buttonEmailTemplates.TabIndex = 107;
            this._buttonEmailTemplates.Text = "Manage Email Templates";
            this._buttonEmailTemplates.UseVisualStyleBackColor = true;
            this._buttonEmailTemplates.Click += new System.EventHandler(this._buttonEmailTemplates_Click);
            // 
            // _tabPageHouseKeeping
            // 
            this._tabPageHouseKeeping.BackColor = System.Drawing.Color.FromArgb(212, 228, 243);
            this._tabPageHouseKeeping.Controls.Add(this._pictureBox10);
            this._tabPageHouseKeeping.Controls.Add(this._buttonEditLists);
            this._tabPageHouseKeeping.Controls.Add(this._pictureBox6);
            this._tabPageHouseKeeping.Controls.Add(this._buttonVerify);
            this._tabPageHouseKeeping.Location = new System.Drawing.Point(4, 25);
            this._tabPageHouseKeeping.Name = "tabPageHouseKeeping";
            this._tabPageHouseKeeping.Size = new System.Drawing.Size(826, 562);
            this._tabPageHouseKeeping.TabIndex = 4;
            this._tabPageHouseKeeping.Text = "General";
            // 
            // _buttonEditLists
            // 
            this._buttonEditLists.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._buttonEditLists.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonEditLists.Image = global::DalnoTra.Properties.Resources.edit_list_16;
            this._buttonEditLists.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonEditLists.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._buttonEditLists.Location = new System.Drawing.Point(43, 51);
            this._buttonEditLists.Name = "buttonEditLists";
            this._buttonEditLists.Size = new System.Drawing.Size(198, 28);
            this._buttonEditLists.TabIndex = 108;
            this._buttonEditLists.Text = "Edit Lists";
            this._buttonEditLists.UseVisualStyleBackColor = true;
            this._buttonEditLists.Click += new System.EventHandler(this._buttonEditLists_Click);
            // 
            // _buttonVerify
            // 
            this._buttonVerify.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._buttonVerify.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonVerify.Image = ((System.Drawing.Image)(resources.GetObject("buttonVerify.Image")));
            this._buttonVerify.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonVerify.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._buttonVerify.Location = new System.Drawing.Point(43, 17);
            this._buttonVerify.Name = "buttonVerify";
            this._buttonVerify.Size = new System.Drawing.Size(198, 28);
            this._buttonVerify.TabIndex = 107;
            this._buttonVerify.Text = "Compact Company File";
            this._buttonVerify.UseVisualStyleBackColor = true;
            this._buttonVerify.Click += new System.EventHandler(this._buttonVerify_Click);
            // 
            // ConfigurationDetailsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this._tabControlConfiguration);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ConfigurationDetailsControl";
            this.Size = new System.Drawing.Size(834, 591);
            this._tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBoxPreviewTypesHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox12)).EndInit();
            this._tabControlConfiguration.ResumeLayout(false);
            this._tabPageBusinessDetails.ResumeLayout(false);
            this._titledPanelTaxInclusive.ResumeLayout(false);
            this._titledPanelTaxInclusive.PerformLayout();
            this._titledPanel212.ResumeLayout(false);
            this._titledPanel212.PerformLayout();
            this._titledPanel28.ResumeLayout(false);
            this._titledPanel25.ResumeLayout(false);
            this._titledPanel24.ResumeLayout(false);
            this._tabPageInvoiceSetup.ResumeLayout(false);
            this._splitContainerInvoiceSetup.Panel1.ResumeLayout(false);
            this._splitContainerInvoiceSetup.Panel2.ResumeLayout(false);
            this._splitContainerInvoiceSetup.ResumeLayout(false);
            this._flatTabControl1.ResumeLayout(false);
            this._tabPage1.ResumeLayout(false);
            this._tabPageOptions.ResumeLayout(false);
            this._titledPanel22.ResumeLayout(false);
            this._flowLayoutPanel1.ResumeLayout(false);
            this._titledPanel23.ResumeLayout(false);
            this._titledPanel23.PerformLayout();
            this._tabPagePaymentTerms.ResumeLayout(false);
            this._titledPanel26.ResumeLayout(false);
            this._tabPageVATRates.ResumeLayout(false);
            this._titledPanelVATRates.ResumeLayout(false);
            this._tabPageEmail.ResumeLayout(false);
            this._tabPageHouseKeeping.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ImageList _imageList1;
        private TabPage _tabPage5;
        private TabPage _tabPage3;
        private SimpleDataListView _dataListView;
        private C1.Win.C1SuperTooltip.C1SuperTooltip _c1SuperTooltip1;
        private System.Windows.Forms.PictureBox _pictureBox11;
        private System.Windows.Forms.PictureBox _pictureBox7;
        private System.Windows.Forms.PictureBox _pictureBox5;
        private System.Windows.Forms.PictureBox _pictureBox2;
        private System.Windows.Forms.PictureBox _pictureBox1;
        private System.Windows.Forms.PictureBox _pictureBoxPreviewTypesHelp;
        private System.Windows.Forms.PictureBox _pictureBox3;
        private System.Windows.Forms.PictureBox _pictureBox4;
        private System.Windows.Forms.PictureBox _pictureBox9;
        private System.Windows.Forms.PictureBox _pictureBox8;
        private System.Windows.Forms.PictureBox _pictureBox10;
        private System.Windows.Forms.PictureBox _pictureBox6;
        private System.Windows.Forms.PictureBox _pictureBox12;
        private FlatTabControl _tabControlConfiguration;
        private TabPage _tabPageBusinessDetails;
        private TaskPanelLibrary.TitledPanel2 _titledPanelTaxInclusive;
        private System.Windows.Forms.CheckBox _checkBoxTaxInclusive;
        private TaskPanelLibrary.TitledPanel2 _titledPanel212;
        private System.Windows.Forms.TextBox _textBoxTaxName;
        private TaskPanelLibrary.TitledPanel2 _titledPanel28;
        private CurrencyControl _currencyControl;
        private TaskPanelLibrary.TitledPanel2 _titledPanel25;
        private CCompanyControl _CCompanyControl;
        private TaskPanelLibrary.TitledPanel2 _titledPanel24;
        private MultiLineTextEditControl _textBoxComments;
        private TabPage _tabPageInvoiceSetup;
        private SplitContainer _splitContainerInvoiceSetup;
        private FlatTabControl _flatTabControl1;
        private TabPage _tabPage1;
        private QuickTemplateSelectorControl _quickTemplateSelectorControl;
        private TabPage _tabPageOptions;
        private AllTemplateOptionsControl _allTemplateOptionsControl;
        private TaskPanelLibrary.TitledPanel2 _titledPanel22;
        private System.Windows.Forms.FlowLayoutPanel _flowLayoutPanel1;
        private System.Windows.Forms.Label _label1;
        private TemplateOptionsControl _templateOptionsControl;
        private TaskPanelLibrary.TitledPanel2 _titledPanel23;
        private System.Windows.Forms.RadioButton _radioButtonDeliveryNote;
        private System.Windows.Forms.RadioButton _radioButtonInvoice;
        private System.Windows.Forms.Button _buttonPrintPreview;
        private System.Windows.Forms.RadioButton _radioButtonQuote;
        private System.Windows.Forms.RadioButton _radioButtonFullyPaid;
        private System.Windows.Forms.RadioButton _radioButtonStatement;
        private System.Windows.Forms.RadioButton _radioButtonCreditNote;
        private System.Windows.Forms.RadioButton _radioButtonReminder;
        private InvoicePreviewControl _InvoicePreviewControl;
        private TabPage _tabPagePaymentTerms;
        private TaskPanelLibrary.TitledPanel2 _titledPanel26;
        private PaymentTermsControl _PaymentTermsControl;
        private TabPage _tabPageVATRates;
        private System.Windows.Forms.Button _buttonTaxWizard;
        private TaskPanelLibrary.TitledPanel2 _titledPanelVATRates;
        private VATRatesControl _VatRates;
        private TabPage _tabPageEmail;
        private System.Windows.Forms.Button _buttonEmailOptions;
        private System.Windows.Forms.Button _buttonEmailTemplates;
        private TabPage _tabPageHouseKeeping;
        private System.Windows.Forms.Button _buttonEditLists;
        private System.Windows.Forms.Button _buttonVerify;
    }
}
