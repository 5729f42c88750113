using System;
using System.IO;
using System.Windows.Forms;
using App.Presentation;
using ab = DalnoTra.CHelpInvoker.T_HELP_SOURCE;

namespace DalnoTra
{
    public partial class DalnoTraForm : C1.Win.C1Ribbon.C1RibbonForm, ICloseConfirmation
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.PrintDialog printDialog;
        private System.Drawing.Printing.PrintDocument printDocument;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog;
        private C1.Win.C1Ribbon.RibbonTab ribbonTab;
        private C1.Win.C1Ribbon.RibbonTab ribbonTab1;
        private C1.Win.C1Ribbon.RibbonTab ribbonTab2;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroup3;
        private C1.Win.C1Ribbon.RibbonTab ribbonTab3;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroup4;
        private C1.Win.C1Ribbon.RibbonButton bu_change_logo;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroup5;
        private C1.Win.C1Ribbon.RibbonButton bu_config_save;
        private C1.Win.C1Ribbon.RibbonButton bu_change_password;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroup11;
        private C1.Win.C1Ribbon.RibbonSplitButton bu_prod_add_productcategory;
        private C1.Win.C1Ribbon.RibbonConfigToolBar ribbonConfigToolBar1;
        private C1.Win.C1Ribbon.RibbonApplicationMenu ribbonAppMenu;
        private C1.Win.C1Ribbon.RibbonQat ribbonQat1;
        private C1.Win.C1Ribbon.C1Ribbon ribbon;
        private System.Windows.Forms.Panel panel1;
        private C1.Win.C1Ribbon.RibbonToggleGroup toggleGroup_currency;
        private C1.Win.C1Ribbon.RibbonToolBar ribbonToolBar1;
        private C1.Win.C1Ribbon.RibbonToggleGroup toggleGroup_region;
        private C1.Win.C1Ribbon.RibbonMenu ribbonMenu1;
        private C1.Win.C1Ribbon.RibbonToggleGroup group_supplierpaymenttype;
        private C1.Win.C1Ribbon.RibbonToggleButton toggleButton_supplierCash;
        private C1.Win.C1Ribbon.RibbonToggleButton toggleButton_supplierChecking;
        private C1.Win.C1Ribbon.RibbonButton bu_config_view;
        private C1.Win.C1Ribbon.RibbonButton bu_config_exit;
        private C1.Win.C1Ribbon.RibbonButton bu_customers_view;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroup12;
        private C1.Win.C1Ribbon.RibbonButton bu_customers_view_all;
        private C1.Win.C1Ribbon.RibbonButton bu_customers_view_active;
        private C1.Win.C1Ribbon.RibbonButton bu_customers_view_deleted;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator1;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator2;
        private C1.Win.C1Ribbon.RibbonButton bu_customers_exit;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator3;
        private C1.Win.C1Ribbon.RibbonButton bu_cust_add;
        private C1.Win.C1Ribbon.RibbonButton bu_cust_view;
        private C1.Win.C1Ribbon.RibbonButton bu_cust_print;
        private C1.Win.C1Ribbon.RibbonButton bu_cust_email;
        private C1.Win.C1Ribbon.RibbonButton bu_cust_save;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroup18;
        private C1.Win.C1Ribbon.RibbonButton bu_cust_delete;
        private C1.Win.C1Ribbon.RibbonButton bu_cust_restore;
        private C1.Win.C1Ribbon.RibbonTab ribbonTab4;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroup19;
        private C1.Win.C1Ribbon.RibbonToggleGroup toggleGroup_prod_view;
        private C1.Win.C1Ribbon.RibbonToolBar ribbonToolBar3;
        private C1.Win.C1Ribbon.RibbonToolBar ribbonToolBar2;
        private C1.Win.C1Ribbon.RibbonButton bu_product_view;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator4;
        private C1.Win.C1Ribbon.RibbonButton bu_product_exit;
        private C1.Win.C1Ribbon.RibbonSplitButton bu_prod_category_add;
        private C1.Win.C1Ribbon.RibbonButton bu_prod_add_product;
        private C1.Win.C1Ribbon.RibbonTab ribbonTab_sales;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroup25;
        private C1.Win.C1Ribbon.RibbonButton bu_sales_view_invoice;
        private C1.Win.C1Ribbon.RibbonButton bu_sales_view_quote;
        private C1.Win.C1Ribbon.RibbonToggleGroup toggleGroup_statementtype;
        private C1.Win.C1Ribbon.RibbonToolBar ribbonToolBar5;
        private C1.Win.C1Ribbon.RibbonToggleGroup ribbonToggleGroup1;
        private C1.Win.C1Ribbon.RibbonMenu ribbonMenu3;
        private C1.Win.C1Ribbon.RibbonToggleGroup ribbonToggleGroup2;
        private C1.Win.C1Ribbon.RibbonToggleButton ribbonToggleButton1;
        private C1.Win.C1Ribbon.RibbonToggleButton ribbonToggleButton2;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator6;
        private C1.Win.C1Ribbon.RibbonButton bu_sales_create_type;
        private C1.Win.C1Ribbon.RibbonButton bu_sales_exit;
        private C1.Win.C1Ribbon.RibbonButton bu_sales_view;
        private C1.Win.C1Ribbon.RibbonSplitButton bu_sales_create;
        private C1.Win.C1Ribbon.RibbonButton bu_sales_create_cash;
        private C1.Win.C1Ribbon.RibbonButton bu_sales_save;
        private C1.Win.C1Ribbon.RibbonGroup bu_sales_gentable;
        private C1.Win.C1Ribbon.RibbonButton bu_sales_print;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroup7;
        private C1.Win.C1Ribbon.RibbonButton bu_rep_customer_report;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroup6;
        private C1.Win.C1Ribbon.RibbonButton bu_rep_stock_report;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroup13;
        private C1.Win.C1Ribbon.RibbonButton bu_rep_property;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroup15;
        private C1.Win.C1Ribbon.RibbonButton bu_rep_sales_rec_report;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroup16;
        private C1.Win.C1Ribbon.RibbonButton bu_rep_show_saved_statements;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton11;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton12;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton13;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton14;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton15;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton16;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton17;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator5;
        private C1.Win.C1Ribbon.RibbonButton bu_rep_sales_report;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroup2;
        private C1.Win.C1Ribbon.RibbonSplitButton bu_rep_financial_report;
        private C1.Win.C1Ribbon.RibbonButton bu_rep_sales_export;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton6;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator7;
        private C1.Win.C1Ribbon.RibbonSplitButton bu_backup_database;
        private C1.Win.C1Ribbon.RibbonButton bu_backup_auto_settings;
        private C1.Win.C1Ribbon.RibbonButton bu_restore_database;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroup9;
        private C1.Win.C1Ribbon.RibbonSplitButton bu_email_help;
        private C1.Win.C1Ribbon.RibbonButton bu_email_query_server;
        private C1.Win.C1Ribbon.RibbonButton bu_email_viewlog;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator8;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroup14;
        private C1.Win.C1Ribbon.RibbonButton bu_email_email;
        private C1.Win.C1Ribbon.RibbonButton bu_email_email_all;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroup20;
        private C1.Win.C1Ribbon.RibbonButton bu_email_approval_required;
        private C1.Win.C1Ribbon.RibbonButton bu_email_fail;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroup1;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton1;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton2;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton3;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton4;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton5;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroup21;
        private C1.Win.C1Ribbon.RibbonButton bu_email_delete;
        private C1.Win.C1Ribbon.RibbonButton bu_email_delete_all;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroup22;
        private C1.Win.C1Ribbon.RibbonButton bu_email_resendfail;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroup23;
        private C1.Win.C1Ribbon.RibbonButton bu_doc_export;
        private C1.Win.C1Ribbon.RibbonButton bu_doc_import;
        private C1.Win.C1Ribbon.RibbonSplitButton bu_sl_about;
        private C1.Win.C1Ribbon.RibbonButton bu_sl_com_website;
        private C1.Win.C1Ribbon.RibbonButton bu_sl_aus_website;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroup24;
        private C1.Win.C1Ribbon.RibbonButton bu_backup_backupnow;
        private C1.Win.C1Ribbon.RibbonCheckBox ribbonCheckBox1;
        private C1.Win.C1Ribbon.RibbonButton bu_backup_autosettings;
        private C1.Win.C1Ribbon.RibbonCheckBox ribbonCheckBox2;
        private C1.Win.C1Ribbon.RibbonButton bu_prod_delcategory;
        private TrayPopup trayPopup;
        private C1.Win.C1Ribbon.RibbonButton bu_email_sl_help;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator9;
        private C1.Win.C1Ribbon.RibbonMenu ribbonMenu2;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton7;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton8;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton9;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton10;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton18;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton19;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator10;
        private C1.Win.C1Ribbon.RibbonButton bu_sales_print_pdf;
        private C1.Win.C1Ribbon.RibbonSplitButton bu_sales_statement_type;
        private C1.Win.C1Ribbon.RibbonButton bu_sales_email;
        private C1.Win.C1Ribbon.RibbonSplitButton bu_sales_restoretemplatestatements;
        private C1.Win.C1Ribbon.RibbonButton bu_sales_restoretemplatequotes;
        private C1.Win.C1Ribbon.RibbonButton bu_sales_restoretemplateinvoices;
        private C1.Win.C1Ribbon.RibbonButton bu_config_print;
        private C1.Win.C1Ribbon.RibbonButton bu_cust_statement;
        private C1.Win.C1Ribbon.RibbonButton bu_cust_help;
        private C1.Win.C1Ribbon.RibbonButton bu_sl_help;
        private C1.Win.C1Ribbon.RibbonButton bu_sl_backup_help;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton20;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton21;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton22;
        private C1.Win.C1Ribbon.RibbonSplitButton ribbonSplitButton1;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton23;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton24;
        private C1.Win.C1Ribbon.RibbonSplitButton ribbonSplitButton2;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton25;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton26;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton27;
        private C1.Win.C1Ribbon.RibbonSplitButton ribbonSplitButton3;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton28;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton29;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton30;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton31;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton32;
        private C1.Win.C1Ribbon.RibbonSplitButton ribbonSplitButton4;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton33;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton34;

