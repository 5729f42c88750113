/*
 * Builds a list of form template file paths from a standard folder and a custom folder, and sorts
 * them into document types by file extension, using the extension constants in CFormTemplateNames.
 * ReloadTemplateFiles clears the list and scans both folders. CategorisedFiles splits the stored
 * paths into invoice, credit note, delivery note, quote and statement groups, with the remittance
 * variants joining invoices and statements. EnoughTemplatesToExecute asks for at least one file in
 * each of those five groups. Static helpers test or swap a file's extension and find the stored
 * template that matches another file's name under a given type's extension.
 */
using System;
using System.Collections.Generic;
using System.IO;
using PelviMexUtilities;

namespace TalsaRia
{
    /*
     * We compile a list of templates in the folders.  It has a list of templates for particular document
     * types.
     * 
     * Numerous Invoice files
     * Numerous Quote files
     * Numerous Credit Note files
     * Numerous Delivery Note files
     * Numerous Statement files
     */
    public class CTemplateFiles
    {
        /// <summary>
        /// Stored paths are trimmed and lowercased, so every comparison against them lowercases the
        /// other side. They are held per folder, then per extension group, then in the order
        /// returned by CFilesInCreationDateOrder. Nothing removes duplicates, so giving the same
        /// directory for both folders lists each file twice.
        /// </summary>
        private List<String> CTemplates = new List<String>();

        public CTemplateFiles(String Folder, String CustomFolder)
        {
            // Filling the list here means Templates and NumSets are usable as soon as the object
            // exists.
            ReloadTemplateFiles(Folder, CustomFolder);
        }

        /// <summary>
        /// Returns the internal list itself, so a caller's reference is emptied and refilled by a
        /// later ReloadTemplateFiles.
        /// </summary>
        public List<String> Templates
        {
            get { return CTemplates; }
        }

        /// <summary>
        /// Counts individual files across all types: for example, three invoice files and two quote
        /// files give 5.
        /// </summary>
        public int NumSets
        {
            get { return CTemplates.Count; }
        }

        /// <summary>
        /// All five out lists are always new and never null, even when no templates are stored.
        /// Each path goes to at most one list, chosen by the first test that matches in the chain
        /// below. A path whose extension matches none of the tests is dropped.
        /// </summary>
        public void CategorisedFiles(out List<string> InvoiceTemplates, 
            out List<string> CreditNoteTemplates, out List<string> DeliveryNoteTemplates, out List<string> QuoteTemplates,
            out List<string> StatementTemplates)
        {
            InvoiceTemplates = new List<String>();
            CreditNoteTemplates = new List<String>();
            QuoteTemplates = new List<String>();
            DeliveryNoteTemplates = new List<String>();
            StatementTemplates = new List<String>();

            foreach (String FT in CTemplates)
            {
                if (IsInvoiceFile(FT))
                {
                    InvoiceTemplates.Add(FT);
                }
                else if (IsInvoiceRemFile(FT))
                {
                    InvoiceTemplates.Add(FT);
                }
                else if (IsQuoteFile(FT))
                {
                    QuoteTemplates.Add(FT);
                }
                else if (IsCreditNoteFile(FT))
                {
                    CreditNoteTemplates.Add(FT);
                }
                else if (IsDeliveryNoteFile(FT))
                {
                    DeliveryNoteTemplates.Add(FT);
                }
                else if (IsStatementFile(FT))
                {
                    StatementTemplates.Add(FT);
                }
                else if (IsStatementRemFile(FT))
                {
                    StatementTemplates.Add(FT);
                }
            }
        }

