namespace DalnoTra
{
    /// <summary>
    /// Amounts as the lists and labels show them. The screens call this formatting by several
    /// names; each hands on to the one the obfuscator moved to j.ao.
    /// </summary>
    public static class Formatting
    {
        public static class AmountFormatter
        {
            public static string FormatAmount(decimal Amount) { return (string)j.ao.kzg(Amount); }
        }

        public static string CurrencyDecimalToString(decimal Amount) { return (string)j.ao.kzg(Amount); }

        public static string ToCurrencyString(this decimal Amount) { return (string)j.ao.kzg(Amount); }
    }
}

namespace SliQUtilities
{
    /// <summary>A price as the product list shows it, with two to five decimal places.</summary>
    public static class CFormatUtils
    {
        public static string FormatCurrency(decimal Amount) { return CNumericGlobalization.CurrencyRepresentation(Amount); }
    }
}