        /// <summary>
        /// Working state kept across ribbon actions. The value-type fields below start at 0, false
        /// or DateTime.MinValue until something assigns them.
        /// </summary>
        private int currencyRadioStatus;
        private int regionRadioStatus;
        /// <summary>
        /// Defaults to DateTime.MinValue. Until it is assigned, any test of whether the current
        /// time has passed it is true.
        /// </summary>
        private DateTime quickstartTimeout;
        private string lastCustAccessCode;
        private bool unhandledException;
        /// <summary>
        /// Null until assigned, so it has to be checked before a close is confirmed through it.
        /// </summary>
        private ICloseConfirmation closeConfirmation;
        private bool closePending;

        private string focusedSalesSubpageControl;

        /// <summary>
        /// Each field starts null and holds at most one form of its kind at a time. They are
        /// separate fields, so an invoice, a quote and a credit note form can each be remembered at
        /// once.
        /// </summary>
        private FormInvoice lastDisplayedInvoiceForm;
        private FormQuote lastDisplayedQuoteForm;
        private FormCreditNote lastDisplayedCreditNoteForm;

        /// <summary>
        /// These detail and summary controls start null and are only usable once something creates
        /// and assigns them.
        /// </summary>
        private ConfigurationDetailsControl configurationDetailsControl;
        private CustomerDetailsControl customerDetailsControl;
        private ProductDetailsControl productDetailsControl;
        private ReportingControl reportingControl;
        private InvoiceSummaryControl invoiceSummaryControl;
        private QuoteSummaryControl quoteSummaryControl;

