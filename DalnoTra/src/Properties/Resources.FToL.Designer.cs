namespace DalnoTra.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resources {
        
        		internal static string FICTIONAL_ITEM_DESCRIPTION {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("FICTIONAL_ITEM_DESCRIPTION", resourceCulture)));
			}
		}
		internal static string FICTIONAL_ITEM2_DESCRIPTION {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("FICTIONAL_ITEM2_DESCRIPTION", resourceCulture)));
			}
		}
		internal static string FICTIONAL_POSTCODE {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("FICTIONAL_POSTCODE", resourceCulture)));
			}
		}
		internal static string FICTIONAL_STREET {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("FICTIONAL_STREET", resourceCulture)));
			}
		}
		internal static string FICTIONAL_TOWN {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("FICTIONAL_TOWN", resourceCulture)));
			}
		}
		internal static System.Drawing.Bitmap file_24_hot {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				object obj = ResourceManager.GetObject("file_24_hot", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		internal static System.Drawing.Bitmap file_add_48_hot {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				object obj = ResourceManager.GetObject("file_add_48_hot", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		internal static System.Drawing.Bitmap file_search_48_hot {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				object obj = ResourceManager.GetObject("file_search_48_hot", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		internal static string FILTER_PAID {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("FILTER_PAID", resourceCulture)));
			}
		}
		internal static string FINISH_EDITING_CUSTOMER {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("FINISH_EDITING_CUSTOMER", resourceCulture)));
			}
		}
		internal static string FINISH_EDITING_PRODUCT {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("FINISH_EDITING_PRODUCT", resourceCulture)));
			}
		}
		internal static System.Drawing.Bitmap folder_reload_32_hot {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				object obj = ResourceManager.GetObject("folder_reload_32_hot", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		internal static string FOR {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("FOR", resourceCulture)));
			}
		}
		internal static string FOR_CREDIT_NOTE {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("FOR_CREDIT_NOTE", resourceCulture)));
			}
		}
		internal static string FOR_CUSTOMER_STATEMENTS_FOR {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("FOR_CUSTOMER_STATEMENTS_FOR", resourceCulture)));
			}
		}
		internal static string FOR_INVOICE {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("FOR_INVOICE", resourceCulture)));
			}
		}
		internal static string FOR_QUOTE {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("FOR_QUOTE", resourceCulture)));
			}
		}
		internal static string FROM_DATE {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("FROM_DATE", resourceCulture)));
			}
		}
		internal static System.Drawing.Bitmap group {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				object obj = ResourceManager.GetObject("group", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		internal static string HANDLED_COMPANY_EMAIL {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("HANDLED_COMPANY_EMAIL", resourceCulture)));
			}
		}
		internal static string HANDLED_COMPANY_NAME {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("HANDLED_COMPANY_NAME", resourceCulture)));
			}
		}
		internal static string HANDLED_COMPANY_TELEPHONE_NUMBER {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("HANDLED_COMPANY_TELEPHONE_NUMBER", resourceCulture)));
			}
		}
		internal static System.Drawing.Bitmap help_16 {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				object obj = ResourceManager.GetObject("help_16", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		internal static System.Drawing.Bitmap house_32_hot {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				object obj = ResourceManager.GetObject("house_32_hot", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		internal static System.Drawing.Bitmap house_add_32_hot {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				object obj = ResourceManager.GetObject("house_add_32_hot", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		internal static System.Drawing.Bitmap house_add_32_hot1 {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				object obj = ResourceManager.GetObject("house_add_32_hot1", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		internal static System.Drawing.Bitmap house_remove_32_hot {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				object obj = ResourceManager.GetObject("house_remove_32_hot", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		internal static System.Drawing.Bitmap house_search_32_hot {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				object obj = ResourceManager.GetObject("house_search_32_hot", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		internal static string IMAGE_FILE_FILTER {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("IMAGE_FILE_FILTER", resourceCulture)));
			}
		}
		internal static string INCLUDE_CUSTOMER {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("INCLUDE_CUSTOMER", resourceCulture)));
			}
		}
		internal static string INCLUSIVE_PRICES {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("INCLUSIVE_PRICES", resourceCulture)));
			}
		}
		internal static System.Drawing.Bitmap info_16 {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				object obj = ResourceManager.GetObject("info_16", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		internal static System.Drawing.Bitmap info_24_hot {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				object obj = ResourceManager.GetObject("info_24_hot", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		internal static string INSTALLATION_TIME_COUNTER1 {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("INSTALLATION_TIME_COUNTER1", resourceCulture)));
			}
		}
		internal static string INSTALLATION_TIME_COUNTER2 {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("INSTALLATION_TIME_COUNTER2", resourceCulture)));
			}
		}
		internal static string INVALID_LOGO_FILE {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("INVALID_LOGO_FILE", resourceCulture)));
			}
		}
		internal static string INVALID_PICTURE_FILE {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("INVALID_PICTURE_FILE", resourceCulture)));
			}
		}
		internal static string INVALID_UNLOCK_CODE_ENTERED {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("INVALID_UNLOCK_CODE_ENTERED", resourceCulture)));
			}
		}
		internal static string INVOICE {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("INVOICE", resourceCulture)));
			}
		}
		internal static System.Drawing.Bitmap invoice_16_hot {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				object obj = ResourceManager.GetObject("invoice_16_hot", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		internal static System.Drawing.Bitmap invoice_24_hot {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				object obj = ResourceManager.GetObject("invoice_24_hot", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		internal static System.Drawing.Bitmap invoice_32_hot {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				object obj = ResourceManager.GetObject("invoice_32_hot", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		internal static System.Drawing.Bitmap invoice_32_hot1 {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				object obj = ResourceManager.GetObject("invoice_32_hot1", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		internal static System.Drawing.Bitmap invoice_48_hot {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				object obj = ResourceManager.GetObject("invoice_48_hot", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		internal static System.Drawing.Bitmap invoice_add_24_hot {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				object obj = ResourceManager.GetObject("invoice_add_24_hot", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		internal static System.Drawing.Bitmap invoice_add_24_hot1 {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				object obj = ResourceManager.GetObject("invoice_add_24_hot1", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		internal static System.Drawing.Bitmap invoice_add_32_hot {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				object obj = ResourceManager.GetObject("invoice_add_32_hot", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		internal static System.Drawing.Bitmap invoice_add_32_hot1 {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				object obj = ResourceManager.GetObject("invoice_add_32_hot1", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		internal static System.Drawing.Bitmap invoice_add_48_hot {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				object obj = ResourceManager.GetObject("invoice_add_48_hot", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		internal static System.Drawing.Bitmap invoice_back_24_hot {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				object obj = ResourceManager.GetObject("invoice_back_24_hot", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		internal static System.Drawing.Bitmap invoice_back_32 {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				object obj = ResourceManager.GetObject("invoice_back_32", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		internal static System.Drawing.Bitmap invoice_back_32_hot {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				object obj = ResourceManager.GetObject("invoice_back_32_hot", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		internal static System.Drawing.Bitmap invoice_back_32_hot1 {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				object obj = ResourceManager.GetObject("invoice_back_32_hot1", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		internal static string INVOICE_BALANCE {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("INVOICE_BALANCE", resourceCulture)));
			}
		}
		internal static System.Drawing.Bitmap invoice_clock_32_hot {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				object obj = ResourceManager.GetObject("invoice_clock_32_hot", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		internal static System.Drawing.Bitmap invoice_config_24_hot {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				object obj = ResourceManager.GetObject("invoice_config_24_hot", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		internal static string INVOICE_CUSTOMER_NAME_COLUMN {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("INVOICE_CUSTOMER_NAME_COLUMN", resourceCulture)));
			}
		}
		internal static string INVOICE_DATE_COLUMN {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("INVOICE_DATE_COLUMN", resourceCulture)));
			}
		}
		internal static string INVOICE_DELETE_CONFIRM {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("INVOICE_DELETE_CONFIRM", resourceCulture)));
			}
		}
		internal static string INVOICE_DETAILS {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("INVOICE_DETAILS", resourceCulture)));
			}
		}
		internal static string INVOICE_FILE_NAME {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("INVOICE_FILE_NAME", resourceCulture)));
			}
		}
		internal static string INVOICE_FILE_NAME_PREFIX {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("INVOICE_FILE_NAME_PREFIX", resourceCulture)));
			}
		}
		internal static string INVOICE_FROM {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("INVOICE_FROM", resourceCulture)));
			}
		}
		internal static string INVOICE_FROM_SUBJECT {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("INVOICE_FROM_SUBJECT", resourceCulture)));
			}
		}
		internal static System.Drawing.Bitmap invoice_next_24_hot {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				object obj = ResourceManager.GetObject("invoice_next_24_hot", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		internal static string INVOICE_NUMBER_COLUMN {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("INVOICE_NUMBER_COLUMN", resourceCulture)));
			}
		}
		internal static string INVOICE_NUMBER_OUT_OF_RANGE {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("INVOICE_NUMBER_OUT_OF_RANGE", resourceCulture)));
			}
		}
		internal static string INVOICE_NUMBER_TITLE {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("INVOICE_NUMBER_TITLE", resourceCulture)));
			}
		}
		internal static System.Drawing.Bitmap invoice_off_24_hot {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				object obj = ResourceManager.GetObject("invoice_off_24_hot", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		internal static string INVOICE_OR_CREDIT_NOTE_EXISTS_ALREADY {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("INVOICE_OR_CREDIT_NOTE_EXISTS_ALREADY", resourceCulture)));
			}
		}
		internal static string INVOICE_PAYMENT_COLUMN {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("INVOICE_PAYMENT_COLUMN", resourceCulture)));
			}
		}
		internal static string INVOICE_PAYMENTS {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("INVOICE_PAYMENTS", resourceCulture)));
			}
		}
		internal static string INVOICE_PAYMENTS_DELETED_WHEN_VOIDED {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("INVOICE_PAYMENTS_DELETED_WHEN_VOIDED", resourceCulture)));
			}
		}
		internal static string INVOICE_REMINDER {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("INVOICE_REMINDER", resourceCulture)));
			}
		}
		internal static System.Drawing.Bitmap invoice_save_16_hot {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				object obj = ResourceManager.GetObject("invoice_save_16_hot", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		internal static System.Drawing.Bitmap invoice_save_24_hot {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				object obj = ResourceManager.GetObject("invoice_save_24_hot", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		internal static System.Drawing.Bitmap invoice_save_32_hot {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				object obj = ResourceManager.GetObject("invoice_save_32_hot", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		internal static System.Drawing.Bitmap invoice_star_24_hot {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				object obj = ResourceManager.GetObject("invoice_star_24_hot", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		internal static string INVOICE_TASKS {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("INVOICE_TASKS", resourceCulture)));
			}
		}
		internal static string INVOICE_TITLE {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("INVOICE_TITLE", resourceCulture)));
			}
		}
		internal static string INVOICE_TO {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("INVOICE_TO", resourceCulture)));
			}
		}
		internal static string INVOICE_TO_ADDRESS {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("INVOICE_TO_ADDRESS", resourceCulture)));
			}
		}
		internal static string INVOICE_TOTAL {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("INVOICE_TOTAL", resourceCulture)));
			}
		}
		internal static string INVOICE_TOTAL_COLUMN {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("INVOICE_TOTAL_COLUMN", resourceCulture)));
			}
		}
		internal static string INVOICE_TYPE {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("INVOICE_TYPE", resourceCulture)));
			}
		}
		internal static System.Drawing.Bitmap invoice_up_24_hot {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				object obj = ResourceManager.GetObject("invoice_up_24_hot", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		internal static System.Drawing.Bitmap invoice_zoom_24_hot {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				object obj = ResourceManager.GetObject("invoice_zoom_24_hot", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		internal static string ITEM_CODE {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("ITEM_CODE", resourceCulture)));
			}
		}
		internal static string ITEM_CODE_ADD_NEW {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("ITEM_CODE_ADD_NEW", resourceCulture)));
			}
		}
		internal static string ITEM_CODE_ALREADY_DEFINED {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("ITEM_CODE_ALREADY_DEFINED", resourceCulture)));
			}
		}
		internal static string ITEM_CODE_CONFIRM_DELETE_ENTRY {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("ITEM_CODE_CONFIRM_DELETE_ENTRY", resourceCulture)));
			}
		}
		internal static string ITEM_CODE_DELETE_ENTRY {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("ITEM_CODE_DELETE_ENTRY", resourceCulture)));
			}
		}
		internal static string ITEM_CODE_TITLE_NOT_SPECIFIED {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("ITEM_CODE_TITLE_NOT_SPECIFIED", resourceCulture)));
			}
		}
		internal static string ITEM_KIND_COLUMN {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("ITEM_KIND_COLUMN", resourceCulture)));
			}
		}
		internal static string JANUARY {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("JANUARY", resourceCulture)));
			}
		}
		internal static string JULY {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("JULY", resourceCulture)));
			}
		}
		internal static string JUNE {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("JUNE", resourceCulture)));
			}
		}
		internal static string LIST_CONTAINS_VALUE_ALREADY {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("LIST_CONTAINS_VALUE_ALREADY", resourceCulture)));
			}
		}
		internal static string LIST_OF_CUSTOMERS {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("LIST_OF_CUSTOMERS", resourceCulture)));
			}
		}
		internal static string LIST_OF_INVOICES {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((string)(ResourceManager.GetObject("LIST_OF_INVOICES", resourceCulture)));
			}
		}
    }
}
