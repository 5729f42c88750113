namespace TalsaRia
{
    /// <summary>
    /// The template file extensions, one per document type (without the dot), and the modifier
    /// added to the name of a form with a remittance slip. The texts are resources.
    /// </summary>
    public static class CFormTemplateNames
    {
        public static string INVOICE_EXTENSION { get { return Properties.Resources.INVOICE_EXTENSION; } }
        public static string INVOICE_REM_EXTENSION { get { return Properties.Resources.INVOICE_REM_EXTENSION; } }
        public static string QUOTE_EXTENSION { get { return Properties.Resources.QUOTE_EXTENSION; } }
        public static string CREDIT_NOTE_EXTENSION { get { return Properties.Resources.CREDIT_NOTE_EXTENSION; } }
        public static string DELIVERY_NOTE_EXTENSION { get { return Properties.Resources.DELIVERY_NOTE_EXTENSION; } }
        public static string STATEMENT_EXTENSION { get { return Properties.Resources.STATEMENT_EXTENSION; } }
        public static string STATEMENT_REM_EXTENSION { get { return Properties.Resources.STATEMENT_REM_EXTENSION; } }
        public static string REMITTANCE_FORM_NAME_MODIFIER { get { return Properties.Resources.REMITTANCE_FORM_NAME_MODIFIER; } }
    }
}
