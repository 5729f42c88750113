using System;

namespace SliQUtilities
{
    /// <summary>
    /// Date helpers for the statement wizard's default range.
    /// </summary>
    public static class DateManipulation
    {
        /// <summary>
        /// The first day of the month before today's, e.g. 1 February for any day in March.
        /// </summary>
        public static DateTime FirstDateInLastMonth()
        {
            DateTime Today = DateTime.Today;
            return new DateTime(Today.Year, Today.Month, 1).AddMonths(-1);
        }
    }
}
