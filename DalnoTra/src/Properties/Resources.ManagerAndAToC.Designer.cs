namespace DalnoTra.Properties
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::System.Runtime.CompilerServices.CompilerGeneratedAttribute(), global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal partial class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DalnoTra.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap _100px_Warning_icon_svg
        {
            get
            {
                object obj = ResourceManager.GetObject("100px-Warning_icon_svg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string ACTION_EMAIL
        {
            get
            {
                return ResourceManager.GetString("ACTION_EMAIL", resourceCulture);
            }
        }

        internal static string ACTION_PREVIEWED
        {
            get
            {
                return ResourceManager.GetString("ACTION_PREVIEWED", resourceCulture);
            }
        }

        internal static string ACTION_PRINT
        {
            get
            {
                return ResourceManager.GetString("ACTION_PRINT", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap add_16_hot
        {
            get
            {
                object obj = ResourceManager.GetObject("add_16_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string ADD_A_CUSTOMER
        {
            get
            {
                return ResourceManager.GetString("ADD_A_CUSTOMER", resourceCulture);
            }
        }

        internal static string ADD_AN_ITEM
        {
            get
            {
                return ResourceManager.GetString("ADD_AN_ITEM", resourceCulture);
            }
        }

        internal static string ADD_CUSTOMER_DETAILS
        {
            get
            {
                return ResourceManager.GetString("ADD_CUSTOMER_DETAILS", resourceCulture);
            }
        }

        internal static string ADD_DISCOUNT_COMMAND
        {
            get
            {
                return ResourceManager.GetString("ADD_DISCOUNT_COMMAND", resourceCulture);
            }
        }

        internal static string ADD_INVOICE_ITEM_CAPTION
        {
            get
            {
                return ResourceManager.GetString("ADD_INVOICE_ITEM_CAPTION", resourceCulture);
            }
        }

        internal static string ADD_ITEM
        {
            get
            {
                return ResourceManager.GetString("ADD_ITEM", resourceCulture);
            }
        }

        internal static string ADD_NEW_CUSTOMER_MESSAGE
        {
            get
            {
                return ResourceManager.GetString("ADD_NEW_CUSTOMER_MESSAGE", resourceCulture);
            }
        }

        internal static string ADD_NEW_CUSTOMER_OPTION
        {
            get
            {
                return ResourceManager.GetString("ADD_NEW_CUSTOMER_OPTION", resourceCulture);
            }
        }

        internal static string ADDRESS_EDITED_ON_INVOICE
        {
            get
            {
                return ResourceManager.GetString("ADDRESS_EDITED_ON_INVOICE", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap admin_48_hot
        {
            get
            {
                object obj = ResourceManager.GetObject("admin_48_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap admin_add_24_hot
        {
            get
            {
                object obj = ResourceManager.GetObject("admin_add_24_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap admin_cancel_24_hot
        {
            get
            {
                object obj = ResourceManager.GetObject("admin_cancel_24_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap admin_conf_24_hot
        {
            get
            {
                object obj = ResourceManager.GetObject("admin_conf_24_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap admin_del_24_hot
        {
            get
            {
                object obj = ResourceManager.GetObject("admin_del_24_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap admin_save_24_hot
        {
            get
            {
                object obj = ResourceManager.GetObject("admin_save_24_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string ALL_DATES_INCLUDED
        {
            get
            {
                return ResourceManager.GetString("ALL_DATES_INCLUDED", resourceCulture);
            }
        }

        internal static string ALL_EMAIL_ADDRESSES_ENTERED
        {
            get
            {
                return ResourceManager.GetString("ALL_EMAIL_ADDRESSES_ENTERED", resourceCulture);
            }
        }

        internal static string AMOUNT_COLUMN_TITLE
        {
            get
            {
                return ResourceManager.GetString("AMOUNT_COLUMN_TITLE", resourceCulture);
            }
        }

        internal static string AMOUNT_DUE
        {
            get
            {
                return ResourceManager.GetString("AMOUNT_DUE", resourceCulture);
            }
        }

        internal static string ANY_CUSTOMER_FILTER_VALUE
        {
            get
            {
                return ResourceManager.GetString("ANY_CUSTOMER_FILTER_VALUE", resourceCulture);
            }
        }

        internal static string APPLICATION_NAME
        {
            get
            {
                return ResourceManager.GetString("APPLICATION_NAME", resourceCulture);
            }
        }

        internal static string APPLICATION_REGISTERED
        {
            get
            {
                return ResourceManager.GetString("APPLICATION_REGISTERED", resourceCulture);
            }
        }

        internal static string APPLICATION_VERSION
        {
            get
            {
                return ResourceManager.GetString("APPLICATION_VERSION", resourceCulture);
            }
        }

        internal static string APRIL
        {
            get
            {
                return ResourceManager.GetString("APRIL", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap arrow_next_24_hot
        {
            get
            {
                object obj = ResourceManager.GetObject("arrow_next_24_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap arrow_prev_24_hot
        {
            get
            {
                object obj = ResourceManager.GetObject("arrow_prev_24_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string ASK_TO_DELETE
        {
            get
            {
                return ResourceManager.GetString("ASK_TO_DELETE", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap attach_add_24_hot
        {
            get
            {
                object obj = ResourceManager.GetObject("attach_add_24_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap attach_remove_24_hot
        {
            get
            {
                object obj = ResourceManager.GetObject("attach_remove_24_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap attach_write_24_hot
        {
            get
            {
                object obj = ResourceManager.GetObject("attach_write_24_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string AUGUST
        {
            get
            {
                return ResourceManager.GetString("AUGUST", resourceCulture);
            }
        }

        internal static string AUTO_INVOICES_HAVE_BEEN_RAISED
        {
            get
            {
                return ResourceManager.GetString("AUTO_INVOICES_HAVE_BEEN_RAISED", resourceCulture);
            }
        }

        internal static string AUTO_INVOICES_TITLE
        {
            get
            {
                return ResourceManager.GetString("AUTO_INVOICES_TITLE", resourceCulture);
            }
        }

        internal static string AUTOBACKUP_FOLDER
        {
            get
            {
                return ResourceManager.GetString("AUTOBACKUP_FOLDER", resourceCulture);
            }
        }

        internal static string BACKUP_AUTOMATICALLY_MADE_MESSAGE
        {
            get
            {
                return ResourceManager.GetString("BACKUP_AUTOMATICALLY_MADE_MESSAGE", resourceCulture);
            }
        }

        internal static string BACKUP_COMPLETE
        {
            get
            {
                return ResourceManager.GetString("BACKUP_COMPLETE", resourceCulture);
            }
        }

        internal static string BACKUP_DATE_COLUMN_TITLE
        {
            get
            {
                return ResourceManager.GetString("BACKUP_DATE_COLUMN_TITLE", resourceCulture);
            }
        }

        internal static string BACKUP_EXTENSION
        {
            get
            {
                return ResourceManager.GetString("BACKUP_EXTENSION", resourceCulture);
            }
        }

        internal static string BACKUP_FAILED_ON_RESTORE
        {
            get
            {
                return ResourceManager.GetString("BACKUP_FAILED_ON_RESTORE", resourceCulture);
            }
        }

        internal static string BACKUP_FILE_DOES_NOT_CONTAIN_A_COMPANY
        {
            get
            {
                return ResourceManager.GetString("BACKUP_FILE_DOES_NOT_CONTAIN_A_COMPANY", resourceCulture);
            }
        }

        internal static string BACKUP_FILE_INVALID
        {
            get
            {
                return ResourceManager.GetString("BACKUP_FILE_INVALID", resourceCulture);
            }
        }

        internal static string BACKUP_FILE_STRUCTURE_INVALID
        {
            get
            {
                return ResourceManager.GetString("BACKUP_FILE_STRUCTURE_INVALID", resourceCulture);
            }
        }

        internal static string BACKUP_FILE_UNABLE_TO_COPY
        {
            get
            {
                return ResourceManager.GetString("BACKUP_FILE_UNABLE_TO_COPY", resourceCulture);
            }
        }

        internal static string BACKUP_FILE_UNABLE_TO_OPEN
        {
            get
            {
                return ResourceManager.GetString("BACKUP_FILE_UNABLE_TO_OPEN", resourceCulture);
            }
        }

        internal static string BACKUP_FILENAME_COLUMN_TITLE
        {
            get
            {
                return ResourceManager.GetString("BACKUP_FILENAME_COLUMN_TITLE", resourceCulture);
            }
        }

        internal static string BACKUP_FILTER
        {
            get
            {
                return ResourceManager.GetString("BACKUP_FILTER", resourceCulture);
            }
        }

        internal static string BACKUP_FOLDER_CANNOT_BE_CREATED
        {
            get
            {
                return ResourceManager.GetString("BACKUP_FOLDER_CANNOT_BE_CREATED", resourceCulture);
            }
        }

        internal static string BACKUP_LOCATION_FILE
        {
            get
            {
                return ResourceManager.GetString("BACKUP_LOCATION_FILE", resourceCulture);
            }
        }

        internal static string BACKUP_RECOMMENDATION
        {
            get
            {
                return ResourceManager.GetString("BACKUP_RECOMMENDATION", resourceCulture);
            }
        }

        internal static string BACKUP_RESTORE_CONFIRMATION
        {
            get
            {
                return ResourceManager.GetString("BACKUP_RESTORE_CONFIRMATION", resourceCulture);
            }
        }

        internal static string BACKUP_SUB_FOLDER
        {
            get
            {
                return ResourceManager.GetString("BACKUP_SUB_FOLDER", resourceCulture);
            }
        }

        internal static string BACS
        {
            get
            {
                return ResourceManager.GetString("BACS", resourceCulture);
            }
        }

        internal static string BALANCE
        {
            get
            {
                return ResourceManager.GetString("BALANCE", resourceCulture);
            }
        }

        internal static string BALANCE_FORWARD
        {
            get
            {
                return ResourceManager.GetString("BALANCE_FORWARD", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap balance_ok_24_hot
        {
            get
            {
                object obj = ResourceManager.GetObject("balance_ok_24_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string BASIC_CUSTOMER_MESSAGE
        {
            get
            {
                return ResourceManager.GetString("BASIC_CUSTOMER_MESSAGE", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap basket_add_24_hot
        {
            get
            {
                object obj = ResourceManager.GetObject("basket_add_24_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap basket_config_24_hot
        {
            get
            {
                object obj = ResourceManager.GetObject("basket_config_24_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap basket_off_24_hot
        {
            get
            {
                object obj = ResourceManager.GetObject("basket_off_24_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string BEFORE_PAYMENT
        {
            get
            {
                return ResourceManager.GetString("BEFORE_PAYMENT", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap briefcase_down_24_hot
        {
            get
            {
                object obj = ResourceManager.GetObject("briefcase_down_24_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap briefcase_down_32_hot
        {
            get
            {
                object obj = ResourceManager.GetObject("briefcase_down_32_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap briefcase_remove_32_hot
        {
            get
            {
                object obj = ResourceManager.GetObject("briefcase_remove_32_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap briefcase_up_32_hot
        {
            get
            {
                object obj = ResourceManager.GetObject("briefcase_up_32_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string BROWSER_LINK_ERROR
        {
            get
            {
                return ResourceManager.GetString("BROWSER_LINK_ERROR", resourceCulture);
            }
        }

        internal static string BULK_EMAIL_OVERALL_PROGRESS
        {
            get
            {
                return ResourceManager.GetString("BULK_EMAIL_OVERALL_PROGRESS", resourceCulture);
            }
        }

        internal static string CANCEL
        {
            get
            {
                return ResourceManager.GetString("CANCEL", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap cancel_24_hot
        {
            get
            {
                object obj = ResourceManager.GetObject("cancel_24_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string Cash
        {
            get
            {
                return ResourceManager.GetString("Cash", resourceCulture);
            }
        }

        internal static string Check
        {
            get
            {
                return ResourceManager.GetString("Check", resourceCulture);
            }
        }

        internal static string Cheque
        {
            get
            {
                return ResourceManager.GetString("Cheque", resourceCulture);
            }
        }

        internal static string CHOOSE_CUSTOMER_DATA_EXPORT_FILE
        {
            get
            {
                return ResourceManager.GetString("CHOOSE_CUSTOMER_DATA_EXPORT_FILE", resourceCulture);
            }
        }

        internal static string CHOOSE_CUSTOMER_DATA_IMPORT_FILE
        {
            get
            {
                return ResourceManager.GetString("CHOOSE_CUSTOMER_DATA_IMPORT_FILE", resourceCulture);
            }
        }

        internal static string CHOOSE_DATABASE_FILE_TO_SAVE
        {
            get
            {
                return ResourceManager.GetString("CHOOSE_DATABASE_FILE_TO_SAVE", resourceCulture);
            }
        }

        internal static string CHOOSE_FILE_TO_RESTORE
        {
            get
            {
                return ResourceManager.GetString("CHOOSE_FILE_TO_RESTORE", resourceCulture);
            }
        }

        internal static string CHOOSE_FILE_TO_SAVE_BACKUP
        {
            get
            {
                return ResourceManager.GetString("CHOOSE_FILE_TO_SAVE_BACKUP", resourceCulture);
            }
        }

        internal static string CHOOSE_FILE_TO_SAVE_PDF
        {
            get
            {
                return ResourceManager.GetString("CHOOSE_FILE_TO_SAVE_PDF", resourceCulture);
            }
        }

        internal static string CHOOSE_PRODUCT_DATA_EXPORT_FILE
        {
            get
            {
                return ResourceManager.GetString("CHOOSE_PRODUCT_DATA_EXPORT_FILE", resourceCulture);
            }
        }

        internal static string CHOOSE_PRODUCT_DATA_IMPORT_FILE
        {
            get
            {
                return ResourceManager.GetString("CHOOSE_PRODUCT_DATA_IMPORT_FILE", resourceCulture);
            }
        }

        internal static string CHOOSE_SLIQ_DATABASE_TO_OPEN
        {
            get
            {
                return ResourceManager.GetString("CHOOSE_SLIQ_DATABASE_TO_OPEN", resourceCulture);
            }
        }

        internal static string CHOOSE_XLS_FILE_TO_OPEN
        {
            get
            {
                return ResourceManager.GetString("CHOOSE_XLS_FILE_TO_OPEN", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap clear
        {
            get
            {
                object obj = ResourceManager.GetObject("clear", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string CLOSE
        {
            get
            {
                return ResourceManager.GetString("CLOSE", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap close_16_hot
        {
            get
            {
                object obj = ResourceManager.GetObject("close_16_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap close_24_hot
        {
            get
            {
                object obj = ResourceManager.GetObject("close_24_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap close_48_hot
        {
            get
            {
                object obj = ResourceManager.GetObject("close_48_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string CLOSE_SLIQ
        {
            get
            {
                return ResourceManager.GetString("CLOSE_SLIQ", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap closesearch
        {
            get
            {
                object obj = ResourceManager.GetObject("closesearch", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
