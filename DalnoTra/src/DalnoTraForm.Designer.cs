namespace DalnoTra
{
	partial class DalnoTraForm : C1.Win.C1Ribbon.C1RibbonForm
	{
		#region Windows Form Designer generated code

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::DalnoTra.DalnoTraForm));
			this.printDialog = new System.Windows.Forms.PrintDialog();
			this.printDocument = new System.Drawing.Printing.PrintDocument();
			this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
			this.ribbonTabSetup = new C1.Win.C1Ribbon.RibbonTab();
			this.ribbonGroupSetupChanges = new C1.Win.C1Ribbon.RibbonGroup();
			this.ribbonButtonSetupUndo = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonGroupSetupTemplate = new C1.Win.C1Ribbon.RibbonGroup();
			this.ribbonButtonLogoAdd = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonLogoRemove = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonGroupSetupCustomerMessages = new C1.Win.C1Ribbon.RibbonGroup();
			this.ribbonButtonCustomerMessagesManage = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonGroupBackupsBackup12 = new C1.Win.C1Ribbon.RibbonGroup();
			this.ribbonButtonBackupsSave = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonBackupsRestore = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonGroupBackupsBackup11 = new C1.Win.C1Ribbon.RibbonGroup();
			this.ribbonButtonRecycleOpen = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonRecycleOpen1 = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonGroupHelp14 = new C1.Win.C1Ribbon.RibbonGroup();
			this.ribbonButtonOptions = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonAbout = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonSetupHelp = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonCloseSave5 = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonTabProducts = new C1.Win.C1Ribbon.RibbonTab();
			this.ribbonGroupProductsProduct = new C1.Win.C1Ribbon.RibbonGroup();
			this.ribbonButtonProductsProductNew = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonProductsDiscountNew = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonProductsCopy = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonProductsProductUndo = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonSeparator6 = new C1.Win.C1Ribbon.RibbonSeparator();
			this.ribbonButtonProductsProductDelete = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonGroupProductsExport = new C1.Win.C1Ribbon.RibbonGroup();
			this.ribbonButtonProductsDataImport = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonSplitButtonProductsExport = new C1.Win.C1Ribbon.RibbonSplitButton();
			this.ribbonButtonProductsExportExcel = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonExportSliQProducts = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonGroupHelp13 = new C1.Win.C1Ribbon.RibbonGroup();
			this.ribbonButtonProductsHelp = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonCloseSave4 = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonTabCustomers = new C1.Win.C1Ribbon.RibbonTab();
			this.ribbonGroupCustomer = new C1.Win.C1Ribbon.RibbonGroup();
			this.ribbonButtonCustomerNew = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonCustomerCopy = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonCustomerUndo = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonSeparator41 = new C1.Win.C1Ribbon.RibbonSeparator();
			this.ribbonButtonCustomerDelete = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonSeparatorCustomerTemplates = new C1.Win.C1Ribbon.RibbonSeparator();
			this.ribbonButtonCustomerTemplates = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonGroupCustomersStatement = new C1.Win.C1Ribbon.RibbonGroup();
			this.ribbonSplitButtonCustomersStatementPrint = new C1.Win.C1Ribbon.RibbonSplitButton();
			this.ribbonButtonCustomersPrintPreviewStatement = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonCustomersStatementEmail = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonStatementPDF = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonStatementWizard = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonGroupCustomersReminders = new C1.Win.C1Ribbon.RibbonGroup();
			this.ribbonSplitButtonCustomersRemindersPrint = new C1.Win.C1Ribbon.RibbonSplitButton();
			this.ribbonButtonCustomersReminderPrintPreview = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonCustomersRemindersEmail = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonGroupPayments1 = new C1.Win.C1Ribbon.RibbonGroup();
			this.ribbonButtonCustomersPaymentsFull = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonCustomersPaymentsPart = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonGroupCustomersExport = new C1.Win.C1Ribbon.RibbonGroup();
			this.ribbonButtonCustomersDataImport = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonSplitButtonCustomersExport = new C1.Win.C1Ribbon.RibbonSplitButton();
			this.ribbonButtonCustomersExportExcel = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonExportCustomersInSliQFormat = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonGroupHelp12 = new C1.Win.C1Ribbon.RibbonGroup();
			this.ribbonButtonCustomersHelp = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonCloseSave3 = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonTabExistingInvoices = new C1.Win.C1Ribbon.RibbonTab();
			this.ribbonGroupExistingInvoicesInvoice = new C1.Win.C1Ribbon.RibbonGroup();
			this.ribbonSplitButtonExistingInvoicesNew = new C1.Win.C1Ribbon.RibbonSplitButton();
			this.ribbonButtonExistingInvoicesNewInvoice = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonSeparator8 = new C1.Win.C1Ribbon.RibbonSeparator();
			this.ribbonButtonExistingInvoicesCreateCreditNote = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonExistingInvoicesInvoiceCreditNote = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonExistingInvoicesInvoiceCopy = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonToggleGroup2 = new C1.Win.C1Ribbon.RibbonToggleGroup();
			this.ribbonToolBar1 = new C1.Win.C1Ribbon.RibbonToolBar();
			this.ribbonToggleGroupExistingInvoicesListingOptions = new C1.Win.C1Ribbon.RibbonToggleGroup();
			this.ribbonMenuInvoiceGroup = new C1.Win.C1Ribbon.RibbonMenu();
			this.ribbonToggleGroupInvoiceGroup = new C1.Win.C1Ribbon.RibbonToggleGroup();
			this.ribbonToggleButtonInvoiceMonth = new C1.Win.C1Ribbon.RibbonToggleButton();
			this.ribbonToggleButtonInvoiceCustomer = new C1.Win.C1Ribbon.RibbonToggleButton();
			this.ribbonButtonExistingInvoicesInvoiceView = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonInvoicesQuote = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonSeparator212 = new C1.Win.C1Ribbon.RibbonSeparator();
			this.ribbonSplitButtonExistingInvoicesPrintPrint = new C1.Win.C1Ribbon.RibbonSplitButton();
			this.ribbonButtonExistingInvoicesPrintPreview = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonPrintAllUnsentItemsInvoices = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonPrintPreviewAllUnsentItemsInvoices = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonPrintDeliveryNote = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonPrintPreviewDeliveryNote = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonSplitButtonInvoiceEmail = new C1.Win.C1Ribbon.RibbonSplitButton();
			this.ribbonButtonEmailAllUnsentInvoices = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonSplitButtonInvoicePDF = new C1.Win.C1Ribbon.RibbonSplitButton();
			this.ribbonButtonSavePDF = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonSavePDFDeliveryNote = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonSeparatorRecurring = new C1.Win.C1Ribbon.RibbonSeparator();
			this.ribbonButtonExistingInvoicesCheckRecurring = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonCheckBoxRecurring = new C1.Win.C1Ribbon.RibbonCheckBox();
			this.ribbonSeparator2 = new C1.Win.C1Ribbon.RibbonSeparator();
			this.ribbonCheckBoxVoid = new C1.Win.C1Ribbon.RibbonCheckBox();
			this.ribbonButtonDelete = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonGroupPayments = new C1.Win.C1Ribbon.RibbonGroup();
			this.ribbonButtonExistingInvoicesPaymentsFull = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonExistingInvoicesPaymentsPart = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonTest = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonGroupReminders = new C1.Win.C1Ribbon.RibbonGroup();
			this.ribbonSplitButtonRemindersPrint = new C1.Win.C1Ribbon.RibbonSplitButton();
			this.ribbonButtonReminderPrintPreview = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonRemindersEmail = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonGroupHelp = new C1.Win.C1Ribbon.RibbonGroup();
			this.ribbonButtonOptionsInvoices = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonHelpHelp = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonCloseSave = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonConfigToolBar1 = new C1.Win.C1Ribbon.RibbonConfigToolBar();
			this.ribbonApplicationMenu1 = new C1.Win.C1Ribbon.RibbonApplicationMenu();
			this.ribbonButtonExitSliQ = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonNewInvoice = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonQuote = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonUnpaidInvoicesReport = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonAddCustomer = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonAddProduct = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonMenuCompany = new C1.Win.C1Ribbon.RibbonMenu();
			this.ribbonButtonNewCompany = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonOpenCompany = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonSaveAsCompany = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonBackupCompany = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonRestoreCompany = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonHelp = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonQat1 = new C1.Win.C1Ribbon.RibbonQat();
			this.c1RibbonSLI = new C1.Win.C1Ribbon.C1Ribbon();
			this.ribbonTabQuotes = new C1.Win.C1Ribbon.RibbonTab();
			this.ribbonGroupQuoteViewQuote1 = new C1.Win.C1Ribbon.RibbonGroup();
			this.ribbonButtonQuotesNew = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonQuotesCopy = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonQuotesInvoice = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonQuotesView = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonToggleGroup2111 = new C1.Win.C1Ribbon.RibbonToggleGroup();
			this.ribbonToolBar1111 = new C1.Win.C1Ribbon.RibbonToolBar();
			this.ribbonToggleGroupExistingInvoicesListingOptions111 = new C1.Win.C1Ribbon.RibbonToggleGroup();
			this.ribbonMenuInvoiceGroup111 = new C1.Win.C1Ribbon.RibbonMenu();
			this.ribbonToggleGroupInvoiceGroup111 = new C1.Win.C1Ribbon.RibbonToggleGroup();
			this.ribbonToggleButtonInvoiceMonth111 = new C1.Win.C1Ribbon.RibbonToggleButton();
			this.ribbonToggleButtonInvoiceCustomer111 = new C1.Win.C1Ribbon.RibbonToggleButton();
			this.ribbonSeparator5111 = new C1.Win.C1Ribbon.RibbonSeparator();
			this.ribbonSplitButtonExistingQuotesPrint = new C1.Win.C1Ribbon.RibbonSplitButton();
			this.ribbonButtonExistingQuotesPrintPreview = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonPrintAllUnsentItemsQuotes = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonPrintPreviewAllUnsentItemsQuotes = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonSplitButtonQuoteEmail = new C1.Win.C1Ribbon.RibbonSplitButton();
			this.ribbonButtonEmailAllUnsentQuotes = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonQuotePDF = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonSeparator511 = new C1.Win.C1Ribbon.RibbonSeparator();
			this.ribbonButtonQuotesDelete = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonGroupHelp1 = new C1.Win.C1Ribbon.RibbonGroup();
			this.ribbonButtonOptionsQuotes = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonQuotesHelp = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonCloseSave1 = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonTabReporting = new C1.Win.C1Ribbon.RibbonTab();
			this.ribbonGroupReportingReport = new C1.Win.C1Ribbon.RibbonGroup();
			this.ribbonToggleGroup1 = new C1.Win.C1Ribbon.RibbonToggleGroup();
			this.ribbonToolBar3 = new C1.Win.C1Ribbon.RibbonToolBar();
			this.ribbonToolBar2 = new C1.Win.C1Ribbon.RibbonToolBar();
			this.ribbonButtonReportingReportRefresh = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonSeparator1 = new C1.Win.C1Ribbon.RibbonSeparator();
			this.ribbonSplitButtonReportingReportPrint = new C1.Win.C1Ribbon.RibbonSplitButton();
			this.ribbonButtonReportingReportPrintPreview = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonReportingReportEmail = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonReportPDF = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonSplitButtonReportingExcelExport = new C1.Win.C1Ribbon.RibbonSplitButton();
			this.ribbonButtonReportExcelExportNew = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonReportExcelExportExisting = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonGroupHelp11 = new C1.Win.C1Ribbon.RibbonGroup();
			this.ribbonButtonReportingHelp = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButtonCloseSave2 = new C1.Win.C1Ribbon.RibbonButton();
			this.panelBody = new System.Windows.Forms.Panel();
			this.trayPopup = new TrayPopup(this.components);
			((System.ComponentModel.ISupportInitialize)(this.c1RibbonSLI)).BeginInit();
			this.SuspendLayout();
			// 
			// printDialog
			// 
			this.printDialog.AllowPrintToFile = false;
			this.printDialog.Document = this.printDocument;
			this.printDialog.UseEXDialog = true;
			// 
			// printPreviewDialog
			// 
			this.printPreviewDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.printPreviewDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.printPreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
			this.printPreviewDialog.Document = this.printDocument;
			this.printPreviewDialog.Enabled = true;
			this.printPreviewDialog.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog.Icon")));
			this.printPreviewDialog.Name = "printPreviewDialog";
			this.printPreviewDialog.Visible = false;
			// 
			// ribbonTabSetup
			// 
			this.ribbonTabSetup.Groups.Add(this.ribbonGroupSetupChanges);
			this.ribbonTabSetup.Groups.Add(this.ribbonGroupSetupTemplate);
			this.ribbonTabSetup.Groups.Add(this.ribbonGroupSetupCustomerMessages);
			this.ribbonTabSetup.Groups.Add(this.ribbonGroupBackupsBackup12);
			this.ribbonTabSetup.Groups.Add(this.ribbonGroupBackupsBackup11);
			this.ribbonTabSetup.Groups.Add(this.ribbonGroupHelp14);
			this.ribbonTabSetup.Name = "ribbonTabSetup";
			this.ribbonTabSetup.Text = "Setup";
			this.ribbonTabSetup.ToolTip = "Configure SliQ and choose templates";
			this.ribbonTabSetup.Select += new System.EventHandler(this.ribbonTabSetup_Select);
			// 
			// ribbonGroupSetupChanges
			// 
			this.ribbonGroupSetupChanges.Items.Add(this.ribbonButtonSetupUndo);
			this.ribbonGroupSetupChanges.Name = "ribbonGroupSetupChanges";
			this.ribbonGroupSetupChanges.Text = "Changes";
			this.ribbonGroupSetupChanges.Visible = false;
			// 
			// ribbonButtonSetupUndo
			// 
			this.ribbonButtonSetupUndo.Name = "ribbonButtonSetupUndo";
			this.ribbonButtonSetupUndo.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonSetupUndo.SmallImage")));
			this.ribbonButtonSetupUndo.Text = "Undo Changes";
			this.ribbonButtonSetupUndo.ToolTip = "Undo changes to the business details";
			this.ribbonButtonSetupUndo.Click += new System.EventHandler(this.ribbonButtonSetupUndo_Click);
			// 
			// ribbonGroupSetupTemplate
			// 
			this.ribbonGroupSetupTemplate.Items.Add(this.ribbonButtonLogoAdd);
			this.ribbonGroupSetupTemplate.Items.Add(this.ribbonButtonLogoRemove);
			this.ribbonGroupSetupTemplate.Name = "ribbonGroupSetupTemplate";
			this.ribbonGroupSetupTemplate.Text = "Template";
			// 
			// ribbonButtonLogoAdd
			// 
			this.ribbonButtonLogoAdd.Name = "ribbonButtonLogoAdd";
			this.ribbonButtonLogoAdd.LargeImage = global::DalnoTra.Properties.Resources.AddLogo;
			this.ribbonButtonLogoAdd.SmallImage = global::DalnoTra.Properties.Resources.AddLogo;
			this.ribbonButtonLogoAdd.Text = "Add Logo";
			this.ribbonButtonLogoAdd.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonLogoAdd.ToolTip = "Set/ change the logo used in your invoices, quotes etc.";
			this.ribbonButtonLogoAdd.Click += new System.EventHandler(this.ribbonButtonLogoAdd_Click);
			// 
			// ribbonButtonLogoRemove
			// 
			this.ribbonButtonLogoRemove.Name = "ribbonButtonLogoRemove";
			this.ribbonButtonLogoRemove.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonLogoRemove.LargeImage")));
			this.ribbonButtonLogoRemove.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonLogoRemove.SmallImage")));
			this.ribbonButtonLogoRemove.Text = "Remove Logo";
			this.ribbonButtonLogoRemove.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonLogoRemove.ToolTip = "Remove the logo from your invoices, quotes etc.";
			this.ribbonButtonLogoRemove.Click += new System.EventHandler(this.ribbonButtonLogoRemove_Click);
			// 
			// ribbonGroupSetupCustomerMessages
			// 
			this.ribbonGroupSetupCustomerMessages.Items.Add(this.ribbonButtonCustomerMessagesManage);
			this.ribbonGroupSetupCustomerMessages.Name = "ribbonGroupSetupCustomerMessages";
			this.ribbonGroupSetupCustomerMessages.Text = "Customer Messages";
			// 
			// ribbonButtonCustomerMessagesManage
			// 
			this.ribbonButtonCustomerMessagesManage.Name = "ribbonButtonCustomerMessagesManage";
			this.ribbonButtonCustomerMessagesManage.LargeImage = global::DalnoTra.Properties.Resources.Messages;
			this.ribbonButtonCustomerMessagesManage.SmallImage = global::DalnoTra.Properties.Resources.Messages;
			this.ribbonButtonCustomerMessagesManage.Text = "Manage Messages";
			this.ribbonButtonCustomerMessagesManage.ToolTip = "Add, edit or delete standard customer messages";
			this.ribbonButtonCustomerMessagesManage.Click += new System.EventHandler(this.ribbonButtonCustomerMessagesManage_Click);
			// 
			// ribbonGroupBackupsBackup12
			// 
			this.ribbonGroupBackupsBackup12.Items.Add(this.ribbonButtonBackupsSave);
			this.ribbonGroupBackupsBackup12.Items.Add(this.ribbonButtonBackupsRestore);
			this.ribbonGroupBackupsBackup12.Name = "ribbonGroupBackupsBackup12";
			this.ribbonGroupBackupsBackup12.Text = "Backup";
			// 
			// ribbonButtonBackupsSave
			// 
			this.ribbonButtonBackupsSave.Name = "ribbonButtonBackupsSave";
			this.ribbonButtonBackupsSave.LargeImage = global::DalnoTra.Properties.Resources.Backup;
			this.ribbonButtonBackupsSave.SmallImage = global::DalnoTra.Properties.Resources.Backup;
			this.ribbonButtonBackupsSave.Text = "Save";
			this.ribbonButtonBackupsSave.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonBackupsSave.ToolTip = "Saves a backup of your current data";
			this.ribbonButtonBackupsSave.Click += new System.EventHandler(this.ribbonButtonBackupsSave_Click);
			// 
			// ribbonButtonBackupsRestore
			// 
			this.ribbonButtonBackupsRestore.Name = "ribbonButtonBackupsRestore";
			this.ribbonButtonBackupsRestore.LargeImage = global::DalnoTra.Properties.Resources.Restore;
			this.ribbonButtonBackupsRestore.SmallImage = global::DalnoTra.Properties.Resources.Restore;
			this.ribbonButtonBackupsRestore.Text = "Restore";
			this.ribbonButtonBackupsRestore.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonBackupsRestore.ToolTip = "Load a Backup file and create a new Company file";
			this.ribbonButtonBackupsRestore.Click += new System.EventHandler(this.ribbonButtonBackupsRestore_Click);
			// 
			// ribbonGroupBackupsBackup11
			// 
			this.ribbonGroupBackupsBackup11.Items.Add(this.ribbonButtonRecycleOpen);
			this.ribbonGroupBackupsBackup11.Items.Add(this.ribbonButtonRecycleOpen1);
			this.ribbonGroupBackupsBackup11.Name = "ribbonGroupBackupsBackup11";
			this.ribbonGroupBackupsBackup11.Text = "Recycle Bin";
			this.ribbonGroupBackupsBackup11.Visible = false;
			// 
			// ribbonButtonRecycleOpen
			// 
			this.ribbonButtonRecycleOpen.Name = "ribbonButtonRecycleOpen";
			this.ribbonButtonRecycleOpen.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonRecycleOpen.LargeImage")));
			this.ribbonButtonRecycleOpen.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonRecycleOpen.SmallImage")));
			this.ribbonButtonRecycleOpen.Text = "Open";
			this.ribbonButtonRecycleOpen.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonRecycleOpen.ToolTip = "Opens the SliQ Recycle Bin allowing items to be restored or deleted permanently";
			this.ribbonButtonRecycleOpen.Click += new System.EventHandler(this.ribbonButtonRecycleOpen_Click);
			// 
			// ribbonButtonRecycleOpen1
			// 
			this.ribbonButtonRecycleOpen1.Name = "ribbonButtonRecycleOpen1";
			this.ribbonButtonRecycleOpen1.LargeImage = global::DalnoTra.Properties.Resources.RecycleBinPurge;
			this.ribbonButtonRecycleOpen1.SmallImage = global::DalnoTra.Properties.Resources.RecycleBinPurgeSmall;
			this.ribbonButtonRecycleOpen1.Text = "Purge All";
			this.ribbonButtonRecycleOpen1.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonRecycleOpen1.ToolTip = "Permanently deletes all items in the Recycle Bin";
			// 
			// ribbonGroupHelp14
			// 
			this.ribbonGroupHelp14.Items.Add(this.ribbonButtonOptions);
			this.ribbonGroupHelp14.Items.Add(this.ribbonButtonAbout);
			this.ribbonGroupHelp14.Items.Add(this.ribbonButtonSetupHelp);
			this.ribbonGroupHelp14.Items.Add(this.ribbonButtonCloseSave5);
			this.ribbonGroupHelp14.Name = "ribbonGroupHelp14";
			this.ribbonGroupHelp14.Text = "General";
			// 
			// ribbonButtonOptions
			// 
			this.ribbonButtonOptions.Name = "ribbonButtonOptions";
			this.ribbonButtonOptions.LargeImage = global::DalnoTra.Properties.Resources.Options;
			this.ribbonButtonOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonOptions.SmallImage")));
			this.ribbonButtonOptions.Text = "Options";
			this.ribbonButtonOptions.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonOptions.ToolTip = "SliQ options like date formats etc.";
			this.ribbonButtonOptions.Click += new System.EventHandler(this.ribbonButtonOptions_Click);
			// 
			// ribbonButtonAbout
			// 
			this.ribbonButtonAbout.Name = "ribbonButtonAbout";
			this.ribbonButtonAbout.LargeImage = global::DalnoTra.Properties.Resources.About;
			this.ribbonButtonAbout.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonAbout.SmallImage")));
			this.ribbonButtonAbout.Text = "About";
			this.ribbonButtonAbout.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonAbout.ToolTip = "SliQ Registration and Contact Details";
			this.ribbonButtonAbout.Click += new System.EventHandler(this.ribbonButtonAbout_Click);
			// 
			// ribbonButtonSetupHelp
			// 
			this.ribbonButtonSetupHelp.Name = "ribbonButtonSetupHelp";
			this.ribbonButtonSetupHelp.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonSetupHelp.LargeImage")));
			this.ribbonButtonSetupHelp.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonSetupHelp.SmallImage")));
			this.ribbonButtonSetupHelp.Text = "Help";
			this.ribbonButtonSetupHelp.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonSetupHelp.ToolTip = "Display help on Setup";
			this.ribbonButtonSetupHelp.Click += new System.EventHandler(this.ribbonButtonSetupHelp_Click);
			// 
			// ribbonButtonCloseSave5
			// 
			this.ribbonButtonCloseSave5.Name = "ribbonButtonCloseSave5";
			this.ribbonButtonCloseSave5.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonCloseSave5.LargeImage")));
			this.ribbonButtonCloseSave5.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonCloseSave5.SmallImage")));
			this.ribbonButtonCloseSave5.Text = "Exit && Save";
			this.ribbonButtonCloseSave5.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonCloseSave5.ToolTip = "Close SliQ and save all data";
			this.ribbonButtonCloseSave5.Click += new System.EventHandler(this.ribbonButtonCloseSave5_Click);
			// 
			// ribbonTabProducts
			// 
			this.ribbonTabProducts.Groups.Add(this.ribbonGroupProductsProduct);
			this.ribbonTabProducts.Groups.Add(this.ribbonGroupProductsExport);
			this.ribbonTabProducts.Groups.Add(this.ribbonGroupHelp13);
			this.ribbonTabProducts.Name = "ribbonTabProducts";
			this.ribbonTabProducts.Text = "Products && Discounts";
			this.ribbonTabProducts.ToolTip = "Manage Standard Products & Discounts";
			this.ribbonTabProducts.Select += new System.EventHandler(this.ribbonTabProducts_Select);
			// 
			// ribbonGroupProductsProduct
			// 
			this.ribbonGroupProductsProduct.Items.Add(this.ribbonButtonProductsProductNew);
			this.ribbonGroupProductsProduct.Items.Add(this.ribbonButtonProductsDiscountNew);
			this.ribbonGroupProductsProduct.Items.Add(this.ribbonButtonProductsCopy);
			this.ribbonGroupProductsProduct.Items.Add(this.ribbonButtonProductsProductUndo);
			this.ribbonGroupProductsProduct.Items.Add(this.ribbonSeparator6);
			this.ribbonGroupProductsProduct.Items.Add(this.ribbonButtonProductsProductDelete);
			this.ribbonGroupProductsProduct.Name = "ribbonGroupProductsProduct";
			this.ribbonGroupProductsProduct.Text = "Products && Discounts";
			// 
			// ribbonButtonProductsProductNew
			// 
			this.ribbonButtonProductsProductNew.Name = "ribbonButtonProductsProductNew";
			this.ribbonButtonProductsProductNew.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonProductsProductNew.LargeImage")));
			this.ribbonButtonProductsProductNew.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonProductsProductNew.SmallImage")));
			this.ribbonButtonProductsProductNew.Text = "New Product";
			this.ribbonButtonProductsProductNew.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonProductsProductNew.ToolTip = "Add a new product";
			this.ribbonButtonProductsProductNew.Click += new System.EventHandler(this.ribbonButtonProductsProductNew_Click);
			// 
			// ribbonButtonProductsDiscountNew
			// 
			this.ribbonButtonProductsDiscountNew.Name = "ribbonButtonProductsDiscountNew";
			this.ribbonButtonProductsDiscountNew.LargeImage = global::DalnoTra.Properties.Resources.NewDiscount;
			this.ribbonButtonProductsDiscountNew.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonProductsDiscountNew.SmallImage")));
			this.ribbonButtonProductsDiscountNew.Text = "New Discount";
			this.ribbonButtonProductsDiscountNew.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonProductsDiscountNew.ToolTip = "Add a new discount";
			this.ribbonButtonProductsDiscountNew.Click += new System.EventHandler(this.ribbonButtonProductsDiscountNew_Click);
			// 
			// ribbonButtonProductsCopy
			// 
			this.ribbonButtonProductsCopy.Name = "ribbonButtonProductsCopy";
			this.ribbonButtonProductsCopy.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonProductsCopy.LargeImage")));
			this.ribbonButtonProductsCopy.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonProductsCopy.SmallImage")));
			this.ribbonButtonProductsCopy.Text = "Copy";
			this.ribbonButtonProductsCopy.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonProductsCopy.ToolTip = "Create a copy of the selected product or discount";
			this.ribbonButtonProductsCopy.Click += new System.EventHandler(this.ribbonButtonProductsCopy_Click);
			// 
			// ribbonButtonProductsProductUndo
			// 
			this.ribbonButtonProductsProductUndo.Name = "ribbonButtonProductsProductUndo";
			this.ribbonButtonProductsProductUndo.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonProductsProductUndo.SmallImage")));
			this.ribbonButtonProductsProductUndo.Text = "Undo Changes";
			this.ribbonButtonProductsProductUndo.ToolTip = "Undo changes to the product or discount record";
			this.ribbonButtonProductsProductUndo.Visible = false;
			this.ribbonButtonProductsProductUndo.Click += new System.EventHandler(this.ribbonButtonProductsProductUndo_Click);
			// 
			// ribbonSeparator6
			// 
			this.ribbonSeparator6.Name = "ribbonSeparator6";
			// 
			// ribbonButtonProductsProductDelete
			// 
			this.ribbonButtonProductsProductDelete.Name = "ribbonButtonProductsProductDelete";
			this.ribbonButtonProductsProductDelete.LargeImage = global::DalnoTra.Properties.Resources.Delete;
			this.ribbonButtonProductsProductDelete.SmallImage = global::DalnoTra.Properties.Resources.Delete;
			this.ribbonButtonProductsProductDelete.Text = "Delete";
			this.ribbonButtonProductsProductDelete.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonProductsProductDelete.ToolTip = "Delete the selected product or discount";
			this.ribbonButtonProductsProductDelete.Click += new System.EventHandler(this.ribbonButtonProductsProductDelete_Click);
			// 
			// ribbonGroupProductsExport
			// 
			this.ribbonGroupProductsExport.Items.Add(this.ribbonButtonProductsDataImport);
			this.ribbonGroupProductsExport.Items.Add(this.ribbonSplitButtonProductsExport);
			this.ribbonGroupProductsExport.Name = "ribbonGroupProductsExport";
			this.ribbonGroupProductsExport.Text = "Data";
			// 
			// ribbonButtonProductsDataImport
			// 
			this.ribbonButtonProductsDataImport.Name = "ribbonButtonProductsDataImport";
			this.ribbonButtonProductsDataImport.LargeImage = global::DalnoTra.Properties.Resources.ImportProducts;
			this.ribbonButtonProductsDataImport.SmallImage = global::DalnoTra.Properties.Resources.ImportProducts;
			this.ribbonButtonProductsDataImport.Text = "Import";
			this.ribbonButtonProductsDataImport.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonProductsDataImport.ToolTip = "Import product and discount data from a file and MERGE with current data";
			this.ribbonButtonProductsDataImport.Click += new System.EventHandler(this.ribbonButtonProductsDataImport_Click);
			// 
			// ribbonSplitButtonProductsExport
			// 
			this.ribbonSplitButtonProductsExport.Name = "ribbonSplitButtonProductsExport";
			this.ribbonSplitButtonProductsExport.Items.Add(this.ribbonButtonProductsExportExcel);
			this.ribbonSplitButtonProductsExport.Items.Add(this.ribbonButtonExportSliQProducts);
			this.ribbonSplitButtonProductsExport.SmallImage = global::DalnoTra.Properties.Resources.ExportProducts;
			this.ribbonSplitButtonProductsExport.Text = "Export";
			this.ribbonSplitButtonProductsExport.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonSplitButtonProductsExport.ToolTip = "Export product data in various formats";
			this.ribbonSplitButtonProductsExport.Click += new System.EventHandler(this.ribbonSplitButtonProductsExport_Click);
			// 
			// ribbonButtonProductsExportExcel
			// 
			this.ribbonButtonProductsExportExcel.Name = "ribbonButtonProductsExportExcel";
			this.ribbonButtonProductsExportExcel.Text = "Export to Excel";
			this.ribbonButtonProductsExportExcel.ToolTip = "Export Product Data to Excel";
			// 
			// ribbonButtonExportSliQProducts
			// 
			this.ribbonButtonExportSliQProducts.Name = "ribbonButtonExportSliQProducts";
			this.ribbonButtonExportSliQProducts.Text = "Export Products to a SliQ File";
			this.ribbonButtonExportSliQProducts.ToolTip = "Export the products to a SliQ data exchange file";
			// 
			// ribbonGroupHelp13
			// 
			this.ribbonGroupHelp13.Items.Add(this.ribbonButtonProductsHelp);
			this.ribbonGroupHelp13.Items.Add(this.ribbonButtonCloseSave4);
			this.ribbonGroupHelp13.Name = "ribbonGroupHelp13";
			this.ribbonGroupHelp13.Text = "General";
			this.ribbonGroupHelp13.DialogLauncherClick += new System.EventHandler(this.ribbonGroupHelp13_DialogLauncherClick);
			// 
			// ribbonButtonProductsHelp
			// 
			this.ribbonButtonProductsHelp.Name = "ribbonButtonProductsHelp";
			this.ribbonButtonProductsHelp.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonProductsHelp.LargeImage")));
			this.ribbonButtonProductsHelp.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonProductsHelp.SmallImage")));
			this.ribbonButtonProductsHelp.Text = "Help";
			this.ribbonButtonProductsHelp.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonProductsHelp.ToolTip = "Display help on Products";
			this.ribbonButtonProductsHelp.Click += new System.EventHandler(this.ribbonButtonProductsHelp_Click);
			// 
			// ribbonButtonCloseSave4
			// 
			this.ribbonButtonCloseSave4.Name = "ribbonButtonCloseSave4";
			this.ribbonButtonCloseSave4.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonCloseSave4.LargeImage")));
			this.ribbonButtonCloseSave4.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonCloseSave4.SmallImage")));
			this.ribbonButtonCloseSave4.Text = "Exit && Save";
			this.ribbonButtonCloseSave4.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonCloseSave4.ToolTip = "Close SliQ and save all data";
			this.ribbonButtonCloseSave4.Click += new System.EventHandler(this.ribbonButtonCloseSave4_Click);
			// 
			// ribbonTabCustomers
			// 
			this.ribbonTabCustomers.Groups.Add(this.ribbonGroupCustomer);
			this.ribbonTabCustomers.Groups.Add(this.ribbonGroupCustomersStatement);
			this.ribbonTabCustomers.Groups.Add(this.ribbonGroupCustomersReminders);
			this.ribbonTabCustomers.Groups.Add(this.ribbonGroupPayments1);
			this.ribbonTabCustomers.Groups.Add(this.ribbonGroupCustomersExport);
			this.ribbonTabCustomers.Groups.Add(this.ribbonGroupHelp12);
			this.ribbonTabCustomers.Name = "ribbonTabCustomers";
			this.ribbonTabCustomers.Text = "Customers && Statements";
			this.ribbonTabCustomers.ToolTip = "Add & Edit Customer Records. Generate Statements and Ageing Reports";
			this.ribbonTabCustomers.Select += new System.EventHandler(this.ribbonTabCustomers_Select);
			// 
			// ribbonGroupCustomer
			// 
			this.ribbonGroupCustomer.Items.Add(this.ribbonButtonCustomerNew);
			this.ribbonGroupCustomer.Items.Add(this.ribbonButtonCustomerCopy);
			this.ribbonGroupCustomer.Items.Add(this.ribbonButtonCustomerUndo);
			this.ribbonGroupCustomer.Items.Add(this.ribbonSeparator41);
			this.ribbonGroupCustomer.Items.Add(this.ribbonButtonCustomerDelete);
			this.ribbonGroupCustomer.Items.Add(this.ribbonSeparatorCustomerTemplates);
			this.ribbonGroupCustomer.Items.Add(this.ribbonButtonCustomerTemplates);
			this.ribbonGroupCustomer.Name = "ribbonGroupCustomer";
			this.ribbonGroupCustomer.Text = "Customer";
			// 
			// ribbonButtonCustomerNew
			// 
			this.ribbonButtonCustomerNew.Name = "ribbonButtonCustomerNew";
			this.ribbonButtonCustomerNew.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonCustomerNew.LargeImage")));
			this.ribbonButtonCustomerNew.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonCustomerNew.SmallImage")));
			this.ribbonButtonCustomerNew.Text = "New";
			this.ribbonButtonCustomerNew.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonCustomerNew.ToolTip = "Add a new customer";
			this.ribbonButtonCustomerNew.Click += new System.EventHandler(this.ribbonButtonCustomerNew_Click);
			// 
			// ribbonButtonCustomerCopy
			// 
			this.ribbonButtonCustomerCopy.Name = "ribbonButtonCustomerCopy";
			this.ribbonButtonCustomerCopy.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonCustomerCopy.LargeImage")));
			this.ribbonButtonCustomerCopy.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonCustomerCopy.SmallImage")));
			this.ribbonButtonCustomerCopy.Text = "Copy";
			this.ribbonButtonCustomerCopy.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonCustomerCopy.ToolTip = "Create a copy of the selected customer";
			this.ribbonButtonCustomerCopy.Click += new System.EventHandler(this.ribbonButtonCustomerCopy_Click);
			// 
			// ribbonButtonCustomerUndo
			// 
			this.ribbonButtonCustomerUndo.Name = "ribbonButtonCustomerUndo";
			this.ribbonButtonCustomerUndo.SmallImage = global::DalnoTra.Properties.Resources.UndoSmall;
			this.ribbonButtonCustomerUndo.Text = "Undo Changes";
			this.ribbonButtonCustomerUndo.ToolTip = "Undo changes to customer details";
			this.ribbonButtonCustomerUndo.Visible = false;
			this.ribbonButtonCustomerUndo.Click += new System.EventHandler(this.ribbonButtonCustomerUndo_Click);
			// 
			// ribbonSeparator41
			// 
			this.ribbonSeparator41.Name = "ribbonSeparator41";
			// 
			// ribbonButtonCustomerDelete
			// 
			this.ribbonButtonCustomerDelete.Name = "ribbonButtonCustomerDelete";
			this.ribbonButtonCustomerDelete.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonCustomerDelete.LargeImage")));
			this.ribbonButtonCustomerDelete.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonCustomerDelete.SmallImage")));
			this.ribbonButtonCustomerDelete.Text = "Delete";
			this.ribbonButtonCustomerDelete.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonCustomerDelete.ToolTip = "Delete the selected customer";
			this.ribbonButtonCustomerDelete.Click += new System.EventHandler(this.ribbonButtonCustomerDelete_Click);
			// 
			// ribbonSeparatorCustomerTemplates
			// 
			this.ribbonSeparatorCustomerTemplates.Name = "ribbonSeparatorCustomerTemplates";
			// 
			// ribbonButtonCustomerTemplates
			// 
			this.ribbonButtonCustomerTemplates.Name = "ribbonButtonCustomerTemplates";
			this.ribbonButtonCustomerTemplates.LargeImage = global::DalnoTra.Properties.Resources.Templates;
			this.ribbonButtonCustomerTemplates.Text = "Templates";
			this.ribbonButtonCustomerTemplates.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonCustomerTemplates.ToolTip = "Choose or edit the statement templates for the selected customer";
			this.ribbonButtonCustomerTemplates.Click += new System.EventHandler(this.ribbonButtonCustomerTemplates_Click);
			// 
			// ribbonGroupCustomersStatement
			// 
			this.ribbonGroupCustomersStatement.Items.Add(this.ribbonSplitButtonCustomersStatementPrint);
			this.ribbonGroupCustomersStatement.Items.Add(this.ribbonButtonCustomersStatementEmail);
			this.ribbonGroupCustomersStatement.Items.Add(this.ribbonButtonStatementPDF);
			this.ribbonGroupCustomersStatement.Items.Add(this.ribbonButtonStatementWizard);
			this.ribbonGroupCustomersStatement.Name = "ribbonGroupCustomersStatement";
			this.ribbonGroupCustomersStatement.Text = "Statement";
			// 
			// ribbonSplitButtonCustomersStatementPrint
			// 
			this.ribbonSplitButtonCustomersStatementPrint.Name = "ribbonSplitButtonCustomersStatementPrint";
			this.ribbonSplitButtonCustomersStatementPrint.Items.Add(this.ribbonButtonCustomersPrintPreviewStatement);
			this.ribbonSplitButtonCustomersStatementPrint.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonSplitButtonCustomersStatementPrint.SmallImage")));
			this.ribbonSplitButtonCustomersStatementPrint.Text = "Print";
			this.ribbonSplitButtonCustomersStatementPrint.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonSplitButtonCustomersStatementPrint.ToolTip = "Print an Open Items statement for the selected customer";
			this.ribbonSplitButtonCustomersStatementPrint.Click += new System.EventHandler(this.ribbonSplitButtonCustomersStatementPrint_Click);
			// 
			// ribbonButtonCustomersPrintPreviewStatement
			// 
			this.ribbonButtonCustomersPrintPreviewStatement.Name = "ribbonButtonCustomersPrintPreviewStatement";
			this.ribbonButtonCustomersPrintPreviewStatement.Text = "Print Preview";
			this.ribbonButtonCustomersPrintPreviewStatement.ToolTip = "Display a print preview of an Open Items statement";
			// 
			// ribbonButtonCustomersStatementEmail
			// 
			this.ribbonButtonCustomersStatementEmail.Name = "ribbonButtonCustomersStatementEmail";
			this.ribbonButtonCustomersStatementEmail.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonCustomersStatementEmail.LargeImage")));
			this.ribbonButtonCustomersStatementEmail.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonCustomersStatementEmail.SmallImage")));
			this.ribbonButtonCustomersStatementEmail.Text = "Email";
			this.ribbonButtonCustomersStatementEmail.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonCustomersStatementEmail.ToolTip = "Email an Open Items statement to the selected customer";
			this.ribbonButtonCustomersStatementEmail.Click += new System.EventHandler(this.ribbonButtonCustomersStatementEmail_Click);
			// 
			// ribbonButtonStatementPDF
			// 
			this.ribbonButtonStatementPDF.Name = "ribbonButtonStatementPDF";
			this.ribbonButtonStatementPDF.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonStatementPDF.LargeImage")));
			this.ribbonButtonStatementPDF.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonStatementPDF.SmallImage")));
			this.ribbonButtonStatementPDF.Text = "PDF";
			this.ribbonButtonStatementPDF.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonStatementPDF.ToolTip = "Save an Open Items statement as a PDF file";
			this.ribbonButtonStatementPDF.Click += new System.EventHandler(this.ribbonButtonStatementPDF_Click);
			// 
			// ribbonButtonStatementWizard
			// 
			this.ribbonButtonStatementWizard.Name = "ribbonButtonStatementWizard";
			this.ribbonButtonStatementWizard.LargeImage = global::DalnoTra.Properties.Resources.Wizard;
			this.ribbonButtonStatementWizard.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonStatementWizard.SmallImage")));
			this.ribbonButtonStatementWizard.Text = "Wizard";
			this.ribbonButtonStatementWizard.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonStatementWizard.ToolTip = "Open the Statements Wizard";
			this.ribbonButtonStatementWizard.Click += new System.EventHandler(this.ribbonButtonStatementWizard_Click);
			// 
			// ribbonGroupCustomersReminders
			// 
			this.ribbonGroupCustomersReminders.Items.Add(this.ribbonSplitButtonCustomersRemindersPrint);
			this.ribbonGroupCustomersReminders.Items.Add(this.ribbonButtonCustomersRemindersEmail);
			this.ribbonGroupCustomersReminders.Name = "ribbonGroupCustomersReminders";
			this.ribbonGroupCustomersReminders.Text = "Reminders";
			this.ribbonGroupCustomersReminders.ToolTip = "Print or email reminders";
			this.ribbonGroupCustomersReminders.Visible = false;
			// 
			// ribbonSplitButtonCustomersRemindersPrint
			// 
			this.ribbonSplitButtonCustomersRemindersPrint.Name = "ribbonSplitButtonCustomersRemindersPrint";
			this.ribbonSplitButtonCustomersRemindersPrint.Items.Add(this.ribbonButtonCustomersReminderPrintPreview);
			this.ribbonSplitButtonCustomersRemindersPrint.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonSplitButtonCustomersRemindersPrint.SmallImage")));
			this.ribbonSplitButtonCustomersRemindersPrint.Text = "Print";
			this.ribbonSplitButtonCustomersRemindersPrint.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonSplitButtonCustomersRemindersPrint.ToolTip = "Print a reminder for the selected invoice";
			this.ribbonSplitButtonCustomersRemindersPrint.Click += new System.EventHandler(this.ribbonSplitButtonCustomersRemindersPrint_Click);
			// 
			// ribbonButtonCustomersReminderPrintPreview
			// 
			this.ribbonButtonCustomersReminderPrintPreview.Name = "ribbonButtonCustomersReminderPrintPreview";
			this.ribbonButtonCustomersReminderPrintPreview.Text = "Print Preview";
			this.ribbonButtonCustomersReminderPrintPreview.ToolTip = "Display a print preview of the reminder for the selected invoice";
			// 
			// ribbonButtonCustomersRemindersEmail
			// 
			this.ribbonButtonCustomersRemindersEmail.Name = "ribbonButtonCustomersRemindersEmail";
			this.ribbonButtonCustomersRemindersEmail.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonCustomersRemindersEmail.LargeImage")));
			this.ribbonButtonCustomersRemindersEmail.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonCustomersRemindersEmail.SmallImage")));
			this.ribbonButtonCustomersRemindersEmail.Text = "Email";
			this.ribbonButtonCustomersRemindersEmail.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonCustomersRemindersEmail.ToolTip = "Email a reminder for the selected invoice";
			this.ribbonButtonCustomersRemindersEmail.Click += new System.EventHandler(this.ribbonButtonCustomersRemindersEmail_Click);
			// 
			// ribbonGroupPayments1
			// 
			this.ribbonGroupPayments1.Items.Add(this.ribbonButtonCustomersPaymentsFull);
			this.ribbonGroupPayments1.Items.Add(this.ribbonButtonCustomersPaymentsPart);
			this.ribbonGroupPayments1.Name = "ribbonGroupPayments1";
			this.ribbonGroupPayments1.Text = "Payments";
			// 
			// ribbonButtonCustomersPaymentsFull
			// 
			this.ribbonButtonCustomersPaymentsFull.Name = "ribbonButtonCustomersPaymentsFull";
			this.ribbonButtonCustomersPaymentsFull.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonCustomersPaymentsFull.LargeImage")));
			this.ribbonButtonCustomersPaymentsFull.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonCustomersPaymentsFull.SmallImage")));
			this.ribbonButtonCustomersPaymentsFull.Text = "Full";
			this.ribbonButtonCustomersPaymentsFull.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonCustomersPaymentsFull.ToolTip = "Mark the selected invoice as paid in full";
			this.ribbonButtonCustomersPaymentsFull.Visible = false;
			this.ribbonButtonCustomersPaymentsFull.Click += new System.EventHandler(this.ribbonButtonCustomersPaymentsFull_Click);
			// 
			// ribbonButtonCustomersPaymentsPart
			// 
			this.ribbonButtonCustomersPaymentsPart.Name = "ribbonButtonCustomersPaymentsPart";
			this.ribbonButtonCustomersPaymentsPart.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonCustomersPaymentsPart.LargeImage")));
			this.ribbonButtonCustomersPaymentsPart.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonCustomersPaymentsPart.SmallImage")));
			this.ribbonButtonCustomersPaymentsPart.Text = "Record";
			this.ribbonButtonCustomersPaymentsPart.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonCustomersPaymentsPart.ToolTip = "Record a customer payment for the selected invoice";
			this.ribbonButtonCustomersPaymentsPart.Click += new System.EventHandler(this.ribbonButtonCustomersPaymentsPart_Click);
			// 
			// ribbonGroupCustomersExport
			// 
			this.ribbonGroupCustomersExport.Items.Add(this.ribbonButtonCustomersDataImport);
			this.ribbonGroupCustomersExport.Items.Add(this.ribbonSplitButtonCustomersExport);
			this.ribbonGroupCustomersExport.Name = "ribbonGroupCustomersExport";
			this.ribbonGroupCustomersExport.Text = "Data";
			this.ribbonGroupCustomersExport.ToolTip = "Export and Import (Merge) of Customer Data";
			// 
			// ribbonButtonCustomersDataImport
			// 
			this.ribbonButtonCustomersDataImport.Name = "ribbonButtonCustomersDataImport";
			this.ribbonButtonCustomersDataImport.LargeImage = global::DalnoTra.Properties.Resources.ImportCustomers;
			this.ribbonButtonCustomersDataImport.SmallImage = global::DalnoTra.Properties.Resources.ImportCustomers;
			this.ribbonButtonCustomersDataImport.Text = "Import";
			this.ribbonButtonCustomersDataImport.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonCustomersDataImport.ToolTip = "Import customer data from a file and MERGE with current data";
			this.ribbonButtonCustomersDataImport.Click += new System.EventHandler(this.ribbonButtonCustomersDataImport_Click);
			// 
			// ribbonSplitButtonCustomersExport
			// 
			this.ribbonSplitButtonCustomersExport.Name = "ribbonSplitButtonCustomersExport";
			this.ribbonSplitButtonCustomersExport.Items.Add(this.ribbonButtonCustomersExportExcel);
			this.ribbonSplitButtonCustomersExport.Items.Add(this.ribbonButtonExportCustomersInSliQFormat);
			this.ribbonSplitButtonCustomersExport.SmallImage = global::DalnoTra.Properties.Resources.ExportCustomers;
			this.ribbonSplitButtonCustomersExport.Text = "Export";
			this.ribbonSplitButtonCustomersExport.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonSplitButtonCustomersExport.ToolTip = "Export customer data in various formats";
			this.ribbonSplitButtonCustomersExport.Click += new System.EventHandler(this.ribbonSplitButtonCustomersExport_Click);
			// 
			// ribbonButtonCustomersExportExcel
			// 
			this.ribbonButtonCustomersExportExcel.Name = "ribbonButtonCustomersExportExcel";
			this.ribbonButtonCustomersExportExcel.Text = "Export to Excel";
			this.ribbonButtonCustomersExportExcel.ToolTip = "Export Customer Data to Excel";
			// 
			// ribbonButtonExportCustomersInSliQFormat
			// 
			this.ribbonButtonExportCustomersInSliQFormat.Name = "ribbonButtonExportCustomersInSliQFormat";
			this.ribbonButtonExportCustomersInSliQFormat.Text = "Export to a SliQ Customer File";
			this.ribbonButtonExportCustomersInSliQFormat.ToolTip = "Export the customers into a SliQ data exchange file";
			// 
			// ribbonGroupHelp12
			// 
			this.ribbonGroupHelp12.Items.Add(this.ribbonButtonCustomersHelp);
			this.ribbonGroupHelp12.Items.Add(this.ribbonButtonCloseSave3);
			this.ribbonGroupHelp12.Name = "ribbonGroupHelp12";
			this.ribbonGroupHelp12.Text = "General";
			// 
			// ribbonButtonCustomersHelp
			// 
			this.ribbonButtonCustomersHelp.Name = "ribbonButtonCustomersHelp";
			this.ribbonButtonCustomersHelp.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonCustomersHelp.LargeImage")));
			this.ribbonButtonCustomersHelp.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonCustomersHelp.SmallImage")));
			this.ribbonButtonCustomersHelp.Text = "Help";
			this.ribbonButtonCustomersHelp.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonCustomersHelp.ToolTip = "Display help for Customers & Statements";
			this.ribbonButtonCustomersHelp.Click += new System.EventHandler(this.ribbonButtonCustomersHelp_Click);
			// 
			// ribbonButtonCloseSave3
			// 
			this.ribbonButtonCloseSave3.Name = "ribbonButtonCloseSave3";
			this.ribbonButtonCloseSave3.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonCloseSave3.LargeImage")));
			this.ribbonButtonCloseSave3.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonCloseSave3.SmallImage")));
			this.ribbonButtonCloseSave3.Text = "Exit && Save";
			this.ribbonButtonCloseSave3.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonCloseSave3.ToolTip = "Close SliQ and save all data";
			this.ribbonButtonCloseSave3.Click += new System.EventHandler(this.ribbonButtonCloseSave3_Click);
			// 
			// ribbonTabExistingInvoices
			// 
			this.ribbonTabExistingInvoices.Groups.Add(this.ribbonGroupExistingInvoicesInvoice);
			this.ribbonTabExistingInvoices.Groups.Add(this.ribbonGroupPayments);
			this.ribbonTabExistingInvoices.Groups.Add(this.ribbonGroupReminders);
			this.ribbonTabExistingInvoices.Groups.Add(this.ribbonGroupHelp);
			this.ribbonTabExistingInvoices.Name = "ribbonTabExistingInvoices";
			this.ribbonTabExistingInvoices.Text = "Invoices && Payments";
			this.ribbonTabExistingInvoices.ToolTip = "Create, List and Edit Invoices and Credit Notes. Track Payments";
			// 
			// ribbonGroupExistingInvoicesInvoice
			// 
			this.ribbonGroupExistingInvoicesInvoice.Items.Add(this.ribbonSplitButtonExistingInvoicesNew);
			this.ribbonGroupExistingInvoicesInvoice.Items.Add(this.ribbonButtonExistingInvoicesInvoiceCreditNote);
			this.ribbonGroupExistingInvoicesInvoice.Items.Add(this.ribbonButtonExistingInvoicesInvoiceCopy);
			this.ribbonGroupExistingInvoicesInvoice.Items.Add(this.ribbonToggleGroup2);
			this.ribbonGroupExistingInvoicesInvoice.Items.Add(this.ribbonToolBar1);
			this.ribbonGroupExistingInvoicesInvoice.Items.Add(this.ribbonToggleGroupExistingInvoicesListingOptions);
			this.ribbonGroupExistingInvoicesInvoice.Items.Add(this.ribbonMenuInvoiceGroup);
			this.ribbonGroupExistingInvoicesInvoice.Items.Add(this.ribbonButtonExistingInvoicesInvoiceView);
			this.ribbonGroupExistingInvoicesInvoice.Items.Add(this.ribbonButtonInvoicesQuote);
			this.ribbonGroupExistingInvoicesInvoice.Items.Add(this.ribbonSeparator212);
			this.ribbonGroupExistingInvoicesInvoice.Items.Add(this.ribbonSplitButtonExistingInvoicesPrintPrint);
			this.ribbonGroupExistingInvoicesInvoice.Items.Add(this.ribbonSplitButtonInvoiceEmail);
			this.ribbonGroupExistingInvoicesInvoice.Items.Add(this.ribbonSplitButtonInvoicePDF);
			this.ribbonGroupExistingInvoicesInvoice.Items.Add(this.ribbonSeparatorRecurring);
			this.ribbonGroupExistingInvoicesInvoice.Items.Add(this.ribbonButtonExistingInvoicesCheckRecurring);
			this.ribbonGroupExistingInvoicesInvoice.Items.Add(this.ribbonCheckBoxRecurring);
			this.ribbonGroupExistingInvoicesInvoice.Items.Add(this.ribbonSeparator2);
			this.ribbonGroupExistingInvoicesInvoice.Items.Add(this.ribbonCheckBoxVoid);
			this.ribbonGroupExistingInvoicesInvoice.Items.Add(this.ribbonButtonDelete);
			this.ribbonGroupExistingInvoicesInvoice.Name = "ribbonGroupExistingInvoicesInvoice";
			this.ribbonGroupExistingInvoicesInvoice.Text = "Invoices && Credit Notes";
			// 
			// ribbonSplitButtonExistingInvoicesNew
			// 
			this.ribbonSplitButtonExistingInvoicesNew.Name = "ribbonSplitButtonExistingInvoicesNew";
			this.ribbonSplitButtonExistingInvoicesNew.Items.Add(this.ribbonButtonExistingInvoicesNewInvoice);
			this.ribbonSplitButtonExistingInvoicesNew.Items.Add(this.ribbonSeparator8);
			this.ribbonSplitButtonExistingInvoicesNew.Items.Add(this.ribbonButtonExistingInvoicesCreateCreditNote);
			this.ribbonSplitButtonExistingInvoicesNew.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonSplitButtonExistingInvoicesNew.LargeImage")));
			this.ribbonSplitButtonExistingInvoicesNew.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonSplitButtonExistingInvoicesNew.SmallImage")));
			this.ribbonSplitButtonExistingInvoicesNew.Text = "New";
			this.ribbonSplitButtonExistingInvoicesNew.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonSplitButtonExistingInvoicesNew.ToolTip = "Raise a new blank invoice";
			this.ribbonSplitButtonExistingInvoicesNew.Click += new System.EventHandler(this.ribbonSplitButtonExistingInvoicesNew_Click);
			// 
			// ribbonButtonExistingInvoicesNewInvoice
			// 
			this.ribbonButtonExistingInvoicesNewInvoice.Name = "ribbonButtonExistingInvoicesNewInvoice";
			this.ribbonButtonExistingInvoicesNewInvoice.Text = "Invoice";
			this.ribbonButtonExistingInvoicesNewInvoice.ToolTip = "Raise a new blank invoice";
			// 
			// ribbonSeparator8
			// 
			this.ribbonSeparator8.Name = "ribbonSeparator8";
			// 
			// ribbonButtonExistingInvoicesCreateCreditNote
			// 
			this.ribbonButtonExistingInvoicesCreateCreditNote.Name = "ribbonButtonExistingInvoicesCreateCreditNote";
			this.ribbonButtonExistingInvoicesCreateCreditNote.Text = "Credit Note";
			this.ribbonButtonExistingInvoicesCreateCreditNote.ToolTip = "Create a new Credit Note";
			// 
			// ribbonButtonExistingInvoicesInvoiceCreditNote
			// 
			this.ribbonButtonExistingInvoicesInvoiceCreditNote.Name = "ribbonButtonExistingInvoicesInvoiceCreditNote";
			this.ribbonButtonExistingInvoicesInvoiceCreditNote.LargeImage = global::DalnoTra.Properties.Resources.CreditNote;
			this.ribbonButtonExistingInvoicesInvoiceCreditNote.SmallImage = global::DalnoTra.Properties.Resources.CreditNote;
			this.ribbonButtonExistingInvoicesInvoiceCreditNote.Text = "Credit Note";
			this.ribbonButtonExistingInvoicesInvoiceCreditNote.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonExistingInvoicesInvoiceCreditNote.ToolTip = "Create a new Credit Note";
			this.ribbonButtonExistingInvoicesInvoiceCreditNote.Click += new System.EventHandler(this.ribbonButtonExistingInvoicesInvoiceCreditNote_Click);
			// 
			// ribbonButtonExistingInvoicesInvoiceCopy
			// 
			this.ribbonButtonExistingInvoicesInvoiceCopy.Name = "ribbonButtonExistingInvoicesInvoiceCopy";
			this.ribbonButtonExistingInvoicesInvoiceCopy.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonExistingInvoicesInvoiceCopy.LargeImage")));
			this.ribbonButtonExistingInvoicesInvoiceCopy.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonExistingInvoicesInvoiceCopy.SmallImage")));
			this.ribbonButtonExistingInvoicesInvoiceCopy.Text = "Copy";
			this.ribbonButtonExistingInvoicesInvoiceCopy.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonExistingInvoicesInvoiceCopy.ToolTip = "Raise a duplicate copy of the selected invoice";
			this.ribbonButtonExistingInvoicesInvoiceCopy.Click += new System.EventHandler(this.ribbonButtonExistingInvoicesInvoiceCopy_Click);
			// 
			// ribbonToggleGroup2
			// 
			this.ribbonToggleGroup2.Name = "ribbonToggleGroup2";
			// 
			// ribbonToolBar1
			// 
			this.ribbonToolBar1.Name = "ribbonToolBar1";
			// 
			// ribbonToggleGroupExistingInvoicesListingOptions
			// 
			this.ribbonToggleGroupExistingInvoicesListingOptions.Name = "ribbonToggleGroupExistingInvoicesListingOptions";
			// 
			// ribbonMenuInvoiceGroup
			// 
			this.ribbonMenuInvoiceGroup.Name = "ribbonMenuInvoiceGroup";
			this.ribbonMenuInvoiceGroup.Items.Add(this.ribbonToggleGroupInvoiceGroup);
			this.ribbonMenuInvoiceGroup.SmallImage = global::DalnoTra.Properties.Resources.Grouping;
			this.ribbonMenuInvoiceGroup.Text = "Grouping";
			this.ribbonMenuInvoiceGroup.Visible = false;
			// 
			// ribbonToggleGroupInvoiceGroup
			// 
			this.ribbonToggleGroupInvoiceGroup.Name = "ribbonToggleGroupInvoiceGroup";
			this.ribbonToggleGroupInvoiceGroup.Items.Add(this.ribbonToggleButtonInvoiceMonth);
			this.ribbonToggleGroupInvoiceGroup.Items.Add(this.ribbonToggleButtonInvoiceCustomer);
			// 
			// ribbonToggleButtonInvoiceMonth
			// 
			this.ribbonToggleButtonInvoiceMonth.Name = "ribbonToggleButtonInvoiceMonth";
			this.ribbonToggleButtonInvoiceMonth.Text = "Group by Month";
			// 
			// ribbonToggleButtonInvoiceCustomer
			// 
			this.ribbonToggleButtonInvoiceCustomer.Name = "ribbonToggleButtonInvoiceCustomer";
			this.ribbonToggleButtonInvoiceCustomer.Text = "Group by Customer";
			// 
			// ribbonButtonExistingInvoicesInvoiceView
			// 
			this.ribbonButtonExistingInvoicesInvoiceView.Name = "ribbonButtonExistingInvoicesInvoiceView";
			this.ribbonButtonExistingInvoicesInvoiceView.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonExistingInvoicesInvoiceView.LargeImage")));
			this.ribbonButtonExistingInvoicesInvoiceView.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonExistingInvoicesInvoiceView.SmallImage")));
			this.ribbonButtonExistingInvoicesInvoiceView.Text = "Open";
			this.ribbonButtonExistingInvoicesInvoiceView.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonExistingInvoicesInvoiceView.ToolTip = "Display the full view of the selected invoice or credit note";
			this.ribbonButtonExistingInvoicesInvoiceView.Click += new System.EventHandler(this.ribbonButtonExistingInvoicesInvoiceView_Click);
			// 
			// ribbonButtonInvoicesQuote
			// 
			this.ribbonButtonInvoicesQuote.Name = "ribbonButtonInvoicesQuote";
			this.ribbonButtonInvoicesQuote.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonInvoicesQuote.LargeImage")));
			this.ribbonButtonInvoicesQuote.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonInvoicesQuote.SmallImage")));
			this.ribbonButtonInvoicesQuote.Text = "To Quote";
			this.ribbonButtonInvoicesQuote.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonInvoicesQuote.ToolTip = "Create a quote based on the selected invoice";
			this.ribbonButtonInvoicesQuote.Click += new System.EventHandler(this.ribbonButtonInvoicesQuote_Click);
			// 
			// ribbonSeparator212
			// 
			this.ribbonSeparator212.Name = "ribbonSeparator212";
			// 
			// ribbonSplitButtonExistingInvoicesPrintPrint
			// 
			this.ribbonSplitButtonExistingInvoicesPrintPrint.Name = "ribbonSplitButtonExistingInvoicesPrintPrint";
			this.ribbonSplitButtonExistingInvoicesPrintPrint.Items.Add(this.ribbonButtonExistingInvoicesPrintPreview);
			this.ribbonSplitButtonExistingInvoicesPrintPrint.Items.Add(this.ribbonButtonPrintAllUnsentItemsInvoices);
			this.ribbonSplitButtonExistingInvoicesPrintPrint.Items.Add(this.ribbonButtonPrintPreviewAllUnsentItemsInvoices);
			this.ribbonSplitButtonExistingInvoicesPrintPrint.Items.Add(this.ribbonButtonPrintDeliveryNote);
			this.ribbonSplitButtonExistingInvoicesPrintPrint.Items.Add(this.ribbonButtonPrintPreviewDeliveryNote);
			this.ribbonSplitButtonExistingInvoicesPrintPrint.SmallImage = global::DalnoTra.Properties.Resources.PrintSmall;
			this.ribbonSplitButtonExistingInvoicesPrintPrint.Text = "Print";
			this.ribbonSplitButtonExistingInvoicesPrintPrint.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonSplitButtonExistingInvoicesPrintPrint.ToolTip = "Print the selected invoice or credit note";
			this.ribbonSplitButtonExistingInvoicesPrintPrint.Click += new System.EventHandler(this.ribbonSplitButtonExistingInvoicesPrintPrint_Click);
			// 
			// ribbonButtonExistingInvoicesPrintPreview
			// 
			this.ribbonButtonExistingInvoicesPrintPreview.Name = "ribbonButtonExistingInvoicesPrintPreview";
			this.ribbonButtonExistingInvoicesPrintPreview.Text = "Print Preview";
			this.ribbonButtonExistingInvoicesPrintPreview.ToolTip = "Display a print preview of the selected invoice or credit note";
			// 
			// ribbonButtonPrintAllUnsentItemsInvoices
			// 
			this.ribbonButtonPrintAllUnsentItemsInvoices.Name = "ribbonButtonPrintAllUnsentItemsInvoices";
			this.ribbonButtonPrintAllUnsentItemsInvoices.Text = "Print all Unsent Invoices && Credit Notes";
			this.ribbonButtonPrintAllUnsentItemsInvoices.ToolTip = "Prints all invoices and credit notes that are marked as unsent";
			// 
			// ribbonButtonPrintPreviewAllUnsentItemsInvoices
			// 
			this.ribbonButtonPrintPreviewAllUnsentItemsInvoices.Name = "ribbonButtonPrintPreviewAllUnsentItemsInvoices";
			this.ribbonButtonPrintPreviewAllUnsentItemsInvoices.Text = "Print Preview all Unsent Invoices && Credit Notes";
			this.ribbonButtonPrintPreviewAllUnsentItemsInvoices.ToolTip = "Print Preview of all invoices and credit notes that are marked as unsent";
			// 
			// ribbonButtonPrintDeliveryNote
			// 
			this.ribbonButtonPrintDeliveryNote.Name = "ribbonButtonPrintDeliveryNote";
			this.ribbonButtonPrintDeliveryNote.Text = "Print as Delivery Note";
			// 
			// ribbonButtonPrintPreviewDeliveryNote
			// 
			this.ribbonButtonPrintPreviewDeliveryNote.Name = "ribbonButtonPrintPreviewDeliveryNote";
			this.ribbonButtonPrintPreviewDeliveryNote.Text = "Print Preview as Delivery Note";
			// 
			// ribbonSplitButtonInvoiceEmail
			// 
			this.ribbonSplitButtonInvoiceEmail.Name = "ribbonSplitButtonInvoiceEmail";
			this.ribbonSplitButtonInvoiceEmail.Items.Add(this.ribbonButtonEmailAllUnsentInvoices);
			this.ribbonSplitButtonInvoiceEmail.LargeImage = global::DalnoTra.Properties.Resources.Email;
			this.ribbonSplitButtonInvoiceEmail.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonSplitButtonInvoiceEmail.SmallImage")));
			this.ribbonSplitButtonInvoiceEmail.Text = "Email";
			this.ribbonSplitButtonInvoiceEmail.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonSplitButtonInvoiceEmail.ToolTip = "Email the selected invoice or credit note";
			this.ribbonSplitButtonInvoiceEmail.Click += new System.EventHandler(this.ribbonSplitButtonInvoiceEmail_Click);
			// 
			// ribbonButtonEmailAllUnsentInvoices
			// 
			this.ribbonButtonEmailAllUnsentInvoices.Name = "ribbonButtonEmailAllUnsentInvoices";
			this.ribbonButtonEmailAllUnsentInvoices.Text = "Email all Unsent Invoices && Credit Notes";
			this.ribbonButtonEmailAllUnsentInvoices.ToolTip = "Email all Unsent Invoices && Credit Notes";
			// 
			// ribbonSplitButtonInvoicePDF
			// 
			this.ribbonSplitButtonInvoicePDF.Name = "ribbonSplitButtonInvoicePDF";
			this.ribbonSplitButtonInvoicePDF.Items.Add(this.ribbonButtonSavePDF);
			this.ribbonSplitButtonInvoicePDF.Items.Add(this.ribbonButtonSavePDFDeliveryNote);
			this.ribbonSplitButtonInvoicePDF.LargeImage = global::DalnoTra.Properties.Resources.Pdf;
			this.ribbonSplitButtonInvoicePDF.Text = "PDF";
			this.ribbonSplitButtonInvoicePDF.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonSplitButtonInvoicePDF.ToolTip = "Save a PDF of the selected invoice";
			this.ribbonSplitButtonInvoicePDF.Click += new System.EventHandler(this.ribbonSplitButtonInvoicePDF_Click);
			// 
			// ribbonButtonSavePDF
			// 
			this.ribbonButtonSavePDF.Name = "ribbonButtonSavePDF";
			this.ribbonButtonSavePDF.Text = "Save a PDF of the Invoice or Credit Note";
			// 
			// ribbonButtonSavePDFDeliveryNote
			// 
			this.ribbonButtonSavePDFDeliveryNote.Name = "ribbonButtonSavePDFDeliveryNote";
			this.ribbonButtonSavePDFDeliveryNote.Text = "Save a PDF as a Delivery Note";
			this.ribbonButtonSavePDFDeliveryNote.ToolTip = "Save the invoice as a Delivery Note";
			// 
			// ribbonSeparatorRecurring
			// 
			this.ribbonSeparatorRecurring.Name = "ribbonSeparatorRecurring";
			// 
			// ribbonButtonExistingInvoicesCheckRecurring
			// 
			this.ribbonButtonExistingInvoicesCheckRecurring.Name = "ribbonButtonExistingInvoicesCheckRecurring";
			this.ribbonButtonExistingInvoicesCheckRecurring.LargeImage = global::DalnoTra.Properties.Resources.Recurring;
			this.ribbonButtonExistingInvoicesCheckRecurring.SmallImage = global::DalnoTra.Properties.Resources.Recurring;
			this.ribbonButtonExistingInvoicesCheckRecurring.Text = "Check Recurring";
			this.ribbonButtonExistingInvoicesCheckRecurring.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonExistingInvoicesCheckRecurring.ToolTip = "Raise new copies of any recurring invoices that are due today";
			this.ribbonButtonExistingInvoicesCheckRecurring.Click += new System.EventHandler(this.ribbonButtonExistingInvoicesCheckRecurring_Click);
			// 
			// ribbonCheckBoxRecurring
			// 
			this.ribbonCheckBoxRecurring.Name = "ribbonCheckBoxRecurring";
			this.ribbonCheckBoxRecurring.Text = "Recurring?";
			this.ribbonCheckBoxRecurring.ToolTip = "Controls whether periodically a new copy of the invoice will be automatically raised";
			this.ribbonCheckBoxRecurring.CheckedChanged += new System.EventHandler(this.ribbonCheckBoxRecurring_CheckedChanged);
			// 
			// ribbonSeparator2
			// 
			this.ribbonSeparator2.Name = "ribbonSeparator2";
			// 
			// ribbonCheckBoxVoid
			// 
			this.ribbonCheckBoxVoid.Name = "ribbonCheckBoxVoid";
			this.ribbonCheckBoxVoid.Text = "Void?";
			this.ribbonCheckBoxVoid.ToolTip = "Marks/ unmarks the selected invoice or credit note as void";
			this.ribbonCheckBoxVoid.CheckedChanged += new System.EventHandler(this.ribbonCheckBoxVoid_CheckedChanged);
			// 
			// ribbonButtonDelete
			// 
			this.ribbonButtonDelete.Name = "ribbonButtonDelete";
			this.ribbonButtonDelete.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonDelete.LargeImage")));
			this.ribbonButtonDelete.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonDelete.SmallImage")));
			this.ribbonButtonDelete.Text = "Delete";
			this.ribbonButtonDelete.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonDelete.ToolTip = "Delete the selected invoice or credit note";
			this.ribbonButtonDelete.Click += new System.EventHandler(this.ribbonButtonDelete_Click);
			// 
			// ribbonGroupPayments
			// 
			this.ribbonGroupPayments.Items.Add(this.ribbonButtonExistingInvoicesPaymentsFull);
			this.ribbonGroupPayments.Items.Add(this.ribbonButtonExistingInvoicesPaymentsPart);
			this.ribbonGroupPayments.Items.Add(this.ribbonButtonTest);
			this.ribbonGroupPayments.Name = "ribbonGroupPayments";
			this.ribbonGroupPayments.Text = "Payment";
			// 
			// ribbonButtonExistingInvoicesPaymentsFull
			// 
			this.ribbonButtonExistingInvoicesPaymentsFull.Name = "ribbonButtonExistingInvoicesPaymentsFull";
			this.ribbonButtonExistingInvoicesPaymentsFull.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonExistingInvoicesPaymentsFull.LargeImage")));
			this.ribbonButtonExistingInvoicesPaymentsFull.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonExistingInvoicesPaymentsFull.SmallImage")));
			this.ribbonButtonExistingInvoicesPaymentsFull.Text = "Full";
			this.ribbonButtonExistingInvoicesPaymentsFull.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonExistingInvoicesPaymentsFull.ToolTip = "One-click operation to mark the selected invoice as paid in full TODAY";
			this.ribbonButtonExistingInvoicesPaymentsFull.Visible = false;
			this.ribbonButtonExistingInvoicesPaymentsFull.Click += new System.EventHandler(this.ribbonButtonExistingInvoicesPaymentsFull_Click);
			// 
			// ribbonButtonExistingInvoicesPaymentsPart
			// 
			this.ribbonButtonExistingInvoicesPaymentsPart.Name = "ribbonButtonExistingInvoicesPaymentsPart";
			this.ribbonButtonExistingInvoicesPaymentsPart.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonExistingInvoicesPaymentsPart.LargeImage")));
			this.ribbonButtonExistingInvoicesPaymentsPart.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonExistingInvoicesPaymentsPart.SmallImage")));
			this.ribbonButtonExistingInvoicesPaymentsPart.Text = "Record";
			this.ribbonButtonExistingInvoicesPaymentsPart.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonExistingInvoicesPaymentsPart.ToolTip = "Record a customer payment for the selected invoice";
			this.ribbonButtonExistingInvoicesPaymentsPart.Click += new System.EventHandler(this.ribbonButtonExistingInvoicesPaymentsPart_Click);
			// 
			// ribbonButtonTest
			// 
			this.ribbonButtonTest.Name = "ribbonButtonTest";
			this.ribbonButtonTest.Text = "Test";
			this.ribbonButtonTest.Click += new System.EventHandler(this.ribbonButtonTest_Click);
			// 
			// ribbonGroupReminders
			// 
			this.ribbonGroupReminders.Items.Add(this.ribbonSplitButtonRemindersPrint);
			this.ribbonGroupReminders.Items.Add(this.ribbonButtonRemindersEmail);
			this.ribbonGroupReminders.Name = "ribbonGroupReminders";
			this.ribbonGroupReminders.Text = "Reminders";
			this.ribbonGroupReminders.ToolTip = "Print or email reminders";
			this.ribbonGroupReminders.Visible = false;
			// 
			// ribbonSplitButtonRemindersPrint
			// 
			this.ribbonSplitButtonRemindersPrint.Name = "ribbonSplitButtonRemindersPrint";
			this.ribbonSplitButtonRemindersPrint.Items.Add(this.ribbonButtonReminderPrintPreview);
			this.ribbonSplitButtonRemindersPrint.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonSplitButtonRemindersPrint.SmallImage")));
			this.ribbonSplitButtonRemindersPrint.Text = "Print";
			this.ribbonSplitButtonRemindersPrint.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonSplitButtonRemindersPrint.ToolTip = "Print a reminder for the selected invoice";
			this.ribbonSplitButtonRemindersPrint.Click += new System.EventHandler(this.ribbonSplitButtonRemindersPrint_Click);
			// 
			// ribbonButtonReminderPrintPreview
			// 
			this.ribbonButtonReminderPrintPreview.Name = "ribbonButtonReminderPrintPreview";
			this.ribbonButtonReminderPrintPreview.Text = "Print Preview";
			this.ribbonButtonReminderPrintPreview.ToolTip = "Display a print preview of the reminder for the selected invoice";
			// 
			// ribbonButtonRemindersEmail
			// 
			this.ribbonButtonRemindersEmail.Name = "ribbonButtonRemindersEmail";
			this.ribbonButtonRemindersEmail.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonRemindersEmail.LargeImage")));
			this.ribbonButtonRemindersEmail.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonRemindersEmail.SmallImage")));
			this.ribbonButtonRemindersEmail.Text = "Email";
			this.ribbonButtonRemindersEmail.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonRemindersEmail.ToolTip = "Email a reminder for the selected invoice";
			// 
			// ribbonGroupHelp
			// 
			this.ribbonGroupHelp.Items.Add(this.ribbonButtonOptionsInvoices);
			this.ribbonGroupHelp.Items.Add(this.ribbonButtonHelpHelp);
			this.ribbonGroupHelp.Items.Add(this.ribbonButtonCloseSave);
			this.ribbonGroupHelp.Name = "ribbonGroupHelp";
			this.ribbonGroupHelp.Text = "General";
			// 
			// ribbonButtonOptionsInvoices
			// 
			this.ribbonButtonOptionsInvoices.Name = "ribbonButtonOptionsInvoices";
			this.ribbonButtonOptionsInvoices.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonOptionsInvoices.LargeImage")));
			this.ribbonButtonOptionsInvoices.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonOptionsInvoices.SmallImage")));
			this.ribbonButtonOptionsInvoices.Text = "Options";
			this.ribbonButtonOptionsInvoices.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonOptionsInvoices.ToolTip = "SliQ options like date formats etc.";
			this.ribbonButtonOptionsInvoices.Click += new System.EventHandler(this.ribbonButtonOptionsInvoices_Click);
			// 
			// ribbonButtonHelpHelp
			// 
			this.ribbonButtonHelpHelp.Name = "ribbonButtonHelpHelp";
			this.ribbonButtonHelpHelp.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonHelpHelp.LargeImage")));
			this.ribbonButtonHelpHelp.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonHelpHelp.SmallImage")));
			this.ribbonButtonHelpHelp.Text = "Help";
			this.ribbonButtonHelpHelp.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonHelpHelp.ToolTip = "Display help for Invoices & Payments";
			this.ribbonButtonHelpHelp.Click += new System.EventHandler(this.ribbonButtonHelpHelp_Click);
			// 
			// ribbonButtonCloseSave
			// 
			this.ribbonButtonCloseSave.Name = "ribbonButtonCloseSave";
			this.ribbonButtonCloseSave.LargeImage = global::DalnoTra.Properties.Resources.ExitSave;
			this.ribbonButtonCloseSave.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonCloseSave.SmallImage")));
			this.ribbonButtonCloseSave.Text = "Exit && Save";
			this.ribbonButtonCloseSave.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonCloseSave.ToolTip = "Close SliQ and save all data";
			this.ribbonButtonCloseSave.Click += new System.EventHandler(this.ribbonButtonCloseSave_Click);
			// 
			// ribbonConfigToolBar1
			// 
			this.ribbonConfigToolBar1.Name = "ribbonConfigToolBar1";
			// 
			// ribbonApplicationMenu1
			// 
			this.ribbonApplicationMenu1.BottomPaneItems.Add(this.ribbonButtonExitSliQ);
			this.ribbonApplicationMenu1.DropDownWidth = 450;
			this.ribbonApplicationMenu1.Name = "ribbonApplicationMenu1";
			this.ribbonApplicationMenu1.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonApplicationMenu1.LargeImage")));
			this.ribbonApplicationMenu1.LeftPaneItems.Add(this.ribbonButtonNewInvoice);
			this.ribbonApplicationMenu1.LeftPaneItems.Add(this.ribbonButtonQuote);
			this.ribbonApplicationMenu1.LeftPaneItems.Add(this.ribbonButtonUnpaidInvoicesReport);
			this.ribbonApplicationMenu1.LeftPaneItems.Add(this.ribbonButtonAddCustomer);
			this.ribbonApplicationMenu1.LeftPaneItems.Add(this.ribbonButtonAddProduct);
			this.ribbonApplicationMenu1.LeftPaneItems.Add(this.ribbonMenuCompany);
			this.ribbonApplicationMenu1.LeftPaneItems.Add(this.ribbonButtonHelp);
			this.ribbonApplicationMenu1.ToolTip = "Click here to access a menu giving easy access to the main functions";
			// 
			// ribbonButtonExitSliQ
			// 
			this.ribbonButtonExitSliQ.Name = "ribbonButtonExitSliQ";
			this.ribbonButtonExitSliQ.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonExitSliQ.SmallImage")));
			this.ribbonButtonExitSliQ.Text = "Exit && Save";
			this.ribbonButtonExitSliQ.ToolTip = "Close SliQ Invoicing, saving all data";
			// 
			// ribbonButtonNewInvoice
			// 
			this.ribbonButtonNewInvoice.Name = "ribbonButtonNewInvoice";
			this.ribbonButtonNewInvoice.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonNewInvoice.LargeImage")));
			this.ribbonButtonNewInvoice.Text = "Raise New Invoice";
			this.ribbonButtonNewInvoice.ToolTip = "Create a new invoice";
			// 
			// ribbonButtonQuote
			// 
			this.ribbonButtonQuote.Name = "ribbonButtonQuote";
			this.ribbonButtonQuote.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonQuote.LargeImage")));
			this.ribbonButtonQuote.Text = "Create a Quote";
			this.ribbonButtonQuote.ToolTip = "Create a Quote for a customer";
			// 
			// ribbonButtonUnpaidInvoicesReport
			// 
			this.ribbonButtonUnpaidInvoicesReport.Name = "ribbonButtonUnpaidInvoicesReport";
			this.ribbonButtonUnpaidInvoicesReport.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonUnpaidInvoicesReport.LargeImage")));
			this.ribbonButtonUnpaidInvoicesReport.Text = "Show Unpaid Invoices Report";
			this.ribbonButtonUnpaidInvoicesReport.ToolTip = "Display a report of all unpaid invoices";
			// 
			// ribbonButtonAddCustomer
			// 
			this.ribbonButtonAddCustomer.Name = "ribbonButtonAddCustomer";
			this.ribbonButtonAddCustomer.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonAddCustomer.LargeImage")));
			this.ribbonButtonAddCustomer.Text = "Add a Customer";
			this.ribbonButtonAddCustomer.ToolTip = "Add a new customer record";
			// 
			// ribbonButtonAddProduct
			// 
			this.ribbonButtonAddProduct.Name = "ribbonButtonAddProduct";
			this.ribbonButtonAddProduct.LargeImage = global::DalnoTra.Properties.Resources.AddProduct;
			this.ribbonButtonAddProduct.Text = "Add a Product";
			this.ribbonButtonAddProduct.ToolTip = "Add a new product record";
			// 
			// ribbonMenuCompany
			// 
			this.ribbonMenuCompany.Name = "ribbonMenuCompany";
			this.ribbonMenuCompany.Items.Add(this.ribbonButtonNewCompany);
			this.ribbonMenuCompany.Items.Add(this.ribbonButtonOpenCompany);
			this.ribbonMenuCompany.Items.Add(this.ribbonButtonSaveAsCompany);
			this.ribbonMenuCompany.Items.Add(this.ribbonButtonBackupCompany);
			this.ribbonMenuCompany.Items.Add(this.ribbonButtonRestoreCompany);
			this.ribbonMenuCompany.LargeImage = global::DalnoTra.Properties.Resources.Company;
			this.ribbonMenuCompany.Text = "Company";
			this.ribbonMenuCompany.ToolTip = "Create, Open and Copy Company files";
			// 
			// ribbonButtonNewCompany
			// 
			this.ribbonButtonNewCompany.Description = "Create a new Company file";
			this.ribbonButtonNewCompany.Name = "ribbonButtonNewCompany";
			this.ribbonButtonNewCompany.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonNewCompany.LargeImage")));
			this.ribbonButtonNewCompany.Text = "New ...";
			this.ribbonButtonNewCompany.ToolTip = "Create a new Company";
			// 
			// ribbonButtonOpenCompany
			// 
			this.ribbonButtonOpenCompany.Description = "Open an existing Company file";
			this.ribbonButtonOpenCompany.Name = "ribbonButtonOpenCompany";
			this.ribbonButtonOpenCompany.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonOpenCompany.LargeImage")));
			this.ribbonButtonOpenCompany.Text = "Open";
			this.ribbonButtonOpenCompany.ToolTip = "Open an Existing Company ...";
			// 
			// ribbonButtonSaveAsCompany
			// 
			this.ribbonButtonSaveAsCompany.Description = "Save the current Company file in a new location";
			this.ribbonButtonSaveAsCompany.Name = "ribbonButtonSaveAsCompany";
			this.ribbonButtonSaveAsCompany.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonSaveAsCompany.LargeImage")));
			this.ribbonButtonSaveAsCompany.Text = "Save As ...";
			this.ribbonButtonSaveAsCompany.ToolTip = "Save the current company into a new file";
			// 
			// ribbonButtonBackupCompany
			// 
			this.ribbonButtonBackupCompany.Description = "Create a backup of the current Company file";
			this.ribbonButtonBackupCompany.Name = "ribbonButtonBackupCompany";
			this.ribbonButtonBackupCompany.LargeImage = global::DalnoTra.Properties.Resources.Backup;
			this.ribbonButtonBackupCompany.Text = "Backup Company";
			// 
			// ribbonButtonRestoreCompany
			// 
			this.ribbonButtonRestoreCompany.Description = "Create a new Company file from a backup file";
			this.ribbonButtonRestoreCompany.Name = "ribbonButtonRestoreCompany";
			this.ribbonButtonRestoreCompany.LargeImage = global::DalnoTra.Properties.Resources.Restore;
			this.ribbonButtonRestoreCompany.Text = "Restore Company";
			// 
			// ribbonButtonHelp
			// 
			this.ribbonButtonHelp.Name = "ribbonButtonHelp";
			this.ribbonButtonHelp.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonHelp.LargeImage")));
			this.ribbonButtonHelp.Text = "Help";
			this.ribbonButtonHelp.ToolTip = "Show the Help File";
			// 
			// ribbonQat1
			// 
			this.ribbonQat1.Visible = false;
			this.ribbonQat1.Name = "ribbonQat1";
			// 
			// c1RibbonSLI
			// 
			this.c1RibbonSLI.ApplicationMenuHolder = this.ribbonApplicationMenu1;
			this.c1RibbonSLI.ConfigToolBarHolder = this.ribbonConfigToolBar1;
			this.c1RibbonSLI.Name = "c1RibbonSLI";
			this.c1RibbonSLI.QatHolder = this.ribbonQat1;
			this.c1RibbonSLI.Tabs.Add(this.ribbonTabExistingInvoices);
			this.c1RibbonSLI.Tabs.Add(this.ribbonTabCustomers);
			this.c1RibbonSLI.Tabs.Add(this.ribbonTabQuotes);
			this.c1RibbonSLI.Tabs.Add(this.ribbonTabProducts);
			this.c1RibbonSLI.Tabs.Add(this.ribbonTabReporting);
			this.c1RibbonSLI.Tabs.Add(this.ribbonTabSetup);
			this.c1RibbonSLI.SelectedTabChanged += new System.EventHandler(this.c1RibbonSLI_SelectedTabChanged);
			// 
			// ribbonTabQuotes
			// 
			this.ribbonTabQuotes.Groups.Add(this.ribbonGroupQuoteViewQuote1);
			this.ribbonTabQuotes.Groups.Add(this.ribbonGroupHelp1);
			this.ribbonTabQuotes.Name = "ribbonTabQuotes";
			this.ribbonTabQuotes.Text = "Quotes";
			this.ribbonTabQuotes.ToolTip = "Create, List and Edit Quotes";
			this.ribbonTabQuotes.Select += new System.EventHandler(this.ribbonTabQuotes_Select);
			// 
			// ribbonGroupQuoteViewQuote1
			// 
			this.ribbonGroupQuoteViewQuote1.Items.Add(this.ribbonButtonQuotesNew);
			this.ribbonGroupQuoteViewQuote1.Items.Add(this.ribbonButtonQuotesCopy);
			this.ribbonGroupQuoteViewQuote1.Items.Add(this.ribbonButtonQuotesInvoice);
			this.ribbonGroupQuoteViewQuote1.Items.Add(this.ribbonButtonQuotesView);
			this.ribbonGroupQuoteViewQuote1.Items.Add(this.ribbonToggleGroup2111);
			this.ribbonGroupQuoteViewQuote1.Items.Add(this.ribbonToolBar1111);
			this.ribbonGroupQuoteViewQuote1.Items.Add(this.ribbonToggleGroupExistingInvoicesListingOptions111);
			this.ribbonGroupQuoteViewQuote1.Items.Add(this.ribbonMenuInvoiceGroup111);
			this.ribbonGroupQuoteViewQuote1.Items.Add(this.ribbonSeparator5111);
			this.ribbonGroupQuoteViewQuote1.Items.Add(this.ribbonSplitButtonExistingQuotesPrint);
			this.ribbonGroupQuoteViewQuote1.Items.Add(this.ribbonSplitButtonQuoteEmail);
			this.ribbonGroupQuoteViewQuote1.Items.Add(this.ribbonButtonQuotePDF);
			this.ribbonGroupQuoteViewQuote1.Items.Add(this.ribbonSeparator511);
			this.ribbonGroupQuoteViewQuote1.Items.Add(this.ribbonButtonQuotesDelete);
			this.ribbonGroupQuoteViewQuote1.Name = "ribbonGroupQuoteViewQuote1";
			this.ribbonGroupQuoteViewQuote1.Text = "Quote";
			// 
			// ribbonButtonQuotesNew
			// 
			this.ribbonButtonQuotesNew.Name = "ribbonButtonQuotesNew";
			this.ribbonButtonQuotesNew.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonQuotesNew.LargeImage")));
			this.ribbonButtonQuotesNew.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonQuotesNew.SmallImage")));
			this.ribbonButtonQuotesNew.Text = "New";
			this.ribbonButtonQuotesNew.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonQuotesNew.ToolTip = "Create a new quote";
			this.ribbonButtonQuotesNew.Click += new System.EventHandler(this.ribbonButtonQuotesNew_Click);
			// 
			// ribbonButtonQuotesCopy
			// 
			this.ribbonButtonQuotesCopy.Name = "ribbonButtonQuotesCopy";
			this.ribbonButtonQuotesCopy.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonQuotesCopy.LargeImage")));
			this.ribbonButtonQuotesCopy.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonQuotesCopy.SmallImage")));
			this.ribbonButtonQuotesCopy.Text = "Copy";
			this.ribbonButtonQuotesCopy.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonQuotesCopy.ToolTip = "Raise a duplicate copy of the selected quote";
			this.ribbonButtonQuotesCopy.Click += new System.EventHandler(this.ribbonButtonQuotesCopy_Click);
			// 
			// ribbonButtonQuotesInvoice
			// 
			this.ribbonButtonQuotesInvoice.Name = "ribbonButtonQuotesInvoice";
			this.ribbonButtonQuotesInvoice.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonQuotesInvoice.LargeImage")));
			this.ribbonButtonQuotesInvoice.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonQuotesInvoice.SmallImage")));
			this.ribbonButtonQuotesInvoice.Text = "To Invoice";
			this.ribbonButtonQuotesInvoice.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonQuotesInvoice.ToolTip = "Create an invoice based on the selected quote";
			this.ribbonButtonQuotesInvoice.Click += new System.EventHandler(this.ribbonButtonQuotesInvoice_Click);
			// 
			// ribbonButtonQuotesView
			// 
			this.ribbonButtonQuotesView.Name = "ribbonButtonQuotesView";
			this.ribbonButtonQuotesView.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonQuotesView.LargeImage")));
			this.ribbonButtonQuotesView.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonQuotesView.SmallImage")));
			this.ribbonButtonQuotesView.Text = "Open";
			this.ribbonButtonQuotesView.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonQuotesView.ToolTip = "Display the full view of the selected quote";
			this.ribbonButtonQuotesView.Click += new System.EventHandler(this.ribbonButtonQuotesView_Click);
			// 
			// ribbonToggleGroup2111
			// 
			this.ribbonToggleGroup2111.Name = "ribbonToggleGroup2111";
			// 
			// ribbonToolBar1111
			// 
			this.ribbonToolBar1111.Name = "ribbonToolBar1111";
			// 
			// ribbonToggleGroupExistingInvoicesListingOptions111
			// 
			this.ribbonToggleGroupExistingInvoicesListingOptions111.Name = "ribbonToggleGroupExistingInvoicesListingOptions111";
			// 
			// ribbonMenuInvoiceGroup111
			// 
			this.ribbonMenuInvoiceGroup111.Name = "ribbonMenuInvoiceGroup111";
			this.ribbonMenuInvoiceGroup111.Items.Add(this.ribbonToggleGroupInvoiceGroup111);
			this.ribbonMenuInvoiceGroup111.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonMenuInvoiceGroup111.SmallImage")));
			this.ribbonMenuInvoiceGroup111.Text = "Grouping";
			this.ribbonMenuInvoiceGroup111.Visible = false;
			// 
			// ribbonToggleGroupInvoiceGroup111
			// 
			this.ribbonToggleGroupInvoiceGroup111.Name = "ribbonToggleGroupInvoiceGroup111";
			this.ribbonToggleGroupInvoiceGroup111.Items.Add(this.ribbonToggleButtonInvoiceMonth111);
			this.ribbonToggleGroupInvoiceGroup111.Items.Add(this.ribbonToggleButtonInvoiceCustomer111);
			// 
			// ribbonToggleButtonInvoiceMonth111
			// 
			this.ribbonToggleButtonInvoiceMonth111.Name = "ribbonToggleButtonInvoiceMonth111";
			this.ribbonToggleButtonInvoiceMonth111.Text = "Group by Month";
			// 
			// ribbonToggleButtonInvoiceCustomer111
			// 
			this.ribbonToggleButtonInvoiceCustomer111.Name = "ribbonToggleButtonInvoiceCustomer111";
			this.ribbonToggleButtonInvoiceCustomer111.Text = "Group by Customer";
			// 
			// ribbonSeparator5111
			// 
			this.ribbonSeparator5111.Name = "ribbonSeparator5111";
			// 
			// ribbonSplitButtonExistingQuotesPrint
			// 
			this.ribbonSplitButtonExistingQuotesPrint.Name = "ribbonSplitButtonExistingQuotesPrint";
			this.ribbonSplitButtonExistingQuotesPrint.Items.Add(this.ribbonButtonExistingQuotesPrintPreview);
			this.ribbonSplitButtonExistingQuotesPrint.Items.Add(this.ribbonButtonPrintAllUnsentItemsQuotes);
			this.ribbonSplitButtonExistingQuotesPrint.Items.Add(this.ribbonButtonPrintPreviewAllUnsentItemsQuotes);
			this.ribbonSplitButtonExistingQuotesPrint.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonSplitButtonExistingQuotesPrint.SmallImage")));
			this.ribbonSplitButtonExistingQuotesPrint.Text = "Print";
			this.ribbonSplitButtonExistingQuotesPrint.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonSplitButtonExistingQuotesPrint.ToolTip = "Print the selected quote";
			this.ribbonSplitButtonExistingQuotesPrint.Click += new System.EventHandler(this.ribbonSplitButtonExistingQuotesPrint_Click);
			// 
			// ribbonButtonExistingQuotesPrintPreview
			// 
			this.ribbonButtonExistingQuotesPrintPreview.Name = "ribbonButtonExistingQuotesPrintPreview";
			this.ribbonButtonExistingQuotesPrintPreview.Text = "Print Preview";
			this.ribbonButtonExistingQuotesPrintPreview.ToolTip = "Display a print preview of the selected quote";
			// 
			// ribbonButtonPrintAllUnsentItemsQuotes
			// 
			this.ribbonButtonPrintAllUnsentItemsQuotes.Name = "ribbonButtonPrintAllUnsentItemsQuotes";
			this.ribbonButtonPrintAllUnsentItemsQuotes.Text = "Print all Unsent Quotes";
			this.ribbonButtonPrintAllUnsentItemsQuotes.ToolTip = "Prints all quotes that are marked as unsent";
			// 
			// ribbonButtonPrintPreviewAllUnsentItemsQuotes
			// 
			this.ribbonButtonPrintPreviewAllUnsentItemsQuotes.Name = "ribbonButtonPrintPreviewAllUnsentItemsQuotes";
			this.ribbonButtonPrintPreviewAllUnsentItemsQuotes.Text = "Print Preview all Unsent Quotes";
			this.ribbonButtonPrintPreviewAllUnsentItemsQuotes.ToolTip = "Print Preview of all quotes that are marked as unsent";
			// 
			// ribbonSplitButtonQuoteEmail
			// 
			this.ribbonSplitButtonQuoteEmail.Name = "ribbonSplitButtonQuoteEmail";
			this.ribbonSplitButtonQuoteEmail.Items.Add(this.ribbonButtonEmailAllUnsentQuotes);
			this.ribbonSplitButtonQuoteEmail.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonSplitButtonQuoteEmail.LargeImage")));
			this.ribbonSplitButtonQuoteEmail.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonSplitButtonQuoteEmail.SmallImage")));
			this.ribbonSplitButtonQuoteEmail.Text = "Email";
			this.ribbonSplitButtonQuoteEmail.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonSplitButtonQuoteEmail.ToolTip = "Email the selected quote";
			this.ribbonSplitButtonQuoteEmail.Click += new System.EventHandler(this.ribbonSplitButtonQuoteEmail_Click);
			// 
			// ribbonButtonEmailAllUnsentQuotes
			// 
			this.ribbonButtonEmailAllUnsentQuotes.Name = "ribbonButtonEmailAllUnsentQuotes";
			this.ribbonButtonEmailAllUnsentQuotes.Text = "Email all Unsent Quotes";
			this.ribbonButtonEmailAllUnsentQuotes.ToolTip = "Email all Quotes that are marked as not being sent";
			// 
			// ribbonButtonQuotePDF
			// 
			this.ribbonButtonQuotePDF.Name = "ribbonButtonQuotePDF";
			this.ribbonButtonQuotePDF.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonQuotePDF.LargeImage")));
			this.ribbonButtonQuotePDF.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonQuotePDF.SmallImage")));
			this.ribbonButtonQuotePDF.Text = "PDF";
			this.ribbonButtonQuotePDF.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonQuotePDF.ToolTip = "Save the selected quote as a PDF file";
			this.ribbonButtonQuotePDF.Click += new System.EventHandler(this.ribbonButtonQuotePDF_Click);
			// 
			// ribbonSeparator511
			// 
			this.ribbonSeparator511.Name = "ribbonSeparator511";
			// 
			// ribbonButtonQuotesDelete
			// 
			this.ribbonButtonQuotesDelete.Name = "ribbonButtonQuotesDelete";
			this.ribbonButtonQuotesDelete.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonQuotesDelete.LargeImage")));
			this.ribbonButtonQuotesDelete.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonQuotesDelete.SmallImage")));
			this.ribbonButtonQuotesDelete.Text = "Delete";
			this.ribbonButtonQuotesDelete.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonQuotesDelete.ToolTip = "Delete the selected quote";
			this.ribbonButtonQuotesDelete.Click += new System.EventHandler(this.ribbonButtonQuotesDelete_Click);
			// 
			// ribbonGroupHelp1
			// 
			this.ribbonGroupHelp1.Items.Add(this.ribbonButtonOptionsQuotes);
			this.ribbonGroupHelp1.Items.Add(this.ribbonButtonQuotesHelp);
			this.ribbonGroupHelp1.Items.Add(this.ribbonButtonCloseSave1);
			this.ribbonGroupHelp1.Name = "ribbonGroupHelp1";
			this.ribbonGroupHelp1.Text = "General";
			// 
			// ribbonButtonOptionsQuotes
			// 
			this.ribbonButtonOptionsQuotes.Name = "ribbonButtonOptionsQuotes";
			this.ribbonButtonOptionsQuotes.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonOptionsQuotes.LargeImage")));
			this.ribbonButtonOptionsQuotes.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonOptionsQuotes.SmallImage")));
			this.ribbonButtonOptionsQuotes.Text = "Options";
			this.ribbonButtonOptionsQuotes.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonOptionsQuotes.ToolTip = "SliQ options like date formats etc.";
			this.ribbonButtonOptionsQuotes.Click += new System.EventHandler(this.ribbonButtonOptionsQuotes_Click);
			// 
			// ribbonButtonQuotesHelp
			// 
			this.ribbonButtonQuotesHelp.Name = "ribbonButtonQuotesHelp";
			this.ribbonButtonQuotesHelp.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonQuotesHelp.LargeImage")));
			this.ribbonButtonQuotesHelp.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonQuotesHelp.SmallImage")));
			this.ribbonButtonQuotesHelp.Text = "Help";
			this.ribbonButtonQuotesHelp.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonQuotesHelp.ToolTip = "Display help for Quotes";
			this.ribbonButtonQuotesHelp.Click += new System.EventHandler(this.ribbonButtonQuotesHelp_Click);
			// 
			// ribbonButtonCloseSave1
			// 
			this.ribbonButtonCloseSave1.Name = "ribbonButtonCloseSave1";
			this.ribbonButtonCloseSave1.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonCloseSave1.LargeImage")));
			this.ribbonButtonCloseSave1.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonCloseSave1.SmallImage")));
			this.ribbonButtonCloseSave1.Text = "Exit && Save";
			this.ribbonButtonCloseSave1.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonCloseSave1.ToolTip = "Close SliQ and save all data";
			this.ribbonButtonCloseSave1.Click += new System.EventHandler(this.ribbonButtonCloseSave1_Click);
			// 
			// ribbonTabReporting
			// 
			this.ribbonTabReporting.Groups.Add(this.ribbonGroupReportingReport);
			this.ribbonTabReporting.Groups.Add(this.ribbonGroupHelp11);
			this.ribbonTabReporting.Name = "ribbonTabReporting";
			this.ribbonTabReporting.Text = "Reporting";
			this.ribbonTabReporting.ToolTip = "Reports showing Sales by Customer ...";
			this.ribbonTabReporting.Select += new System.EventHandler(this.ribbonTabReporting_Select);
			// 
			// ribbonGroupReportingReport
			// 
			this.ribbonGroupReportingReport.Items.Add(this.ribbonToggleGroup1);
			this.ribbonGroupReportingReport.Items.Add(this.ribbonToolBar3);
			this.ribbonGroupReportingReport.Items.Add(this.ribbonToolBar2);
			this.ribbonGroupReportingReport.Items.Add(this.ribbonButtonReportingReportRefresh);
			this.ribbonGroupReportingReport.Items.Add(this.ribbonSeparator1);
			this.ribbonGroupReportingReport.Items.Add(this.ribbonSplitButtonReportingReportPrint);
			this.ribbonGroupReportingReport.Items.Add(this.ribbonButtonReportingReportEmail);
			this.ribbonGroupReportingReport.Items.Add(this.ribbonButtonReportPDF);
			this.ribbonGroupReportingReport.Items.Add(this.ribbonSplitButtonReportingExcelExport);
			this.ribbonGroupReportingReport.Name = "ribbonGroupReportingReport";
			this.ribbonGroupReportingReport.Text = "Report";
			// 
			// ribbonToggleGroup1
			// 
			this.ribbonToggleGroup1.Name = "ribbonToggleGroup1";
			// 
			// ribbonToolBar3
			// 
			this.ribbonToolBar3.Name = "ribbonToolBar3";
			// 
			// ribbonToolBar2
			// 
			this.ribbonToolBar2.Name = "ribbonToolBar2";
			// 
			// ribbonButtonReportingReportRefresh
			// 
			this.ribbonButtonReportingReportRefresh.Name = "ribbonButtonReportingReportRefresh";
			this.ribbonButtonReportingReportRefresh.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonReportingReportRefresh.LargeImage")));
			this.ribbonButtonReportingReportRefresh.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonReportingReportRefresh.SmallImage")));
			this.ribbonButtonReportingReportRefresh.Text = "Refresh";
			this.ribbonButtonReportingReportRefresh.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonReportingReportRefresh.ToolTip = "Refresh the report using the filter selections";
			this.ribbonButtonReportingReportRefresh.Visible = false;
			this.ribbonButtonReportingReportRefresh.Click += new System.EventHandler(this.ribbonButtonReportingReportRefresh_Click);
			// 
			// ribbonSeparator1
			// 
			this.ribbonSeparator1.Name = "ribbonSeparator1";
			this.ribbonSeparator1.Visible = false;
			// 
			// ribbonSplitButtonReportingReportPrint
			// 
			this.ribbonSplitButtonReportingReportPrint.Name = "ribbonSplitButtonReportingReportPrint";
			this.ribbonSplitButtonReportingReportPrint.Items.Add(this.ribbonButtonReportingReportPrintPreview);
			this.ribbonSplitButtonReportingReportPrint.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonSplitButtonReportingReportPrint.SmallImage")));
			this.ribbonSplitButtonReportingReportPrint.Text = "Print";
			this.ribbonSplitButtonReportingReportPrint.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonSplitButtonReportingReportPrint.ToolTip = "Print the report";
			this.ribbonSplitButtonReportingReportPrint.Click += new System.EventHandler(this.ribbonSplitButtonReportingReportPrint_Click);
			// 
			// ribbonButtonReportingReportPrintPreview
			// 
			this.ribbonButtonReportingReportPrintPreview.Name = "ribbonButtonReportingReportPrintPreview";
			this.ribbonButtonReportingReportPrintPreview.Text = "Print Preview";
			this.ribbonButtonReportingReportPrintPreview.ToolTip = "Preview the report";
			// 
			// ribbonButtonReportingReportEmail
			// 
			this.ribbonButtonReportingReportEmail.Description = "This is the ";
			this.ribbonButtonReportingReportEmail.Name = "ribbonButtonReportingReportEmail";
			this.ribbonButtonReportingReportEmail.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonReportingReportEmail.LargeImage")));
			this.ribbonButtonReportingReportEmail.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonReportingReportEmail.SmallImage")));
			this.ribbonButtonReportingReportEmail.Text = "Email";
			this.ribbonButtonReportingReportEmail.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonReportingReportEmail.ToolTip = "Email the report";
			this.ribbonButtonReportingReportEmail.Click += new System.EventHandler(this.ribbonButtonReportingReportEmail_Click);
			// 
			// ribbonButtonReportPDF
			// 
			this.ribbonButtonReportPDF.Name = "ribbonButtonReportPDF";
			this.ribbonButtonReportPDF.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonReportPDF.LargeImage")));
			this.ribbonButtonReportPDF.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonReportPDF.SmallImage")));
			this.ribbonButtonReportPDF.Text = "PDF";
			this.ribbonButtonReportPDF.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonReportPDF.ToolTip = "Save the selected report as a PDF file";
			this.ribbonButtonReportPDF.Click += new System.EventHandler(this.ribbonButtonReportPDF_Click);
			// 
			// ribbonSplitButtonReportingExcelExport
			// 
			this.ribbonSplitButtonReportingExcelExport.Name = "ribbonSplitButtonReportingExcelExport";
			this.ribbonSplitButtonReportingExcelExport.Items.Add(this.ribbonButtonReportExcelExportNew);
			this.ribbonSplitButtonReportingExcelExport.Items.Add(this.ribbonButtonReportExcelExportExisting);
			this.ribbonSplitButtonReportingExcelExport.SmallImage = global::DalnoTra.Properties.Resources.ExcelSmall;
			this.ribbonSplitButtonReportingExcelExport.Text = "Export to Excel";
			this.ribbonSplitButtonReportingExcelExport.ToolTip = "Export the current report to a new Excel spreadsheet";
			this.ribbonSplitButtonReportingExcelExport.Click += new System.EventHandler(this.ribbonSplitButtonReportingExcelExport_Click);
			// 
			// ribbonButtonReportExcelExportNew
			// 
			this.ribbonButtonReportExcelExportNew.Name = "ribbonButtonReportExcelExportNew";
			this.ribbonButtonReportExcelExportNew.Text = "Export to a new Excel spreadsheet";
			this.ribbonButtonReportExcelExportNew.ToolTip = "Export the current report data to a new Excel spreadsheet";
			// 
			// ribbonButtonReportExcelExportExisting
			// 
			this.ribbonButtonReportExcelExportExisting.Name = "ribbonButtonReportExcelExportExisting";
			this.ribbonButtonReportExcelExportExisting.Text = "Export to an existing spreadsheet";
			this.ribbonButtonReportExcelExportExisting.ToolTip = "Export the current report data to an existing Excel spreadsheet";
			// 
			// ribbonGroupHelp11
			// 
			this.ribbonGroupHelp11.Items.Add(this.ribbonButtonReportingHelp);
			this.ribbonGroupHelp11.Items.Add(this.ribbonButtonCloseSave2);
			this.ribbonGroupHelp11.Name = "ribbonGroupHelp11";
			this.ribbonGroupHelp11.Text = "General";
			// 
			// ribbonButtonReportingHelp
			// 
			this.ribbonButtonReportingHelp.Name = "ribbonButtonReportingHelp";
			this.ribbonButtonReportingHelp.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonReportingHelp.LargeImage")));
			this.ribbonButtonReportingHelp.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonReportingHelp.SmallImage")));
			this.ribbonButtonReportingHelp.Text = "Help";
			this.ribbonButtonReportingHelp.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonReportingHelp.ToolTip = "Display help for Reporting";
			this.ribbonButtonReportingHelp.Click += new System.EventHandler(this.ribbonButtonReportingHelp_Click);
			// 
			// ribbonButtonCloseSave2
			// 
			this.ribbonButtonCloseSave2.Name = "ribbonButtonCloseSave2";
			this.ribbonButtonCloseSave2.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonCloseSave2.LargeImage")));
			this.ribbonButtonCloseSave2.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonCloseSave2.SmallImage")));
			this.ribbonButtonCloseSave2.Text = "Exit && Save";
			this.ribbonButtonCloseSave2.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonCloseSave2.ToolTip = "Close SliQ and save all data";
			this.ribbonButtonCloseSave2.Click += new System.EventHandler(this.ribbonButtonCloseSave2_Click);
			// 
			// panelBody
			// 
			this.panelBody.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(170)))), ((int)(((byte)(215)))));
			this.panelBody.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBody.Location = new System.Drawing.Point(0, 140);
			this.panelBody.Name = "panelBody";
			this.panelBody.Size = new System.Drawing.Size(822, 562);
			this.panelBody.TabIndex = 3;
			// 
			// trayPopup
			// 
			this.trayPopup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(243)))));
			this.trayPopup.BackgroundImage = global::DalnoTra.Properties.Resources.TrayPopupBackground;
			this.trayPopup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.trayPopup.Height = 85;
			this.trayPopup.icon = ((System.Drawing.Icon)(resources.GetObject("trayPopup.icon")));
			this.trayPopup.Opacity = 100;
			this.trayPopup.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(243)))));
			this.trayPopup.Width = 350;
			// 
			// DalnoTraForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(822, 702);
			this.Controls.Add(this.panelBody);
			this.Controls.Add(this.c1RibbonSLI);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "DalnoTraForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "SliQ";
			this.Load += new System.EventHandler(this.DalnoTraForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.c1RibbonSLI)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
