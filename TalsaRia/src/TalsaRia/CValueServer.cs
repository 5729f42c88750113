using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace TalsaRia
{
    /// <summary>
    /// The source a template reads its values from while it is shown or printed: the names of
    /// the values it offers, the options to print with, the logo, and the page being printed. An
    /// invoice or a statement supplies its own values in a derived class.
    /// </summary>
    public abstract class CValueServer
    {
        private CTemplateOptions m_StandardOptions;
        private object m_Logo;
        private bool m_IsStandardTemplate;
        private int m_ThisPageNumber = 1;
        private int m_TotalPageCount = 1;
        private bool m_ThereAreMorePages = false;
        // Per page number, per list: the row the page starts at (page 1 starts at row 0), so that
        // setting the page number, as the painters' counting pass does, picks that page's rows.
        private Dictionary<int, Dictionary<string, int>> m_PageStart = new Dictionary<int, Dictionary<string, int>>();
        private Image m_LogoImage;

        /// <summary>
        /// IsStandardTemplate tells whether the form is one of the templates that ship with the
        /// program rather than one the user made.
        /// </summary>
        protected CValueServer(CTemplateOptions StandardOptions, object Logo, bool IsStandardTemplate)
        {
            m_StandardOptions = StandardOptions;
            m_Logo = Logo;
            m_IsStandardTemplate = IsStandardTemplate;
        }

        /// <summary>
        /// The names a text value, a value condition or a column list can ask for.
        /// </summary>
        public abstract List<string> TextValueNames();

        /// <summary>
        /// The text of a named value; "" when the server has no value of that name. Lines are
        /// separated by new lines, and the columns of a column list by tabs.
        /// </summary>
        public abstract string TextValue(string Name);

        /// <summary>
        /// The rows of a named list (the items of an invoice, the lines of a statement): each row
        /// holds the text of each column under the column's standard name.
        /// </summary>
        public virtual List<Dictionary<string, string>> Rows(string ValueName)
        {
            return new List<Dictionary<string, string>>();
        }

        /// <summary>
        /// True when the document is paid in full (the paid condition).
        /// </summary>
        public virtual bool IsPaid()
        {
            return false;
        }

        /// <summary>
        /// A named image: the logo, read from its file when it is given by name; null for none.
        /// </summary>
        public virtual Image ImageValue(string Name)
        {
            if (m_Logo is Image)
            {
                return (Image)m_Logo;
            }
            if (m_LogoImage == null && m_Logo is string && File.Exists((string)m_Logo))
            {
                m_LogoImage = Image.FromFile((string)m_Logo);
            }
            return m_LogoImage;
        }

        /// <summary>
        /// The row of the named list the page being drawn starts at.
        /// </summary>
        public int FirstRow(string ValueName)
        {
            int Row;
            Dictionary<string, int> Start;
            return m_PageStart.TryGetValue(m_ThisPageNumber, out Start) && Start.TryGetValue(ValueName, out Row) ? Row : 0;
        }

        /// <summary>
        /// Records the row after the last one drawn on this page; the next page starts there.
        /// </summary>
        public void SetNextRow(string ValueName, int Row)
        {
            Dictionary<string, int> Start;
            if (!m_PageStart.TryGetValue(m_ThisPageNumber + 1, out Start))
                m_PageStart[m_ThisPageNumber + 1] = Start = new Dictionary<string, int>();
            Start[ValueName] = Row;
        }

        /// <summary>
        /// The options the document is printed with. The object is shared, so a change made while
        /// printing (such as hiding page numbers while pages are counted) must be undone after.
        /// </summary>
        public CTemplateOptions StandardOptions()
        {
            return m_StandardOptions;
        }

        public bool IsStandardTemplate()
        {
            return m_IsStandardTemplate;
        }

        /// <summary>
        /// The logo image, or its file name, or null for none.
        /// </summary>
        public object Logo
        {
            get { return m_Logo; }
            set { m_Logo = value; m_LogoImage = null; }
        }

        /// <summary>
        /// Set while a page is drawn when more rows are left than fit on it.
        /// </summary>
        public bool ThereAreMorePages
        {
            get { return m_ThereAreMorePages; }
            set { m_ThereAreMorePages = value; }
        }

        public int ThisPageNumber()
        {
            return m_ThisPageNumber;
        }

        public void SetThisPageNumber(int PageNumber)
        {
            m_ThisPageNumber = PageNumber;
        }

        public int TotalPageCount()
        {
            return m_TotalPageCount;
        }

        public void SetTotalPageCount(int Pages)
        {
            m_TotalPageCount = Pages;
        }

        /// <summary>
        /// Starts the document again from its first row on page 1.
        /// </summary>
        public virtual void Initialise()
        {
            m_ThisPageNumber = 1;
            m_ThereAreMorePages = false;
            m_PageStart.Clear();
        }

        /// <summary>
        /// Moves on to the next page; the rows not yet drawn carry over.
        /// </summary>
        public virtual void NewPage()
        {
            m_ThisPageNumber++;
        }

        /// <summary>
        /// Lets go of the logo once the document is done with.
        /// </summary>
        public virtual void TidyUp()
        {
            m_Logo = null;
            m_LogoImage = null;
        }
    }
}
