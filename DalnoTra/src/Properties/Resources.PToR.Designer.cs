namespace DalnoTra.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resources {
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string PAYMENT_TERM_0 {
            get {
                return ((string)(ResourceManager.GetString("PAYMENT_TERM_0", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string PAYMENT_TERM_1 {
            get {
                return ((string)(ResourceManager.GetString("PAYMENT_TERM_1", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string PAYMENT_TERM_2 {
            get {
                return ((string)(ResourceManager.GetString("PAYMENT_TERM_2", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string PAYMENT_TERM_3 {
            get {
                return ((string)(ResourceManager.GetString("PAYMENT_TERM_3", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string PAYMENT_TOO_MUCH {
            get {
                return ((string)(ResourceManager.GetString("PAYMENT_TOO_MUCH", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string PAYMENT_TYPE_COLUMN_TITLE {
            get {
                return ((string)(ResourceManager.GetString("PAYMENT_TYPE_COLUMN_TITLE", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string PDF_CREDIT_NOTE_PREFIX {
            get {
                return ((string)(ResourceManager.GetString("PDF_CREDIT_NOTE_PREFIX", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string PDF_EXTENSION {
            get {
                return ((string)(ResourceManager.GetString("PDF_EXTENSION", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string PDF_FILTER {
            get {
                return ((string)(ResourceManager.GetString("PDF_FILTER", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string PDF_INVOICE_PREFIX {
            get {
                return ((string)(ResourceManager.GetString("PDF_INVOICE_PREFIX", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string PDF_QUOTE_PREFIX {
            get {
                return ((string)(ResourceManager.GetString("PDF_QUOTE_PREFIX", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string PDF_STATEMENT_PREFIX {
            get {
                return ((string)(ResourceManager.GetString("PDF_STATEMENT_PREFIX", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string PERCENTAGE {
            get {
                return ((string)(ResourceManager.GetString("PERCENTAGE", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string PHONE_NUMBER_COLUMN {
            get {
                return ((string)(ResourceManager.GetString("PHONE_NUMBER_COLUMN", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string PICK_A_STANDARD_CUSTOMER_MESSAGE {
            get {
                return ((string)(ResourceManager.GetString("PICK_A_STANDARD_CUSTOMER_MESSAGE", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string PICTURE_FILE_DOES_NOT_EXIST {
            get {
                return ((string)(ResourceManager.GetString("PICTURE_FILE_DOES_NOT_EXIST", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static System.Drawing.Bitmap play_24_hot {
            get {
                object obj = ResourceManager.GetObject("play_24_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string PLEASE_CHOOSE_A_DIFFERENT_FOLDER_OR_CHECK_PERMISSIONS {
            get {
                return ((string)(ResourceManager.GetString("PLEASE_CHOOSE_A_DIFFERENT_FOLDER_OR_CHECK_PERMISSIONS", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string PLEASE_FINISH_EDITING {
            get {
                return ((string)(ResourceManager.GetString("PLEASE_FINISH_EDITING", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string PLEASE_MAKE_PAYMENT {
            get {
                return ((string)(ResourceManager.GetString("PLEASE_MAKE_PAYMENT", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string PLEASE_SELECT_SOME_CUSTOMERS {
            get {
                return ((string)(ResourceManager.GetString("PLEASE_SELECT_SOME_CUSTOMERS", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string PLEASE_SPECIFY_A_CUSTOMER {
            get {
                return ((string)(ResourceManager.GetString("PLEASE_SPECIFY_A_CUSTOMER", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string PLEASE_SPECIFY_A_TEMPLATE_NAME {
            get {
                return ((string)(ResourceManager.GetString("PLEASE_SPECIFY_A_TEMPLATE_NAME", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static System.Drawing.Bitmap presentation_1_24_hot {
            get {
                object obj = ResourceManager.GetObject("presentation_1_24_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static System.Drawing.Bitmap presentation_1_add_32_hot {
            get {
                object obj = ResourceManager.GetObject("presentation_1_add_32_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static System.Drawing.Bitmap presentation_1_close_32_hot {
            get {
                object obj = ResourceManager.GetObject("presentation_1_close_32_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static System.Drawing.Bitmap presentation_1_close_32_hot1 {
            get {
                object obj = ResourceManager.GetObject("presentation_1_close_32_hot1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string PRESS_REGISTER_BUTTON_BELOW {
            get {
                return ((string)(ResourceManager.GetString("PRESS_REGISTER_BUTTON_BELOW", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string PRICE_EACH {
            get {
                return ((string)(ResourceManager.GetString("PRICE_EACH", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string PRINT_AN_INVOICE {
            get {
                return ((string)(ResourceManager.GetString("PRINT_AN_INVOICE", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string PRINT_CUSTOMER_DETAILS {
            get {
                return ((string)(ResourceManager.GetString("PRINT_CUSTOMER_DETAILS", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static System.Drawing.Bitmap print_reload_24_hot {
            get {
                object obj = ResourceManager.GetObject("print_reload_24_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static System.Drawing.Bitmap printer_16_hot {
            get {
                object obj = ResourceManager.GetObject("printer_16_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static System.Drawing.Bitmap printer_24_hot {
            get {
                object obj = ResourceManager.GetObject("printer_24_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static System.Drawing.Bitmap printer_conf_24_hot {
            get {
                object obj = ResourceManager.GetObject("printer_conf_24_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static System.Drawing.Bitmap printer_info_24_hot {
            get {
                object obj = ResourceManager.GetObject("printer_info_24_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static System.Drawing.Bitmap product_32_hot {
            get {
                object obj = ResourceManager.GetObject("product_32_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static System.Drawing.Bitmap product_add_16_hot {
            get {
                object obj = ResourceManager.GetObject("product_add_16_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static System.Drawing.Bitmap product_add_24_hot {
            get {
                object obj = ResourceManager.GetObject("product_add_24_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static System.Drawing.Bitmap product_add_24_hot1 {
            get {
                object obj = ResourceManager.GetObject("product_add_24_hot1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static System.Drawing.Bitmap product_add_24_hot2 {
            get {
                object obj = ResourceManager.GetObject("product_add_24_hot2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static System.Drawing.Bitmap product_add_32 {
            get {
                object obj = ResourceManager.GetObject("product_add_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string PRODUCT_AMOUNT_OUT_OF_RANGE {
            get {
                return ((string)(ResourceManager.GetString("PRODUCT_AMOUNT_OUT_OF_RANGE", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static System.Drawing.Bitmap product_cancel_24_hot {
            get {
                object obj = ResourceManager.GetObject("product_cancel_24_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string PRODUCT_CODE {
            get {
                return ((string)(ResourceManager.GetString("PRODUCT_CODE", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static System.Drawing.Bitmap product_config_24_hot {
            get {
                object obj = ResourceManager.GetObject("product_config_24_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static System.Drawing.Bitmap product_delete_24_hot {
            get {
                object obj = ResourceManager.GetObject("product_delete_24_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string PRODUCT_DETAILS {
            get {
                return ((string)(ResourceManager.GetString("PRODUCT_DETAILS", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static System.Drawing.Bitmap product_down_32_hot {
            get {
                object obj = ResourceManager.GetObject("product_down_32_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string PRODUCT_EXPORT_COMPLETE {
            get {
                return ((string)(ResourceManager.GetString("PRODUCT_EXPORT_COMPLETE", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string PRODUCT_ITEM_DETAILS {
            get {
                return ((string)(ResourceManager.GetString("PRODUCT_ITEM_DETAILS", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string PRODUCT_ITEM_KIND {
            get {
                return ((string)(ResourceManager.GetString("PRODUCT_ITEM_KIND", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string PRODUCT_NAME_COLUMN {
            get {
                return ((string)(ResourceManager.GetString("PRODUCT_NAME_COLUMN", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string PRODUCT_SALES_REPORT {
            get {
                return ((string)(ResourceManager.GetString("PRODUCT_SALES_REPORT", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static System.Drawing.Bitmap product_save_24_hot {
            get {
                object obj = ResourceManager.GetObject("product_save_24_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static System.Drawing.Bitmap product_up_32_hot {
            get {
                object obj = ResourceManager.GetObject("product_up_32_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string PRODUCTS_EXTENSION {
            get {
                return ((string)(ResourceManager.GetString("PRODUCTS_EXTENSION", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string PRODUCTS_FILTER {
            get {
                return ((string)(ResourceManager.GetString("PRODUCTS_FILTER", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ProductsServices {
            get {
                return ((string)(ResourceManager.GetString("ProductsServices", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static System.Drawing.Bitmap PropertiesHS {
            get {
                object obj = ResourceManager.GetObject("PropertiesHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string QUANTITY {
            get {
                return ((string)(ResourceManager.GetString("QUANTITY", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string QUOTE {
            get {
                return ((string)(ResourceManager.GetString("QUOTE", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string QUOTE_DELETE_CONFIRM {
            get {
                return ((string)(ResourceManager.GetString("QUOTE_DELETE_CONFIRM", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string QUOTE_EXISTS_ALREADY {
            get {
                return ((string)(ResourceManager.GetString("QUOTE_EXISTS_ALREADY", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string QUOTE_FILE_NAME {
            get {
                return ((string)(ResourceManager.GetString("QUOTE_FILE_NAME", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string QUOTE_FILE_NAME_PREFIX {
            get {
                return ((string)(ResourceManager.GetString("QUOTE_FILE_NAME_PREFIX", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string QUOTE_NUMBER_OUT_OF_RANGE {
            get {
                return ((string)(ResourceManager.GetString("QUOTE_NUMBER_OUT_OF_RANGE", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string QUOTE_NUMBER_TITLE {
            get {
                return ((string)(ResourceManager.GetString("QUOTE_NUMBER_TITLE", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string QUOTE_TITLE {
            get {
                return ((string)(ResourceManager.GetString("QUOTE_TITLE", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string QUOTE_TO_ADDRESS {
            get {
                return ((string)(ResourceManager.GetString("QUOTE_TO_ADDRESS", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string QUOTES_BY_SALESPERSON_REPORT {
            get {
                return ((string)(ResourceManager.GetString("QUOTES_BY_SALESPERSON_REPORT", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string RAISE {
            get {
                return ((string)(ResourceManager.GetString("RAISE", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string RAISE_AN_INVOICE {
            get {
                return ((string)(ResourceManager.GetString("RAISE_AN_INVOICE", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string RECENT_FILE_LIST_NO_FILES {
            get {
                return ((string)(ResourceManager.GetString("RECENT_FILE_LIST_NO_FILES", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string RECURRING_INVOICE_TYPE {
            get {
                return ((string)(ResourceManager.GetString("RECURRING_INVOICE_TYPE", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string RECURRING_INVOICES_DUE_TO_BE_RAISED_TODAY {
            get {
                return ((string)(ResourceManager.GetString("RECURRING_INVOICES_DUE_TO_BE_RAISED_TODAY", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string RECURRING_INVOICES_HAVE_BEEN_RAISED {
            get {
                return ((string)(ResourceManager.GetString("RECURRING_INVOICES_HAVE_BEEN_RAISED", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string REF_INVOICE_NUMBER_TITLE {
            get {
                return ((string)(ResourceManager.GetString("REF_INVOICE_NUMBER_TITLE", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string REGISTER_TO_SAVE {
            get {
                return ((string)(ResourceManager.GetString("REGISTER_TO_SAVE", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static System.Drawing.Bitmap reload_24_hot {
            get {
                object obj = ResourceManager.GetObject("reload_24_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string REMAINING_CREDIT_COLUMN {
            get {
                return ((string)(ResourceManager.GetString("REMAINING_CREDIT_COLUMN", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static System.Drawing.Bitmap remove_24_hot {
            get {
                object obj = ResourceManager.GetObject("remove_24_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string REOPENING_COMPANY_DUE_TO_CONFIGURATION_OPTION_CHANGES {
            get {
                return ((string)(ResourceManager.GetString("REOPENING_COMPANY_DUE_TO_CONFIGURATION_OPTION_CHANGES", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string REPORT_AMOUNT_TITLE {
            get {
                return ((string)(ResourceManager.GetString("REPORT_AMOUNT_TITLE", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string REPORT_AVERAGE_PRICE {
            get {
                return ((string)(ResourceManager.GetString("REPORT_AVERAGE_PRICE", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string REPORT_BALANCE_TITLE {
            get {
                return ((string)(ResourceManager.GetString("REPORT_BALANCE_TITLE", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static System.Drawing.Bitmap report_config_24_hot {
            get {
                object obj = ResourceManager.GetObject("report_config_24_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static System.Drawing.Bitmap report_config_32_hot {
            get {
                object obj = ResourceManager.GetObject("report_config_32_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static System.Drawing.Bitmap report_config_32_hot1 {
            get {
                object obj = ResourceManager.GetObject("report_config_32_hot1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string REPORT_CREDIT_NOTE_TYPE {
            get {
                return ((string)(ResourceManager.GetString("REPORT_CREDIT_NOTE_TYPE", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string REPORT_CUSTOMER_NAME_TITLE {
            get {
                return ((string)(ResourceManager.GetString("REPORT_CUSTOMER_NAME_TITLE", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string REPORT_DATE_DUE_TITLE {
            get {
                return ((string)(ResourceManager.GetString("REPORT_DATE_DUE_TITLE", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string REPORT_DATE_RAISED_TITLE {
            get {
                return ((string)(ResourceManager.GetString("REPORT_DATE_RAISED_TITLE", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string REPORT_DATE_TITLE {
            get {
                return ((string)(ResourceManager.GetString("REPORT_DATE_TITLE", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string REPORT_DAYS_OVERDUE_TITLE {
            get {
                return ((string)(ResourceManager.GetString("REPORT_DAYS_OVERDUE_TITLE", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string REPORT_EMAILING_SMTP_NOT_SUPP {
            get {
                return ((string)(ResourceManager.GetString("REPORT_EMAILING_SMTP_NOT_SUPP", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string REPORT_FILE_NAME {
            get {
                return ((string)(ResourceManager.GetString("REPORT_FILE_NAME", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string REPORT_FILTER_TITLE {
            get {
                return ((string)(ResourceManager.GetString("REPORT_FILTER_TITLE", resourceCulture)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string REPORT_FILTER_VALUE {
            get {
                return ((string)(ResourceManager.GetString("REPORT_FILTER_VALUE", resourceCulture)));
            }
        }
    }
}
