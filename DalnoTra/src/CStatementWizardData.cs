/*
 * Holds the choices a statement wizard starts with and the user can change: the statement date,
 * whether to show open items, and the statement period.
 */
using System;

namespace DalnoTra
{
    public class CStatementWizardData
    {
        private DateTime statementDate;
        private bool openItems;
        private DateTime startDate;
        private DateTime endDate;

        /// <summary>
        /// Defaults are statement date today, open items on, and a period from the helper's first
        /// date in last month up to today.
        /// </summary>
        public CStatementWizardData()
        {
            // Called when a statement wizard is to be displayed
            // First set up the defaults
            statementDate = DateTime.Today;
            openItems = true;
            startDate = SliQUtilities.DateManipulation.FirstDateInLastMonth();
            endDate = DateTime.Today;
        }

        public DateTime StatementDate { get { return statementDate; } set { statementDate = value; } }
        public bool OpenItems { get { return openItems; } set { openItems = value; } }
        public DateTime StartDate { get { return startDate; } set { startDate = value; } }
        public DateTime EndDate { get { return endDate; } set { endDate = value; } }
    }
}
