using System;
using System.Data;
using System.Globalization;

namespace ElneZo
{
    /// <summary>
    /// Reads a typed value from a column of a table row; a NULL gives the default.
    /// </summary>
    public static class DataGetterSetters
    {
        static T Get<T>(string Column, DataRow Row, T Default)
        {
            object Value = Row[Column];
            return (Value is DBNull) ? Default : (T)Convert.ChangeType(Value, typeof(T), CultureInfo.InvariantCulture);
        }

        public static string GetString(string Column, DataRow Row, string Default = "") { return Get(Column, Row, Default); }

        public static int GetInt32(string Column, DataRow Row, int Default = 0) { return Get(Column, Row, Default); }

        public static bool GetBool(string Column, DataRow Row, bool Default = false) { return Get(Column, Row, Default); }

        public static decimal GetDecimal(string Column, DataRow Row, decimal Default = 0) { return Get(Column, Row, Default); }

        public static DateTime GetDateTime(string Column, DataRow Row) { return Get(Column, Row, DateTime.MinValue); }
    }
}
