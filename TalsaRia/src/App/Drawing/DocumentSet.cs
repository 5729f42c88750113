/*
 * Collects document-template file paths from two folders and sorts them into document kinds by
 * file extension: forms (invoices and invoice remittances), quotes, credit notes, delivery notes
 * and statements (including statement remittances). The constructor and Initialize both clear the
 * shared path list and refill it by scanning both folders through FileScanner, storing each path
 * trimmed and lowercased. The instance members then read that list. The static helpers test, swap
 * or strip extensions against the constants in DocumentTemplateResources, comparing without regard
 * to case. The Find methods look up a path with a given extension in a list the caller supplies.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace App.Drawing
{
    public sealed class DocumentSet
    {
        /// <summary>
        /// Holds the trimmed, lowercased paths from the last Initialize. It is filled in scan
        /// order: by extension kind, then by each scan's DateTime key. The same path can appear
        /// twice if both folders hold it.
        /// </summary>
        private List<string> FormSetnames = new List<string>();

        public DocumentSet(string form1, string form2)
        {
            // Scanning happens at construction, so a new instance is already filled and needs no
            // separate Initialize call.
            Initialize(form1, form2);
        }

        public List<string> FileNames
        {
            get
            {
                // Returns the internal list itself, not a copy, so a caller that adds or removes
                // entries changes what every other member sees.
                return FormSetnames;
            }
        }

        public int FileCount
        {
            get
            {
                return FormSetnames.Count;
            }
        }

        /// <summary>
        /// Each stored path goes to at most one list, the first whose test matches in the order
        /// written. A path matching none of the seven extensions is left out of every list. Each
        /// call builds five new lists, so the outputs are never null, even when the set is empty.
        /// </summary>
        public void SplitByDocumentType(out List<string> Forms, out List<string> CreditNotes, out List<string> DeliveryNotes, out List<string> QuoteNotes, out List<string> Statements)
        {
            Forms = new List<string>();
            CreditNotes = new List<string>();
            QuoteNotes = new List<string>();
            DeliveryNotes = new List<string>();
            Statements = new List<string>();
            string tempo;
            foreach (string forms in FormSetnames)
            {
                tempo = forms;
                if (IsInvoice(tempo))
                {
                    // Invoices and invoice remittances share the Forms list, so a caller must use
                    // IsRemittance to tell them apart.
                    Forms.Add(tempo);
                }
                else if (IsInvoiceRemittance(tempo))
                {
                    Forms.Add(tempo);
                }
                else if (IsQuote(tempo))
                {
                    QuoteNotes.Add(tempo);
                }
                else if (IsCreditNote(tempo))
                {
                    CreditNotes.Add(tempo);
                }
                else if (IsDeliveryNote(tempo))
                {
                    DeliveryNotes.Add(tempo);
                }
                else if (IsStatement(tempo))
                {
                    // Statements and statement remittances likewise share one list.
                    Statements.Add(tempo);
                }
                else if (IsStatementRemittance(tempo))
                {
                    Statements.Add(tempo);
                }
            }
            return;
        }

        public bool IsComplete
        {
            get
            {
                List<string> Frms, CNotes, DNotes, QNotes, S;
                // The split is recomputed from the current list on every read, so the result
                // follows any change made through FileNames.
                SplitByDocumentType(out Frms, out CNotes, out DNotes, out QNotes, out S);
                // True only when each of the five kinds has at least one file. For example, a set
                // with invoices, quotes, credit notes and statements but no delivery note gives
                // false.
                if (Frms != null && Frms.Count > 0 && CNotes != null && CNotes.Count > 0 && DNotes != null && DNotes.Count > 0 && QNotes != null && QNotes.Count > 0 && S != null && S.Count > 0)
                {
                    return true;
                }
                return false;
            }
        }

        public static string FindInvoiceFile(string invoiceDir, bool chkRem, List<string> frms)
        {
            string frmName = "";
            if (chkRem)
            {
                // Path.ChangeExtension keeps the directory and base name of the given path and
                // replaces only the extension. Lowercasing here and on each list item makes the
                // match ignore case.
                frmName = Path.ChangeExtension(invoiceDir, DocumentTemplateResources.INVOICE_REM_EXTENSION).ToLower();
            }
            else
            {
                frmName = Path.ChangeExtension(invoiceDir, DocumentTemplateResources.INVOICE_EXTENSION).ToLower();
            }
            foreach (string item in frms)
            {
                // The first case-insensitive match is returned exactly as stored in frms. An empty
                // string, not null, signals that nothing matched.
                if (frmName.Equals(item.ToLower()))
                {
                    return item;
                }
            }
            return "";
        }

        public static string FindQuoteFile(string invoiceDir, List<string> frms)
        {
            string frmName = "";
            // Works like FindInvoiceFile, but with a single quote extension and no remittance
            // choice.
            frmName = Path.ChangeExtension(invoiceDir, DocumentTemplateResources.QUOTE_EXTENSION).ToLower();
            foreach (string item in frms)
            {
                if (frmName.Equals(item.ToLower()))
                {
                    return item;
                }
            }
            return "";
        }

        public static string FindCreditNoteFile(string invoiceDir, List<string> frms)
        {
            string frmName = "";
            frmName = Path.ChangeExtension(invoiceDir, DocumentTemplateResources.CREDIT_NOTE_EXTENSION).ToLower();
            foreach (string item in frms)
            {
                if (frmName.Equals(item.ToLower()))
                {
                    return item;
                }
            }
            return "";
        }

        /// <summary>
        /// Mirrors FindInvoiceFile. chkRem selects the statement-remittance extension instead of
        /// the plain statement one.
        /// </summary>
        public static string FindStatementFile(string invoiceDir, bool chkRem, List<string> frms)
        {
            string frmName = "";
            if (chkRem)
            {
                frmName = Path.ChangeExtension(invoiceDir, DocumentTemplateResources.STATEMENT_REM_EXTENSION).ToLower();
            }
            else
            {
                frmName = Path.ChangeExtension(invoiceDir, DocumentTemplateResources.STATEMENT_EXTENSION).ToLower();
            }
            foreach (string item in frms)
            {
                if (frmName.Equals(item.ToLower()))
                {
                    return item;
                }
            }
            return "";
        }

        public static string StripLeadingDot(string rmDoc)
        {
            // The length check keeps an empty extension from being indexed. Only one leading dot
            // is removed, so ".pdf" gives "pdf" and "" stays "".
            if (rmDoc.Length > 0)
            {
                if (rmDoc[0] == '.')
                {
                    return rmDoc.Substring(1);
                }
            }
            return rmDoc;
        }

        public static bool HasExtension(string path, string extName)
        {
            // Worked example: " a.PDF " is trimmed to "a.PDF". Path.GetExtension gives ".PDF",
            // which is lowered to ".pdf" and stripped to "pdf". That matches an extName of "PDF"
            // or "pdf". A path with no extension yields "" and matches only an empty extName.
            string extension = StripLeadingDot(Path.GetExtension(path.Trim()).ToLower());
            string extension2 = extName.ToLower();
            return extension.Equals(extension2);
        }

        public static bool IsInvoice(string path)
        {
            return HasExtension(path, DocumentTemplateResources.INVOICE_EXTENSION);
        }

        public static bool IsInvoiceRemittance(string path)
        {
            return HasExtension(path, DocumentTemplateResources.INVOICE_REM_EXTENSION);
        }

        public static bool IsQuote(string path)
        {
            return HasExtension(path, DocumentTemplateResources.QUOTE_EXTENSION);
        }

        public static bool IsDeliveryNote(string path)
        {
            return HasExtension(path, DocumentTemplateResources.DELIVERY_NOTE_EXTENSION);
        }

        public static bool IsCreditNote(string path)
        {
            return HasExtension(path, DocumentTemplateResources.CREDIT_NOTE_EXTENSION);
        }

        public static bool IsStatement(string path)
        {
            return HasExtension(path, DocumentTemplateResources.STATEMENT_EXTENSION);
        }

        public static bool IsStatementRemittance(string path)
        {
            return HasExtension(path, DocumentTemplateResources.STATEMENT_REM_EXTENSION);
        }

        public static bool IsRemittance(string rmDoc)
        {
            // A path counts as a remittance if it has either remittance extension. The statement
            // form is tested first, and the invoice form only when that fails.
            if (!IsStatementRemittance(rmDoc))
            {
                return IsInvoiceRemittance(rmDoc);
            }
            return true;
        }

        public static string ToCreditNotePath(string path)
        {
            // Each To...Path helper keeps folder and base name and swaps only the extension, so
            // "x\a.old" becomes "x\a" plus the chosen extension.
            return Path.ChangeExtension(path, DocumentTemplateResources.CREDIT_NOTE_EXTENSION);
        }

        public static string ToInvoicePath(string path)
        {
            return Path.ChangeExtension(path, DocumentTemplateResources.INVOICE_EXTENSION);
        }

        public static string ToInvoiceRemittancePath(string path)
        {
            return Path.ChangeExtension(path, DocumentTemplateResources.INVOICE_REM_EXTENSION);
        }

        public static string ToQuotePath(string path)
        {
            return Path.ChangeExtension(path, DocumentTemplateResources.QUOTE_EXTENSION);
        }

        public static string ToDeliveryNotePath(string path)
        {
            return Path.ChangeExtension(path, DocumentTemplateResources.DELIVERY_NOTE_EXTENSION);
        }

        public static string ToStatementPath(string path)
        {
            return Path.ChangeExtension(path, DocumentTemplateResources.STATEMENT_EXTENSION);
        }

        public static string ToStatementRemittancePath(string path)
        {
            return Path.ChangeExtension(path, DocumentTemplateResources.STATEMENT_REM_EXTENSION);
        }
        
        private void tempFunction(string path)
        {
            // Seven separate scans are made, one per extension kind. The wildcard is "*" followed
            // directly by the extension constant.
            SortedList<DateTime, FileEntry> frm = FileScanner.ListFilesByCreation(path, "*" + DocumentTemplateResources.INVOICE_EXTENSION);
            SortedList<DateTime, FileEntry> remFrm = FileScanner.ListFilesByCreation(path, "*" + DocumentTemplateResources.INVOICE_REM_EXTENSION);
            SortedList<DateTime, FileEntry> quotFrm = FileScanner.ListFilesByCreation(path, "*" + DocumentTemplateResources.QUOTE_EXTENSION);
            SortedList<DateTime, FileEntry> crdtFrm = FileScanner.ListFilesByCreation(path, "*" + DocumentTemplateResources.CREDIT_NOTE_EXTENSION);
            SortedList<DateTime, FileEntry> delnoteFrm = FileScanner.ListFilesByCreation(path, "*" + DocumentTemplateResources.DELIVERY_NOTE_EXTENSION);
            SortedList<DateTime, FileEntry> statemteFrm = FileScanner.ListFilesByCreation(path, "*" + DocumentTemplateResources.STATEMENT_EXTENSION);
            SortedList<DateTime, FileEntry> statemetREMFrm = FileScanner.ListFilesByCreation(path, "*" + DocumentTemplateResources.STATEMENT_REM_EXTENSION);
            // The null checks let a missing folder or an empty scan result add nothing instead of
            // throwing.
            if (frm != null)
            {
                foreach (FileEntry fileEntry in frm.Values)
                {
                    // Paths are trimmed and lowercased on the way in, which is why the later
                    // lookups lowercase their own arguments before comparing.
                    FormSetnames.Add(fileEntry.Path.Trim().ToLower());
                }
            }
            if (remFrm != null)
            {
                foreach (FileEntry fileEntry2 in remFrm.Values)
                {
                    FormSetnames.Add(fileEntry2.Path.Trim().ToLower());
                }
            }
            if (quotFrm != null)
            {
                foreach (FileEntry fileEntry3 in quotFrm.Values)
                {
                    FormSetnames.Add(fileEntry3.Path.Trim().ToLower());
                }
            }
            if (crdtFrm != null)
            {
                foreach (FileEntry fileEntry4 in crdtFrm.Values)
                {
                    FormSetnames.Add(fileEntry4.Path.Trim().ToLower());
                }
            }
            if (delnoteFrm != null)
            {
                foreach (FileEntry fileEntry5 in delnoteFrm.Values)
                {
                    FormSetnames.Add(fileEntry5.Path.Trim().ToLower());
                }
            }
            if (statemteFrm != null)
            {
                foreach (FileEntry fileEntry6 in statemteFrm.Values)
                {
                    FormSetnames.Add(fileEntry6.Path.Trim().ToLower());
                }
            }
            if (statemetREMFrm != null)
            {
                foreach (FileEntry fileEntry7 in statemetREMFrm.Values)
                {
                    FormSetnames.Add(fileEntry7.Path.Trim().ToLower());
                }
            }
        }

        public void Initialize(string form1, string form2)
        {
            // Clearing first makes each Initialize replace the previous contents. The two scans
            // then append form1's files before form2's.
            FormSetnames.Clear();
            tempFunction(form1);
            tempFunction(form2);
        }

        public static string GetBaseName(string path)
        {
            return Path.GetFileNameWithoutExtension(path);
        }

        public static string GetOutputName(string path)
        {
            // GetFileNameWithoutExtension drops the folder and only the last extension, so
            // "d\a.b.c" gives "a.b".
            string temp = GetBaseName(path);
            if (IsRemittance(path))
            {
                // Remittance files get the modifier appended, which keeps their output name apart
                // from the plain document with the same base name.
                temp = temp + DocumentTemplateResources.REMITTANCE_FORM_NAME_MODIFIER;
            }
            return temp;
        }

        public List<string> FindSiblingNames(string path, string Name)
        {
            List<string> results = new List<string>();
            // Siblings are the stored files that share this path's extension, compared after
            // trimming and lowercasing.
            string ext = Path.GetExtension(path).Trim().ToLower();
            string item2 = Name.ToLower();
            foreach (string item in FormSetnames)
            {
                // Name is compared with the full stored path, so it only excludes an entry when it
                // is a complete path. A bare file name never matches here.
                if (!item.Equals(item2) && Path.GetExtension(item).Trim().ToLower().Equals(ext))
                {
                    string temp = GetBaseName(item);
                    // A stored file named only by its extension, such as ".ext", has an empty base
                    // name and is skipped, so the result never holds empty strings.
                    if (temp != "")
                    {
                        results.Add(temp);
                    }
                }
            }
            return results;
        }
    }
}