        private ActiveState initialWizardRunMode;

        private CMRUManager recentSupplierFilesManager;

        /// <summary>
        /// The explicit null initialiser matches the default, so this data access object is null
        /// until it is assigned elsewhere.
        /// </summary>
        private CDataAccess daPublic = null;

        private CStatementWizardData statementWizardData;

        /// <summary>
        /// Null until assigned, like daPublic above.
        /// </summary>
        private CTemplateManager TemplateMngr = null;

        /// <summary>
        /// Quotes are held in the same CInvoiceData type as invoices. Which field an object sits in
        /// is the only thing here that marks it as the latest invoice or the latest quote.
        /// </summary>
        private CInvoiceData latestInvoice;
        private CInvoiceData latestQuote;

        /// <summary>
        /// Both flags start false, the same as their default.
        /// </summary>
        private bool ignoreCurrencyRadioChange = false;
        private bool ignoreRegionRadioChange = false;

        // Fields the layout (DalnoTraForm.Designer.cs) assigns that are not declared above.
        private C1.Win.C1Ribbon.RibbonTab ribbonTabSetup, ribbonTabProducts, ribbonTabCustomers, ribbonTabExistingInvoices;
        private C1.Win.C1Ribbon.RibbonTab ribbonTabQuotes, ribbonTabReporting;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroupSetupChanges, ribbonGroupSetupTemplate, ribbonGroupSetupCustomerMessages, ribbonGroupBackupsBackup12;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroupBackupsBackup11, ribbonGroupHelp14, ribbonGroupProductsProduct, ribbonGroupProductsExport;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroupHelp13, ribbonGroupCustomer, ribbonGroupCustomersStatement, ribbonGroupCustomersReminders;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroupPayments1, ribbonGroupCustomersExport, ribbonGroupHelp12, ribbonGroupExistingInvoicesInvoice;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroupPayments, ribbonGroupReminders, ribbonGroupHelp, ribbonGroupQuoteViewQuote1;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroupHelp1, ribbonGroupReportingReport, ribbonGroupHelp11;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonSetupUndo, ribbonButtonLogoAdd, ribbonButtonLogoRemove, ribbonButtonCustomerMessagesManage;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonBackupsSave, ribbonButtonBackupsRestore, ribbonButtonRecycleOpen, ribbonButtonRecycleOpen1;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonOptions, ribbonButtonAbout, ribbonButtonSetupHelp, ribbonButtonCloseSave5;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonProductsProductNew, ribbonButtonProductsDiscountNew, ribbonButtonProductsCopy, ribbonButtonProductsProductUndo;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonProductsProductDelete, ribbonButtonProductsDataImport, ribbonButtonProductsExportExcel, ribbonButtonExportSliQProducts;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonProductsHelp, ribbonButtonCloseSave4, ribbonButtonCustomerNew, ribbonButtonCustomerCopy;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonCustomerUndo, ribbonButtonCustomerDelete, ribbonButtonCustomerTemplates, ribbonButtonCustomersPrintPreviewStatement;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonCustomersStatementEmail, ribbonButtonStatementPDF, ribbonButtonStatementWizard, ribbonButtonCustomersReminderPrintPreview;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonCustomersRemindersEmail, ribbonButtonCustomersPaymentsFull, ribbonButtonCustomersPaymentsPart, ribbonButtonCustomersDataImport;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonCustomersExportExcel, ribbonButtonExportCustomersInSliQFormat, ribbonButtonCustomersHelp, ribbonButtonCloseSave3;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonExistingInvoicesNewInvoice, ribbonButtonExistingInvoicesCreateCreditNote, ribbonButtonExistingInvoicesInvoiceCreditNote, ribbonButtonExistingInvoicesInvoiceCopy;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonExistingInvoicesInvoiceView, ribbonButtonInvoicesQuote, ribbonButtonExistingInvoicesPrintPreview, ribbonButtonPrintAllUnsentItemsInvoices;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonPrintPreviewAllUnsentItemsInvoices, ribbonButtonPrintDeliveryNote, ribbonButtonPrintPreviewDeliveryNote, ribbonButtonEmailAllUnsentInvoices;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonSavePDF, ribbonButtonSavePDFDeliveryNote, ribbonButtonExistingInvoicesCheckRecurring, ribbonButtonDelete;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonExistingInvoicesPaymentsFull, ribbonButtonExistingInvoicesPaymentsPart, ribbonButtonTest, ribbonButtonReminderPrintPreview;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonRemindersEmail, ribbonButtonOptionsInvoices, ribbonButtonHelpHelp, ribbonButtonCloseSave;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonExitSliQ, ribbonButtonNewInvoice, ribbonButtonQuote, ribbonButtonUnpaidInvoicesReport;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonAddCustomer, ribbonButtonAddProduct, ribbonButtonNewCompany, ribbonButtonOpenCompany;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonSaveAsCompany, ribbonButtonBackupCompany, ribbonButtonRestoreCompany, ribbonButtonHelp;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonQuotesNew, ribbonButtonQuotesCopy, ribbonButtonQuotesInvoice, ribbonButtonQuotesView;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonExistingQuotesPrintPreview, ribbonButtonPrintAllUnsentItemsQuotes, ribbonButtonPrintPreviewAllUnsentItemsQuotes, ribbonButtonEmailAllUnsentQuotes;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonQuotePDF, ribbonButtonQuotesDelete, ribbonButtonOptionsQuotes, ribbonButtonQuotesHelp;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonCloseSave1, ribbonButtonReportingReportRefresh, ribbonButtonReportingReportPrintPreview, ribbonButtonReportingReportEmail;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonReportPDF, ribbonButtonReportExcelExportNew, ribbonButtonReportExcelExportExisting, ribbonButtonReportingHelp;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonCloseSave2;
        private C1.Win.C1Ribbon.RibbonSplitButton ribbonSplitButtonProductsExport, ribbonSplitButtonCustomersStatementPrint, ribbonSplitButtonCustomersRemindersPrint, ribbonSplitButtonCustomersExport;
        private C1.Win.C1Ribbon.RibbonSplitButton ribbonSplitButtonExistingInvoicesNew, ribbonSplitButtonExistingInvoicesPrintPrint, ribbonSplitButtonInvoiceEmail, ribbonSplitButtonInvoicePDF;
        private C1.Win.C1Ribbon.RibbonSplitButton ribbonSplitButtonRemindersPrint, ribbonSplitButtonExistingQuotesPrint, ribbonSplitButtonQuoteEmail, ribbonSplitButtonReportingReportPrint;
        private C1.Win.C1Ribbon.RibbonSplitButton ribbonSplitButtonReportingExcelExport;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator41, ribbonSeparatorCustomerTemplates, ribbonSeparator212, ribbonSeparatorRecurring;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator5111, ribbonSeparator511;
        private C1.Win.C1Ribbon.RibbonToggleGroup ribbonToggleGroupExistingInvoicesListingOptions, ribbonToggleGroupInvoiceGroup, ribbonToggleGroup2111, ribbonToggleGroupExistingInvoicesListingOptions111;
        private C1.Win.C1Ribbon.RibbonToggleGroup ribbonToggleGroupInvoiceGroup111;
        private C1.Win.C1Ribbon.RibbonMenu ribbonMenuInvoiceGroup, ribbonMenuCompany, ribbonMenuInvoiceGroup111;
        private C1.Win.C1Ribbon.RibbonToggleButton ribbonToggleButtonInvoiceMonth, ribbonToggleButtonInvoiceCustomer, ribbonToggleButtonInvoiceMonth111, ribbonToggleButtonInvoiceCustomer111;
        private C1.Win.C1Ribbon.RibbonCheckBox ribbonCheckBoxRecurring, ribbonCheckBoxVoid;
        private C1.Win.C1Ribbon.RibbonApplicationMenu ribbonApplicationMenu1;
        private C1.Win.C1Ribbon.C1Ribbon c1RibbonSLI;
        private C1.Win.C1Ribbon.RibbonToolBar ribbonToolBar1111;
        private System.Windows.Forms.Panel panelBody;
        private System.Drawing.SizeF AutoScaleDimensions;
        private System.Drawing.Size ClientSize;
        private System.Drawing.Font Font;

