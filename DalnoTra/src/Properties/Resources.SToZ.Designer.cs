namespace DalnoTra.Properties {
    
    internal partial class Resources {
        
        internal static string SYNCH_FAILED_TO_OPEN_DB {
            get {
                return ResourceManager.GetString("SYNCH_FAILED_TO_OPEN_DB", resourceCulture);
            }
        }
        
        internal static string SYNCH_FAILED_TO_OPEN_REF_DB {
            get {
                return ResourceManager.GetString("SYNCH_FAILED_TO_OPEN_REF_DB", resourceCulture);
            }
        }
        
        internal static string SYNCH_FAILED_TO_OVERWRITE_DB {
            get {
                return ResourceManager.GetString("SYNCH_FAILED_TO_OVERWRITE_DB", resourceCulture);
            }
        }
        
        internal static string SYNCH_FAILED_TO_POST_ANALYSE_DB {
            get {
                return ResourceManager.GetString("SYNCH_FAILED_TO_POST_ANALYSE_DB", resourceCulture);
            }
        }
        
        internal static string SYNCH_FAILED_TO_USE_TEMP_FOLDER {
            get {
                return ResourceManager.GetString("SYNCH_FAILED_TO_USE_TEMP_FOLDER", resourceCulture);
            }
        }
        
        internal static string SYNCH_FILE_COULD_ALREADY_BE_OPEN {
            get {
                return ResourceManager.GetString("SYNCH_FILE_COULD_ALREADY_BE_OPEN", resourceCulture);
            }
        }
        
        internal static string TAX {
            get {
                return ResourceManager.GetString("TAX", resourceCulture);
            }
        }
        
        internal static string TAX_RATES_TAB_TITLE {
            get {
                return ResourceManager.GetString("TAX_RATES_TAB_TITLE", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap taxes_32_hot {
            get {
                object obj = ResourceManager.GetObject("taxes_32_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap taxes_32_hot1 {
            get {
                object obj = ResourceManager.GetObject("taxes_32_hot1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string TEL_TITLE {
            get {
                return ResourceManager.GetString("TEL_TITLE", resourceCulture);
            }
        }
        
        internal static string TEMP_DATABASE {
            get {
                return ResourceManager.GetString("TEMP_DATABASE", resourceCulture);
            }
        }
        
        internal static string TEMPLATE_CHANGED_DO_YOU_WANT_TO_SAVE {
            get {
                return ResourceManager.GetString("TEMPLATE_CHANGED_DO_YOU_WANT_TO_SAVE", resourceCulture);
            }
        }
        
        internal static string TEMPLATE_EDITOR_NAME {
            get {
                return ResourceManager.GetString("TEMPLATE_EDITOR_NAME", resourceCulture);
            }
        }
        
        internal static string TEMPLATE_EDITOR_VERSION {
            get {
                return ResourceManager.GetString("TEMPLATE_EDITOR_VERSION", resourceCulture);
            }
        }
        
        internal static string TEMPLATE_FILES_NOT_PRESENT {
            get {
                return ResourceManager.GetString("TEMPLATE_FILES_NOT_PRESENT", resourceCulture);
            }
        }
        
        internal static string TEMPLATE_FOLDER {
            get {
                return ResourceManager.GetString("TEMPLATE_FOLDER", resourceCulture);
            }
        }
        
        internal static string TEMPLATE_NAME_ALREADY_USED {
            get {
                return ResourceManager.GetString("TEMPLATE_NAME_ALREADY_USED", resourceCulture);
            }
        }
        
        internal static string TEMPLATE_SELECTION_FILENAME {
            get {
                return ResourceManager.GetString("TEMPLATE_SELECTION_FILENAME", resourceCulture);
            }
        }
        
        internal static string TEMPLATES_CAN_ONLY_BE_EDITED_IN_PLUS {
            get {
                return ResourceManager.GetString("TEMPLATES_CAN_ONLY_BE_EDITED_IN_PLUS", resourceCulture);
            }
        }
        
        internal static string TERM_DAYS {
            get {
                return ResourceManager.GetString("TERM_DAYS", resourceCulture);
            }
        }
        
        internal static string TERM_ON_RECEIPT {
            get {
                return ResourceManager.GetString("TERM_ON_RECEIPT", resourceCulture);
            }
        }
        
        internal static string TERMS_TITLE {
            get {
                return ResourceManager.GetString("TERMS_TITLE", resourceCulture);
            }
        }
        
        internal static string THE {
            get {
                return ResourceManager.GetString("THE", resourceCulture);
            }
        }
        
        internal static string THIS_DISCOUNT_CANNOT_BE_DELETED {
            get {
                return ResourceManager.GetString("THIS_DISCOUNT_CANNOT_BE_DELETED", resourceCulture);
            }
        }
        
        internal static string TITLE {
            get {
                return ResourceManager.GetString("TITLE", resourceCulture);
            }
        }
        
        internal static string TO_DATE {
            get {
                return ResourceManager.GetString("TO_DATE", resourceCulture);
            }
        }
        
        internal static string TOTAL {
            get {
                return ResourceManager.GetString("TOTAL", resourceCulture);
            }
        }
        
        internal static string TOTAL_CREDIT_AMOUNT_COLUMN {
            get {
                return ResourceManager.GetString("TOTAL_CREDIT_AMOUNT_COLUMN", resourceCulture);
            }
        }
        
        internal static string TOTAL_INVOICE_VALUE {
            get {
                return ResourceManager.GetString("TOTAL_INVOICE_VALUE", resourceCulture);
            }
        }
        
        internal static string TOTALS_ON_PAGE {
            get {
                return ResourceManager.GetString("TOTALS_ON_PAGE", resourceCulture);
            }
        }
        
        internal static string Transfer {
            get {
                return ResourceManager.GetString("Transfer", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap trash_up_24_hot {
            get {
                object obj = ResourceManager.GetObject("trash_up_24_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap trash_up_32_hot {
            get {
                object obj = ResourceManager.GetObject("trash_up_32_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap treasure_reload_24_hot {
            get {
                object obj = ResourceManager.GetObject("treasure_reload_24_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap treasure_reload_24_hot1 {
            get {
                object obj = ResourceManager.GetObject("treasure_reload_24_hot1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap treasure_save_24_hot {
            get {
                object obj = ResourceManager.GetObject("treasure_save_24_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap treasure_save_32_hot {
            get {
                object obj = ResourceManager.GetObject("treasure_save_32_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string TRIAL_PERIOD_EXPIRED {
            get {
                return ResourceManager.GetString("TRIAL_PERIOD_EXPIRED", resourceCulture);
            }
        }
        
        internal static string TRIAL_PERIOD_UPDATED {
            get {
                return ResourceManager.GetString("TRIAL_PERIOD_UPDATED", resourceCulture);
            }
        }
        
        internal static string TYPE_COLUMN {
            get {
                return ResourceManager.GetString("TYPE_COLUMN", resourceCulture);
            }
        }
        
        internal static string UNABLE_TO_COPY_PICTURE {
            get {
                return ResourceManager.GetString("UNABLE_TO_COPY_PICTURE", resourceCulture);
            }
        }
        
        internal static string UNABLE_TO_CREATE_BACKUP_FILE {
            get {
                return ResourceManager.GetString("UNABLE_TO_CREATE_BACKUP_FILE", resourceCulture);
            }
        }
        
        internal static string UNABLE_TO_CREATE_CUSTOMER_EXPORT_FILE {
            get {
                return ResourceManager.GetString("UNABLE_TO_CREATE_CUSTOMER_EXPORT_FILE", resourceCulture);
            }
        }
        
        internal static string UNABLE_TO_CREATE_PRODUCT_EXPORT_FILE {
            get {
                return ResourceManager.GetString("UNABLE_TO_CREATE_PRODUCT_EXPORT_FILE", resourceCulture);
            }
        }
        
        internal static string UNABLE_TO_OPEN_THE_DATABASE_CHECK_LOCKED {
            get {
                return ResourceManager.GetString("UNABLE_TO_OPEN_THE_DATABASE_CHECK_LOCKED", resourceCulture);
            }
        }
        
        internal static string UNABLE_TO_OPEN_THE_DATABASE_FILE_DOES_NOT_EXIST {
            get {
                return ResourceManager.GetString("UNABLE_TO_OPEN_THE_DATABASE_FILE_DOES_NOT_EXIST", resourceCulture);
            }
        }
        
        internal static string UNABLE_TO_SAVE_AUTOBACKUP {
            get {
                return ResourceManager.GetString("UNABLE_TO_SAVE_AUTOBACKUP", resourceCulture);
            }
        }
        
        internal static string UNABLE_TO_SAVE_COMPANY_DETAILS_ERROR {
            get {
                return ResourceManager.GetString("UNABLE_TO_SAVE_COMPANY_DETAILS_ERROR", resourceCulture);
            }
        }
        
        internal static string UNABLE_TO_SAVE_CUSTOMER_DETAILS_ERROR {
            get {
                return ResourceManager.GetString("UNABLE_TO_SAVE_CUSTOMER_DETAILS_ERROR", resourceCulture);
            }
        }
        
        internal static string UNABLE_TO_SAVE_DATA {
            get {
                return ResourceManager.GetString("UNABLE_TO_SAVE_DATA", resourceCulture);
            }
        }
        
        internal static string UNABLE_TO_USE_OUTLOOK {
            get {
                return ResourceManager.GetString("UNABLE_TO_USE_OUTLOOK", resourceCulture);
            }
        }
        
        internal static string UNEXPECTED_ERROR {
            get {
                return ResourceManager.GetString("UNEXPECTED_ERROR", resourceCulture);
            }
        }
        
        internal static string UNIT_PRICE {
            get {
                return ResourceManager.GetString("UNIT_PRICE", resourceCulture);
            }
        }
        
        internal static string UNIT_PRICE_COLUMN {
            get {
                return ResourceManager.GetString("UNIT_PRICE_COLUMN", resourceCulture);
            }
        }
        
        internal static string UNLOCK_CODE {
            get {
                return ResourceManager.GetString("UNLOCK_CODE", resourceCulture);
            }
        }
        
        internal static string UNNAMED_PRODUCT {
            get {
                return ResourceManager.GetString("UNNAMED_PRODUCT", resourceCulture);
            }
        }
        
        internal static string UNPAID {
            get {
                return ResourceManager.GetString("UNPAID", resourceCulture);
            }
        }
        
        internal static string UNPAID_CUSTOMER_INVOICES_REPORT {
            get {
                return ResourceManager.GetString("UNPAID_CUSTOMER_INVOICES_REPORT", resourceCulture);
            }
        }
        
        internal static string UNPAID_INVOICES_INCLUDED {
            get {
                return ResourceManager.GetString("UNPAID_INVOICES_INCLUDED", resourceCulture);
            }
        }
        
        internal static string UNPAID_INVOICES_REPORT {
            get {
                return ResourceManager.GetString("UNPAID_INVOICES_REPORT", resourceCulture);
            }
        }
        
        internal static string UNRECOGNISED_BACKUP_FILE_TYPE {
            get {
                return ResourceManager.GetString("UNRECOGNISED_BACKUP_FILE_TYPE", resourceCulture);
            }
        }
        
        internal static string VALID_FOR_30_DAYS {
            get {
                return ResourceManager.GetString("VALID_FOR_30_DAYS", resourceCulture);
            }
        }
        
        internal static string VAT {
            get {
                return ResourceManager.GetString("VAT", resourceCulture);
            }
        }
        
        internal static string VAT_AMOUNT {
            get {
                return ResourceManager.GetString("VAT_AMOUNT", resourceCulture);
            }
        }
        
        internal static string VAT_NUMBER_MUST_BE_ENTERED_ERROR {
            get {
                return ResourceManager.GetString("VAT_NUMBER_MUST_BE_ENTERED_ERROR", resourceCulture);
            }
        }
        
        internal static string VAT_RATE {
            get {
                return ResourceManager.GetString("VAT_RATE", resourceCulture);
            }
        }
        
        internal static string VAT_RATE_COLUMN {
            get {
                return ResourceManager.GetString("VAT_RATE_COLUMN", resourceCulture);
            }
        }
        
        internal static string VAT_RATE_EXEMPT {
            get {
                return ResourceManager.GetString("VAT_RATE_EXEMPT", resourceCulture);
            }
        }
        
        internal static string VAT_RATE_LOWER {
            get {
                return ResourceManager.GetString("VAT_RATE_LOWER", resourceCulture);
            }
        }
        
        internal static string VAT_RATE_STANDARD {
            get {
                return ResourceManager.GetString("VAT_RATE_STANDARD", resourceCulture);
            }
        }
        
        internal static string VAT_RATE_ZERO {
            get {
                return ResourceManager.GetString("VAT_RATE_ZERO", resourceCulture);
            }
        }
        
        internal static string VAT_TITLE {
            get {
                return ResourceManager.GetString("VAT_TITLE", resourceCulture);
            }
        }
        
        internal static string VERIFYING_AND_PACKING_DATABASE_FILE {
            get {
                return ResourceManager.GetString("VERIFYING_AND_PACKING_DATABASE_FILE", resourceCulture);
            }
        }
        
        internal static string VOID {
            get {
                return ResourceManager.GetString("VOID", resourceCulture);
            }
        }
        
        internal static string VOID_TYPE {
            get {
                return ResourceManager.GetString("VOID_TYPE", resourceCulture);
            }
        }
        
        internal static string VOID_WATERMARK {
            get {
                return ResourceManager.GetString("VOID_WATERMARK", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap warning_icon {
            get {
                object obj = ResourceManager.GetObject("warning-icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap wizard_24_hot {
            get {
                object obj = ResourceManager.GetObject("wizard_24_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap wizard_32_hot {
            get {
                object obj = ResourceManager.GetObject("wizard_32_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string WIZARD_CHANGES_WILL_BE_LOST {
            get {
                return ResourceManager.GetString("WIZARD_CHANGES_WILL_BE_LOST", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap wizard_save_24_hot {
            get {
                object obj = ResourceManager.GetObject("wizard_save_24_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap wizardback {
            get {
                object obj = ResourceManager.GetObject("wizardback", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap wizardbottom {
            get {
                object obj = ResourceManager.GetObject("wizardbottom", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap wizardbottom1 {
            get {
                object obj = ResourceManager.GetObject("wizardbottom1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap wizardtop {
            get {
                object obj = ResourceManager.GetObject("wizardtop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap wizardtop1 {
            get {
                object obj = ResourceManager.GetObject("wizardtop1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap wizardtopa {
            get {
                object obj = ResourceManager.GetObject("wizardtopa", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap wizardtopb {
            get {
                object obj = ResourceManager.GetObject("wizardtopb", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap world_24_hot {
            get {
                object obj = ResourceManager.GetObject("world_24_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string XLS_EXTENSION {
            get {
                return ResourceManager.GetString("XLS_EXTENSION", resourceCulture);
            }
        }
        
        internal static string XLS_FILTER {
            get {
                return ResourceManager.GetString("XLS_FILTER", resourceCulture);
            }
        }
        
        internal static string YES {
            get {
                return ResourceManager.GetString("YES", resourceCulture);
            }
        }
        
        internal static string ZERO_PAYMENT_MESSAGE {
            get {
                return ResourceManager.GetString("ZERO_PAYMENT_MESSAGE", resourceCulture);
            }
        }
    }
}
