using System.Collections.Generic;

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
            set { m_Logo = value; }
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
        }
    }
}