        public bool EnoughTemplatesToExecute
        {
            get 
            {
                List<String> Invoices, CreditNotes, Quotes, DeliveryNotes, Statements;

                // The arguments are passed in the callee's parameter order (credit notes, delivery
                // notes, quotes), not in the order the locals are declared.
                CategorisedFiles(out Invoices, out CreditNotes, out DeliveryNotes, out Quotes, out Statements);

                // The result is true only when all five groups are non-empty. A lone remittance
                // invoice file is enough to fill the invoice group.
                if (Invoices != null && Invoices.Count > 0)
                {
                    if (CreditNotes != null && CreditNotes.Count > 0)
                    {
                        if (Quotes != null && Quotes.Count > 0)
                        {
                            if (DeliveryNotes != null && DeliveryNotes.Count > 0)
                            {
                                if (Statements != null && Statements.Count > 0)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Swaps ToFile's extension for the plain or remittance invoice extension, lowercases the
        /// result, and compares it with each entry lowercased. It returns the first entry that
        /// matches, in that entry's own casing, or "" if none matches. Whole paths are compared, so
        /// ToFile must carry the same folder as the stored template.
        /// </summary>
        public static String MatchingInvoiceFile( String ToFile, bool RemittanceOnInvoice, 
            List<String> InvoiceFiles )
        {
            String FileName = "";

            if (RemittanceOnInvoice)
                FileName = Path.ChangeExtension(ToFile, CFormTemplateNames.INVOICE_REM_EXTENSION).ToLower();
            else
                FileName = Path.ChangeExtension(ToFile, CFormTemplateNames.INVOICE_EXTENSION).ToLower();

            foreach (String Invoice in InvoiceFiles)
            {
                if (FileName.Equals(Invoice.ToLower()))
                    return Invoice; 
            }

            return "";
        }

        /// <summary>
        /// Same full-path, case-insensitive lookup as MatchingInvoiceFile, using the quote
        /// extension; returns "" when nothing matches.
        /// </summary>
        public static String MatchingQuoteFile(String ToFile, List<String> QuoteFiles)
        {
            String FileName = "";

            FileName = Path.ChangeExtension(ToFile, CFormTemplateNames.QUOTE_EXTENSION).ToLower();

            foreach (String Quote in QuoteFiles)
            {
                if (FileName.Equals(Quote.ToLower()))
                    return Quote;
            }

            return "";
        }

        /// <summary>
        /// Same lookup using the credit note extension; returns "" when nothing matches.
        /// </summary>
        public static String MatchingCreditNoteFile(String ToFile, List<String> CreditNoteFiles)
        {
            String FileName = "";

            FileName = Path.ChangeExtension(ToFile, CFormTemplateNames.CREDIT_NOTE_EXTENSION).ToLower();

            foreach (String CreditNote in CreditNoteFiles)
            {
                if (FileName.Equals(CreditNote.ToLower()))
                    return CreditNote;
            }

            return "";
        }

        /// <summary>
        /// Picks the remittance or plain statement extension, then performs the same first-match
        /// lookup; returns "" when nothing matches.
        /// </summary>
        public static String MatchingStatementFile(String ToFile, bool RemittanceOnStatement, 
            List<String> StatementFiles)
        {
            String FileName = "";

            if (RemittanceOnStatement)
                FileName = Path.ChangeExtension(ToFile, CFormTemplateNames.STATEMENT_REM_EXTENSION).ToLower();
            else
                FileName = Path.ChangeExtension(ToFile, CFormTemplateNames.STATEMENT_EXTENSION).ToLower();

            foreach (String Statement in StatementFiles)
            {
                if (FileName.Equals(Statement.ToLower()))
                    return Statement;
            }

            return "";
        }

        /// <summary>
        /// Path.GetExtension keeps the dot, but the extension constants are joined after "*." in
        /// ListFilesFrom, so they are written without one. This removes a single leading dot only:
        /// "" comes back unchanged and "..x" becomes ".x".
        /// </summary>
        public static String StripLeadingDot(String Str)
        {
            if (Str.Length > 0)
            {
                if (Str[0] == '.')
                    return Str.Substring(1);    // Remove the '.'
            }

            return Str;
        }

        public static bool ExtensionMatches(String FileName, String Extension)
        {
            // For example, "Report.ABC " is trimmed, its extension ".ABC" is lowercased to ".abc",
            // and the dot is stripped to leave "abc". Extension itself is only lowercased, never
            // trimmed or stripped, so an argument passed with a leading dot never matches.
            String TestExtension = StripLeadingDot(Path.GetExtension(FileName.Trim()).ToLower());
            String WantExtension = Extension.ToLower();

            if (TestExtension.Equals(WantExtension))
                return true;

            return false;
        }

        public static bool IsInvoiceFile(String FileName)
        {
            return ExtensionMatches(FileName, CFormTemplateNames.INVOICE_EXTENSION);
        }

        public static bool IsInvoiceRemFile(String FileName)
        {
            return ExtensionMatches(FileName, CFormTemplateNames.INVOICE_REM_EXTENSION);
        }

        public static bool IsQuoteFile(String FileName)
        {
            return ExtensionMatches(FileName, CFormTemplateNames.QUOTE_EXTENSION);
        }

        public static bool IsCreditNoteFile(String FileName)
        {
            return ExtensionMatches(FileName, CFormTemplateNames.CREDIT_NOTE_EXTENSION);
        }

        public static bool IsDeliveryNoteFile(String FileName)
        {
            return ExtensionMatches(FileName, CFormTemplateNames.DELIVERY_NOTE_EXTENSION);
        }

        public static bool IsStatementFile(String FileName)
        {
            return ExtensionMatches(FileName, CFormTemplateNames.STATEMENT_EXTENSION);
        }

        public static bool IsStatementRemFile(String FileName)
        {
            return ExtensionMatches(FileName, CFormTemplateNames.STATEMENT_REM_EXTENSION);
        }

        /// <summary>
        /// The name-building helpers below keep the input's casing and only replace the extension;
        /// Path.ChangeExtension adds the dot itself.
        /// </summary>
        public static String CreditNoteFileName(String FileName)
        {
            return Path.ChangeExtension(FileName, CFormTemplateNames.CREDIT_NOTE_EXTENSION);
        }

        /// <summary>
        /// True for either remittance extension, invoice or statement.
        /// </summary>
        public static bool HasRemittance(String FileName)
        {
            return (IsStatementRemFile(FileName) || IsInvoiceRemFile(FileName));
        }

        public static String InvoiceFileName(String FileName)
        {
            return Path.ChangeExtension(FileName, CFormTemplateNames.INVOICE_EXTENSION);
        }

        public static String InvoiceRemFileName(String FileName)
        {
            return Path.ChangeExtension(FileName, CFormTemplateNames.INVOICE_REM_EXTENSION);
        }

        public static String QuoteFileName(String FileName)
        {
            return Path.ChangeExtension(FileName, CFormTemplateNames.QUOTE_EXTENSION);
        }

        public static String DeliveryNoteFileName(String FileName)
        {
            return Path.ChangeExtension(FileName, CFormTemplateNames.DELIVERY_NOTE_EXTENSION);
        }

        public static String StatementFileName(String FileName)
        {
            return Path.ChangeExtension(FileName, CFormTemplateNames.STATEMENT_EXTENSION);
        }

        public static String StatementRemFileName(String FileName)
        {
            return Path.ChangeExtension(FileName, CFormTemplateNames.STATEMENT_REM_EXTENSION);
        }

        /// <summary>
        /// Queries the folder once per extension, seven times in all, using "*.ext" patterns. Any
        /// null result is skipped. Each group is appended in its SortedList key order, which is by
        /// DateTime, and the order of these seven blocks sets the group order within the folder.
        /// </summary>
        private void ListFilesFrom(String BaseFolder)
        {
            SortedList<DateTime, CFileInfo> InvoiceFiles = CFilesInCreationDateOrder.GetFilesInDirectory(
                BaseFolder, "*." + CFormTemplateNames.INVOICE_EXTENSION);
            SortedList<DateTime, CFileInfo> InvoiceRemFiles = CFilesInCreationDateOrder.GetFilesInDirectory(
                BaseFolder, "*." + CFormTemplateNames.INVOICE_REM_EXTENSION);
            SortedList<DateTime, CFileInfo> QuoteFiles = CFilesInCreationDateOrder.GetFilesInDirectory(
                BaseFolder, "*." + CFormTemplateNames.QUOTE_EXTENSION);
            SortedList<DateTime, CFileInfo> CreditNoteFiles = CFilesInCreationDateOrder.GetFilesInDirectory(
                BaseFolder, "*." + CFormTemplateNames.CREDIT_NOTE_EXTENSION);
            SortedList<DateTime, CFileInfo> DeliveryNoteFiles = CFilesInCreationDateOrder.GetFilesInDirectory(
                BaseFolder, "*." + CFormTemplateNames.DELIVERY_NOTE_EXTENSION);
            SortedList<DateTime, CFileInfo> StatementFiles = CFilesInCreationDateOrder.GetFilesInDirectory(
                BaseFolder, "*." + CFormTemplateNames.STATEMENT_EXTENSION);
            SortedList<DateTime, CFileInfo> StatementRemFiles = CFilesInCreationDateOrder.GetFilesInDirectory(
                BaseFolder, "*." + CFormTemplateNames.STATEMENT_REM_EXTENSION);

            if (InvoiceFiles != null)
            {
                foreach (CFileInfo Fl in InvoiceFiles.Values)
                {
                    CTemplates.Add(Fl.PathName.Trim().ToLower());
                }
            }

            if (InvoiceRemFiles != null)
            {
                foreach (CFileInfo Fl in InvoiceRemFiles.Values)
                {
                    CTemplates.Add(Fl.PathName.Trim().ToLower());
                }
            }

            if (QuoteFiles != null)
            {
                foreach (CFileInfo Fl in QuoteFiles.Values)
                {
                    CTemplates.Add(Fl.PathName.Trim().ToLower());
                }
            }

            if (CreditNoteFiles != null)
            {
                foreach (CFileInfo Fl in CreditNoteFiles.Values)
                {
                    CTemplates.Add(Fl.PathName.Trim().ToLower());
                }
            }

            if (DeliveryNoteFiles != null)
            {
                foreach (CFileInfo Fl in DeliveryNoteFiles.Values)
                {
                    CTemplates.Add(Fl.PathName.Trim().ToLower());
                }
            }

            if (StatementFiles != null)
            {
                foreach (CFileInfo Fl in StatementFiles.Values)
                {
                    CTemplates.Add(Fl.PathName.Trim().ToLower());
                }
            }

            if (StatementRemFiles != null)
            {
                foreach (CFileInfo Fl in StatementRemFiles.Values)
                {
                    CTemplates.Add(Fl.PathName.Trim().ToLower());
                }
            }
        }

        /// <summary>
        /// Clearing first keeps repeated reloads from piling up entries. Files from Folder always
        /// come before those from CustomFolder.
        /// </summary>
        public void ReloadTemplateFiles(String Folder, String CustomFolder)
        {
            CTemplates.Clear();

            ListFilesFrom(Folder);
            ListFilesFrom(CustomFolder);
        }

        public static String FormName(String FileName)
        {
            return Path.GetFileNameWithoutExtension(FileName);
        }

        /// <summary>
        /// Adds the remittance modifier only when the extension is one of the two remittance types;
        /// any other name is returned bare.
        /// </summary>
        public static String FormNameWithRemittanceIfNeeded(String FileName)
        {
            String aFormName = FormName(FileName);

            if (HasRemittance(FileName))
            {
                aFormName = aFormName + CFormTemplateNames.REMITTANCE_FORM_NAME_MODIFIER;
            }
            return aFormName;
        }

        /// <summary>
        /// Collects the form name (the file name without its extension) of every stored template
        /// that shares TemplateFileNameOfType's extension. It skips the one whose full path equals
        /// ExcludeFile. For example, with stored "c:\t\a.abc", "c:\t\b.abc" and "c:\t\c.xyz",
        /// passing "x.ABC" and "C:\T\A.ABC" gives ["b"]. A name found in both folders appears
        /// twice.
        /// </summary>
        public List<String> TemplateFormNames(String TemplateFileNameOfType, String ExcludeFile )
        {
            List<String> Templates = new List<String>();

            // Both this and the test on each template keep the dot, so the two forms match without
            // stripping. Remittance and plain variants have different extensions and are never
            // mixed.
            String ExtensionOfIntrest = Path.GetExtension(TemplateFileNameOfType).Trim().ToLower();
            // ExcludeFile is lowercased but not trimmed, so it only matches a stored path when it
            // has no surrounding spaces.
            String ActualExcludeFile = ExcludeFile.ToLower();

            foreach (String Template in CTemplates)
            {
                if (!Template.Equals(ActualExcludeFile))
                {
                    if (Path.GetExtension(Template).Trim().ToLower().Equals(ExtensionOfIntrest))
                    {
                        String ActualName = FormName(Template);
                        // A file named only by its extension, such as ".abc", yields an empty form
                        // name and is left out.
                        if (!ActualName.Equals(""))
                            Templates.Add(ActualName);
                    }
                }
            }

            return Templates;
        }
    }
}
