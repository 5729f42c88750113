#pragma warning disable 108
#pragma warning disable 114

namespace DalnoTra
{
    using System;
    using System.Data;

    using SliQUtilities;
    using ElneZo;

    //Summary of the CCustomerMessage Class
    /// <summary>
    /// Represents the CustomerMessage Database table.
    /// </summary>
    public partial class CCustomerMessage : InterfaceData
    {
        // The string that stores the title of the message
        private string mTitle;

        // The string that stores the message
        private string mMessage;

        // The unique message identification
        private string mUniqueID;

        // The database ID
        public int ID
        {
            get { return mID; }
            set { mID = value; }
        }

        // The database ID
        private int mID;




        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public CCustomerMessage ()
{
            // Runs before any field is set, in every constructor.
            InitializeRuntime();
            mTitle = "";
            mMessage = "";
            mUniqueID = "";
            ygb(this);
            // A new record starts with ID -1, marking that it has no database row yet.
            ID = -1;
}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public CCustomerMessage (CDataAccess DataAccess)
{
            InitializeRuntime();
            mTitle = "";
            mMessage = "";
            mUniqueID = "";
            ygb(this);
            // Without a data access object the unique identifier stays empty, and this constructor
            // leaves ID at the int default of 0 rather than -1.
            if (DataAccess != null)
                mUniqueID = DataAccess.CustomerMessageList.UniqueMessageID();
            else
                mUniqueID = "";
}

        // The message title
        partial void ygb(CCustomerMessage Message);

        public string Title
        {
            get { return mTitle; }
            set { mTitle = value; }
        }

        // The message
        public string Message
        {
            get { return mMessage; }
            set { mMessage = value; }
        }

        /// <summary>
        /// Flattens Message for a single-line preview: "\r" is dropped and each "\n" becomes "..",
        /// so "Hi\r\nThanks" reads "Hi..Thanks". A null Message throws here.
        /// </summary>
        public string MessageOnOneLine
        {
            get
            {
                string tmpStr;

                tmpStr = Message;
                tmpStr = tmpStr.Replace ("\r", "");
                tmpStr = tmpStr.Replace ("\n", "..");
                return tmpStr;
            }
        }

        /// <summary>
        /// Read-only here; it changes only through SetUniqueID or one of the load methods.
        /// </summary>
        public string UniqueID
        {
            get { return mUniqueID; }
        }

        /// <summary>
        /// Replaces the unique identifier directly; no uniqueness check is made here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public void SetUniqueID(string ID)
{
            mUniqueID = ID;
}

        //Summary of the LoadFromData method.
        /// <summary>
        /// This method loads the database information on the interface object.
        /// </summary>
        /// <param name="Element">
        /// This element holds the database information.
        /// </param>
        /// <returns>
        /// This method returns true if the load completed without errors.
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public bool LoadFromData (CSimpleXmlElement Element)
        {
            // The XML "ID" element carries the unique message identifier, not the database ID,
            // which this method leaves unchanged. All three values are trimmed on load.
            mUniqueID = Element.GetElement("ID").Trim();
            mMessage = Element.GetElement("Message").Trim();
            mTitle = Element.GetElement("Title").Trim();
            return true;
        }

        //Summary of the AddToData method.
        /// <summary>
        /// This method adds the interface object's information to the element.
        /// </summary>
        /// <param name="Element">
        /// This element receives the information.
        /// </param>
        /// <returns>
        /// This method returns true if the add completed without errors.
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public bool AddToData(CSimpleXmlElement Element)
        {
            // The XML form writes the unique identifier under "ID", matching the name LoadFromData
            // reads back.
            Element.AddChildElement("Title", mTitle);
            Element.AddChildElement("Message", mMessage);
            Element.AddChildElement("ID", mUniqueID);
            return true;
        }

        //Summary of the GetFromRow method.
        /// <summary>
        /// This method loads the database information on the interface object.
        /// </summary>
        /// <param name="Row">
        /// This element holds the database information.
        /// </param>
        /// <returns>
        /// This method returns true if the load completed without errors.
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public bool GetFromRow (DataRow Row)
        {
            // Unlike the XML form, a row supplies both the database ID and the UniqueID column.
            ID = DataGetterSetters.GetInt32("ID", Row);
            Message = DataGetterSetters.GetString("Message", Row);
            Title = DataGetterSetters.GetString("Title", Row);
            mUniqueID = DataGetterSetters.GetString("UniqueID", Row);
            return true;
        }

        //Summary of the AddToRow method.
        /// <summary>
        /// This method writes the interface object's information to the database row.
        /// </summary>
        /// <param name="Row">
        /// This row receives the database information.
        /// </param>
        /// <returns>
        /// This method returns true if the write completed without errors.
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public bool AddToRow (DataRow Row)
        {
            // The database ID is not written to the row, so a caller that needs it set must handle
            // it separately.
            Row["Title"] = Title;
            Row["UniqueID"] = mUniqueID;
            Row["Message"] = Message;
            return true;
        }

        /// <summary>
        /// Same effect as setting the ID property.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public void SetID(int TheID)
{
            ID = TheID;
}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public int GetID()
{
            return ID;
}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void InitializeRuntime()
        {
            u.bt.yvq();
        }
    }
}
