namespace DalnoTra.Properties {
    internal partial class Resources {
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap coin_24_hot {
            get {
                object obj = ResourceManager.GetObject("coin_24_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap coin_add_24_hot {
            get {
                object obj = ResourceManager.GetObject("coin_add_24_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap coin_off_24_hot {
            get {
                object obj = ResourceManager.GetObject("coin_off_24_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap colors_24 {
            get {
                object obj = ResourceManager.GetObject("colors_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap company_add_32_hot {
            get {
                object obj = ResourceManager.GetObject("company_add_32_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap company_add_48_hot {
            get {
                object obj = ResourceManager.GetObject("company_add_48_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string COMPANY_DELETE_CONFIRM {
            get {
                return ResourceManager.GetString("COMPANY_DELETE_CONFIRM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string COMPANY_DETAILS_TITLE {
            get {
                return ResourceManager.GetString("COMPANY_DETAILS_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string COMPANY_FILENAME {
            get {
                return ResourceManager.GetString("COMPANY_FILENAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string COMPANY_NAME_COLUMN {
            get {
                return ResourceManager.GetString("COMPANY_NAME_COLUMN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string COMPANY_NAME_NOT_ENTERED_ERROR {
            get {
                return ResourceManager.GetString("COMPANY_NAME_NOT_ENTERED_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap company_search_32_hot {
            get {
                object obj = ResourceManager.GetObject("company_search_32_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap company_search_48_hot {
            get {
                object obj = ResourceManager.GetObject("company_search_48_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap conf_save_16_hot {
            get {
                object obj = ResourceManager.GetObject("conf_save_16_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap config_16_hot {
            get {
                object obj = ResourceManager.GetObject("config_16_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap config_24_hot {
            get {
                object obj = ResourceManager.GetObject("config_24_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap config_24_hot1 {
            get {
                object obj = ResourceManager.GetObject("config_24_hot1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap config_32_hot {
            get {
                object obj = ResourceManager.GetObject("config_32_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap config_48_hot {
            get {
                object obj = ResourceManager.GetObject("config_48_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CONFIRM_AUTOMATIC_INVOICES {
            get {
                return ResourceManager.GetString("CONFIRM_AUTOMATIC_INVOICES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CONFIRM_CREDIT_NOTE_CHANGE {
            get {
                return ResourceManager.GetString("CONFIRM_CREDIT_NOTE_CHANGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CONFIRM_CUSTOMER_DELETE {
            get {
                return ResourceManager.GetString("CONFIRM_CUSTOMER_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CONFIRM_DATA_DISCARD_ON_CLOSE {
            get {
                return ResourceManager.GetString("CONFIRM_DATA_DISCARD_ON_CLOSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CONFIRM_DELETE_ITEMS {
            get {
                return ResourceManager.GetString("CONFIRM_DELETE_ITEMS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CONFIRM_INVOICE_CHANGE {
            get {
                return ResourceManager.GetString("CONFIRM_INVOICE_CHANGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CONFIRM_INVOICE_ITEM_DELETE {
            get {
                return ResourceManager.GetString("CONFIRM_INVOICE_ITEM_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CONFIRM_LOSE_TEMPLATE_CHANGES {
            get {
                return ResourceManager.GetString("CONFIRM_LOSE_TEMPLATE_CHANGES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CONFIRM_MESSAGE_DELETE {
            get {
                return ResourceManager.GetString("CONFIRM_MESSAGE_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CONFIRM_PRODUCT_DELETE {
            get {
                return ResourceManager.GetString("CONFIRM_PRODUCT_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CONFIRM_PURGE_CUSTOMERS {
            get {
                return ResourceManager.GetString("CONFIRM_PURGE_CUSTOMERS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CONFIRM_PURGE_PRODUCTS {
            get {
                return ResourceManager.GetString("CONFIRM_PURGE_PRODUCTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CONFIRM_QUOTE_CHANGE {
            get {
                return ResourceManager.GetString("CONFIRM_QUOTE_CHANGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CONFIRM_TAX_RATE_CHANGE {
            get {
                return ResourceManager.GetString("CONFIRM_TAX_RATE_CHANGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CONFIRM_VERIFY_COMPANY_FILE {
            get {
                return ResourceManager.GetString("CONFIRM_VERIFY_COMPANY_FILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CONTACT_NAME_COLUMN {
            get {
                return ResourceManager.GetString("CONTACT_NAME_COLUMN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CONTINUE {
            get {
                return ResourceManager.GetString("CONTINUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CONTINUE_AND_DELETE_BLANK_INVOICE_ITEMS {
            get {
                return ResourceManager.GetString("CONTINUE_AND_DELETE_BLANK_INVOICE_ITEMS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CONTINUED {
            get {
                return ResourceManager.GetString("CONTINUED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap contract_16_hot {
            get {
                object obj = ResourceManager.GetObject("contract_16_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CREDIT_AMOUNT_MORE_THAN_CREDIT_NOTE {
            get {
                return ResourceManager.GetString("CREDIT_AMOUNT_MORE_THAN_CREDIT_NOTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CREDIT_AMOUNT_MORE_THAN_OUTSTANDING {
            get {
                return ResourceManager.GetString("CREDIT_AMOUNT_MORE_THAN_OUTSTANDING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CREDIT_NOTE {
            get {
                return ResourceManager.GetString("CREDIT_NOTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CREDIT_NOTE_CREDIT_ALLOCATED {
            get {
                return ResourceManager.GetString("CREDIT_NOTE_CREDIT_ALLOCATED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CREDIT_NOTE_CREDIT_AVAILABLE {
            get {
                return ResourceManager.GetString("CREDIT_NOTE_CREDIT_AVAILABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CREDIT_NOTE_DELETE_CONFIRM {
            get {
                return ResourceManager.GetString("CREDIT_NOTE_DELETE_CONFIRM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CREDIT_NOTE_FILE_NAME {
            get {
                return ResourceManager.GetString("CREDIT_NOTE_FILE_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CREDIT_NOTE_FILE_NAME_PREFIX {
            get {
                return ResourceManager.GetString("CREDIT_NOTE_FILE_NAME_PREFIX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CREDIT_NOTE_NUMBER {
            get {
                return ResourceManager.GetString("CREDIT_NOTE_NUMBER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CREDIT_NOTE_NUMBER_COLUMN {
            get {
                return ResourceManager.GetString("CREDIT_NOTE_NUMBER_COLUMN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CREDIT_NOTE_NUMBER_TITLE {
            get {
                return ResourceManager.GetString("CREDIT_NOTE_NUMBER_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CREDIT_NOTE_PAY_COLUMN {
            get {
                return ResourceManager.GetString("CREDIT_NOTE_PAY_COLUMN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CREDIT_NOTE_PAYMENT_COLUMN {
            get {
                return ResourceManager.GetString("CREDIT_NOTE_PAYMENT_COLUMN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CREDIT_NOTE_PAYMENTS_DELETED_WHEN_VOIDED {
            get {
                return ResourceManager.GetString("CREDIT_NOTE_PAYMENTS_DELETED_WHEN_VOIDED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CREDIT_NOTE_TITLE {
            get {
                return ResourceManager.GetString("CREDIT_NOTE_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CREDIT_NOTE_TO_ADDRESS {
            get {
                return ResourceManager.GetString("CREDIT_NOTE_TO_ADDRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CREDIT_NOTE_TYPE {
            get {
                return ResourceManager.GetString("CREDIT_NOTE_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CreditCard {
            get {
                return ResourceManager.GetString("CreditCard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CURRENT {
            get {
                return ResourceManager.GetString("CURRENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CUSTOM_LABEL {
            get {
                return ResourceManager.GetString("CUSTOM_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CUSTOM_LITE_TEMPLATE_FOLDER {
            get {
                return ResourceManager.GetString("CUSTOM_LITE_TEMPLATE_FOLDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CUSTOM_TEMPLATE_FOLDER {
            get {
                return ResourceManager.GetString("CUSTOM_TEMPLATE_FOLDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CUSTOMER {
            get {
                return ResourceManager.GetString("CUSTOMER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CUSTOMER_ADDRESS_RELOADED {
            get {
                return ResourceManager.GetString("CUSTOMER_ADDRESS_RELOADED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CUSTOMER_ALREADY_DEFINED {
            get {
                return ResourceManager.GetString("CUSTOMER_ALREADY_DEFINED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CUSTOMER_DETAILS {
            get {
                return ResourceManager.GetString("CUSTOMER_DETAILS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CUSTOMER_EXPORT_COMPLETE {
            get {
                return ResourceManager.GetString("CUSTOMER_EXPORT_COMPLETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CUSTOMER_HAS_INVOICES {
            get {
                return ResourceManager.GetString("CUSTOMER_HAS_INVOICES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CUSTOMER_ID_ALREADY_DEFINED {
            get {
                return ResourceManager.GetString("CUSTOMER_ID_ALREADY_DEFINED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CUSTOMER_ID_COLUMN {
            get {
                return ResourceManager.GetString("CUSTOMER_ID_COLUMN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CUSTOMER_MESSAGE {
            get {
                return ResourceManager.GetString("CUSTOMER_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CUSTOMER_MESSAGE_NUMBER {
            get {
                return ResourceManager.GetString("CUSTOMER_MESSAGE_NUMBER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CUSTOMER_NAME_ALREADY_EXISTS {
            get {
                return ResourceManager.GetString("CUSTOMER_NAME_ALREADY_EXISTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CUSTOMER_PRODUCT_SALES_2_REPORT {
            get {
                return ResourceManager.GetString("CUSTOMER_PRODUCT_SALES_2_REPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CUSTOMER_PRODUCT_SALES_REPORT {
            get {
                return ResourceManager.GetString("CUSTOMER_PRODUCT_SALES_REPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CUSTOMER_TASKS {
            get {
                return ResourceManager.GetString("CUSTOMER_TASKS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap customers_16_hot {
            get {
                object obj = ResourceManager.GetObject("customers_16_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap customers_24 {
            get {
                object obj = ResourceManager.GetObject("customers_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap customers_24_hot {
            get {
                object obj = ResourceManager.GetObject("customers_24_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CUSTOMERS_DEBT_SUMMARY_REPORT {
            get {
                return ResourceManager.GetString("CUSTOMERS_DEBT_SUMMARY_REPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap customers_down_24_hot {
            get {
                object obj = ResourceManager.GetObject("customers_down_24_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap customers_down_32_hot {
            get {
                object obj = ResourceManager.GetObject("customers_down_32_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CUSTOMERS_EXTENSION {
            get {
                return ResourceManager.GetString("CUSTOMERS_EXTENSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CUSTOMERS_FILTER {
            get {
                return ResourceManager.GetString("CUSTOMERS_FILTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap customers_up_32_hot {
            get {
                object obj = ResourceManager.GetObject("customers_up_32_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string DATA_FILE_NAME {
            get {
                return ResourceManager.GetString("DATA_FILE_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string DATA_PATH {
            get {
                return ResourceManager.GetString("DATA_PATH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string DATA_PATH_MC {
            get {
                return ResourceManager.GetString("DATA_PATH_MC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string DATA_PATH_STD {
            get {
                return ResourceManager.GetString("DATA_PATH_STD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string DATABASE_DOES_NOT_EXIST {
            get {
                return ResourceManager.GetString("DATABASE_DOES_NOT_EXIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string DATABASE_FAILED_TO_COPY_TO {
            get {
                return ResourceManager.GetString("DATABASE_FAILED_TO_COPY_TO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string DATABASE_FILTER {
            get {
                return ResourceManager.GetString("DATABASE_FILTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string DATABASE_IS_INVALID {
            get {
                return ResourceManager.GetString("DATABASE_IS_INVALID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string DATABASE_STRUCTURE_CANNOT_BE_UPDATED {
            get {
                return ResourceManager.GetString("DATABASE_STRUCTURE_CANNOT_BE_UPDATED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string DATABASE_VERIFICATION_COMPLETE {
            get {
                return ResourceManager.GetString("DATABASE_VERIFICATION_COMPLETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string DATAFILENAME {
            get {
                return ResourceManager.GetString("DATAFILENAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string DATE {
            get {
                return ResourceManager.GetString("DATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string DATE_DUE {
            get {
                return ResourceManager.GetString("DATE_DUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string DATE_LAST_ACCESSED {
            get {
                return ResourceManager.GetString("DATE_LAST_ACCESSED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string DATE_RAISED {
            get {
                return ResourceManager.GetString("DATE_RAISED", resourceCulture);
            }
        }
    }
}
