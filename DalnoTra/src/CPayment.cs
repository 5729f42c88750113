/*
 * Holds one payment attached to an invoice and moves it between three forms: an XML element
 * (LoadFromData and AddToData), a data row (GetFromRow and AddToRow), and display text
 * (PaymentNotes, PaymentDescriptionOrKind and the two-argument PaymentKindToString). In both
 * stored forms the kind is kept as a digit code written by the one-argument PaymentKindToString
 * and read back by PaymentKindFromString, so the two tables must stay in step. Display text comes
 * from resource strings, and for credit-note payments it can depend on another invoice found
 * through the data access object.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using SliQUtilities;
using ElneZo;
using VistaDB;
using VistaDB.Provider;

namespace DalnoTra {
    /**
     * 
     * This class represents a payment which is attached to an invoice.
     * 
     **/
    public class CPayment : InterfaceData {

        /// <summary>
        /// The stored codes are not these members' numeric values but digit strings set in
        /// PaymentKindToString(Kind), so BACS is stored as "0" although it is fifth here; a new
        /// member needs a case in both conversion methods.
        /// </summary>
        public enum T_PAYMENT_KIND { Cash, Cheque, CreditCard, DirectDebit, BACS, CreditNote, Other }

        private int mID;
        public int ID
        {
            get
            {
                return mID;
            }
            set
            {
                mID = value;
            }
        }

        /// <summary>
        /// A new payment is dated today with a zero amount and an empty reference; mKind starts as
        /// Cash because it is the enum's first member.
        /// </summary>
        private System.DateTime mDate = DateTime.Today;
        private decimal mAmount = 0.0M;
        private string mUniqueReference = "";
        private CPayment.T_PAYMENT_KIND mKind;
        private string mUniqueParentID;
        private string mPaymentDescription;
        /// <summary>
        /// ID -1 means no ID has been set yet; the two strings start empty so the != "" checks in
        /// PaymentNotes and PaymentDescriptionOrKind see empty rather than null.
        /// </summary>
        public CPayment() {
            ID = -1;
            UniqueParentID = "";
            PaymentDescription = "";
        }
        /// <summary>
        /// Builds the note text for a payment in one of two ways. With a description, the result is
        /// the description plus the reference, e.g. "Deposit" and "R1" give "Deposit, R1". Without
        /// one, the kind label is used, followed by the reference, or for a credit note by the
        /// InvoiceID of the invoice the reference names.
        /// </summary>
        public static string PaymentNotes(CPayment Payment, CInvoiceData Data, CDataAccess DataAccess) {
            string LocPaymentNotes = "";
            string LocNotes;
            if (Payment.PaymentDescription != "") {
                LocPaymentNotes = Payment.UniqueReference;
                LocNotes = Payment.PaymentDescription;
                if (LocPaymentNotes != "") {
                    LocNotes += ", " + LocPaymentNotes;
                }
            } else {
                LocNotes = PaymentKindToString(Payment.Kind, Data);
                // For a credit note the reference holds another invoice's unique ID; a blank one,
                // checked after trimming, skips the lookup.
                if ((Payment.Kind == CPayment.T_PAYMENT_KIND.CreditNote) && (Payment.UniqueReference.Trim() != "")) {
                    CInvoiceData RefInvoice = DataAccess.InvoiceDataList.InvoiceWithUniqueID(Payment.UniqueReference);
                    // If no invoice has that unique ID, LocPaymentNotes stays empty and only the
                    // kind label is returned.
                    if (RefInvoice != null) {
                        LocPaymentNotes = RefInvoice.InvoiceID;
                    }
                } else {
                    LocPaymentNotes = Payment.UniqueReference;
                }
                // The comma is added only when both parts are non-empty, so a lone label or
                // reference never gets a stray separator.
                if ((LocPaymentNotes != "") && (LocNotes != "")) {
                    LocNotes += ", " + LocPaymentNotes;
                }
            }
            return (LocNotes);
        }
        /**
         * 
         * Return the payment description or the payment type.
         * 
         **/
        public string PaymentDescriptionOrKind(CInvoiceData Invoice) {
            // Same choice as the first test in PaymentNotes, but with no reference appended;
            // Invoice may be null, which PaymentKindToString handles.
            if (PaymentDescription != "") {
                return (PaymentDescription);
            } else {
                return (PaymentKindToString(Kind, Invoice));
            }
        }
        /**
         * 
         * Convert a payment kind value to its string representation.
         * 
         **/
        public static string PaymentKindToString(CPayment.T_PAYMENT_KIND Kind, CInvoiceData Data) {
            string LocStr;
            // Maps a kind to its localized display text; unlike the one-argument overload, this is
            // never stored.
            switch (Kind) {
                case CPayment.T_PAYMENT_KIND.BACS: {
                        LocStr = DalnoTra.Properties.Resources.PAYMENT_KIND_BACS;
                        break;
                    }
                case CPayment.T_PAYMENT_KIND.Cheque: {
                        LocStr = DalnoTra.Properties.Resources.PAYMENT_KIND_CHEQUE;
                        break;
                    }
                case CPayment.T_PAYMENT_KIND.CreditCard: {
                        LocStr = DalnoTra.Properties.Resources.PAYMENT_KIND_CREDIT_CARD;
                        break;
                    }
                // The label depends on the invoice the payment belongs to: on an invoice that is
                // itself a credit note it reads as against an invoice, and otherwise, including
                // when Data is null, as against a credit note.
                case CPayment.T_PAYMENT_KIND.CreditNote: {
                        if (Data != null) {
                            if (Data.IsCreditNote) {
                                LocStr = DalnoTra.Properties.Resources.PAYMENT_KIND_AGAINST_INVOICE;
                            } else {
                                LocStr = DalnoTra.Properties.Resources.PAYMENT_KIND_AGAINST_CREDIT_NOTE;
                            }
                        } else {
                            LocStr = DalnoTra.Properties.Resources.PAYMENT_KIND_AGAINST_CREDIT_NOTE;
                        }
                        break;
                    }
                case CPayment.T_PAYMENT_KIND.DirectDebit: {
                        LocStr = DalnoTra.Properties.Resources.PAYMENT_KIND_DIRECT_DEBIT;
                        break;
                    }
                case CPayment.T_PAYMENT_KIND.Cash: {
                        LocStr = DalnoTra.Properties.Resources.PAYMENT_KIND_CASH;
                        break;
                    }
                // Reached by Other and by any value with no case of its own.
                default: {
                        LocStr = DalnoTra.Properties.Resources.PAYMENT_KIND_OTHER;
                        break;
                    }
            }
            return (LocStr);
        }
        public string UniqueParentID
        {
            get
            {
                return mUniqueParentID;
            }
            set
            {
                mUniqueParentID = value;
            }
        }
        /**
         * 
         * Convert from a payment kind value to its string representation.
         * 
         **/
        public static string PaymentKindToString(CPayment.T_PAYMENT_KIND Kind) {
            // Storage code for a kind, used by AddToData, AddToRow and as LoadFromData's default.
            // Cash has no case and falls to the default, giving "6".
            switch (Kind) {
                case CPayment.T_PAYMENT_KIND.BACS: {
                        return ("0");
                    }
                case CPayment.T_PAYMENT_KIND.Other: {
                        return ("1");
                    }
                case CPayment.T_PAYMENT_KIND.Cheque: {
                        return ("2");
                    }
                case CPayment.T_PAYMENT_KIND.CreditCard: {
                        return ("3");
                    }
                case CPayment.T_PAYMENT_KIND.CreditNote: {
                        return ("4");
                    }
                case CPayment.T_PAYMENT_KIND.DirectDebit: {
                        return ("5");
                    }
                default: {
                        return ("6");
                    }
            }
        }
        /**
         * 
         * Convert from a string payment kind representation to a payment kind value.
         * 
         **/
        public static CPayment.T_PAYMENT_KIND PaymentKindFromString(string Str) {
            // Reverses the codes above. Any string without a case, such as "6", "", "9" or null,
            // yields Cash, which is how Cash round-trips: Cash gives "6", and "6" gives Cash.
            switch (Str) {
                case "0": {
                        return (CPayment.T_PAYMENT_KIND.BACS);
                    }
                case "1": {
                        return (CPayment.T_PAYMENT_KIND.Other);
                    }
                case "2": {
                        return (CPayment.T_PAYMENT_KIND.Cheque);
                    }
                case "3": {
                        return (CPayment.T_PAYMENT_KIND.CreditCard);
                    }
                case "4": {
                        return (CPayment.T_PAYMENT_KIND.CreditNote);
                    }
                case "5": {
                        return (CPayment.T_PAYMENT_KIND.DirectDebit);
                    }
            }
            return (CPayment.T_PAYMENT_KIND.Cash);
        }
        public string PaymentDescription
        {
            get
            {
                return mPaymentDescription;
            }
            set
            {
                mPaymentDescription = value;
            }
        }
        public CPayment.T_PAYMENT_KIND Kind
        {
            get
            {
                return mKind;
            }
            set
            {
                mKind = value;
            }
        }
        public System.DateTime Date
        {
            get
            {
                return mDate;
            }
            set
            {
                mDate = value;
            }
        }
        public decimal Amount
        {
            get
            {
                return mAmount;
            }
            set
            {
                mAmount = value;
            }
        }
        public string UniqueReference
        {
            get
            {
                return mUniqueReference;
            }
            set
            {
                mUniqueReference = value;
            }
        }
        /**
         * 
         * Load details from an XML data element.
         * 
         **/
        public bool LoadFromData(CSimpleXmlElement Element) {
            // The reference is read first because the kind fallback below depends on it.
            mUniqueReference = Element.GetElement("Reference", "");
            string LocKindStr;
            CSimpleXmlElement LocKind = Element.GetSimpleXmlElement("Kind");
            // A Kind child present means a stored code is read; when it is absent, a non-blank
            // reference is taken to mean a credit-note payment, and otherwise the kind is Cash.
            if (LocKind != null) {
                // The default passed is Cash's code "6", so an empty Kind value still yields Cash.
                LocKindStr = Element.GetElement("Kind", PaymentKindToString(T_PAYMENT_KIND.Cash));
                mKind = PaymentKindFromString(LocKindStr);
            } else {
                if (mUniqueReference.Trim() != "") {
                    mKind = CPayment.T_PAYMENT_KIND.CreditNote;
                } else {
                    mKind = CPayment.T_PAYMENT_KIND.Cash;
                }
            }
            mPaymentDescription = Element.GetElement("PaymentDescription", "");
            try {
                // Parsed with the same British format that AddToData writes; a missing or
                // unparsable date falls back to today instead of failing the load.
                mDate = Convert.ToDateTime(Element.GetElement("Date", ""), CNumericGlobalization.BritishFormat());
            } catch (Exception) {
                mDate = DateTime.Today;
            }
            // A missing amount loads as zero. ID and UniqueParentID are not read from XML, and the
            // method always returns true.
            mAmount = Element.GetElementAsDecimal("Amount", 0.0M);
            return (true);
        }
        /**
         * 
         * Save details to an XML data element.
         * 
         **/
        public bool AddToData(CSimpleXmlElement Element) {
            // Short date pattern "d" in British format, matching the parse in LoadFromData. ID and
            // UniqueParentID are not written to XML.
            Element.AddChildElement("Date", mDate.ToString("d", CNumericGlobalization.BritishFormat()));
            Element.AddChildElement("Amount", mAmount.ToString(CNumericGlobalization.BritishFormat()));
            Element.AddChildElement("Reference", mUniqueReference);
            Element.AddChildElement("PaymentDescription", mPaymentDescription);
            // Written as the digit code, so a later LoadFromData takes the Kind-present path.
            Element.AddChildElement("Kind", PaymentKindToString(mKind));
            return (true);
        }
        /**
         * 
         * Load from a VistaDB data row.
         * 
         **/
        public bool GetFromRow(DataRow Row) {
            string LocPaymentKind;
            // Unlike the XML load, the row also supplies the ID and the parent's unique ID.
            ID = DataGetterSetters.GetInt32("ID", Row);
            mDate = DataGetterSetters.GetDateTime("PaymentDate", Row);
            mAmount = DataGetterSetters.GetDecimal("Amount", Row);
            mUniqueReference = DataGetterSetters.GetString("UniqueReference", Row);
            LocPaymentKind = DataGetterSetters.GetString("PaymentKind", Row);
            mPaymentDescription = DataGetterSetters.GetString("PaymentDescription", Row);
            // The column holds the digit code; an unknown value loads as Cash.
            mKind = PaymentKindFromString(LocPaymentKind);
            mUniqueParentID = DataGetterSetters.GetString("UniqueParentID", Row);
            return (true);
        }
        /**
         * 
         * Save to a VistaDB data row.
         * 
         **/
        public bool AddToRow(DataRow Row) {
            // Every field except ID is written. The ID is read by GetFromRow but set elsewhere,
            // for example through SetID.
            Row["PaymentDate"] = mDate;
            Row["Amount"] = mAmount;
            Row["UniqueReference"] = mUniqueReference;
            // Stored as the digit code, as in the XML form.
            Row["PaymentKind"] = PaymentKindToString(mKind);
            Row["PaymentDescription"] = mPaymentDescription;
            Row["UniqueParentID"] = mUniqueParentID;
            return (true);
        }
        /**
         * 
         * Allow a parent to save the ID to the child.
         * 
         **/
        public void SetID(int TheID) {
            ID = TheID;
        }
        /**
         * 
         * Retrieve the ID.
         * 
         **/
        public int GetID() {
            return (ID);
        }
    }
}
