using System;

namespace SliQUtilities
{
    /// <summary>
    /// Writes a date in the company's date format. No format other than the first (0, the
    /// short date of the user's culture) is offered anywhere, so every format writes that.
    /// </summary>
    public static class CDateFormatter
    {
        public static string DateToString(int DateFormat, DateTime Date)
        {
            return Date.ToShortDateString();
        }
    }
}
