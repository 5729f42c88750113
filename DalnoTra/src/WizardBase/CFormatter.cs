/*
 * Turns numbers into display strings and rounds them to a decimal precision held in static state.
 * SetTrailingZero2nd keeps that precision as both a digit count and a matching composite format.
 * FormatDecimal, FormatDouble3, FormatDouble5 and RoundUp(decimal) read those fields, and the
 * static constructor starts them at 2 digits with ToEven rounding. The trimming formatters print a
 * fixed number of digits, find the decimal separator, then walk back over trailing zeros down to a
 * floor of kept digits. The object-typed helpers near the end cast their arguments back to string
 * and call the framework directly.
 */
namespace WizardBase
{
    using System;
    using System.Runtime.CompilerServices;

    internal partial class CFormatter
    {
        /// <summary>
        /// Composite format for FormatDecimal and FormatDouble5. It is held as object, cast to
        /// string where used, and kept in step with _intDecimals by SetTrailingZero2nd.
        /// </summary>
        private static object _stringFormat;
        private static int _intDecimals;
        /// <summary>
        /// Captured once at type initialization. FormatDouble3, FormatDouble4 and FormatDouble5
        /// search for this cached character, while the Trimmed methods call DecimalSeparator()
        /// again on each call.
        /// </summary>
        private static char _decimalSeparator;
        /// <summary>
        /// Read only by RoundUp(decimal) and switched by the two SetRoundingStrategy methods.
        /// </summary>
        private static MidpointRounding _roundingStrategy;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetDecimals()
        {
            return _intDecimals;
        }

