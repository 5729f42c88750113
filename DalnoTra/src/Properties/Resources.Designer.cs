namespace DalnoTra.Properties {
    using System.Reflection;
    
    internal partial class Resources {
        
        internal static global::System.Drawing.Bitmap delete_16 {
            get {
                object obj = ResourceManager.GetObject("delete_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap About {
            get {
                object obj = ResourceManager.GetObject("About", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap AddLogo {
            get {
                object obj = ResourceManager.GetObject("AddLogo", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap AddProduct {
            get {
                object obj = ResourceManager.GetObject("AddProduct", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Backup {
            get {
                object obj = ResourceManager.GetObject("Backup", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Company {
            get {
                object obj = ResourceManager.GetObject("Company", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static string CP_REPORT {
            get {
                return ResourceManager.GetString("CP_REPORT", resourceCulture);
            }
        }
        internal static global::System.Drawing.Bitmap CreditNote {
            get {
                object obj = ResourceManager.GetObject("CreditNote", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static string DatabaseNotFound {
            get {
                return ResourceManager.GetString("DatabaseNotFound", resourceCulture);
            }
        }
        internal static global::System.Drawing.Bitmap Delete {
            get {
                object obj = ResourceManager.GetObject("Delete", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static string DetailsTabTitle {
            get {
                return ResourceManager.GetString("DetailsTabTitle", resourceCulture);
            }
        }
        internal static string DUES_CHASER_DESCRIPTION {
            get {
                return ResourceManager.GetString("DUES_CHASER_DESCRIPTION", resourceCulture);
            }
        }
        internal static string DUES_CHASER_TITLE {
            get {
                return ResourceManager.GetString("DUES_CHASER_TITLE", resourceCulture);
            }
        }
        internal static global::System.Drawing.Bitmap edit_list_16 {
            get {
                object obj = ResourceManager.GetObject("edit_list_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Email {
            get {
                object obj = ResourceManager.GetObject("Email", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap email_16 {
            get {
                object obj = ResourceManager.GetObject("email_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static string ERR_PAYMENT_DEL_NOT_ALLOWED {
            get {
                return ResourceManager.GetString("ERR_PAYMENT_DEL_NOT_ALLOWED", resourceCulture);
            }
        }
        internal static string ExampleAddressLine1 {
            get {
                return ResourceManager.GetString("ExampleAddressLine1", resourceCulture);
            }
        }
        internal static string ExampleAddressLine2 {
            get {
                return ResourceManager.GetString("ExampleAddressLine2", resourceCulture);
            }
        }
        internal static string ExampleItemDescription {
            get {
                return ResourceManager.GetString("ExampleItemDescription", resourceCulture);
            }
        }
        internal static string ExamplePostcode {
            get {
                return ResourceManager.GetString("ExamplePostcode", resourceCulture);
            }
        }
        internal static string ExampleTown {
            get {
                return ResourceManager.GetString("ExampleTown", resourceCulture);
            }
        }
        internal static global::System.Drawing.Bitmap ExcelSmall {
            get {
                object obj = ResourceManager.GetObject("ExcelSmall", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap ExitSave {
            get {
                object obj = ResourceManager.GetObject("ExitSave", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap ExportCustomers {
            get {
                object obj = ResourceManager.GetObject("ExportCustomers", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap ExportProducts {
            get {
                object obj = ResourceManager.GetObject("ExportProducts", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Grouping {
            get {
                object obj = ResourceManager.GetObject("Grouping", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap ImportCustomers {
            get {
                object obj = ResourceManager.GetObject("ImportCustomers", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap ImportProducts {
            get {
                object obj = ResourceManager.GetObject("ImportProducts", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static string InvalidCompanyData {
            get {
                return ResourceManager.GetString("InvalidCompanyData", resourceCulture);
            }
        }
        internal static string InvalidLogoMessage {
            get {
                return ResourceManager.GetString("InvalidLogoMessage", resourceCulture);
            }
        }
        internal static string LogoDialogTitle {
            get {
                return ResourceManager.GetString("LogoDialogTitle", resourceCulture);
            }
        }
        internal static string LogoFileFilter {
            get {
                return ResourceManager.GetString("LogoFileFilter", resourceCulture);
            }
        }
        internal static string LogoMessageCaption {
            get {
                return ResourceManager.GetString("LogoMessageCaption", resourceCulture);
            }
        }
        internal static string LogoNotLoadedMessage {
            get {
                return ResourceManager.GetString("LogoNotLoadedMessage", resourceCulture);
            }
        }
        internal static global::System.Drawing.Bitmap Messages {
            get {
                object obj = ResourceManager.GetObject("Messages", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap NewDiscount {
            get {
                object obj = ResourceManager.GetObject("NewDiscount", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Options {
            get {
                object obj = ResourceManager.GetObject("Options", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Pdf {
            get {
                object obj = ResourceManager.GetObject("Pdf", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap print_preview_16 {
            get {
                object obj = ResourceManager.GetObject("print_preview_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap PrintSmall {
            get {
                object obj = ResourceManager.GetObject("PrintSmall", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static string ProductInvoice {
            get {
                return ResourceManager.GetString("ProductInvoice", resourceCulture);
            }
        }
        internal static string ProductResourcing {
            get {
                return ResourceManager.GetString("ProductResourcing", resourceCulture);
            }
        }
        internal static global::System.Drawing.Bitmap Recurring {
            get {
                object obj = ResourceManager.GetObject("Recurring", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap RecycleBinPurge {
            get {
                object obj = ResourceManager.GetObject("RecycleBinPurge", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap RecycleBinPurgeSmall {
            get {
                object obj = ResourceManager.GetObject("RecycleBinPurgeSmall", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static string REPORT_TOTAL_VAT_TITLE {
            get {
                return ResourceManager.GetString("REPORT_TOTAL_VAT_TITLE", resourceCulture);
            }
        }
        internal static global::System.Drawing.Bitmap Restore {
            get {
                object obj = ResourceManager.GetObject("Restore", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static string SLH_PERIOD_USER_DEFINED {
            get {
                return ResourceManager.GetString("SLH_PERIOD_USER_DEFINED", resourceCulture);
            }
        }
        internal static global::System.Drawing.Bitmap Templates {
            get {
                object obj = ResourceManager.GetObject("Templates", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap TrayPopupBackground {
            get {
                object obj = ResourceManager.GetObject("TrayPopupBackground", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static string UnableToOpenCompanyFile {
            get {
                return ResourceManager.GetString("UnableToOpenCompanyFile", resourceCulture);
            }
        }
        internal static string UnableToUpdateDBStructure {
            get {
                return ResourceManager.GetString("UnableToUpdateDBStructure", resourceCulture);
            }
        }
        internal static global::System.Drawing.Bitmap UndoSmall {
            get {
                object obj = ResourceManager.GetObject("UndoSmall", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Wizard {
            get {
                object obj = ResourceManager.GetObject("Wizard", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap wizard_16 {
            get {
                object obj = ResourceManager.GetObject("wizard_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
