using System;
using App.Presentation;

namespace DalnoTra
{
    public partial class DalnoTraForm : C1.Win.C1Ribbon.C1RibbonForm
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