        // The pieces of this form were written under several names for one thing; the holders
        // are the fields above and the layout's fields, the other names point at them.
        private ref CDataAccess bur => ref daPublic;
        private ref CDataAccess mydrCompany => ref daPublic;
        private ref CDataAccess m_objCDataAccess => ref daPublic;
        private ref CDataAccess DataAccessSession => ref daPublic;
        private ref CDataAccess dataAccess => ref daPublic;
        private ref ConfigurationDetailsControl buj => ref configurationDetailsControl;
        private ref CustomerDetailsControl buk => ref customerDetailsControl;
        private ref ProductDetailsControl bul => ref productDetailsControl;
        private ref ReportingControl bum => ref reportingControl;
        private ref InvoiceSummaryControl bun => ref invoiceSummaryControl;
        private ref QuoteSummaryControl buo => ref quoteSummaryControl;
        private ConfigurationDetailsControl m_ctlConfigurationDetails => configurationDetailsControl;
        private ConfigurationDetailsControl ConfigDetails => configurationDetailsControl;
        private CustomerDetailsControl m_ctlCustomerDetails => customerDetailsControl;
        private CustomerDetailsControl CustomerDetails => customerDetailsControl;
        private CustomerDetailsControl customers => customerDetailsControl;
        private ProductDetailsControl m_ctlProductDetails => productDetailsControl;
        private ProductDetailsControl ProductDetails => productDetailsControl;
        private ProductDetailsControl products => productDetailsControl;
        private ReportingControl m_ctlReporting => reportingControl;
        private ReportingControl ReportDetails => reportingControl;
        private ReportingControl reports => reportingControl;
        private InvoiceSummaryControl m_ctlInvoiceSummary => invoiceSummaryControl;
        private InvoiceSummaryControl InvoiceDetails => invoiceSummaryControl;
        private InvoiceSummaryControl invoices => invoiceSummaryControl;
        private InvoiceSummaryControl myoInvoices => invoiceSummaryControl;
        private QuoteSummaryControl m_ctlQuoteSummary => quoteSummaryControl;
        private QuoteSummaryControl quotes => quoteSummaryControl;
        private QuoteSummaryControl myoQuotes => quoteSummaryControl;
        private System.Windows.Forms.PrintDialog bnc => printDialog;
        private System.Windows.Forms.PrintDialog m_objPrintDialog => printDialog;
        private System.Drawing.Printing.PrintDocument bnd => printDocument;
        private System.Drawing.Printing.PrintDocument m_objPrintDocument => printDocument;
        private System.Drawing.Printing.PrintDocument printDocument1 => printDocument;
        private System.Windows.Forms.PrintPreviewDialog bne => printPreviewDialog;
        private System.Windows.Forms.PrintPreviewDialog m_objPrintPreviewDialog => printPreviewDialog;
        private C1.Win.C1Ribbon.C1Ribbon bnu => c1RibbonSLI;
        private System.Windows.Forms.Panel bnv => panelBody;
        private C1.Win.C1Ribbon.RibbonApplicationMenu bns => ribbonApplicationMenu1;
        private C1.Win.C1Ribbon.RibbonApplicationMenu mynmNewMenu => ribbonApplicationMenu1;
        private ref CMRUManager buq => ref recentSupplierFilesManager;
        private ref CMRUManager myoMRUManager => ref recentSupplierFilesManager;
        private CMRUManager myoMRU => recentSupplierFilesManager;
        private ref CTemplateManager but => ref TemplateMngr;
        private ref CTemplateManager mypTemplateManager => ref TemplateMngr;

