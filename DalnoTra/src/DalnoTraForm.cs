/*
 * The main ribbon window of the invoicing program. It holds the open company's data access in
 * daPublic, along with the page controls, the shared print objects and the latest invoice and
 * quote, and it routes each ribbon event to the page control or form method that does the job. A
 * tab's Select handler calls ShowPage, which activates the page through SetAppMode. Only when a
 * company is open does ShowPage then refresh through UpdateRibbonState, and every exit button ends
 * in Close. Many properties are extra names over one field, and the ref ones write straight
 * through to it. Static nested classes and CFileFunctions wrap resource texts, paths and file
 * copies.
 */
using System;
using System.Collections.Generic;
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

        /// <summary>
        /// The form has one print document, one print dialog and one preview dialog, and they are
        /// shared. The report print and preview buttons and the statement wizard receive these same
        /// instances, and printDocument1 and m_objPrintDocument both read back printDocument.
        /// </summary>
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

        private int currencyRadioStatus;
        private int regionRadioStatus;
        private DateTime quickstartTimeout;
        private string lastCustAccessCode;
        private bool unhandledException;
        private ICloseConfirmation closeConfirmation;
        private bool closePending;

        private string focusedSalesSubpageControl;

        /// <summary>
        /// The most recent invoice, quote and credit note windows; InvoiceDataForm and
        /// CreditNoteDataForm are read-only names over the invoice and credit note fields.
        /// </summary>
        private FormInvoice lastDisplayedInvoiceForm;
        private FormQuote lastDisplayedQuoteForm;
        private FormCreditNote lastDisplayedCreditNoteForm;

        /// <summary>
        /// The six page controls. Ribbon handlers call them with no null test, so each must be
        /// assigned before its ribbon items can be clicked, or the call throws
        /// NullReferenceException. The get-only aliases further down return these fields, so
        /// replacing a control here changes what every alias returns.
        /// </summary>
        private ConfigurationDetailsControl configurationDetailsControl;
        private CustomerDetailsControl customerDetailsControl;
        private ProductDetailsControl productDetailsControl;
        private ReportingControl reportingControl;
        private InvoiceSummaryControl invoiceSummaryControl;
        private QuoteSummaryControl quoteSummaryControl;

        private ActiveState initialWizardRunMode;
        /// <summary>The run mode of the start wizard; nothing sets initialWizardRunMode.</summary>
        private enum ActiveState { }

        /// <summary>
        /// Recent-files list of the application menu. myoMRU_AddRecentFileEvenIfDuplicate adds the
        /// open company's file name to ribbonApplicationMenu1 through it, and myoMRUManager is a
        /// ref alias, so assigning through that name replaces this field.
        /// </summary>
        private CMRUManager recentSupplierFilesManager;

        /// <summary>
        /// The open company's data access, null while none is open. IsDatabaseOpen is just daPublic
        /// != null, and AllowFormIO, CheckCurrentDataEntryInvoice and visCodeUnlocked return the
        /// same test, so clearing this field turns all four false at once.
        /// </summary>
        private CDataAccess daPublic = null;

        /// <summary>
        /// Passed, as this same field, to every FormStatementWizard that the statement wizard
        /// button opens.
        /// </summary>
        private CStatementWizardData statementWizardData;

        /// <summary>
        /// Template manager of the open company; mypTemplateManager is a ref alias of it, so a
        /// write through that name replaces this field.
        /// </summary>
        private CTemplateManager TemplateMngr = null;

        /// <summary>
        /// The latest invoice and quote. CurrentInvoiceQuickViewData, actualInvoice and myoInvoice
        /// are ref aliases of latestInvoice, and myoQuote is one of latestQuote, so a write through
        /// any alias replaces the field itself.
        /// </summary>
        private CInvoiceData latestInvoice;
        private CInvoiceData latestQuote;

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

        // The pieces of this form were written under several names for one thing; the holders
        // are the fields above and the layout's fields, the other names point at them.
        // The evaluation checks keep the names they were written with.
        private ref CDataAccess bur => ref daPublic;
        /// <summary>
        /// byd adds nothing of its own: it runs DalnoTraForm_FormClosing with the same sender and
        /// event arguments, so a Cancel set there on e cancels the close as usual.
        /// </summary>
        private void byd(object sender, FormClosingEventArgs e) => DalnoTraForm_FormClosing(sender, e);
        private ref CDataAccess mydrCompany => ref daPublic;
        private ref CDataAccess m_objCDataAccess => ref daPublic;
        private ref CDataAccess DataAccessSession => ref daPublic;
        private ref CDataAccess dataAccess => ref daPublic;
        /// <summary>
        /// Get-only aliases of the page controls and print objects. Unlike the ref aliases above
        /// they cannot be assigned, and each read returns the current field, so they follow any
        /// replacement of the control.
        /// </summary>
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
        private System.Windows.Forms.PrintDialog m_objPrintDialog => printDialog;
        private System.Drawing.Printing.PrintDocument m_objPrintDocument => printDocument;
        private System.Drawing.Printing.PrintDocument printDocument1 => printDocument;
        private System.Windows.Forms.PrintPreviewDialog m_objPrintPreviewDialog => printPreviewDialog;
        /// <summary>
        /// mynmNewMenu is the same application menu that the recent-files manager fills.
        /// </summary>
        private C1.Win.C1Ribbon.RibbonApplicationMenu mynmNewMenu => ribbonApplicationMenu1;
        private ref CMRUManager myoMRUManager => ref recentSupplierFilesManager;
        private CMRUManager myoMRU => recentSupplierFilesManager;
        private ref CTemplateManager mypTemplateManager => ref TemplateMngr;

        // The page on view (one enum for all the pieces' names of the pages, see CHelpInvoker).
        private CHelpInvoker.T_HELP_SOURCE currentPage;
        /// <summary>
        /// m_eActiveTab and CurrentFormView are ref aliases of currentPage, so a write through
        /// either changes the value that c1RibbonSLI_SelectedTabChanged compares against.
        /// </summary>
        private ref CHelpInvoker.T_HELP_SOURCE m_eActiveTab => ref currentPage;
        private ref CHelpInvoker.T_HELP_SOURCE CurrentFormView => ref currentPage;
        /// <summary>The page control docked in panelBody, null before the first page is shown.</summary>
        private System.Windows.Forms.Control currentPageControl;

        // The tabs of the pages.

        // Start, evaluation and registration state.
        private string mystrAppDataFolder = "";
        /// <summary>
        /// One bool under three names: bue and IsValidEmailProvider return ref to
        /// mybThirdLockFileRead, so a write through any of them is seen by all three.
        /// </summary>
        private bool mybThirdLockFileRead;
        private ref bool bue => ref mybThirdLockFileRead;
        private ref bool IsValidEmailProvider => ref mybThirdLockFileRead;
        /// <summary>
        /// Likewise buf and EmailValidationProvider are ref aliases of mystrCompanyName, so all
        /// three names read and write the same string.
        /// </summary>
        private string mystrCompanyName = "";
        private ref string buf => ref mystrCompanyName;
        private ref string EmailValidationProvider => ref mystrCompanyName;
        /// <summary>When the program started; the evaluation limits count from it.</summary>
        private DateTime bua;
        /// <summary>
        /// mydtFirstRunDate and DateAtStartOfProgram share bua's storage, so assigning either one
        /// sets the time the evaluation limits count from.
        /// </summary>
        private ref DateTime mydtFirstRunDate => ref bua;
        private ref DateTime DateAtStartOfProgram => ref bua;
        /// <summary>Set once the start has wired the close handling; until then a close is not confirmed.</summary>
        private bool mybWiredEvents;

        /// <summary>
        /// Expression-bodied, so the text is fetched from the resources on every read rather than
        /// stored.
        /// </summary>
        private string StandardCompanyCannotBeLoadedMsg => Properties.Resources.TEMPLATE_FILES_NOT_PRESENT;

        // Calls made under other names than the methods that do the work.
        private void OpenInvoicingCompany(string FileName, bool Force, bool PackInvoiceTab, bool EmailsTab, bool FromWizard) => OpenCompanyFile(FileName, Force, PackInvoiceTab, EmailsTab, FromWizard);
        private DialogResult CreateNewCompany(bool Reserved) => ShowNewCompanyWizard(Reserved);
        private DialogResult OpenBrowsedCompany() => ShowOpenCompanyDialog();
        /// <summary>
        /// The ref parameter is passed on by ref, so CloseDataAccess works on the caller's own
        /// variable. Called with ref daPublic or one of its ref aliases, it can change daPublic
        /// itself.
        /// </summary>
        private void CloseCompanyIfNecessary(ref CDataAccess DataAccess, bool Finalise) => CloseDataAccess(ref DataAccess, Finalise);
        /// <summary>
        /// Returns CanLeaveCurrentPanel's answer; in ribbonButtonBackupsRestore_Click a false
        /// result stops the restore before it starts.
        /// </summary>
        private bool AskToSaveCompanyIfNecessary() => CanLeaveCurrentPanel();
        private bool SetAppMode(CHelpInvoker.T_HELP_SOURCE Page) => ActivatePanel(Page);
        /// <summary>
        /// All four checks reduce to whether a company is open: with daPublic null each returns
        /// false, and with any data access at all each returns true, whatever that data access's
        /// state.
        /// </summary>
        private bool IsDatabaseOpen() => daPublic != null;
        private bool AllowFormIO() => IsDatabaseOpen();
        private bool CheckCurrentDataEntryInvoice() => IsDatabaseOpen();
        private bool visCodeUnlocked() => IsDatabaseOpen();
        private void ShowHelp(CHelpInvoker.T_HELP_SOURCE Source) => CHelpInvoker.InvokeHelp(Source);
        /// <summary>
        /// IsExitConfirmationRequired returns its argument unchanged, so
        /// IsExitConfirmationRequired(ExitConfirmationSetting()) is just the ShowConfirmExit user
        /// setting.
        /// </summary>
        private bool ExitConfirmationSetting() => Properties.Settings.Default.ShowConfirmExit;
        private bool IsExitConfirmationRequired(bool Setting) => Setting;
        /// <summary>
        /// Explicit interface implementation: code holding an ICloseConfirmation reaches the form's
        /// own ConfirmExit through this member, with the close reason passed through.
        /// </summary>
        bool ICloseConfirmation.ConfirmExit(CloseReason closeReason) => ConfirmExit(closeReason);

        // The obfuscator's per-call wrappers of the start and page path.
        private bool PanelOkToClose(System.Windows.Forms.Control Page, bool ShutDown) => (bool)Page.GetType().GetMethod("OkToClose").Invoke(Page, new object[] { ShutDown });
        /// <summary>
        /// Takes object and casts it, so anything other than a CDataAccess throws
        /// InvalidCastException before ReopenDBConnection is reached.
        /// </summary>
        private void ReopenConnection(object DataAccess) => ((CDataAccess)DataAccess).ReopenDBConnection();
        /// <summary>
        /// Populate wrappers: each hands the page control the data access and, where one is given,
        /// the record to show.
        /// </summary>
        private void PopulateInvoiceSummary(InvoiceSummaryControl Control, CDataAccess DataAccess, CInvoiceData Invoice) => Control.Populate(DataAccess, Invoice);
        private void PopulateQuoteSummary(QuoteSummaryControl Control, CDataAccess DataAccess, CInvoiceData Quote) => Control.Populate(DataAccess, Quote);
        /// <summary>
        /// Returns object, so callers must cast back to CCustomerData to use the customer.
        /// </summary>
        private object CustomerOfInvoice(CInvoiceData Invoice) => Invoice.CustomerData;
        private void PopulateCustomerDetails(CustomerDetailsControl Control, CDataAccess DataAccess, CCustomerData Customer) => Control.Populate(DataAccess, Customer);
        private void PopulateProductDetails(ProductDetailsControl Control, CDataAccess DataAccess) => Control.Populate(DataAccess);

        // The layout's tab handlers: each shows its page and, as the pieces do after SetAppMode, fills it with the open company.
        private void ShowPage(ab Page) { if (SetAppMode(Page) && IsDatabaseOpen()) UpdateRibbonState(); }
        /// <summary>
        /// The setup tab skips ShowPage and goes to ShowConfigurationDetailsTab, the same call the
        /// three Options buttons make.
        /// </summary>
        private void ribbonTabSetup_Select(object sender, EventArgs e) => ShowConfigurationDetailsTab();
        private void ribbonTabCustomers_Select(object sender, EventArgs e) => ShowPage(ab.CustomerPanel);
        private void ribbonTabProducts_Select(object sender, EventArgs e) => ShowPage(ab.InvoicePanel);
        private void ribbonTabQuotes_Select(object sender, EventArgs e) => ShowPage(ab.QuoteManagementPanel);
        /// <summary>
        /// The reporting tab calls SelectReportEvent only after activation succeeds, and without
        /// ShowPage's open-company test.
        /// </summary>
        private void ribbonTabReporting_Select(object sender, EventArgs e) { if (SetAppMode(ab.ReportManagementPanel)) SelectReportEvent(sender, e); }
        private void ribbonTabExistingInvoices_Select(object sender, EventArgs e) => ShowPage(ab.InvoiceManagementPanel);
        /// <summary>The invoices tab has no Select handler in the layout; the ribbon's change of tab shows it.</summary>
        private void c1RibbonSLI_SelectedTabChanged(object sender, EventArgs e) { if (ribbonTabExistingInvoices.Selected && currentPage != ab.InvoiceManagementPanel) ShowPage(ab.InvoiceManagementPanel); }

        // The layout's Exit & Save buttons close the form, which saves through DalnoTraForm_FormClosing.
        private void ribbonButtonCloseSave_Click(object sender, EventArgs e) => Close();
        private void ribbonButtonCloseSave1_Click(object sender, EventArgs e) => Close();
        private void ribbonButtonCloseSave2_Click(object sender, EventArgs e) => Close();
        private void ribbonButtonCloseSave3_Click(object sender, EventArgs e) => Close();
        private void ribbonButtonCloseSave4_Click(object sender, EventArgs e) => Close();
        private void ribbonButtonCloseSave5_Click(object sender, EventArgs e) => Close();
        private void ribbonButtonExitSliQ_Click(object sender, EventArgs e) => Close();
        /// <summary>
        /// Application menu and help buttons forward to the handlers that do the work, with sender
        /// and arguments unchanged.
        /// </summary>
        private void ribbonButtonOpenCompany_Click(object sender, EventArgs e) => OpenCompany_Click(sender, e);
        private void ribbonButtonSaveAsCompany_Click(object sender, EventArgs e) => SaveCompanyAs_Click(sender, e);
        private void ribbonButtonHelp_Click(object sender, EventArgs e) => OnStartMenuHelpButton_Click(sender, e);
        private void ribbonButtonSetupHelp_Click(object sender, EventArgs e) => OnSetupHelpButton_Click(sender, e);
        private void ribbonButtonProductsHelp_Click(object sender, EventArgs e) => OnProductsHelpButton_Click(sender, e);
        private void ribbonButtonCustomersHelp_Click(object sender, EventArgs e) => OnCustomersHelpButton_Click(sender, e);
        private void ribbonButtonHelpHelp_Click(object sender, EventArgs e) => OnInvoicesHelpButton_Click(sender, e);
        private void ribbonButtonQuotesHelp_Click(object sender, EventArgs e) => OnQuotesHelpButton_Click(sender, e);
        private void ribbonButtonReportingHelp_Click(object sender, EventArgs e) => OnReportsHelpButton_Click(sender, e);
        /// <summary>
        /// The about box and the setup buttons; the setup buttons call configurationDetailsControl
        /// straight away, so that control must already be assigned.
        /// </summary>
        private void ribbonButtonAbout_Click(object sender, EventArgs e) => ShowAbout();
        private void ribbonButtonLogoAdd_Click(object sender, EventArgs e) => configurationDetailsControl.AddLogo();
        private void ribbonButtonLogoRemove_Click(object sender, EventArgs e) => configurationDetailsControl.RemoveLogo();
        private void ribbonButtonSetupUndo_Click(object sender, EventArgs e) => configurationDetailsControl.Undo();
        /// <summary>
        /// Product page buttons call productDetailsControl directly;
        /// productDetailsControl_ButtonStates below keeps Copy, Delete and Undo enabled to match
        /// that control's state.
        /// </summary>
        private void ribbonButtonProductsProductNew_Click(object sender, EventArgs e) => productDetailsControl.New();
        private void ribbonButtonProductsDiscountNew_Click(object sender, EventArgs e) => productDetailsControl.NewDiscount();
        private void ribbonButtonProductsCopy_Click(object sender, EventArgs e) => productDetailsControl.Copy();
        private void ribbonButtonProductsProductUndo_Click(object sender, EventArgs e) => productDetailsControl.Undo();
        private void ribbonButtonProductsProductDelete_Click(object sender, EventArgs e) => productDetailsControl.Delete();
        /// <summary>
        /// Customer page buttons call customerDetailsControl directly; their enabled state is
        /// refreshed through UpdateCustomerButtons when the selection changes.
        /// </summary>
        private void ribbonButtonCustomerNew_Click(object sender, EventArgs e) => customerDetailsControl.NewCustomer();
        private void ribbonButtonCustomerCopy_Click(object sender, EventArgs e) => customerDetailsControl.Copy();
        private void ribbonButtonCustomerUndo_Click(object sender, EventArgs e) => customerDetailsControl.UndoCustomerEdits();
        private void ribbonButtonCustomerDelete_Click(object sender, EventArgs e) => customerDetailsControl.DeleteCustomer();
        private void ribbonButtonCustomersPaymentsPart_Click(object sender, EventArgs e) => customerDetailsControl.PartPayment();
        private void ribbonButtonExistingInvoicesPaymentsFull_Click(object sender, EventArgs e) => invoiceSummaryControl.RecordPayment();
        private void ribbonButtonExistingInvoicesPaymentsPart_Click(object sender, EventArgs e) => invoiceSummaryControl.PartPayment();
        private void ribbonButtonTest_Click(object sender, EventArgs e) => invoiceSummaryControl.ShowTestDialog();
        /// <summary>
        /// Checked is read when the event fires, so the control receives the box's new state:
        /// ticking passes true and unticking passes false.
        /// </summary>
        private void ribbonCheckBoxRecurring_CheckedChanged(object sender, EventArgs e) => invoiceSummaryControl.ChangeRecurringStatus(ribbonCheckBoxRecurring.Checked);
        /// <summary>
        /// The invoices page's New split button, ribbonButtonExistingInvoicesNewInvoice and the
        /// start menu's New Invoice all run NewInvoiceEvent, so all three start an invoice the same
        /// way.
        /// </summary>
        private void ribbonSplitButtonExistingInvoicesNew_Click(object sender, EventArgs e) => NewInvoiceEvent(sender, e);
        private void ribbonButtonExistingInvoicesInvoiceCreditNote_Click(object sender, EventArgs e) => GenerateCreditNoteFromInvoice();
        private void ribbonButtonExistingInvoicesInvoiceCopy_Click(object sender, EventArgs e) => DuplicateInvoiceEvent(sender, e);
        private void ribbonButtonExistingInvoicesInvoiceView_Click(object sender, EventArgs e) => editInvoiceButton_Click(sender, e);
        private void ribbonButtonDelete_Click(object sender, EventArgs e) => DeleteInvoiceEvent(sender, e);
        /// <summary>
        /// Runs the recurring-invoice check on demand, with true as its one argument.
        /// </summary>
        private void ribbonButtonExistingInvoicesCheckRecurring_Click(object sender, EventArgs e) => RaiseRecurringInvoices(true);
        /// <summary>
        /// The invoices print split button and the reminders print split button both run
        /// OnMenuPrintInvoiceButtonClick.
        /// </summary>
        private void ribbonSplitButtonExistingInvoicesPrintPrint_Click(object sender, EventArgs e) => OnMenuPrintInvoiceButtonClick(sender, e);
        private void ribbonSplitButtonInvoiceEmail_Click(object sender, EventArgs e) => emailInvoiceButton_Click(sender, e);
        /// <summary>
        /// The invoice PDF split button and ribbonButtonSavePDF both go to
        /// btnExportSelectedInvoice_Click.
        /// </summary>
        private void ribbonSplitButtonInvoicePDF_Click(object sender, EventArgs e) => btnExportSelectedInvoice_Click(sender, e);
        private void ribbonButtonQuotesView_Click(object sender, EventArgs e) => OnEditQuoteButton_Click(sender, e);
        private void ribbonButtonQuotePDF_Click(object sender, EventArgs e) => btnExportSelectedQuote_Click(sender, e);
        private void ribbonSplitButtonCustomersStatementPrint_Click(object sender, EventArgs e) => OnStatementPagePrintButton_Click(sender, e);
        private void ribbonButtonCustomersStatementEmail_Click(object sender, EventArgs e) => OnStatementPageEmailButton_Click(sender, e);
        private void ribbonButtonStatementPDF_Click(object sender, EventArgs e) => btnExportStatementPDF_Click(sender, e);
        private void ribbonButtonCustomersDataImport_Click(object sender, EventArgs e) => btnCustomerCatalogImport_Click(sender, e);
        private void ribbonButtonProductsDataImport_Click(object sender, EventArgs e) => btnCatalogImport_Click(sender, e);
        private void ribbonButtonReportPDF_Click(object sender, EventArgs e) => btnExportReport_Click(sender, e);
        /// <summary>
        /// Report printing and preview pass the form's shared print document together with the
        /// print dialog or the preview dialog, so all report output goes through the same
        /// PrintDocument.
        /// </summary>
        private void ribbonSplitButtonReportingReportPrint_Click(object sender, EventArgs e) => reportingControl.PrintReport(printDocument, printDialog);
        private void ribbonButtonReportingReportRefresh_Click(object sender, EventArgs e) => reportingControl.RefreshReport();
        /// <summary>
        /// Backup works on whatever daPublic holds at the moment of the click.
        /// </summary>
        private void ribbonButtonBackupsSave_Click(object sender, EventArgs e) => BackupMonitorFolder(daPublic);
        /// <summary>
        /// Restore runs only when the current page can be left; if CanLeaveCurrentPanel returns
        /// false, the click ends with nothing restored.
        /// </summary>
        private void ribbonButtonBackupsRestore_Click(object sender, EventArgs e) { if (CanLeaveCurrentPanel()) CreateCompanyFromBackup(); }
        private void ribbonButtonCustomersPaymentsFull_Click(object sender, EventArgs e) => customerDetailsControl.PartPayment();
        private void ribbonButtonCustomersRemindersEmail_Click(object sender, EventArgs e) => OnCustomerPageEmailInvoiceButton_Click(sender, e);
        private void ribbonSplitButtonCustomersRemindersPrint_Click(object sender, EventArgs e) => OnCustomerPagePrintInvoiceButton_Click(sender, e);
        private void ribbonSplitButtonRemindersPrint_Click(object sender, EventArgs e) => OnMenuPrintInvoiceButtonClick(sender, e);
        private void ribbonButtonOptions_Click(object sender, EventArgs e) => ShowConfigurationDetailsTab();
        private void ribbonButtonOptionsInvoices_Click(object sender, EventArgs e) => ShowConfigurationDetailsTab();
        private void ribbonButtonOptionsQuotes_Click(object sender, EventArgs e) => ShowConfigurationDetailsTab();
        private void ribbonGroupHelp13_DialogLauncherClick(object sender, EventArgs e) => OnProductsHelpButton_Click(sender, e);
        private void ribbonButtonRecycleOpen_Click(object sender, EventArgs e) => OpenScanFolder();
        /// <summary>
        /// Both exports call the same ExportData on the open company; only the T_DATA value picks
        /// products or customers.
        /// </summary>
        private void ribbonSplitButtonProductsExport_Click(object sender, EventArgs e) => CExcelDataExport.ExportData(daPublic, CExcelDataExport.T_DATA.PRODUCT_DATA);
        private void ribbonSplitButtonCustomersExport_Click(object sender, EventArgs e) => CExcelDataExport.ExportData(daPublic, CExcelDataExport.T_DATA.CUSTOMER_DATA);
        /// <summary>
        /// The report e-mail gets the window handle, the shared print document and the user's
        /// temporary folder from Path.GetTempPath.
        /// </summary>
        private void ribbonButtonReportingReportEmail_Click(object sender, EventArgs e) => reportingControl.EmailReport(Handle, printDocument, Path.GetTempPath());
        /// <summary>
        /// ShowDialog blocks until the quote window closes. RefreshQuoteList, which goes to
        /// RefreshTemplates, therefore runs only after that window is done, so the list reflects
        /// whatever the window saved.
        /// </summary>
        private void ribbonButtonQuotesNew_Click(object sender, EventArgs e) { CreateQuoteForm().ShowDialog(this); RefreshQuoteList(); }
        /// <summary>
        /// GetSelectedQuote returns object. The cast lets a null selection through as null, while
        /// any object that is not a CInvoiceData throws InvalidCastException. Print and preview
        /// differ only in the second argument, false here and true in the preview handler.
        /// </summary>
        private void ribbonSplitButtonExistingQuotesPrint_Click(object sender, EventArgs e) => PrintQuote((CInvoiceData)quotes.GetSelectedQuote(), false);
        private void ribbonSplitButtonQuoteEmail_Click(object sender, EventArgs e) => SendInvoiceByEmail((CInvoiceData)quotes.GetSelectedQuote());
        /// <summary>
        /// A new customer messages window is made on each click and given the open company.
        /// </summary>
        private void ribbonButtonCustomerMessagesManage_Click(object sender, EventArgs e) => new FormCustomerMessages().EditMessages(daPublic);

        // The handlers of the items the constructor wires (the layout leaves them unwired), in the
        // layout's order, each with the job it starts.
        private void ribbonButtonProductsExportExcel_Click(object sender, EventArgs e) => ribbonSplitButtonProductsExport_Click(sender, e);
        private void ribbonButtonExportSliQProducts_Click(object sender, EventArgs e) => ExportCatalog();
        private void ribbonButtonCustomersPrintPreviewStatement_Click(object sender, EventArgs e) => OnStatementPagePreviewButton_Click(sender, e);
        private void ribbonButtonCustomersExportExcel_Click(object sender, EventArgs e) => ribbonSplitButtonCustomersExport_Click(sender, e);
        private void ribbonButtonExportCustomersInSliQFormat_Click(object sender, EventArgs e) => ExportAllCustomers();
        private void ribbonButtonExistingInvoicesNewInvoice_Click(object sender, EventArgs e) => NewInvoiceEvent(sender, e);
        private void ribbonButtonExistingInvoicesCreateCreditNote_Click(object sender, EventArgs e) => AddNewCreditNoteEvent(sender, e);
        /// <summary>
        /// Previews the invoice selected on the invoices page; the cast behaves as in the quote
        /// handlers.
        /// </summary>
        private void ribbonButtonExistingInvoicesPrintPreview_Click(object sender, EventArgs e) => PrintInvoicePreview((CInvoiceData)invoiceSummaryControl.GetInvoice(), false);
        /// <summary>
        /// The first argument chooses preview: (false, false) prints every unsent invoice, while
        /// (true, false) previews them. The second argument is the DeliveryNote flag, false in
        /// both.
        /// </summary>
        private void ribbonButtonPrintAllUnsentItemsInvoices_Click(object sender, EventArgs e) => PrintUnsentInvoices(false, false);
        private void ribbonButtonPrintPreviewAllUnsentItemsInvoices_Click(object sender, EventArgs e) => PrintUnsentInvoices(true, false);
        /// <summary>
        /// The two delivery note buttons differ only in the third argument, false to print and true
        /// to preview; the last two arguments are true in both.
        /// </summary>
        private void ribbonButtonPrintDeliveryNote_Click(object sender, EventArgs e) => OutputInvoice((CInvoiceData)invoiceSummaryControl.GetInvoice(), false, false, true, true);
        private void ribbonButtonPrintPreviewDeliveryNote_Click(object sender, EventArgs e) => OutputInvoice((CInvoiceData)invoiceSummaryControl.GetInvoice(), false, true, true, true);
        private void ribbonButtonEmailAllUnsentInvoices_Click(object sender, EventArgs e) => ButtonEmailUnsent_Click(sender, e);
        private void ribbonButtonSavePDF_Click(object sender, EventArgs e) => btnExportSelectedInvoice_Click(sender, e);
        /// <summary>
        /// E-mails the selected invoice, with true as the second argument.
        /// </summary>
        private void ribbonButtonRemindersEmail_Click(object sender, EventArgs e) => EmailInvoice((CInvoiceData)invoiceSummaryControl.GetInvoice(), true);
        private void ribbonButtonNewInvoice_Click(object sender, EventArgs e) => NewInvoiceEvent(sender, e);
        private void ribbonButtonQuote_Click(object sender, EventArgs e) => ribbonButtonQuotesNew_Click(sender, e);
        /// <summary>
        /// Selects the reporting tab first, then loads the unpaid invoices report for the open
        /// company into the report page.
        /// </summary>
        private void ribbonButtonUnpaidInvoicesReport_Click(object sender, EventArgs e) { ribbonTabReporting.Selected = true; reportingControl.LoadUnpaidInvoicesReport(daPublic); }
        private void ribbonButtonAddCustomer_Click(object sender, EventArgs e) => NewCustomerEvent(sender, e);
        private void ribbonButtonAddProduct_Click(object sender, EventArgs e) => NewProductEvent(sender, e);
        /// <summary>
        /// The start menu's backup and restore reuse the Backups buttons' handlers, so a restore
        /// started here also asks CanLeaveCurrentPanel first.
        /// </summary>
        private void ribbonButtonBackupCompany_Click(object sender, EventArgs e) => ribbonButtonBackupsSave_Click(sender, e);
        private void ribbonButtonRestoreCompany_Click(object sender, EventArgs e) => ribbonButtonBackupsRestore_Click(sender, e);
        private void ribbonButtonExistingQuotesPrintPreview_Click(object sender, EventArgs e) => PrintQuote((CInvoiceData)quotes.GetSelectedQuote(), true);
        private void ribbonButtonPrintAllUnsentItemsQuotes_Click(object sender, EventArgs e) => PrintUnsentQuotes(false, false);
        private void ribbonButtonPrintPreviewAllUnsentItemsQuotes_Click(object sender, EventArgs e) => PrintUnsentQuotes(true, false);
        /// <summary>
        /// The quotes page's e-mail-all button goes through m_objButtonBulkEmailInvoices_Click.
        /// </summary>
        private void ribbonButtonEmailAllUnsentQuotes_Click(object sender, EventArgs e) => m_objButtonBulkEmailInvoices_Click(sender, e);
        private void ribbonButtonReportingReportPrintPreview_Click(object sender, EventArgs e) => reportingControl.PrintPreviewReport(printDocument, printPreviewDialog);
        /// <summary>
        /// true asks for a new workbook through a save dialog, and false asks for an existing one
        /// through an open dialog; the reporting tab's Excel split button also passes true.
        /// </summary>
        private void ribbonButtonReportExcelExportNew_Click(object sender, EventArgs e) => ExportReportToExcel(true);
        private void ribbonButtonReportExcelExportExisting_Click(object sender, EventArgs e) => ExportReportToExcel(false);
        private void ribbonButtonCustomersReminderPrintPreview_Click(object sender, EventArgs e) => OnCustomerPagePreviewInvoiceButton_Click(sender, e);
        // The items that the edition check shows or hides, under the names that check uses.
        private C1.Win.C1Ribbon.RibbonButton bsu => ribbonButtonStatementWizard;
        private C1.Win.C1Ribbon.RibbonSeparator bol => ribbonSeparatorCustomerTemplates;
        private C1.Win.C1Ribbon.RibbonButton bth => ribbonButtonCustomerTemplates;
        private C1.Win.C1Ribbon.RibbonCheckBox bqx => ribbonCheckBoxRecurring;
        private C1.Win.C1Ribbon.RibbonButton bsk => ribbonButtonExistingInvoicesCheckRecurring;
        private C1.Win.C1Ribbon.RibbonSeparator bsf => ribbonSeparatorRecurring;
        private C1.Win.C1Ribbon.RibbonCheckBox bsh => ribbonCheckBoxVoid;
        /// <summary>The main window's size, worked out by the constructor from the invoice page and the ribbon.</summary>
        private int windowWidth, windowHeight;

        // The names the other pieces give the same buttons.
        private C1.Win.C1Ribbon.RibbonButton btnOpenCompany => ribbonButtonOpenCompany; private C1.Win.C1Ribbon.RibbonButton btnNewCompany => ribbonButtonNewCompany; private C1.Win.C1Ribbon.RibbonButton btnRestoreBackup => ribbonButtonRestoreCompany; private C1.Win.C1Ribbon.RibbonButton btnHelp => ribbonButtonHelp;
        private C1.Win.C1Ribbon.RibbonSplitButton btnNewInvoice => ribbonSplitButtonExistingInvoicesNew; private C1.Win.C1Ribbon.RibbonSplitButton btnPrintSelected => ribbonSplitButtonExistingInvoicesPrintPrint;
        private C1.Win.C1Ribbon.RibbonButton btnCompanySettings => ribbonButtonOptions; private C1.Win.C1Ribbon.RibbonButton btnGeneralSetup => ribbonButtonOptionsInvoices; private C1.Win.C1Ribbon.RibbonButton btnEmailSetup => ribbonButtonOptionsQuotes;
        private C1.Win.C1Ribbon.RibbonButton btnEditInvoice => ribbonButtonExistingInvoicesInvoiceView; private C1.Win.C1Ribbon.RibbonButton btnOpenSelected => ribbonButtonExistingInvoicesInvoiceView; private C1.Win.C1Ribbon.RibbonButton btnDeleteInvoice => ribbonButtonDelete; private C1.Win.C1Ribbon.RibbonButton btnCopySelected => ribbonButtonExistingInvoicesInvoiceCopy;
        private C1.Win.C1Ribbon.RibbonButton btnCustomers => ribbonButtonAddCustomer; private C1.Win.C1Ribbon.RibbonButton btnProducts => ribbonButtonAddProduct; private C1.Win.C1Ribbon.RibbonButton btnReports => ribbonButtonUnpaidInvoicesReport; private C1.Win.C1Ribbon.RibbonButton btnPrintPreview => ribbonButtonExistingInvoicesPrintPreview;
        private C1.Win.C1Ribbon.RibbonButton btnQuotes => ribbonButtonQuote; private C1.Win.C1Ribbon.RibbonButton btnNewQuote => ribbonButtonQuotesNew; private C1.Win.C1Ribbon.RibbonButton btnEditQuote => ribbonButtonQuotesView; private C1.Win.C1Ribbon.RibbonButton btnDeleteQuote => ribbonButtonQuotesDelete;
        private C1.Win.C1Ribbon.RibbonButton btnCopyQuote => ribbonButtonQuotesCopy; private C1.Win.C1Ribbon.RibbonButton btnConvertQuote => ribbonButtonQuotesInvoice; private C1.Win.C1Ribbon.RibbonButton btnQuoteReport => ribbonButtonQuotePDF;
        private C1.Win.C1Ribbon.RibbonSplitButton btnPrintQuote => ribbonSplitButtonExistingQuotesPrint; private C1.Win.C1Ribbon.RibbonSplitButton btnEmailQuote => ribbonSplitButtonQuoteEmail;
        /// <summary>
        /// chkShowProcessed is the void box and chkShowLineItems is the recurring box, so the
        /// handlers named after them concern those two boxes.
        /// </summary>
        private C1.Win.C1Ribbon.RibbonCheckBox chkShowProcessed => ribbonCheckBoxVoid; private C1.Win.C1Ribbon.RibbonCheckBox chkShowLineItems => ribbonCheckBoxRecurring;
        /// <summary>The invoice lines are edited in the invoice window; the main window has no line buttons or grid. The layout has no save toggles:
        /// these holders stay unchecked, as the document windows save their own changes.</summary>
        private C1.Win.C1Ribbon.RibbonButton btnAddLineItem, btnRemoveLineItem, btnMoveLineItemUp, btnMoveLineItemDown;
        /// <summary>
        /// Created together with the form, so reading Checked on any of the three never meets null.
        /// </summary>
        private C1.Win.C1Ribbon.RibbonToggleButton tglSaveProcessedInvoice = new C1.Win.C1Ribbon.RibbonToggleButton(), tglSaveEditedInvoice = new C1.Win.C1Ribbon.RibbonToggleButton(), tglSaveQuote = new C1.Win.C1Ribbon.RibbonToggleButton();
        private DataGridView grdMyInvoice;

        // The selected invoice and quote, the document windows and the output flags under the pieces' names.
        private ref CInvoiceData CurrentInvoiceQuickViewData => ref latestInvoice;
        private ref CInvoiceData actualInvoice => ref latestInvoice;
        private ref CInvoiceData myoInvoice => ref latestInvoice;
        private ref CInvoiceData myoQuote => ref latestQuote;
        private FormInvoice InvoiceDataForm => lastDisplayedInvoiceForm;
        private FormCreditNote CreditNoteDataForm => lastDisplayedCreditNoteForm;
        /// <summary>Set when a page of the document being output reports that it was printed.</summary>
        private bool documentPrinted;
        /// <summary>
        /// m_bPrinting is a ref alias, so resetting it before an output clears documentPrinted
        /// itself.
        /// </summary>
        private ref bool m_bPrinting => ref documentPrinted;
        /// <summary>Set while an output call is re-posted to run after the calling event.</summary>
        private bool outputDeferred;
        private ref CDataAccess m_objDatabaseHandler => ref daPublic;
        /// <summary>
        /// Recomputed on every read through GetMonitorFolderPath and never cached;
        /// GetDefaultCopyOption returns the same path.
        /// </summary>
        private string m_strTempDataPath => GetMonitorFolderPath();
        /// <summary>The e-mail being sent, when one is (the bulk e-mail window).</summary>
        private FormBulkEmail myoEmail;

        // The pieces' names for the page jobs.
        private void UpdateInvoicePage(bool SelectLast) => RefreshTemplates();
        private void UpdateQuotePage() => RefreshTemplates();
        private void UpdateInvoiceSummary() => RefreshTemplates();
        private void RefreshAllPageSetOfInvoices(bool SelectLast) => RefreshTemplates();
        private void RefreshInvoiceList() => RefreshTemplates();
        private void RefreshProcessedInvoiceList() => RefreshTemplates();
        private void RefreshQuoteList() => RefreshTemplates();
        private void RefreshControls() => RefreshTemplates();
        private void UpdateRibbonState() => RefreshTemplates();
        /// <summary>
        /// ValidateControlBoxes and both customer-page selection events end in
        /// UpdateCustomerButtons.
        /// </summary>
        private void ValidateControlBoxes() => UpdateCustomerButtons();
        /// <summary>
        /// SetInvoiceLimit passes its string on to UpdateTitle, and SetSoftwareMode sets the
        /// caption to ApplicationName().
        /// </summary>
        private void SetInvoiceLimit(string Connection) => UpdateTitle(Connection);
        private void SetSoftwareMode() => Text = ApplicationName();
        /// <summary>
        /// If the customers tab is already selected and a company is open, the page is shown
        /// directly through ShowPage. Otherwise the tab is selected and the ribbon's tab handling
        /// shows the page. With the customers tab selected but no company open, Selected is simply
        /// set to true again.
        /// </summary>
        private void SelectStartTab() { if (ribbonTabCustomers.Selected && IsDatabaseOpen()) ShowPage(ab.CustomerPanel); else ribbonTabCustomers.Selected = true; }
        private void ClearScreenForStartup() => _UpdateOnDatabaseChanged();
        private void _ResetViews() => DiscardEmailClientSetups();
        /// <summary>
        /// ConnectDataAccess and _SetDataAccess both load through LoadCompany with the same four
        /// arguments.
        /// </summary>
        private void ConnectDataAccess(CDataAccess DataAccess, bool Force, bool PackInvoiceTab, bool EmailsTab) => LoadCompany(DataAccess, Force, PackInvoiceTab, EmailsTab);
        private void _SetDataAccess(CDataAccess DataAccess, bool Force, bool PackInvoiceTab, bool EmailsTab) => LoadCompany(DataAccess, Force, PackInvoiceTab, EmailsTab);
        private void _CloseDatabase() => CloseCurrentCompany();
        /// <summary>
        /// The tray popup's text follows the company name.
        /// </summary>
        private void UpdateBusinessDetailsInStatusDatabase(CCompanyData Company) => trayPopup.Text = Company.Name;
        private bool QuitApplication() => CanLeaveCurrentPanel();
        private void CreateNewCompanyFile() => NewCompany_Click(this, EventArgs.Empty);
        /// <summary>
        /// An empty result from BackupRestore.CreateCompanyFromBackup skips everything. Any other
        /// result first closes the current company and then opens that file, with Force and all the
        /// other flags true, FromWizard included, so the old company is closed before the restored
        /// one is loaded.
        /// </summary>
        private void CreateCompanyFromBackup()
        {
            string FileName = BackupRestore.CreateCompanyFromBackup();
            if (FileName != "")
            {
                CloseCurrentCompany();
                OpenInvoicingCompany(FileName, true, true, true, true);
            }
        }
        /// <summary>
        /// GetDefaultCopyOption and m_strTempDataPath both return GetMonitorFolderPath().
        /// </summary>
        private string GetDefaultCopyOption() => GetMonitorFolderPath();
        private void EditInvoice() => EditCurrentInvoice();
        private void EditQuote() => EditCurrentQuote();
        private void EditCustomer() => customerDetailsControl.EditCustomer();
        private void AddNewCustomer() => customerDetailsControl.NewCustomer();
        private void ResetProductChanges() => productDetailsControl.Undo();
        /// <summary>
        /// CheckAbilityToAddData only activates the page; its result is ActivatePanel's.
        /// </summary>
        private bool CheckAbilityToAddData(ab Page) => ActivatePanel(Page);
        private CCustomerData GetSelectedCustomer() => GetCurrentActiveTabCustomerData();
        private void GenerateNewCreditNote() => GenerateCreditNoteFromInvoice();
        private void DisposeInvoiceForm() => ReleaseInvoiceForm();
        private void DisposeCreditNoteForm() => CleanupCreditNoteForm();
        /// <summary>
        /// The editor and the viewer both come from CreateInvoiceForm; editing and viewing are not
        /// told apart here.
        /// </summary>
        private FormInvoice GetInvoiceEditorForm() => CreateInvoiceForm();
        private FormInvoice GetInvoiceViewerForm() => CreateInvoiceForm();
        private FormQuote GetQuoteEditorForm() => CreateQuoteForm();
        /// <summary>
        /// Shows or hides only the statement wizard button.
        /// </summary>
        private void ViewFormTemplateControls(bool Show) => ribbonButtonStatementWizard.Visible = Show;
        /// <summary>
        /// The about box is modal to the owner passed in; ShowAboutBox goes through ShowAbout
        /// instead.
        /// </summary>
        private void ShowAboutForm(IWin32Window Owner) => new AboutBoxDalnoTra().ShowDialog(Owner);
        private void ShowAboutBox() => ShowAbout();
        /// <summary>
        /// Every exception logged through this name is filed under the "ImportCustomers" tag,
        /// whoever calls it.
        /// </summary>
        private void LogException(Exception ex) => CProcedures.LogException("ImportCustomers", ex);
        /// <summary>
        /// Adds a file only while a company is open, using the file name of daPublic; with none
        /// open the call does nothing.
        /// </summary>
        private void myoMRU_AddRecentFileEvenIfDuplicate(object sender, EventArgs e) { if (IsDatabaseOpen()) recentSupplierFilesManager.AddFileName(ribbonApplicationMenu1, FileNameOf(daPublic)); }
        private void chkShowProcessed_CheckedChanged(object sender, EventArgs e) => RefreshProcessedInvoiceList();
        private void chkShowLineItems_CheckedChanged(object sender, EventArgs e) => RefreshInvoiceList();

        // Output of the document windows and of the page lists.
        private void OutputInvoices(CInvoiceData Invoice, bool Copy, bool Preview, bool DeliveryNote) => OutputInvoice(Invoice, Copy, Preview, DeliveryNote);
        private void PreviewOrPrintCreditNote(CInvoiceData CreditNote, bool Preview) => OutputInvoice(CreditNote, false, Preview, false);
        private void OutputCreditNote(CInvoiceData CreditNote, bool Print) => OutputInvoice(CreditNote, false, !Print, false);
        /// <summary>
        /// PrintInvoices always previews: Quotes picks PrintUnsentQuotes or PrintUnsentInvoices,
        /// each with preview true and the delivery note flag passed on. BulkPrintOrExportInvoices
        /// passes both of its flags through to the invoice method.
        /// </summary>
        private void PrintInvoices(bool Quotes, bool DeliveryNote) { if (Quotes) PrintUnsentQuotes(true, DeliveryNote); else PrintUnsentInvoices(true, DeliveryNote); }
        private void BulkPrintOrExportInvoices(bool Preview, bool DeliveryNote) => PrintUnsentInvoices(Preview, DeliveryNote);
        /// <summary>
        /// Quotes, credit notes and statements go to the matching e-mail methods; a credit note
        /// uses the invoice method, with false as the second argument.
        /// </summary>
        private bool EmailQuote(CInvoiceData Quote) => SliQEmailQuote(Quote);
        private bool EmailCreditNote(CInvoiceData CreditNote) => SliQEmailInvoice(CreditNote, false);
        private void EmailStatement(CCustomerStatement Statement, CCustomerData Customer) => SliQEmailStatement(Statement, Customer);
        /// <summary>
        /// A list of statements goes through one bulk e-mail call, not one call per statement.
        /// </summary>
        private void EmailStatements(List<CCustomerStatement> Statements) => EmailBulkStatement(Statements);
        /// <summary>
        /// A credit note is deleted through the invoice delete path.
        /// </summary>
        private void DeleteCurrentCreditNote() => DeleteCurrentInvoice();
        /// <summary>
        /// The dialog kind follows NewSpreadsheet: true gives a SaveFileDialog so a new file can be
        /// named, and false gives an OpenFileDialog to pick an existing workbook. Both use the XLS
        /// filter from the resources.
        /// </summary>
        private void ExportReportToExcel(bool NewSpreadsheet)
        {
            FileDialog dialog = NewSpreadsheet ? (FileDialog)new SaveFileDialog() : new OpenFileDialog();
            dialog.Filter = Properties.Resources.XLS_FILTER;
            // && short-circuits, so a cancelled dialog saves nothing and shows nothing. The
            // warning appears only when SaveReportAsExcel returns a status other than Success.
            if (dialog.ShowDialog(this) == DialogResult.OK && reportingControl.SaveReportAsExcel(dialog.FileName, NewSpreadsheet) != CExcelWrapper.T_STATUS.Success)
                MessageBox.Show(Properties.Resources.FAILED_TO_SAVE_EXCEL_FILE, MessageBoxCaption(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        // Handlers of the page controls' events.
        private void invoiceSummaryControl_Invoice() => EditCurrentInvoice();
        private void quoteSummaryControl_Quote() => EditCurrentQuote();
        /// <summary>
        /// Only the first flag is used, passed as all three arguments of EnableSelectionButtons. A
        /// selection gives (true, true, true) and no selection gives (false, false, false); the
        /// payment, paid, recurring and void flags are ignored.
        /// </summary>
        private void invoiceSummaryControl_SelectionChanged(bool InvoiceSelected, bool PaymentSelected, bool PaidInFull, bool Recurring, bool CanRecur, bool IsVoid) => EnableSelectionButtons(InvoiceSelected, InvoiceSelected, InvoiceSelected);
        private void quoteSummaryControl_SelectionChanged(bool QuoteSelected, bool PaymentSelected, bool PaidInFull, bool Recurring, bool CanRecur, bool IsVoid) => EnableSelectionButtons(QuoteSelected, QuoteSelected, QuoteSelected);
        private void customerDetailsControl_CustomerSelectionChanged(bool CustomerSelected, bool CustomerUpdated) => UpdateCustomerButtons();
        private void customerDetailsControl_InvoiceSelectionChanged() => UpdateCustomerButtons();
        /// <summary>
        /// Returns EditInvoice's bool to the customer page.
        /// </summary>
        private bool customerDetailsControl_EditInvoice(CInvoiceData Invoice) => EditInvoice(Invoice);
        private void configurationDetailsControl_BusinessDetailsUpdated() => ApplyConfigurationDetails();
        /// <summary>
        /// The setup Undo button follows the control's UndoEnabled event.
        /// </summary>
        private void configurationDetailsControl_UndoEnabled(bool Enabled) => ribbonButtonSetupUndo.Enabled = Enabled;
        private void configurationDetailsControl_PrintPreviewClicked(bool AsDeliveryNote) => PreviewConfigurationDocument(AsDeliveryNote);
        private void configurationDetailsControl_VerifyCompanyFile() => VerifyAndRepairCompany();
        /// <summary>
        /// NewEnabled is not applied here. DeleteEnabled drives both Copy and Delete, and
        /// UndoEnabled drives Undo; for (true, false, true), Copy and Delete are disabled and Undo
        /// is enabled.
        /// </summary>
        private void productDetailsControl_ButtonStates(bool NewEnabled, bool DeleteEnabled, bool UndoEnabled) { ribbonButtonProductsCopy.Enabled = DeleteEnabled; ribbonButtonProductsProductDelete.Enabled = DeleteEnabled; ribbonButtonProductsProductUndo.Enabled = UndoEnabled; }

        // The layout's handlers of jobs done by the page controls.
        private void ribbonCheckBoxVoid_CheckedChanged(object sender, EventArgs e) => ShowCustomerWeb_CheckedChanged(sender, e);
        /// <summary>
        /// Quote copy, convert and delete, invoice-to-quote and customer templates are carried out
        /// by the page controls.
        /// </summary>
        private void ribbonButtonQuotesCopy_Click(object sender, EventArgs e) => quoteSummaryControl.CopyQuote();
        private void ribbonButtonQuotesInvoice_Click(object sender, EventArgs e) => quoteSummaryControl.QuoteToInvoice();
        private void ribbonButtonQuotesDelete_Click(object sender, EventArgs e) => quoteSummaryControl.DeleteQuote();
        private void ribbonButtonInvoicesQuote_Click(object sender, EventArgs e) => invoiceSummaryControl.InvoiceToQuote();
        private void ribbonButtonCustomerTemplates_Click(object sender, EventArgs e) => customerDetailsControl.EditCustomerTemplates();
        /// <summary>
        /// Each click makes a new modal wizard owned by this form. It is given the open company,
        /// the statementWizardData field and the shared print document, preview dialog and print
        /// dialog.
        /// </summary>
        private void ribbonButtonStatementWizard_Click(object sender, EventArgs e) => new FormStatementWizard(daPublic, statementWizardData, printDocument, printPreviewDialog, printDialog).ShowDialog(this);
        private void ribbonSplitButtonReportingExcelExport_Click(object sender, EventArgs e) => ExportReportToExcel(true);

        // The obfuscator's one-line call wrappers, each calling what does the work.
        private static bool TextDiffers(string a, string b) => a != b;
        private static bool TextEquals(string a, string b) => a == b;
        /// <summary>
        /// string.Concat treats a null part as empty, so JoinText("a", null, "c") gives "ac" rather
        /// than throwing.
        /// </summary>
        private static string JoinText(string a, string b, string c) => string.Concat(a, b, c);
        private static void UnlockDataAccessObject(object DataAccess) => UnlockDatabase((CDataAccess)DataAccess);
        /// <summary>
        /// GC.Collect forces a full garbage collection on the spot.
        /// </summary>
        private static void CollectGarbage() => GC.Collect();
        /// <summary>
        /// Both paths are made full with Path.GetFullPath and compared ignoring case, so "shop.db"
        /// and that file's full path in the current folder count as one file, and the copy is
        /// skipped with false. Otherwise an existing target is overwritten. IOException and
        /// UnauthorizedAccessException become false, while other exceptions, such as
        /// ArgumentException from a malformed path, still propagate.
        /// </summary>
        private static bool TryCopyFile(string Source, string Target) { try { if (string.Equals(Path.GetFullPath(Source), Path.GetFullPath(Target), StringComparison.OrdinalIgnoreCase)) return false; File.Copy(Source, Target, true); return true; } catch (IOException) { return false; } catch (UnauthorizedAccessException) { return false; } }
        /// <summary>
        /// GetLastWin32Error returns the error code left by the last platform invoke call marked
        /// SetLastError, and it is returned here as a decimal string.
        /// </summary>
        private static string LastWin32ErrorText() => System.Runtime.InteropServices.Marshal.GetLastWin32Error().ToString();
        private static string UnableToCreateBackupFileText() => Properties.Resources.UNABLE_TO_CREATE_BACKUP_FILE;
        /// <summary>
        /// ShowMessage passes no owner window to MessageBox.Show.
        /// </summary>
        private static DialogResult ShowMessage(string Text, string Caption, MessageBoxButtons Buttons, MessageBoxIcon Icon) => MessageBox.Show(Text, Caption, Buttons, Icon);
        /// <summary>
        /// Static accessors over data access, company and invoice members; each reads the member on
        /// every call, so a null argument throws NullReferenceException.
        /// </summary>
        private static string FileNameOf(CDataAccess DataAccess) => DataAccess.FileName;
        private static CInvoiceDataList InvoiceListOf(CDataAccess DataAccess) => DataAccess.InvoiceDataList;
        private static DateTime TodaysDate() => DateTime.Today;
        private static CCompanyData CompanyOf(CDataAccess DataAccess) => DataAccess.CompanyData;
        private static bool ConfirmsAutoInvoices(CCompanyData Company) => Company.ConfirmAutoInvoices;
        private static bool PrintsAutoInvoices(CCompanyData Company) => Company.PrintAutoInvoices;
        private static int InitialInvoiceNumberOf(CCompanyData Company) => Company.InitialInvoiceNumber;
        /// <summary>
        /// ShowWizard shows the wizard modally with no owner and returns its DialogResult.
        /// </summary>
        private static DialogResult ShowWizard(Form Wizard) => Wizard.ShowDialog();
        private static bool PrintRaisedInvoicesChosen(FormRecurringInvoicesRaised Form) => Form.PrintRaisedInvoices;
        private static bool EmailRaisedInvoicesChosen(FormRecurringInvoicesRaised Form) => Form.EmailRaisedInvoices;
        private static string NoAutomaticInvoicesRaisedText() => Properties.Resources.NO_AUTOMATIC_INVOICES_HAVE_BEEN_RAISED;
        private static string NoAutomaticInvoicesDueText() => Properties.Resources.NO_AUTOMATIC_INVOICES_ARE_DUE;
        private static string CompanyNameOf(CCompanyData Company) => Company.Name;
        /// <summary>
        /// Path helpers: for C:\Data\Shop.db, FileNameOnly gives Shop.db and FolderOf gives
        /// C:\Data. FolderOf gives null for a root such as C:\.
        /// </summary>
        private static string FileNameOnly(string Path) => System.IO.Path.GetFileName(Path);
        private static string FolderOf(string Path) => System.IO.Path.GetDirectoryName(Path);
        /// <summary>
        /// Path.Combine returns Name alone when Name is rooted, so CombinePath with C:\Data and
        /// D:\x.db gives D:\x.db.
        /// </summary>
        private static string CombinePath(string Folder, string Name) => Path.Combine(Folder, Name);
        private static string MessageOf(Exception ex) => ex.Message;
        private static void LoadConfigurationData(ConfigurationDetailsControl Control, string AppDataFolder, CDataAccess DataAccess) => Control.LoadData(AppDataFolder, DataAccess);
        /// <summary>
        /// Lock and unlock are paired on the same data access; UnlockDataAccessObject above reaches
        /// UnlockDatabase through a cast from object.
        /// </summary>
        private static void UnlockDatabase(CDataAccess DataAccess) => DataAccess.UnLockDB();
        private static void LockDatabase(CDataAccess DataAccess) => DataAccess.LockDB();
        private static bool UsesAdo(CDataAccess DataAccess) => DataAccess.UsingADO;
        private static void DisposeConnection(CDataAccess DataAccess) => DataAccess.DisposeOfConnection();
        private static void DisposeDataAccess(CDataAccess DataAccess) => DataAccess.Dispose();
        /// <summary>
        /// CreateDataAccess builds the data access for a folder and file name, with the bool passed
        /// through as CheckForExistingData.
        /// </summary>
        private static CDataAccess CreateDataAccess(string Folder, string FileName, bool CheckForExistingData) => CDataAccess.CreateDBAccessObject(Folder, FileName, CheckForExistingData);
        private static string DatabaseCopyFailedText() => Properties.Resources.DATABASE_FAILED_TO_COPY_TO;
        private static string DatabaseInvalidText() => Properties.Resources.DATABASE_IS_INVALID;
        private static string UnexpectedErrorText() => Properties.Resources.UNEXPECTED_ERROR;
        private static string UnableToSaveCompanyText() => Properties.Resources.UNABLE_TO_SAVE_COMPANY_DETAILS_ERROR;
        /// <summary>
        /// Each dialog setter sets one property. ShowFileDialog shows the dialog without an owner
        /// and DialogFileName reads the chosen path afterwards, so the setters must run before
        /// ShowFileDialog to take effect.
        /// </summary>
        private static void SetAddExtension(FileDialog Dialog, bool Value) => Dialog.AddExtension = Value;
        private static void SetDefaultExtension(FileDialog Dialog, string Extension) => Dialog.DefaultExt = Extension;
        private static void SetFileName(FileDialog Dialog, string FileName) => Dialog.FileName = FileName;
        private static void SetFilter(FileDialog Dialog, string Filter) => Dialog.Filter = Filter;
        private static void SetOverwritePrompt(SaveFileDialog Dialog, bool Value) => Dialog.OverwritePrompt = Value;
        private static void SetInitialDirectory(FileDialog Dialog, string Folder) => Dialog.InitialDirectory = Folder;
        private static DialogResult ShowFileDialog(FileDialog Dialog) => Dialog.ShowDialog();
        private static string DialogFileName(FileDialog Dialog) => Dialog.FileName;
        private static string DatabaseFilter() => Properties.Resources.DATABASE_FILTER;
        private static string DefaultCompanyFolder() => CDataAccess.DefaultStoragePath();
        private static CDataAccess DataAccessOfWizard(FormCompanyWizard Wizard) => Wizard.DataAccess;
        private static bool IsValidCompany(CCompanyData Company) => Company.IsValid;
        private static void SaveCompany(CDataAccess DataAccess, CCompanyData Company) => DataAccess.Save(Company);
        /// <summary>
        /// Template file names for each document kind, read from and written to the company's
        /// CTemplateSelection; the setters change that selection object in place.
        /// </summary>
        private static CTemplateSelection TemplateSelectionOf(CCompanyData Company) => Company.TemplateSelection;
        private static string InvoiceTemplateOf(CTemplateSelection Selection) => Selection.TemplateFileName;
        private static string CreditNoteTemplateOf(CTemplateSelection Selection) => Selection.CreditNoteTemplateFileName;
        private static string DeliveryNoteTemplateOf(CTemplateSelection Selection) => Selection.DeliveryNoteTemplateFileName;
        private static string QuoteTemplateOf(CTemplateSelection Selection) => Selection.QuoteTemplateFileName;
        private static string StatementTemplateOf(CTemplateSelection Selection) => Selection.StatementTemplateFileName;
        private static void SetInvoiceTemplate(CTemplateSelection Selection, string FileName) => Selection.TemplateFileName = FileName;
        private static void SetCreditNoteTemplate(CTemplateSelection Selection, string FileName) => Selection.CreditNoteTemplateFileName = FileName;
        private static void SetDeliveryNoteTemplate(CTemplateSelection Selection, string FileName) => Selection.DeliveryNoteTemplateFileName = FileName;
        private static void SetQuoteTemplate(CTemplateSelection Selection, string FileName) => Selection.QuoteTemplateFileName = FileName;
        private static void SetStatementTemplate(CTemplateSelection Selection, string FileName) => Selection.StatementTemplateFileName = FileName;
        /// <summary>
        /// A null or empty name is false without asking the manager. Any other name is turned into
        /// a full path by FullPathOfTemplate and checked with File.Exists, which also answers false
        /// for a path it cannot read.
        /// </summary>
        private static bool TemplateFileExists(CTemplateManager Manager, string FileName) => !string.IsNullOrEmpty(FileName) && File.Exists(Manager.FullPathOfTemplate(FileName));
        private static int FileCount(List<string> Files) => Files.Count;
        private static void CheckDataModel(CDataAccess DataAccess) => DataAccess.PerformModelCheck();
        private static CSliQInvoicingOptions InvoicingOptionsOf(CDataAccess DataAccess) => DataAccess.SliQInvoicingOptions;
        private static bool ShowsSalesPerson(CSliQInvoicingOptions Options) => Options.ShowSalesPersonInInvoiceList;
        /// <summary>
        /// The flag is ignored; the refresh is left entirely to RefreshTemplates.
        /// </summary>
        private void ApplySalesPersonOption(bool ShowSalesPerson) => RefreshTemplates();
        /// <summary>
        /// One assignment gives the data access its template manager, and one call gives the
        /// manager its data access.
        /// </summary>
        private static void SetTemplateManager(CDataAccess DataAccess, CTemplateManager Manager) => DataAccess.TemplateManager = Manager;
        private static void SetTemplateCompany(CTemplateManager Manager, CDataAccess DataAccess) => Manager.SetCompany(DataAccess);
        private static void AddRecentFile(CMRUManager Manager, C1.Win.C1Ribbon.RibbonApplicationMenu Menu, string FileName) => Manager.AddFileName(Menu, FileName);
        /// <summary>
        /// Returns object, like GetInvoice, so callers cast the result to CInvoiceData.
        /// </summary>
        private static object SelectedInvoiceOf(InvoiceSummaryControl Control) => Control.GetInvoice();
        private static bool IsVoided(CInvoiceData Invoice) => Invoice.Void;
        private static void SetVoided(CInvoiceData Invoice, bool Void) => Invoice.Void = Void;
        /// <summary>
        /// Checkbox helpers. For a removal to match, the handler passed to
        /// RemoveCheckedChangedHandler must be the same method on the same target as the one that
        /// was added.
        /// </summary>
        private static bool IsChecked(C1.Win.C1Ribbon.RibbonCheckBox Box) => Box.Checked;
        private static void SetChecked(C1.Win.C1Ribbon.RibbonCheckBox Box, bool Checked) => Box.Checked = Checked;
        private static void RemoveCheckedChangedHandler(C1.Win.C1Ribbon.RibbonCheckBox Box, EventHandler Handler) => Box.CheckedChanged -= Handler;
        private static void AddCheckedChangedHandler(C1.Win.C1Ribbon.RibbonCheckBox Box, EventHandler Handler) => Box.CheckedChanged += Handler;
        /// <summary>
        /// PaymentsOf gives the invoice's payments as a non-generic ICollection, and PaymentCount
        /// reads its Count.
        /// </summary>
        private static System.Collections.ICollection PaymentsOf(CInvoiceData Invoice) => Invoice.Payments;
        private static int PaymentCount(System.Collections.ICollection Payments) => Payments.Count;
        /// <summary>
        /// IsCreditNoteDocument decides which of the two voiding texts applies: the credit note
        /// text or the invoice text.
        /// </summary>
        private static bool IsCreditNoteDocument(CInvoiceData Invoice) => Invoice.IsCreditNote;
        private static string CreditNotePaymentsDeletedText() => Properties.Resources.CREDIT_NOTE_PAYMENTS_DELETED_WHEN_VOIDED;
        private static string InvoicePaymentsDeletedText() => Properties.Resources.INVOICE_PAYMENTS_DELETED_WHEN_VOIDED;
        private static void DeletePaymentsOf(CInvoiceData Invoice, CDataAccess DataAccess) => Invoice.DeleteAllPayments(DataAccess);
        /// <summary>
        /// SaveInvoiceData writes the invoice through the data access, and UpdateInvoiceInSummary
        /// passes the same object to the invoices page.
        /// </summary>
        private static void SaveInvoiceData(CDataAccess DataAccess, CInvoiceData Invoice) => DataAccess.SaveInvoice(Invoice);
        private static void UpdateInvoiceInSummary(InvoiceSummaryControl Control, CInvoiceData Invoice) => Control.UpdateInvoice(Invoice);
        /// <summary>
        /// Invoice window output events: each Add must be undone with the matching Remove and the
        /// same handler, or the window keeps calling back into this form.
        /// </summary>
        private static void AddInvoicePrintHandler(FormInvoice Form, FormInvoice.InvoiceOutputHandler Handler) => Form.PrintOutput += Handler;
        private static void AddInvoiceEmailHandler(FormInvoice Form, FormInvoice.InvoiceOutputHandler Handler) => Form.EmailOutput += Handler;
        private static void AddInvoicePreviewHandler(FormInvoice Form, FormInvoice.InvoiceOutputHandler Handler) => Form.PreviewOutput += Handler;
        private static void RemoveInvoicePrintHandler(FormInvoice Form, FormInvoice.InvoiceOutputHandler Handler) => Form.PrintOutput -= Handler;
        private static void RemoveInvoiceEmailHandler(FormInvoice Form, FormInvoice.InvoiceOutputHandler Handler) => Form.EmailOutput -= Handler;
        private static void RemoveInvoicePreviewHandler(FormInvoice Form, FormInvoice.InvoiceOutputHandler Handler) => Form.PreviewOutput -= Handler;
        private static void DisposeForm(Form Form) => Form.Dispose();
        /// <summary>
        /// Credit note and quote windows get the same three output events through their own
        /// InvoiceOutputHandler types.
        /// </summary>
        private static void AddCreditNotePrintHandler(FormCreditNote Form, FormCreditNote.InvoiceOutputHandler Handler) => Form.PrintOutput += Handler;
        private static void AddCreditNoteEmailHandler(FormCreditNote Form, FormCreditNote.InvoiceOutputHandler Handler) => Form.EmailOutput += Handler;
        private static void AddCreditNotePreviewHandler(FormCreditNote Form, FormCreditNote.InvoiceOutputHandler Handler) => Form.PreviewOutput += Handler;
        private static void AddQuotePrintHandler(FormQuote Form, FormQuote.InvoiceOutputHandler Handler) => Form.PrintOutput += Handler;
        private static void AddQuoteEmailHandler(FormQuote Form, FormQuote.InvoiceOutputHandler Handler) => Form.EmailOutput += Handler;
        private static void AddQuotePreviewHandler(FormQuote Form, FormQuote.InvoiceOutputHandler Handler) => Form.PreviewOutput += Handler;
        /// <summary>
        /// Clear empties the list in place, so every holder of that list sees it empty.
        /// </summary>
        private static void ClearDocuments(List<CInvoiceData> Documents) => Documents.Clear();

        // Message texts.
        private static string cpj() => Properties.Resources.SLIQ_TRIAL_PERIOD_EXPIRED;
        private static string NoUnsentItemsToPrintText() => Properties.Resources.NO_UNSENT_ITEMS_TO_PRINT;
        private static string NoUnsentItemsToEmailText() => Properties.Resources.NO_UNSENT_ITEMS_TO_EMAIL;
        private static string MessageBoxCaption() => Properties.Resources.APPLICATION_NAME;
        private static string EraseInvoiceQuestion() => Properties.Resources.INVOICE_DELETE_CONFIRM;
        private static string PdfDefaultExtension() => Properties.Resources.PDF_EXTENSION;
        private static string PdfExportErrorMessage() => Properties.Resources.FAILED_TO_CREATE_PDF;
        /// <summary>
        /// ResourceManager.GetString returns null for a key with no resource, so a mistyped key
        /// gives null rather than an exception.
        /// </summary>
        private static string InformationString(string Key) => Properties.Resources.ResourceManager.GetString(Key);
        /// <summary>
        /// Keys for InformationString: InformationString(StringResources.S_FILE_TYPE_LIST_KEY)
        /// reads the PDF_FILTER resource, and S_SAVE_PAYMENT_DOCUMENT_KEY reads
        /// CHOOSE_FILE_TO_SAVE_PDF.
        /// </summary>
        private static class StringResources { public const string S_FILE_TYPE_LIST_KEY = "PDF_FILTER", S_SAVE_PAYMENT_DOCUMENT_KEY = "CHOOSE_FILE_TO_SAVE_PDF"; }

        // E-mail templates: the default template and the fields of each kind of document.
        private static CSliQEmailTemplate LoadEmailTemplate(CInvoiceData Data, CDataAccess DataAccess, CSliQEmailTemplate DefaultTemplate, EmailFields Fields, string Table) => CSliQEmailTemplate.Template(Data, DataAccess, DefaultTemplate, Fields, Table);
        private static CSliQEmailTemplate LoadStatementTemplate(CCustomerStatement Data, CCustomerData Customer, CDataAccess DataAccess, CSliQEmailTemplate DefaultTemplate, EmailFields Fields, string Table) => CSliQEmailTemplate.Template(Data, Customer, DataAccess, DefaultTemplate, Fields, Table);
        private static CSliQEmailTemplate LoadDateRangeStatementTemplate(CCustomerStatementDateRange Data, CCustomerData Customer, CDataAccess DataAccess, CSliQEmailTemplate DefaultTemplate, EmailFields Fields, string Table) => CSliQEmailTemplate.Template(Data, Customer, DataAccess, DefaultTemplate, Fields, Table);
        /// <summary>
        /// _LoadDatabase is one more name for OpenCompanyFile, taking the same arguments as
        /// OpenInvoicingCompany.
        /// </summary>
        private void _LoadDatabase(string FileName, bool Force, bool PackInvoiceTab, bool EmailsTab, bool FromWizard) => OpenCompanyFile(FileName, Force, PackInvoiceTab, EmailsTab, FromWizard);

        /// <summary>The program's settings and texts under the names the e-mail and database pieces use.</summary>
        private static class CBusinessClientGlobals
        {
            /// <summary>
            /// The temporary folder is the "temp" subfolder of the runtime database folder,
            /// recomputed on each read; Functions.GetMonitoringFolderName returns the same "temp"
            /// name.
            /// </summary>
            public static string s_strTempDataPath => Path.Combine(CProcedures.GetSliQRuntimeDatabaseFolder(), "temp");
            /// <summary>
            /// The user data path and the import path are both the data access's default storage
            /// path.
            /// </summary>
            public static string s_strUserDataPath => CDataAccess.DefaultStoragePath();
            public static string s_strImportDataPath => CDataAccess.DefaultStoragePath();
            public static string s_strApplicationTitle => Properties.Resources.APPLICATION_NAME;
            /// <summary>
            /// The bulk e-mail recommendation returns the no-unsent-items-to-e-mail text, the same
            /// resource that NoUnsentItemsToEmailText reads.
            /// </summary>
            public static string _STR_BULK_EMAIL_RECOMMENDATION => Properties.Resources.NO_UNSENT_ITEMS_TO_EMAIL;
            public static string _STR_VDB4_FILES => Properties.Resources.DATABASE_FILTER;
            public static string _STR_LOAD_DIALOG_TITLE => Properties.Resources.CHOOSE_SLIQ_DATABASE_TO_OPEN;
            public static string _STR_INVALID_DATABASE_LOCATION => Properties.Resources.PLEASE_CHOOSE_A_DIFFERENT_FOLDER_OR_CHECK_PERMISSIONS;
            public static string _STR_UNABLE_TO_LOAD_DATABASE => Properties.Resources.UnableToOpenCompanyFile;
            public static string _STR_UNABLE_TO_COPY_DATABASE => Properties.Resources.DATABASE_FAILED_TO_COPY_TO;
            public static string _STR_UNABLE_TO_CONVERT_DATABASE => Properties.Resources.DATABASE_STRUCTURE_CANNOT_BE_UPDATED;
            /// <summary>
            /// Each read calls the CSliQEmailTemplate factory for the default template or field set
            /// of that document kind; these are what the template loaders above take as
            /// DefaultTemplate and Fields.
            /// </summary>
            public static CSliQEmailTemplate _STR_INVOICE_EMAIL_TEMPLATE_KEY => CSliQEmailTemplate.DefaultInvoiceTemplate();
            public static CSliQEmailTemplate _STR_QUOTE_EMAIL_TEMPLATE_KEY => CSliQEmailTemplate.DefaultQuoteTemplate();
            public static CSliQEmailTemplate cCREDIT_NOTE_EMAIL_TEMPLATE_KEY => CSliQEmailTemplate.DefaultCreditNoteTemplate();
            public static CSliQEmailTemplate _STR_STATEMENT_EMAIL_TEMPLATE_KEY => CSliQEmailTemplate.DefaultStatementTemplate();
            public static EmailFields cINVOICE_EMAIL_TEMPLATE_FRIENDLY_NAME => CSliQEmailTemplate.InvoiceTemplateFields();
            public static EmailFields cQUOTE_EMAIL_TEMPLATE_FRIENDLY_NAME => CSliQEmailTemplate.QuoteTemplateFields();
            public static EmailFields cCREDIT_NOTE_EMAIL_TEMPLATE_FRIENDLY_NAME => CSliQEmailTemplate.CreditNoteTemplateFields();
            public static EmailFields cSTATEMENT_EMAIL_TEMPLATE_FRIENDLY_NAME => CSliQEmailTemplate.StatementTemplateFields();
        }

        /// <summary>The user messages of the invoice pieces.</summary>
        private static class CISetting
        {
            public static class UserMessages
            {
                /// <summary>
                /// DeleteInvoiceQuestion and MessageCaption return the same resources as
                /// EraseInvoiceQuestion and MessageBoxCaption.
                /// </summary>
                public static string DeleteInvoiceQuestion => Properties.Resources.INVOICE_DELETE_CONFIRM;
                public static string MessageCaption => Properties.Resources.APPLICATION_NAME;
                public static string EvaluationLimitReached => Properties.Resources.SLIQ_TRIAL_PERIOD_EXPIRED;
            }
        }

        /// <summary>File and program helpers under the names the backup and import pieces use.</summary>
        private static class Functions
        {
            /// <summary>
            /// Directory.CreateDirectory also makes missing parent folders and does nothing if the
            /// folder already exists.
            /// </summary>
            public static void CreateFolder(string Folder) => Directory.CreateDirectory(Folder);
            /// <summary>
            /// File.Exists returns false for null, for an invalid path or for a file it may not
            /// read, and it does not throw.
            /// </summary>
            public static bool FileExists(string FileName) => File.Exists(FileName);
            public static string GetMonitoringFolderName() => "temp";
            /// <summary>
            /// The backup file name is the open company's file name as its data access reports it.
            /// </summary>
            public static string GetBackupFileName(CDataAccess DataAccess) => FileNameOf(DataAccess);
        }
        /// <summary>
        /// Passes the file name to Process.Start; the returned Process object is not kept.
        /// </summary>
        private static class CTransaction { public static void LaunchAssociatedApplication(string FileName) => System.Diagnostics.Process.Start(FileName); }
        /// <summary>
        /// CGeneral and S1000 read resource texts on each access; the program name is the
        /// application name resource.
        /// </summary>
        private static class CGeneral { public static string GetProgramName() => Properties.Resources.APPLICATION_NAME; }
        private static class S1000 { public static string INV_AUTORAISED => Properties.Resources.AUTO_INVOICES_HAVE_BEEN_RAISED; }
        /// <summary>
        /// Builds a path beside FileName with a random name from Path.GetRandomFileName; for
        /// example, C:\Data\Shop.db gives something like C:\Data\x2k4qz1a.3fj. No file is created.
        /// </summary>
        private static class Utilities { public static string GetTemporaryFileName(string FileName) => Path.Combine(Path.GetDirectoryName(FileName), Path.GetRandomFileName()); }
        /// <summary>Opens a document in the document window the caller made, as the invoice pieces name it.</summary>
        private static class CInvoiceEditor
        {
            /// <summary>
            /// ViewInvoice calls the same Form.EditInvoice as EditInvoice, so viewing and editing
            /// go through the same form method with the same arguments.
            /// </summary>
            public static void EditInvoice(FormInvoice Form, CDataAccess DataAccess, CInvoiceData Invoice, bool Reserved) => Form.EditInvoice(DataAccess, Invoice, Reserved);
            public static void ViewInvoice(FormInvoice Form, CDataAccess DataAccess, CInvoiceData Invoice, bool Reserved) => Form.EditInvoice(DataAccess, Invoice, Reserved);
            public static void EditQuote(FormQuote Form, CDataAccess DataAccess, CInvoiceData Quote, bool Reserved) => Form.EditQuote(DataAccess, Quote, Reserved);
        }
        /// <summary>
        /// Name helpers: one strips the characters not allowed in file names, and one tests a name
        /// for them.
        /// </summary>
        private static class CUtilities
        {
            public static string APPLICATION_TITLE => Properties.Resources.APPLICATION_NAME;
            /// <summary>
            /// Splitting on every invalid character and joining the pieces drops those characters;
            /// on Windows, "Q1/Q2:Sales" becomes "Q1Q2Sales".
            /// </summary>
            public static string RemoveInvalidFileNameChars(string Name) => string.Concat(Name.Split(Path.GetInvalidFileNameChars()));
            /// <summary>
            /// A name is valid when it is not empty and contains none of the invalid characters, so
            /// "Sales?.pdf" fails and "Sales.pdf" passes.
            /// </summary>
            public static bool IsValidFileName(string Name) => Name != "" && Name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components starts as null, hence the test. base.Dispose runs on every call, whether
            // disposing is true or not, so the form's own handles are released.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

namespace Miscellaneous
{
    /// <summary>Folder and file helpers of the database pieces of the main window.</summary>
    internal static class CFileFunctions
    {
        /// <summary>
        /// Joins the two with Path.Combine and nothing more: trailing separators are not trimmed,
        /// and a rooted FileName replaces Folder.
        /// </summary>
        public static string NormalizeFolderPath(string Folder, string FileName) => System.IO.Path.Combine(Folder, FileName);
        /// <summary>
        /// Overwrites an existing target, and only IOException becomes false. Unlike TryCopyFile,
        /// there is no same-file check, and UnauthorizedAccessException propagates to the caller.
        /// </summary>
        public static bool CopyFile(string Source, string Target) { try { System.IO.File.Copy(Source, Target, true); return true; } catch (System.IO.IOException) { return false; } }
    }
}
