using System;
using System.Globalization;

namespace SliQUtilities
{
	/// <summary>
	/// Numbers and dates are written to files the British way, whatever the regional settings of
	/// the machine, so that a file reads back the same everywhere.
	/// </summary>
	public class CNumericGlobalization
	{
		static readonly CultureInfo British = CultureInfo.GetCultureInfo("en-GB");

		public static IFormatProvider BritishFormat() { return British; }

		public static IFormatProvider BritishDateTimeFormat() { return British.DateTimeFormat; }

		public static double BritishStringToDouble(string Text) { return double.Parse(Text, NumberStyles.Float, British); }

		public static string DoubleToBritishString(double Value) { return Value.ToString(British); }

		/// <summary>The decimal separator the user types.</summary>
		public static string DecimalSeparator() { return CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator; }

		/// <summary>An amount as lists show it: grouped, with two to five decimal places.</summary>
		public static string CurrencyRepresentation(decimal Amount) { return Amount.ToString("#,##0.00###"); }
	}

	/// <summary>Named only by ProductData's using lines.</summary>
	public static class CPublic
	{
	}
}

namespace PelviMexUtilities
{
	/// <summary>The same class under the other name of the namespace.</summary>
	public class CNumericGlobalization : SliQUtilities.CNumericGlobalization
	{
	}
}