        // The page on view (one enum for all the pieces' names of the pages, see CHelpInvoker).
        private CHelpInvoker.T_HELP_SOURCE bup;
        private ref CHelpInvoker.T_HELP_SOURCE m_eActiveTab => ref bup;
        private ref CHelpInvoker.T_HELP_SOURCE CurrentFormView => ref bup;
        /// <summary>The page control docked in panelBody, null before the first page is shown.</summary>
        private System.Windows.Forms.Control bud;

        // The tabs of the pages.
        private C1.Win.C1Ribbon.RibbonTab bnf => ribbonTabSetup;
        private C1.Win.C1Ribbon.RibbonTab bng => ribbonTabProducts;
        private C1.Win.C1Ribbon.RibbonTab bnh => ribbonTabCustomers;
        private C1.Win.C1Ribbon.RibbonTab ReportsTab => ribbonTabCustomers;
        private C1.Win.C1Ribbon.RibbonTab bnj => ribbonTabExistingInvoices;
        private C1.Win.C1Ribbon.RibbonTab ViewTab => ribbonTabExistingInvoices;
        private C1.Win.C1Ribbon.RibbonTab bpg => ribbonTabQuotes;
        private C1.Win.C1Ribbon.RibbonTab bow => ribbonTabReporting;
        private C1.Win.C1Ribbon.RibbonTab AboutTab => ribbonTabReporting;

