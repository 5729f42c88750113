using System;

namespace DalnoTra
{
	/// <summary>Money amounts as invoices show and total them: two decimal places.</summary>
	public static class CCurrency
	{
		public static decimal Round(decimal Amount)
		{
			return Math.Round(Amount, 2, MidpointRounding.AwayFromZero);
		}

		/// <summary>A price keeps up to five decimal places but shows at least two.</summary>
		public static string FormatPrice(decimal Price)
		{
			return Price.ToString("0.00###");
		}
	}
}
