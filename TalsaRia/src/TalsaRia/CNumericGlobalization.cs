using System.Globalization;

namespace SliQUtilities
{
    /// <summary>
    /// Numbers and dates in files are always written and read in British form (point for the
    /// decimal separator, day before month), whatever the machine's culture; on screen they follow
    /// the machine's culture.
    /// </summary>
    public class CNumericGlobalization
    {
        public static CultureInfo BritishFormat()
        {
            return CultureInfo.GetCultureInfo("en-GB");
        }

        public static DateTimeFormatInfo BritishDateTimeFormat()
        {
            return BritishFormat().DateTimeFormat;
        }

        public static string DoubleToBritishString(double Value)
        {
            return Value.ToString(BritishFormat());
        }

        /// <summary>
        /// Throws FormatException for text that is not a number; callers keep their old value.
        /// </summary>
        public static double BritishStringToDouble(string Value)
        {
            return double.Parse(Value, NumberStyles.Float, BritishFormat());
        }

        public static char DecimalSeparator()
        {
            return CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
        }

        /// <summary>
        /// An amount as shown in lists: two decimals in the machine's culture, no currency symbol.
        /// </summary>
        public static string CurrencyRepresentation(decimal Value)
        {
            return Value.ToString("F2");
        }
    }
}

namespace PelviMexUtilities
{
    /// <summary>
    /// The same helpers under their other name.
    /// </summary>
    public class CNumericGlobalization : SliQUtilities.CNumericGlobalization
    {
    }
}