        // Start, evaluation and registration state.
        private string mystrAppDataFolder = "";
        private ref string bub => ref mystrAppDataFolder;
        private bool mybThirdLockFileRead;
        private ref bool bue => ref mybThirdLockFileRead;
        private ref bool IsValidEmailProvider => ref mybThirdLockFileRead;
        private string mystrCompanyName = "";
        private ref string buf => ref mystrCompanyName;
        private ref string EmailValidationProvider => ref mystrCompanyName;
        /// <summary>When the program started; the evaluation limits count from it.</summary>
        private DateTime bua;
        private ref DateTime mydtFirstRunDate => ref bua;
        private ref DateTime DateAtStartOfProgram => ref bua;
        /// <summary>Set once the start has wired the close handling; until then a close is not confirmed.</summary>
        private bool mybWiredEvents;
        private ref bool buc => ref mybWiredEvents;
        private ref CStatementWizardData bus => ref statementWizardData;

        private string StandardCompanyCannotBeLoadedMsg => Properties.Resources.TEMPLATE_FILES_NOT_PRESENT;

        // Calls made under other names than the methods that do the work.
        private void OpenInvoicingCompany(string FileName, bool Force, bool PackInvoiceTab, bool EmailsTab, bool FromWizard) => OpenCompanyFile(FileName, Force, PackInvoiceTab, EmailsTab, FromWizard);
        private void bvo(string FileName, bool Force, bool PackInvoiceTab, bool EmailsTab, bool FromWizard) => OpenCompanyFile(FileName, Force, PackInvoiceTab, EmailsTab, FromWizard);
        private DialogResult CreateNewCompany(bool Reserved) => ShowNewCompanyWizard(Reserved);
        private DialogResult OpenBrowsedCompany() => ShowOpenCompanyDialog();
        private void CloseCompanyIfNecessary(ref CDataAccess DataAccess, bool Finalise) => CloseDataAccess(ref DataAccess, Finalise);
        private bool AskToSaveCompanyIfNecessary() => CanLeaveCurrentPanel();
        private bool bvc() => CanLeaveCurrentPanel();
        private bool SetAppMode(CHelpInvoker.T_HELP_SOURCE Page) => ActivatePanel(Page);
        private bool IsDatabaseOpen() => bur != null;
        private bool AllowFormIO() => IsDatabaseOpen();
        private bool CheckCurrentDataEntryInvoice() => IsDatabaseOpen();
        private bool visCodeUnlocked() => IsDatabaseOpen();
        private void ShowHelp(CHelpInvoker.T_HELP_SOURCE Source) => CHelpInvoker.InvokeHelp(Source);
        private bool ExitConfirmationSetting() => Properties.Settings.Default.ShowConfirmExit;
        private bool IsExitConfirmationRequired(bool Setting) => Setting;
        bool ICloseConfirmation.ConfirmExit(CloseReason closeReason) => ConfirmExit(closeReason);

        // The obfuscator's per-call wrappers of the start and page path.
        private bool cjd(System.Windows.Forms.Control Page, bool ShutDown) => (bool)Page.GetType().GetMethod("OkToClose").Invoke(Page, new object[] { ShutDown });
        private void cji(object DataAccess) => ((CDataAccess)DataAccess).ReopenDBConnection();
        private void cjn(InvoiceSummaryControl Control, CDataAccess DataAccess, CInvoiceData Invoice) => Control.Populate(DataAccess, Invoice);
        private void cjo(QuoteSummaryControl Control, CDataAccess DataAccess, CInvoiceData Quote) => Control.Populate(DataAccess, Quote);
        private object cjp(CInvoiceData Invoice) => Invoice.Customer;
        private void cjq(CustomerDetailsControl Control, CDataAccess DataAccess, CCustomerData Customer) => Control.Populate(DataAccess, Customer);
        private void cjr(ProductDetailsControl Control, CDataAccess DataAccess) => Control.Populate(DataAccess);

        // The layout's tab handlers: each shows its page.
        private void ribbonTabSetup_Select(object sender, EventArgs e) => ShowConfigurationDetailsTab();
        private void ribbonTabCustomers_Select(object sender, EventArgs e) => ActivatePanel(ab.CustomerPanel);
        private void ribbonTabProducts_Select(object sender, EventArgs e) => ActivatePanel(ab.InvoicePanel);
        private void ribbonTabQuotes_Select(object sender, EventArgs e) => ActivatePanel(ab.QuoteManagementPanel);
        private void ribbonTabReporting_Select(object sender, EventArgs e) => ActivatePanel(ab.ReportManagementPanel);
        private void ribbonTabExistingInvoices_Select(object sender, EventArgs e) => ActivatePanel(ab.InvoiceManagementPanel);
        /// <summary>The invoices tab has no Select handler in the layout; the ribbon's change of tab shows it.</summary>
        private void c1RibbonSLI_SelectedTabChanged(object sender, EventArgs e) { if (bnj.Selected && bup != ab.InvoiceManagementPanel) ActivatePanel(ab.InvoiceManagementPanel); }

