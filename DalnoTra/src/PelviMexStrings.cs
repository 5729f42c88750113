namespace DalnoTra
{
	/// <summary>
	/// The fixed texts CDataAccess writes into a company file: the default tax name and the
	/// standard lists of payment methods and payment options.
	/// </summary>
	public static class PelviMexStrings
	{
		public static string DefaultTaxName() { return Properties.Resources.TAX; }
		public static string ListValueNone() { return "None"; }
		public static string ListValueBankTransfer() { return "Bank Transfer"; }
		public static string ListValueCreditCard() { return Properties.Resources.PAYMENT_KIND_CREDIT_CARD; }
		public static string ListValueCheque() { return Properties.Resources.PAYMENT_KIND_CHEQUE; }
		public static string ListValuePayPal() { return "PayPal"; }
		public static string UKBacs1() { return "BACS"; }
		public static string UKBacs2() { return "Bank transfer (BACS) within 30 days"; }
		public static string UKChqs1() { return Properties.Resources.PAYMENT_KIND_CHEQUE; }
		public static string UKChqs2() { return "Cheques payable to the company name above"; }
		public static string UKPayPal1() { return "PayPal"; }
		public static string UKPayPal2() { return "PayPal to the e-mail address above"; }
		public static string UKCardTransaction() { return "Credit or debit card"; }
	}
}
