/*
 * Holds an amount with and without VAT, plus the VAT itself, as three independent decimals;
 * nothing checks that IncVat equals ExcVat plus Vat.
 */
namespace DalnoTra {
	public class CTotals
	{
		private decimal m_IncVat;
		private decimal m_ExcVat;
		private decimal m_Vat;

		public decimal IncVat {
			get { return m_IncVat; }
			set { m_IncVat = value; }
		}

		public decimal ExcVat {
			get { return m_ExcVat; }
			set { m_ExcVat = value; }
		}

		public decimal Vat {
			get { return m_Vat; }
			set { m_Vat = value; }
		}

		public CTotals(decimal TheIncVat, decimal TheExcVat, decimal TheVat)
		{
			IncVat = TheIncVat;
			ExcVat = TheExcVat;
			Vat = TheVat;
		}
	}
}