        //多少位數後面不需要有多餘的0, n:digits of decimals
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetTrailingZero2nd(int n)
        {
            // An n below 0 or above 5 is ignored silently and both fields stay unchanged; for n =
            // 3 the format becomes {0:N3} and the count becomes 3.
            if (n >= 0 && n < 6)
            {
                _intDecimals = n;
                _stringFormat = Concat("{0:N", n.ToString(), "}");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FormatInteger(int x)
        {
            // The n specifier adds group separators and uses the culture's default count of
            // decimals.
            return x.ToString("n");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FormatDouble(double x)
        {
            return x.ToString("f2");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FormatDecimalFixed(decimal x)
        {
            return x.ToString("f2");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FormatDecimal(decimal x)
        {
            return (string)FormatValue(_stringFormat, x);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FormatDoubleTrimmed(double x)
        {
            // Defaults keep at least 2 and at most 5 decimals, so 1.5 gives "1.50" and 1.23456
            // stays "1.23456".
            return (string)FormatDoubleTrimmedBoxed(x, 2, 5);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FormatDoubleTrimmed(double x, int minDecimals, int maxDecimals)
        {
            string s = "";
            // Negative digit counts give an empty string rather than an exception.
            if (minDecimals < 0 || maxDecimals < 0)
                return s;

            s = x.ToString((string)Concat("f", maxDecimals.ToString()));
            int j = s.IndexOf(DecimalSeparator());
            if (j == -1)
                return s;

            // Walk back from the last character while it is '0' and more than minDecimals digits
            // remain; for 1.5 with min 2 and max 5, "1.50000" stops at index 3 and yields "1.50".
            // If minDecimals exceeds maxDecimals the loop never moves and the full string is
            // returned.
            int i = s.Length - 1;
            while (s[i] == '0' && i > j + minDecimals)
                i--;
            // With minDecimals 0 a bare separator is dropped as well, so 2.0 prints as "2.00000",
            // trims to "2." and returns "2".
            if (i >= 1 && minDecimals == 0 && s[i] == DecimalSeparator())
                i--;
            return s.Substring(0, i + 1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FormatDecimalTrimmed(decimal x)
        {
            return (string)FormatDecimalTrimmedBoxed(x, 2, 5);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FormatDecimalTrimmed(decimal x, int minDecimals, int maxDecimals)
        {
            string s = "";
            if (minDecimals < 0 || maxDecimals < 0)
                return s;

            // Same steps as the double overload; 0.125m with min 2 and max 5 prints "0.12500",
            // trims back to the '5' and returns "0.125".
            s = x.ToString((string)Concat("f", maxDecimals.ToString()));
            int j = s.IndexOf(DecimalSeparator());
            if (j == -1)
                return s;

            int i = s.Length - 1;
            while (s[i] == '0' && i > j + minDecimals)
                i--;
            if (i >= 1 && minDecimals == 0 && s[i] == DecimalSeparator())
                i--;
            return s.Substring(0, i + 1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FormatDouble3(decimal x)
        {
            // With zero configured decimals FormatDouble4 handles the value, so every trailing
            // zero and the separator go.
            if (_intDecimals == 0)
                return (string)FormatDouble4Boxed(x);

            // N5 adds group separators, so the decimal separator is searched from the end, after
            // them.
            string s = (string)FormatValue("{0:N5}", x);
            int j = s.LastIndexOf(_decimalSeparator);
            if (j == -1)
                return s;

            int i = s.Length - 1;
            // Keeps at least _intDecimals digits, which is at least 1 here, so the separator can
            // never end the string and needs no removal step. With 2 decimals and '.' as
            // separator, 1234.5m gives "1,234.50000" and then "1,234.50".
            while (s[i] == '0' && i > j + _intDecimals)
                i--;
            return s.Substring(0, i + 1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FormatDouble4(decimal x)
        {
            string s = (string)FormatValue("{0:N5}", x);
            int j = s.LastIndexOf(_decimalSeparator);
            if (j == -1)
                return s;

            int i = s.Length - 1;
            // Trims every trailing zero, so "3.10000" becomes "3.1" and "7.00000" becomes "7."
            // before the separator is dropped.
            while (s[i] == '0' && i > j)
                i--;
            if (i >= 1 && s[i] == _decimalSeparator)
                i--;
            return s.Substring(0, i + 1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FormatDouble5(decimal x)
        {
            // When the precision is 0 the N0 output has no decimal part, j is -1 and the string
            // comes back unchanged.
            string s = (string)FormatValue(_stringFormat, x);
            int j = s.LastIndexOf(_decimalSeparator);
            if (j == -1)
                return s;

            int i = s.Length - 1;
            while (s[i] == '0' && i > j)
                i--;
            if (i >= 1 && s[i] == _decimalSeparator)
                i--;
            return s.Substring(0, i + 1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FormatDoubleF1(double x)
        {
            return x.ToString("f1");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FormatDoubleF2(double x)
        {
            return x.ToString("f2");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FormatDecimalF2(decimal x)
        {
            return x.ToString("f2");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetRoundingStrategy()
        {
            // Affects only RoundUp(decimal); RoundUp(double) uses its own fixed mode.
            _roundingStrategy = MidpointRounding.AwayFromZero;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetRoundingStrategy2()
        {
            _roundingStrategy = MidpointRounding.ToEven;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double RoundUp(double d)
        {
            // Rounds to a fixed 2 digits away from zero, ignoring both _intDecimals and
            // _roundingStrategy.
            try
            {
                return RoundDouble(d, 2, MidpointRounding.AwayFromZero);    // 四捨五入
            }
            catch (Exception)
            {
            }

            // Any exception from rounding returns the input unrounded.
            return d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal RoundUp(decimal d)
        {
            try
            {
                // With 2 decimals, 2.345m gives 2.34 under ToEven and 2.35 under AwayFromZero.
                return RoundDecimal(d, _intDecimals, _roundingStrategy);
            }
            catch (Exception)
            {
            }

            return d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CFormatter()
        {
            // InitializeRuntime runs before lam, whose body is empty.
            InitializeRuntime();
            lam(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static CFormatter()
        {
            // InitializeRuntime runs before any default is assigned. The defaults agree with each
            // other: {0:N2} matches a count of 2.
            InitializeRuntime();
            _stringFormat = "{0:N2}";
            _intDecimals = 2;
            _decimalSeparator = DecimalSeparator();
            _roundingStrategy = MidpointRounding.ToEven;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Concat(object a, object b, object c)
        {
            // Each part is cast to string, so a non-string argument throws InvalidCastException,
            // while string.Concat treats a null part as empty.
            return string.Concat((string)a, (string)b, (string)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatValue(object format, object value)
        {
            // string.Format throws FormatException for a malformed format. The formats passed in
            // this file run from {0:N0} to {0:N5}.
            return string.Format((string)format, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatDoubleTrimmedBoxed(double x, int minDecimals, int maxDecimals)
        {
            return FormatDoubleTrimmed(x, minDecimals, maxDecimals);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Concat(object a, object b)
        {
            return string.Concat((string)a, (string)b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static char DecimalSeparator()
        {
            return SliQUtilities.CNumericGlobalization.DecimalSeparator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfChar(object s, char c)
        {
            // These wrappers cast to string first, so a non-string argument throws
            // InvalidCastException and a null one throws NullReferenceException.
            return ((string)s).IndexOf(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int LengthOf(object s)
        {
            return ((string)s).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static char CharAt(object s, int index)
        {
            return ((string)s)[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubstringOf(object s, int start, int length)
        {
            return ((string)s).Substring(start, length);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatDecimalTrimmedBoxed(decimal x, int minDecimals, int maxDecimals)
        {
            return FormatDecimalTrimmed(x, minDecimals, maxDecimals);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatDouble4Boxed(decimal x)
        {
            return FormatDouble4(x);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int LastIndexOfChar(object s, char c)
        {
            return ((string)s).LastIndexOf(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double RoundDouble(double d, int decimals, MidpointRounding mode)
        {
            // Math.Round throws ArgumentOutOfRangeException when decimals is outside 0 to 15, and
            // the RoundUp caller catches that.
            return Math.Round(d, decimals, mode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal RoundDecimal(decimal d, int decimals, MidpointRounding mode)
        {
            // For decimal the valid range of decimals is 0 to 28; RoundUp(decimal) passes
            // _intDecimals, which SetTrailingZero2nd limits to 0 to 5.
            return Math.Round(d, decimals, mode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            u.bt.yvq();
        }

        private static void lam(CFormatter Instance) { }
    }
}