        // The layout's Exit & Save buttons close the form, which saves through DalnoTraForm_FormClosing.
        private void ribbonButtonCloseSave_Click(object sender, EventArgs e) => Close();
        private void ribbonButtonCloseSave1_Click(object sender, EventArgs e) => Close();
        private void ribbonButtonCloseSave2_Click(object sender, EventArgs e) => Close();
        private void ribbonButtonCloseSave3_Click(object sender, EventArgs e) => Close();
        private void ribbonButtonCloseSave4_Click(object sender, EventArgs e) => Close();
        private void ribbonButtonCloseSave5_Click(object sender, EventArgs e) => Close();
        private void btx_Click(object sender, EventArgs e) => Close();
        private C1.Win.C1Ribbon.RibbonButton btx => ribbonButtonExitSliQ;
        private C1.Win.C1Ribbon.RibbonButton bsr => ribbonButtonNewCompany;
        private C1.Win.C1Ribbon.RibbonButton bto => ribbonButtonOpenCompany;
        private void bto_Click(object sender, EventArgs e) => OpenCompany_Click(sender, e);
        private C1.Win.C1Ribbon.RibbonButton btq => ribbonButtonSaveAsCompany;
        private void btq_Click(object sender, EventArgs e) => SaveCompanyAs_Click(sender, e);
        private C1.Win.C1Ribbon.RibbonButton btm => ribbonButtonHelp;
        private void btm_Click(object sender, EventArgs e) => OnStartMenuHelpButton_Click(sender, e);
        private void ribbonButtonSetupHelp_Click(object sender, EventArgs e) => OnSetupHelpButton_Click(sender, e);
        private void ribbonButtonProductsHelp_Click(object sender, EventArgs e) => OnProductsHelpButton_Click(sender, e);
        private void ribbonButtonCustomersHelp_Click(object sender, EventArgs e) => OnCustomersHelpButton_Click(sender, e);
        private void ribbonButtonHelpHelp_Click(object sender, EventArgs e) => OnInvoicesHelpButton_Click(sender, e);
        private void ribbonButtonQuotesHelp_Click(object sender, EventArgs e) => OnQuotesHelpButton_Click(sender, e);
        private void ribbonButtonReportingHelp_Click(object sender, EventArgs e) => OnReportsHelpButton_Click(sender, e);
        private void ribbonButtonAbout_Click(object sender, EventArgs e) => ShowAbout();
        private void ribbonButtonLogoAdd_Click(object sender, EventArgs e) => buj.AddLogo();
        private void ribbonButtonLogoRemove_Click(object sender, EventArgs e) => buj.RemoveLogo();
        private void ribbonButtonSetupUndo_Click(object sender, EventArgs e) => buj.Undo();
        private void ribbonButtonProductsProductNew_Click(object sender, EventArgs e) => bul.New();
        private void ribbonButtonProductsDiscountNew_Click(object sender, EventArgs e) => bul.NewDiscount();
        private void ribbonButtonProductsCopy_Click(object sender, EventArgs e) => bul.Copy();
        private void ribbonButtonProductsProductUndo_Click(object sender, EventArgs e) => bul.Undo();
        private void ribbonButtonProductsProductDelete_Click(object sender, EventArgs e) => bul.Delete();
        private void ribbonButtonCustomerNew_Click(object sender, EventArgs e) => buk.NewCustomer();
        private void ribbonButtonCustomerCopy_Click(object sender, EventArgs e) => buk.Copy();
        private void ribbonButtonCustomerUndo_Click(object sender, EventArgs e) => buk.UndoCustomerEdits();
        private void ribbonButtonCustomerDelete_Click(object sender, EventArgs e) => buk.DeleteCustomer();
        private void ribbonButtonCustomersPaymentsPart_Click(object sender, EventArgs e) => buk.PartPayment();
        private void ribbonButtonExistingInvoicesPaymentsFull_Click(object sender, EventArgs e) => bun.RecordPayment();
        private void ribbonButtonExistingInvoicesPaymentsPart_Click(object sender, EventArgs e) => bun.PartPayment();
        private void ribbonButtonTest_Click(object sender, EventArgs e) => bun.ShowTestDialog();
        private void ribbonCheckBoxRecurring_CheckedChanged(object sender, EventArgs e) => ShowCustomerWeb_CheckedChanged(sender, e);
        private void ribbonSplitButtonExistingInvoicesNew_Click(object sender, EventArgs e) => NewInvoiceEvent(sender, e);
        private void ribbonButtonExistingInvoicesInvoiceCreditNote_Click(object sender, EventArgs e) => AddNewCreditNoteEvent(sender, e);
        private void ribbonButtonExistingInvoicesInvoiceCopy_Click(object sender, EventArgs e) => DuplicateInvoiceEvent(sender, e);
        private void ribbonButtonExistingInvoicesInvoiceView_Click(object sender, EventArgs e) => editInvoiceButton_Click(sender, e);
        private void ribbonButtonDelete_Click(object sender, EventArgs e) => DeleteInvoiceEvent(sender, e);
        private void ribbonButtonExistingInvoicesCheckRecurring_Click(object sender, EventArgs e) => RaiseRecurringInvoices(true);
        private void ribbonSplitButtonExistingInvoicesPrintPrint_Click(object sender, EventArgs e) => OnMenuPrintInvoiceButtonClick(sender, e);
        private void ribbonSplitButtonInvoiceEmail_Click(object sender, EventArgs e) => emailInvoiceButton_Click(sender, e);
        private void ribbonSplitButtonInvoicePDF_Click(object sender, EventArgs e) => exportToPDFInvoiceButton_Click(sender, e);
        private void ribbonButtonQuotesView_Click(object sender, EventArgs e) => OnEditQuoteButton_Click(sender, e);
        private void ribbonButtonQuotePDF_Click(object sender, EventArgs e) => btnExportSelectedQuote_Click(sender, e);
        private void ribbonSplitButtonCustomersStatementPrint_Click(object sender, EventArgs e) => OnStatementPagePrintButton_Click(sender, e);
        private void ribbonButtonCustomersStatementEmail_Click(object sender, EventArgs e) => OnStatementPageEmailButton_Click(sender, e);
        private void ribbonButtonStatementPDF_Click(object sender, EventArgs e) => btnExportStatementPDF_Click(sender, e);
        private void ribbonButtonCustomersDataImport_Click(object sender, EventArgs e) => btnCustomerCatalogImport_Click(sender, e);
        private void ribbonButtonProductsDataImport_Click(object sender, EventArgs e) => btnCatalogImport_Click(sender, e);
        private void ribbonButtonReportPDF_Click(object sender, EventArgs e) => btnExportReport_Click(sender, e);
        private void ribbonSplitButtonReportingReportPrint_Click(object sender, EventArgs e) => bum.PrintReport(bnd, bnc);
        private void ribbonButtonReportingReportRefresh_Click(object sender, EventArgs e) => bum.RefreshReport();
        private void ribbonButtonBackupsSave_Click(object sender, EventArgs e) => BackupMonitorFolder(bur);
        private void ribbonButtonBackupsRestore_Click(object sender, EventArgs e) => CreateCompanyFromBackup();
        private void ribbonButtonCustomersPaymentsFull_Click(object sender, EventArgs e) => buk.PartPayment();
        private void ribbonButtonCustomersRemindersEmail_Click(object sender, EventArgs e) => OnCustomerPageEmailInvoiceButton_Click(sender, e);
        private void ribbonSplitButtonCustomersRemindersPrint_Click(object sender, EventArgs e) => OnCustomerPagePrintInvoiceButton_Click(sender, e);
        private void ribbonSplitButtonRemindersPrint_Click(object sender, EventArgs e) => OnMenuPrintInvoiceButtonClick(sender, e);
        private void ribbonButtonOptions_Click(object sender, EventArgs e) => ShowConfigurationDetailsTab();
        private void ribbonButtonOptionsInvoices_Click(object sender, EventArgs e) => ShowConfigurationDetailsTab();
        private void ribbonButtonOptionsQuotes_Click(object sender, EventArgs e) => ShowConfigurationDetailsTab();
        private void ribbonGroupHelp13_DialogLauncherClick(object sender, EventArgs e) => OnProductsHelpButton_Click(sender, e);
        private void ribbonButtonRecycleOpen_Click(object sender, EventArgs e) => OpenScanFolder();
        private void ribbonSplitButtonProductsExport_Click(object sender, EventArgs e) => CExcelDataExport.ExportData(bur, CExcelDataExport.T_DATA.PRODUCT_DATA);
        private void ribbonSplitButtonCustomersExport_Click(object sender, EventArgs e) => CExcelDataExport.ExportData(bur, CExcelDataExport.T_DATA.CUSTOMER_DATA);
        private void ribbonButtonReportingReportEmail_Click(object sender, EventArgs e) => bum.EmailReport(Handle, bnd, Path.GetTempPath());
        private void ribbonButtonQuotesNew_Click(object sender, EventArgs e) => CreateQuoteForm().ShowDialog(this);
        private void ribbonSplitButtonExistingQuotesPrint_Click(object sender, EventArgs e) => PrintQuote((CInvoiceData)quotes.GetSelectedQuote(), false);
        private void ribbonSplitButtonQuoteEmail_Click(object sender, EventArgs e) => SliQEmailQuote((CInvoiceData)quotes.GetSelectedQuote());
        private void ribbonButtonCustomerMessagesManage_Click(object sender, EventArgs e) => new FormCustomerMessages().EditMessages(bur);

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container only exists once designer initialisation has added a component to it,
            // so it can still be null here and is checked before use. Dispose is only passed true
            // from an explicit Dispose or Close. When it is false, the call comes from the
            // finalizer, and managed objects may already have been finalized, so none are touched.
            if (disposing && (components != null))
            {
                // This releases only the non-control components the designer registered in the
                // container. Ribbon items and child controls are released by the base call below,
                // through the form's own control tree.
                components.Dispose();
            }
            // Runs on both paths and after the container. This lets the base form release its
            // window handle and child controls even when nothing was registered in the container.
            base.Dispose(disposing);
        }
    }
}
