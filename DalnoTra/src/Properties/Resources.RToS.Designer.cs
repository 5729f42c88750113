namespace DalnoTra.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resources {
        
        internal static string REPORT_INVOICE_TYPE {
            get {
                return ((string)(ResourceManager.GetObject("REPORT_INVOICE_TYPE", resourceCulture)));
            }
        }
        
        internal static string REPORT_INVOICES_TITLE {
            get {
                return ((string)(ResourceManager.GetObject("REPORT_INVOICES_TITLE", resourceCulture)));
            }
        }
        
        internal static string REPORT_ITEM_TYPE_TITLE {
            get {
                return ((string)(ResourceManager.GetObject("REPORT_ITEM_TYPE_TITLE", resourceCulture)));
            }
        }
        
        internal static string REPORT_METHOD_TITLE {
            get {
                return ((string)(ResourceManager.GetObject("REPORT_METHOD_TITLE", resourceCulture)));
            }
        }
        
        internal static string REPORT_MONTH_TITLE {
            get {
                return ((string)(ResourceManager.GetObject("REPORT_MONTH_TITLE", resourceCulture)));
            }
        }
        
        internal static string REPORT_NAME_TITLE {
            get {
                return ((string)(ResourceManager.GetObject("REPORT_NAME_TITLE", resourceCulture)));
            }
        }
        
        internal static string REPORT_NET_TOTAL_TITLE {
            get {
                return ((string)(ResourceManager.GetObject("REPORT_NET_TOTAL_TITLE", resourceCulture)));
            }
        }
        
        internal static string REPORT_NUM_TITLE {
            get {
                return ((string)(ResourceManager.GetObject("REPORT_NUM_TITLE", resourceCulture)));
            }
        }
        
        internal static string REPORT_OVERDUE_TOTALS {
            get {
                return ((string)(ResourceManager.GetObject("REPORT_OVERDUE_TOTALS", resourceCulture)));
            }
        }
        
        internal static string REPORT_PAYMENTS_TITLE {
            get {
                return ((string)(ResourceManager.GetObject("REPORT_PAYMENTS_TITLE", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap report_pen_24_hot {
            get {
                object obj = ResourceManager.GetObject("report_pen_24_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string REPORT_PERCENT_SALES_TITLE {
            get {
                return ((string)(ResourceManager.GetObject("REPORT_PERCENT_SALES_TITLE", resourceCulture)));
            }
        }
        
        internal static string REPORT_PRODUCT_NAME_TITLE {
            get {
                return ((string)(ResourceManager.GetObject("REPORT_PRODUCT_NAME_TITLE", resourceCulture)));
            }
        }
        
        internal static string REPORT_QUANTITY_TITLE {
            get {
                return ((string)(ResourceManager.GetObject("REPORT_QUANTITY_TITLE", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap report_save_24_hot {
            get {
                object obj = ResourceManager.GetObject("report_save_24_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string REPORT_SUBTOTAL_TITLE {
            get {
                return ((string)(ResourceManager.GetObject("REPORT_SUBTOTAL_TITLE", resourceCulture)));
            }
        }
        
        internal static string REPORT_TOTAL_TITLE {
            get {
                return ((string)(ResourceManager.GetObject("REPORT_TOTAL_TITLE", resourceCulture)));
            }
        }
        
        internal static string REPORT_UNPAID_TOTALS {
            get {
                return ((string)(ResourceManager.GetObject("REPORT_UNPAID_TOTALS", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap report_up_24_hot {
            get {
                object obj = ResourceManager.GetObject("report_up_24_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string REPORT_VALUE_TITLE {
            get {
                return ((string)(ResourceManager.GetObject("REPORT_VALUE_TITLE", resourceCulture)));
            }
        }
        
        internal static string REPORT_VAT_TITLE {
            get {
                return ((string)(ResourceManager.GetObject("REPORT_VAT_TITLE", resourceCulture)));
            }
        }
        
        internal static string REPORT_YEAR_TITLE {
            get {
                return ((string)(ResourceManager.GetObject("REPORT_YEAR_TITLE", resourceCulture)));
            }
        }
        
        internal static string RESTORE_COMPLETE {
            get {
                return ((string)(ResourceManager.GetObject("RESTORE_COMPLETE", resourceCulture)));
            }
        }
        
        internal static string RESTORE_FILTER {
            get {
                return ((string)(ResourceManager.GetObject("RESTORE_FILTER", resourceCulture)));
            }
        }
        
        internal static string RESTORE_ORIGINAL_NAME {
            get {
                return ((string)(ResourceManager.GetObject("RESTORE_ORIGINAL_NAME", resourceCulture)));
            }
        }
        
        internal static string RESTORE_UNABLE_TO_COPY {
            get {
                return ((string)(ResourceManager.GetObject("RESTORE_UNABLE_TO_COPY", resourceCulture)));
            }
        }
        
        internal static string RESTORE_UNIQUE_NAME {
            get {
                return ((string)(ResourceManager.GetObject("RESTORE_UNIQUE_NAME", resourceCulture)));
            }
        }
        
        internal static string RESTORED_CUSTOMER_NAMES_CLASH_MESSAGE {
            get {
                return ((string)(ResourceManager.GetObject("RESTORED_CUSTOMER_NAMES_CLASH_MESSAGE", resourceCulture)));
            }
        }
        
        internal static string RESTORED_CUSTOMERS_CLASH_DIALOG_CAPTION {
            get {
                return ((string)(ResourceManager.GetObject("RESTORED_CUSTOMERS_CLASH_DIALOG_CAPTION", resourceCulture)));
            }
        }
        
        internal static string RESTORED_PRODUCT_NAMES_CLASH_MESSAGE {
            get {
                return ((string)(ResourceManager.GetObject("RESTORED_PRODUCT_NAMES_CLASH_MESSAGE", resourceCulture)));
            }
        }
        
        internal static string RESTORED_PRODUCTS_CLASH_DIALOG_CAPTION {
            get {
                return ((string)(ResourceManager.GetObject("RESTORED_PRODUCTS_CLASH_DIALOG_CAPTION", resourceCulture)));
            }
        }
        
        internal static string SALES_BY_CUSTOMER_REPORT {
            get {
                return ((string)(ResourceManager.GetObject("SALES_BY_CUSTOMER_REPORT", resourceCulture)));
            }
        }
        
        internal static string SALES_BY_CUSTOMER_SUMMARY_REPORT {
            get {
                return ((string)(ResourceManager.GetObject("SALES_BY_CUSTOMER_SUMMARY_REPORT", resourceCulture)));
            }
        }
        
        internal static string SALES_BY_INVOICE_REPORT {
            get {
                return ((string)(ResourceManager.GetObject("SALES_BY_INVOICE_REPORT", resourceCulture)));
            }
        }
        
        internal static string SALES_BY_MONTH_REPORT {
            get {
                return ((string)(ResourceManager.GetObject("SALES_BY_MONTH_REPORT", resourceCulture)));
            }
        }
        
        internal static string SALES_BY_SALESPERSON_REPORT {
            get {
                return ((string)(ResourceManager.GetObject("SALES_BY_SALESPERSON_REPORT", resourceCulture)));
            }
        }
        
        internal static string SALES_FIGURES {
            get {
                return ((string)(ResourceManager.GetObject("SALES_FIGURES", resourceCulture)));
            }
        }
        
        internal static string SALES_PERSON {
            get {
                return ((string)(ResourceManager.GetObject("SALES_PERSON", resourceCulture)));
            }
        }
        
        internal static string SALES_PERSON_NOT_SPECIFIED {
            get {
                return ((string)(ResourceManager.GetObject("SALES_PERSON_NOT_SPECIFIED", resourceCulture)));
            }
        }
        
        internal static string SALUTATION_EMAIL_HELLO {
            get {
                return ((string)(ResourceManager.GetObject("SALUTATION_EMAIL_HELLO", resourceCulture)));
            }
        }
        
        internal static string SAVE {
            get {
                return ((string)(ResourceManager.GetObject("SAVE", resourceCulture)));
            }
        }
        
        internal static string SAVE_AND_CLOSE {
            get {
                return ((string)(ResourceManager.GetObject("SAVE_AND_CLOSE", resourceCulture)));
            }
        }
        
        internal static string SAVE_AND_NEW {
            get {
                return ((string)(ResourceManager.GetObject("SAVE_AND_NEW", resourceCulture)));
            }
        }
        
        internal static string SELECT_A_CUSTOMER {
            get {
                return ((string)(ResourceManager.GetObject("SELECT_A_CUSTOMER", resourceCulture)));
            }
        }
        
        internal static string SELECT_LOGO_TITLE {
            get {
                return ((string)(ResourceManager.GetObject("SELECT_LOGO_TITLE", resourceCulture)));
            }
        }
        
        internal static string SENT {
            get {
                return ((string)(ResourceManager.GetObject("SENT", resourceCulture)));
            }
        }
        
        internal static string SEPTEMBER {
            get {
                return ((string)(ResourceManager.GetObject("SEPTEMBER", resourceCulture)));
            }
        }
        
        internal static string SHOW_ALL_CUSTOMERS {
            get {
                return ((string)(ResourceManager.GetObject("SHOW_ALL_CUSTOMERS", resourceCulture)));
            }
        }
        
        internal static string SHOW_ALL_INVOICES {
            get {
                return ((string)(ResourceManager.GetObject("SHOW_ALL_INVOICES", resourceCulture)));
            }
        }
        
        internal static string SHOW_UNPAID_INVOICES {
            get {
                return ((string)(ResourceManager.GetObject("SHOW_UNPAID_INVOICES", resourceCulture)));
            }
        }
        
        internal static string SINCE_RAISED {
            get {
                return ((string)(ResourceManager.GetObject("SINCE_RAISED", resourceCulture)));
            }
        }
        
        internal static string SLIQ_DATA_FILE_EXTENSION {
            get {
                return ((string)(ResourceManager.GetObject("SLIQ_DATA_FILE_EXTENSION", resourceCulture)));
            }
        }
        
        internal static string SLIQ_MC_NAME {
            get {
                return ((string)(ResourceManager.GetObject("SLIQ_MC_NAME", resourceCulture)));
            }
        }
        
        internal static string SLIQ_NAME {
            get {
                return ((string)(ResourceManager.GetObject("SLIQ_NAME", resourceCulture)));
            }
        }
        
        internal static string SLIQ_NAME_PLUS {
            get {
                return ((string)(ResourceManager.GetObject("SLIQ_NAME_PLUS", resourceCulture)));
            }
        }
        
        internal static string SLIQ_OVERDUE {
            get {
                return ((string)(ResourceManager.GetObject("SLIQ_OVERDUE", resourceCulture)));
            }
        }
        
        internal static string SLIQ_TRIAL_PERIOD_EXPIRED {
            get {
                return ((string)(ResourceManager.GetObject("SLIQ_TRIAL_PERIOD_EXPIRED", resourceCulture)));
            }
        }
        
        internal static string SLIQ_TRIAL_PERIOD_EXPIRED_INSTRUCTIONS {
            get {
                return ((string)(ResourceManager.GetObject("SLIQ_TRIAL_PERIOD_EXPIRED_INSTRUCTIONS", resourceCulture)));
            }
        }
        
        internal static string SLIQ_TRIAL_PERIOD_IN_PROGRESS {
            get {
                return ((string)(ResourceManager.GetObject("SLIQ_TRIAL_PERIOD_IN_PROGRESS", resourceCulture)));
            }
        }
        
        internal static string SLIQ_TRIAL_PERIOD_INSTRUCTIONS {
            get {
                return ((string)(ResourceManager.GetObject("SLIQ_TRIAL_PERIOD_INSTRUCTIONS", resourceCulture)));
            }
        }
        
        internal static string SLIQ_VERY_OVERDUE {
            get {
                return ((string)(ResourceManager.GetObject("SLIQ_VERY_OVERDUE", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap sliqlogo {
            get {
                object obj = ResourceManager.GetObject("sliqlogo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap sliqstartbutton {
            get {
                object obj = ResourceManager.GetObject("sliqstartbutton", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap sliqstartmenu {
            get {
                object obj = ResourceManager.GetObject("sliqstartmenu", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap smallicon {
            get {
                object obj = ResourceManager.GetObject("smallicon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string SMTP_GENERAL_ERROR {
            get {
                return ((string)(ResourceManager.GetObject("SMTP_GENERAL_ERROR", resourceCulture)));
            }
        }
        
        internal static string SMTP_NETWORK_ERROR {
            get {
                return ((string)(ResourceManager.GetObject("SMTP_NETWORK_ERROR", resourceCulture)));
            }
        }
        
        internal static string SMTP_SERVER_ERROR {
            get {
                return ((string)(ResourceManager.GetObject("SMTP_SERVER_ERROR", resourceCulture)));
            }
        }
        
        internal static string SMTP_SYSTEM_ERROR {
            get {
                return ((string)(ResourceManager.GetObject("SMTP_SYSTEM_ERROR", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap spread_sheet_down_32_hot {
            get {
                object obj = ResourceManager.GetObject("spread_sheet_down_32_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap spreadsheet_save_32_hot {
            get {
                object obj = ResourceManager.GetObject("spreadsheet_save_32_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string STANDARD_CUSTOMER_MESSAGES {
            get {
                return ((string)(ResourceManager.GetObject("STANDARD_CUSTOMER_MESSAGES", resourceCulture)));
            }
        }
        
        internal static string STANDARD_LABEL {
            get {
                return ((string)(ResourceManager.GetObject("STANDARD_LABEL", resourceCulture)));
            }
        }
        
        internal static string STANDARD_MESSAGE_TITLES {
            get {
                return ((string)(ResourceManager.GetObject("STANDARD_MESSAGE_TITLES", resourceCulture)));
            }
        }
        
        internal static string START_DATE_MUST_BE_LESS_THAN_END {
            get {
                return ((string)(ResourceManager.GetObject("START_DATE_MUST_BE_LESS_THAN_END", resourceCulture)));
            }
        }
        
        internal static string STATEMENT_DATE {
            get {
                return ((string)(ResourceManager.GetObject("STATEMENT_DATE", resourceCulture)));
            }
        }
        
        internal static string STATEMENT_FILE_NAME {
            get {
                return ((string)(ResourceManager.GetObject("STATEMENT_FILE_NAME", resourceCulture)));
            }
        }
        
        internal static string STATEMENT_FILE_NAME_POSTFIX {
            get {
                return ((string)(ResourceManager.GetObject("STATEMENT_FILE_NAME_POSTFIX", resourceCulture)));
            }
        }
        
        internal static string STATEMENT_FOR_ADDRESS {
            get {
                return ((string)(ResourceManager.GetObject("STATEMENT_FOR_ADDRESS", resourceCulture)));
            }
        }
        
        internal static string STATEMENT_ITEM_CREDIT_NOTE_PAYMENT_TYPE {
            get {
                return ((string)(ResourceManager.GetObject("STATEMENT_ITEM_CREDIT_NOTE_PAYMENT_TYPE", resourceCulture)));
            }
        }
        
        internal static string STATEMENT_ITEM_CREDIT_NOTE_TYPE {
            get {
                return ((string)(ResourceManager.GetObject("STATEMENT_ITEM_CREDIT_NOTE_TYPE", resourceCulture)));
            }
        }
        
        internal static string STATEMENT_ITEM_INVOICE_TYPE {
            get {
                return ((string)(ResourceManager.GetObject("STATEMENT_ITEM_INVOICE_TYPE", resourceCulture)));
            }
        }
        
        internal static string STATEMENT_ITEM_PAYMENT_TYPE {
            get {
                return ((string)(ResourceManager.GetObject("STATEMENT_ITEM_PAYMENT_TYPE", resourceCulture)));
            }
        }
        
        internal static string STATEMENT_ITEM_TYPE_COLUMN {
            get {
                return ((string)(ResourceManager.GetObject("STATEMENT_ITEM_TYPE_COLUMN", resourceCulture)));
            }
        }
        
        internal static string STATEMENT_TITLE {
            get {
                return ((string)(ResourceManager.GetObject("STATEMENT_TITLE", resourceCulture)));
            }
        }
        
        internal static string STATUS_COLUMN {
            get {
                return ((string)(ResourceManager.GetObject("STATUS_COLUMN", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap storage2_reload_32_hot {
            get {
                object obj = ResourceManager.GetObject("storage2_reload_32_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap storage2_reload_48_hot {
            get {
                object obj = ResourceManager.GetObject("storage2_reload_48_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap storage2_save_32_hot {
            get {
                object obj = ResourceManager.GetObject("storage2_save_32_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap storage3_reload_32_hot {
            get {
                object obj = ResourceManager.GetObject("storage3_reload_32_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string String1 {
            get {
                return ((string)(ResourceManager.GetObject("String1", resourceCulture)));
            }
        }
        
        internal static string String2 {
            get {
                return ((string)(ResourceManager.GetObject("String2", resourceCulture)));
            }
        }
        
        internal static string String3 {
            get {
                return ((string)(ResourceManager.GetObject("String3", resourceCulture)));
            }
        }
        
        internal static string SUBTOTAL {
            get {
                return ((string)(ResourceManager.GetObject("SUBTOTAL", resourceCulture)));
            }
        }
        
        internal static string SUBTOTAL_INVOICE_ITEM {
            get {
                return ((string)(ResourceManager.GetObject("SUBTOTAL_INVOICE_ITEM", resourceCulture)));
            }
        }
        
        internal static string SYNCH_CHECK_FILE_ISNT_READ_ONLY {
            get {
                return ((string)(ResourceManager.GetObject("SYNCH_CHECK_FILE_ISNT_READ_ONLY", resourceCulture)));
            }
        }
        
        internal static string SYNCH_FAILED_TO_ANALYSE_DB {
            get {
                return ((string)(ResourceManager.GetObject("SYNCH_FAILED_TO_ANALYSE_DB", resourceCulture)));
            }
        }
        
        internal static string SYNCH_FAILED_TO_ANALYSE_REF_DB {
            get {
                return ((string)(ResourceManager.GetObject("SYNCH_FAILED_TO_ANALYSE_REF_DB", resourceCulture)));
            }
        }
        
        internal static string SYNCH_FAILED_TO_CONSTRUCT_SQL {
            get {
                return ((string)(ResourceManager.GetObject("SYNCH_FAILED_TO_CONSTRUCT_SQL", resourceCulture)));
            }
        }
        
        internal static string SYNCH_FAILED_TO_EXECUTE_SQL {
            get {
                return ((string)(ResourceManager.GetObject("SYNCH_FAILED_TO_EXECUTE_SQL", resourceCulture)));
            }
        }
    }
}
