/*
 * Maps rows of one database table to and from objects of type T, which read themselves from a
 * DataRow and write themselves back into one. Reads build a SELECT from the stored table name and
 * field list, fill a DataSet through a CPelviMexDataAdapter, and turn each returned row into a new
 * T. Writes fill a DataSet, change or add rows, and send them back with the adapter's Update,
 * using commands generated by a VistaDBCommandBuilder. Deletes run a plain delete command on the
 * wrapped connection. Rows are keyed by an integer ID column, and an ID of -1 on a T means it is
 * not yet stored.
 */
using System;
using System.Collections.Generic;
using System.Data;
using VistaDB;
using VistaDB.Provider;

namespace ElneZo
{
    
    /// <summary>
    /// T must implement InterfaceData and have a parameterless constructor, because reads create
    /// each item with new T() and then call GetFromRow on it.
    /// </summary>
    public class TableData<T> where T:InterfaceData,new()
    {
        /// <summary>
        /// Shared by every query and command built here; EnsureOpen reopens it after calls when its
        /// state is Closed.
        /// </summary>
        private CPelviMexConnection connection;
        public CPelviMexConnection Connection
        {
            get { return connection; }
            set { connection = value; }
        }

        /// <summary>
        /// Text placed between SELECT and FROM in every query this class builds, except where
        /// GetItems(string[], ...) supplies its own field list.
        /// </summary>
        private string fieldList;
        private string FieldList
        {
            get { return fieldList; }
            set { fieldList = value; }
        }

        private string tableName;
        private string TableName
        {
            get { return tableName; }
            set { tableName = value; }
        }

        //works on the named table of the connected database; an empty field list means all fields
        public TableData(CPelviMexConnection Connection, string TableName, string FieldList)
        {
            this.Connection = Connection;
            this.TableName = TableName;
            // Only an exact empty string is turned into "*"; any other value is used verbatim as a
            // column list.
            this.FieldList = (FieldList == "") ? "*" : FieldList;
        }

        private void LogMethodCall(string methodName)
        {
        }

        /// <summary>
        /// Opens the connection only when its State is Closed and leaves any other state alone. An
        /// exception from Open is logged under "OnOpen" and swallowed, so the calling method still
        /// returns normally.
        /// </summary>
        private void EnsureOpen()
        {
            try
            {
                if (Connection.State == ConnectionState.Closed)
                {
                    Connection.Open();
                }
            }
            catch (Exception ex)
            {
                CPelviMexLogger.Log("OnOpen", ex);
            }
        }
        
        //get all entries from the data table in the connected and open database
        public List<T> GetItems()
        {

            return GetItems("SELECT " + FieldList + " FROM " + TableName);


        }
        /// <summary>
        /// FromIndex and ToIndex are zero-based, inclusive row positions within the full,
        /// optionally sorted, result.
        /// </summary>
        public List<T> GetItems(int FromIndex, int ToIndex, string SortOn, bool Ascending)
        {
            return GetItems("SELECT " + FieldList + " FROM " + TableName, FromIndex, ToIndex, SortOn, Ascending);
        }
        /// <summary>
        /// The whole result of SelectString is loaded, and then only the rows from FromIndex to
        /// ToIndex are converted. For example, with 5 rows, FromIndex 3 and ToIndex 10, only rows 3
        /// and 4 become items. A FromIndex at or past the row count gives an empty list.
        /// </summary>
        public List<T> GetItems(string SelectString, int FromIndex, int ToIndex, string SortOn, bool Ascending)
        {
            LogMethodCall("GetItems1");
            //Get all entries from the data table in the connected and open database
            List<T> result = new List<T>();

            using (DataSet ds = new DataSet())
            {
                ds.CaseSensitive = true;

                // An empty SortOn adds no ORDER BY, so rows come in whatever order the database
                // returns. For example, SortOn "Name" with Ascending false appends " ORDER BY Name
                // DESC".
                if (SortOn != "")
                {
                    SelectString += " ORDER BY " + SortOn;
                    
                    if (Ascending)
                    {
                        SelectString += " ASC";
                    }
                    else
                    {
                        SelectString += " DESC";
                    }

                }

                using (CPelviMexDataAdapter cda = new CPelviMexDataAdapter(SelectString,  Connection))
                {
                    // "Stuff" only names the table inside the DataSet; the rows are read back
                    // through Tables[0].
                    cda.Adapter.Fill(ds, "Stuff");
                    if (ds.Tables.Count > 0)
                    {
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            int count = ds.Tables[0].Rows.Count;
                            if (FromIndex < count)
                            {
                                DataRow dr;
                                T t;
                                // The loop advances the FromIndex parameter itself and stops at
                                // ToIndex or at the last row, whichever comes first.
                                for (; FromIndex <= ToIndex && FromIndex < count; FromIndex++)
                                {
                                    dr = ds.Tables[0].Rows[FromIndex];
                                    t = new T();
                                    t.GetFromRow(dr);
                                    result.Add(t);
                                }
                            }
                        }
                    }

                }
            }

            EnsureOpen();
            return result;
        }

        /// <summary>
        /// Selects only the given columns, joined with commas. "ID" is appended when it is missing,
        /// so the returned items still carry their key. For example, {"Name","Age"} becomes
        /// "Name,Age,ID". The match on "ID" is exact and case-sensitive. A null or empty array
        /// falls back to FieldList.
        /// </summary>
        public List<T> GetItems(string[] Fields, int FromIndex, int ToIndex, string SortOn, bool Ascending)
        {
            LogMethodCall("GetItems2");
            string FieldString = "";
            bool HasID = false;
            if (Fields != null && Fields.Length > 0)
            {
                foreach (string s in Fields)
                {
                    if (s.Equals("ID"))
                    {
                        HasID = true;
                    }
                    if (FieldString != "")
                    {
                        FieldString += ",";
                    }
                    FieldString += s;
                }
                //always get the ID
                if (!HasID && FieldString != "")
                {
                    FieldString += ",";
                    FieldString += "ID";
                }
            }
            else
            {
                FieldString = FieldList;
            }
            // TOP ToIndex+1 limits the rows fetched to positions 0 through ToIndex; for example,
            // ToIndex 9 gives TOP 10. Because ORDER BY is appended to the same statement, TOP
            // counts rows in sorted order.
            return GetItems("SELECT TOP " + (ToIndex + 1).ToString() + " " + FieldString + " FROM " + TableName, FromIndex, ToIndex, SortOn, Ascending);
        }


        public List<T> GetItems(string WhereField, string EqualsValue)
        {
            LogMethodCall("GetItems3");
            // The value is sent as a quoted string literal with each single quote doubled, so
            // O'Neil becomes 'O''Neil'. A null value matches an empty string, and WhereField is
            // inserted as given.
            return GetItems("SELECT " + FieldList + " FROM " + TableName + " WHERE " + WhereField +" = '" + (EqualsValue ?? "").Replace("'", "''") +"'");
        }

        //saves into the first entry of the table, or adds a new entry if the table is empty
        public bool SaveItemAsFirstEntry(T Data)
        {
            LogMethodCall("SaveItemAsFirstEntry");
            // Reads every row only to learn the ID of the first one. An empty table leaves -1 on
            // Data, which makes SaveItem insert a new row.
            List<T> t = GetItems();
            if (t == null || t.Count == 0)
            {
                Data.SetID(-1);
            }
            else
            {
                T f = t[0];
                Data.SetID(f.GetID());
            }
            return SaveItem(Data);
        }

        //get all rows matching the given sql command
        public List<T> GetItems(string SelectString)
        {
            // The caller supplies the whole statement. Every returned row becomes a new T, and an
            // empty result gives an empty list rather than null.
            LogMethodCall("GetItems4");
            //Get all entries from the data table in the connected and open database
            List<T> result = new List<T>();

            using (DataSet ds = new DataSet())
            {
                ds.CaseSensitive = true;
                using (CPelviMexDataAdapter da = new CPelviMexDataAdapter(SelectString, Connection))
                {
                    da.Adapter.Fill(ds, "Stuff");
                    if (ds.Tables.Count > 0)
                    {
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            foreach (DataRow dr in ds.Tables[0].Rows)
                            {
                                T t = new T();
                                t.GetFromRow(dr);
                                result.Add(t);
                            }
                        }
                    }

                }
            }

            EnsureOpen();

            return result;
        }

        /// <summary>
        /// Loads the rows chosen by SelectString, marks each one deleted, and adds one new row per
        /// item. A single Update then sends all the deletes and inserts. Rows outside
        /// SelectString's result are left untouched.
        /// </summary>
        public void Replace(List<T> Items, string SelectString)
        {
            LogMethodCall("Replace");
            using (DataSet ds = new DataSet())
            {
                ds.CaseSensitive = true;
                using (CPelviMexDataAdapter da = new CPelviMexDataAdapter(SelectString, Connection))
                {
                    da.Adapter.Fill(ds, TableName);
                    if (ds.Tables.Count > 0)
                    {
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            foreach (DataRow dr in ds.Tables[0].Rows)
                            {
                                dr.Delete();
                            }
                        }
                    }
                    VistaDBCommandBuilder cb;
                    DataRow dr2;
                    foreach (T data in Items)
                    {
                        // Each new row gets its columns from Tables[0] as filled by SelectString,
                        // so that query must return the columns AddToRow writes.
                        dr2 = ds.Tables[0].NewRow();
                        data.AddToRow(dr2);
                        ds.Tables[0].Rows.Add(dr2);
                    }
                    // The command builder derives the delete and insert commands from the
                    // adapter's SELECT, so it must exist when Update runs.
                    using (cb = new VistaDBCommandBuilder(da.Adapter))
                    {
                        da.Adapter.Update(ds,TableName);
                    }
                }
            }

            EnsureOpen();
        }
        /// <summary>
        /// Removes every row with one delete command. The command runs directly on the wrapped
        /// connection rather than through an adapter, so EnsureOpen is called before it.
        /// </summary>
        public void DeleteAllItems()
        {
            LogMethodCall("DeleteAllItems");
            EnsureOpen();
            using (VistaDBCommand command = new VistaDBCommand())
            {
                command.CommandText = "delete from " + TableName;
                command.Connection = Connection.Connection;
                command.ExecuteNonQuery();
            }
            EnsureOpen();
        }
        /// <summary>
        /// Same effect as DeleteAllItems.
        /// </summary>
        public void DeleteAll()
        {
            DeleteAllItems();
        }
        /// <summary>
        /// Fills the given Data in place from the row whose ID equals Data's ID. When no row
        /// matches, it returns false and leaves Data unchanged.
        /// </summary>
        public bool GetItem(T Data)
        {
            LogMethodCall("GetItem1");
            bool result = false;
            using (System.Data.DataSet ds = new System.Data.DataSet())
            {
                ds.CaseSensitive = true;
                using (CPelviMexDataAdapter da = new CPelviMexDataAdapter("SELECT " + FieldList + " FROM " + TableName + " WHERE ID = " + Data.GetID().ToString(), Connection))
                {
                    da.Adapter.Fill(ds, TableName);

                    using (DataTable dt = ds.Tables[0])
                    {
                        if (dt.Rows.Count > 0)
                        {
                            Data.GetFromRow(dt.Rows[0]);
                            result = true;
                        }
                    }
                }
            }
            EnsureOpen();
            return result;
        }

        //gets the first entry of the data table regardless of ID, also expected there to be only one entry
        public bool GetFirstItem(T Data)
        {
            // Loads every row but uses only the first. On an empty table it returns false and
            // leaves Data unchanged.
            bool result = false;
            using (System.Data.DataSet ds = new System.Data.DataSet())
            {
                ds.CaseSensitive = true;
                using (CPelviMexDataAdapter da = new CPelviMexDataAdapter("SELECT " + FieldList + " FROM " + TableName, Connection))
                {
                    da.Adapter.Fill(ds, TableName);

                    using (DataTable dt = ds.Tables[0])
                    {
                        if (dt.Rows.Count > 0)
                        {
                            Data.GetFromRow(dt.Rows[0]);
                            result = true;
                        }
                    }
                }
            }
            EnsureOpen();
            return result;
        }

        //locate the entry with the given ID and get a new data structure from it, returns default if not found
        public T GetItem(int ID)
        {
            LogMethodCall("GetItem2");
            T result = default(T);
            using (System.Data.DataSet ds = new System.Data.DataSet())
            {
                ds.CaseSensitive = true;
                using (CPelviMexDataAdapter da = new CPelviMexDataAdapter("SELECT " + FieldList + " FROM " + TableName + " WHERE ID = " + ID.ToString(), Connection))
                {
                    da.Adapter.Fill(ds, TableName);

                    using (DataTable dt = ds.Tables[0])
                    {
                        if (dt.Rows.Count > 0)
                        {
                            // A new T is created only when a matching row exists; otherwise the
                            // caller receives default(T), which is null when T is a class.
                            result = new T();
                            result.GetFromRow(dt.Rows[0]);
                            
                        }
                    }
                }
            }
            EnsureOpen();
            return result;
        }

        //delete item from data table where its ID matches
        public bool DeleteItem(T Data)
        {
            // Returns true whether or not any row had a matching ID, because the affected-row
            // count from ExecuteNonQuery is not checked.
            LogMethodCall("DeleteItem");
            EnsureOpen();
            using (VistaDBCommand command = new VistaDBCommand())
            {
                command.CommandText = "delete from " + TableName + " WHERE ID = " + Data.GetID().ToString();
                command.Connection = Connection.Connection;
                command.ExecuteNonQuery();
            }
            EnsureOpen();
            return true;
        }

        /// <summary>
        /// Where is inserted verbatim after WHERE; for example, "Age &gt; 30" runs "delete from
        /// &lt;table&gt; WHERE Age &gt; 30". Always returns true.
        /// </summary>
        public bool DeleteItems(string Where)
        {
            LogMethodCall("DeleteItems");
            EnsureOpen();
            using (VistaDBCommand command = new VistaDBCommand())
            {
                command.CommandText = "delete from " + TableName + " WHERE " + Where;
                command.Connection = Connection.Connection;
                command.ExecuteNonQuery();
            }
            EnsureOpen();
            return true;
        }


        //if an entry with this id exists, updates the entry
        //if ID is -1 or no entry with this id exists, adds a new entry and sets the new ID on the given data
        public bool SaveItem(T Data)
        {
            LogMethodCall("SaveItem");
            using (System.Data.DataSet ds = new System.Data.DataSet())
            {
                ds.CaseSensitive = true;
                // TOP 1 with WHERE ID picks at most the one row to update. The same query also
                // supplies the column layout that a new row is built from.
                using (CPelviMexDataAdapter da = new CPelviMexDataAdapter("SELECT TOP 1 " + FieldList + " FROM " + TableName + " WHERE ID = " + Data.GetID().ToString(), Connection))
                {
                    bool newrow;
                    DataRow dr;
                    newrow = false;
                    if (Data.GetID() == -1)//-1 is indicating the add option is to be used
                    {
                        // When the ID is -1 the fill is still needed, so that NewRow gets the
                        // table's columns.
                        da.Adapter.Fill(ds, TableName);
                        dr = ds.Tables[0].NewRow();
                        newrow = true;
                    }
                    else
                    {
                        da.Adapter.Fill(ds, TableName);
                        // An ID with no stored row is treated like -1, and a new row is added
                        // instead of an existing one being updated.
                        if (ds.Tables[0].Rows.Count == 0)
                        {
                            dr = ds.Tables[0].NewRow();
                            newrow = true;
                        }
                        else
                        {
                            dr = ds.Tables[0].Rows[0];
                        }
                    }
                    using (VistaDBCommandBuilder cb = new VistaDBCommandBuilder(da.Adapter))
                    {
                        // AddToRow writes Data's values into either the fetched row, which makes
                        // Update issue an update, or the new row, which makes it issue an insert.
                        Data.AddToRow(dr);
                        if (newrow)
                        {
                            ds.Tables[0].Rows.Add(dr);
                        }
                        da.Adapter.Update(ds, TableName);
                        if (newrow)
                        {
                            // The ID column of the inserted row is read back after Update and
                            // stored on Data, so a later SaveItem of the same object updates that
                            // row instead of adding another.
                            Data.SetID(Convert.ToInt32(dr["ID"]));
                        }
                    }
                }
            }
            EnsureOpen();
            return true;
        }

        public bool AddItems(List<T> DataList)
        {
            LogMethodCall("AddItems");
            using (System.Data.DataSet ds = new System.Data.DataSet())
            {
                ds.CaseSensitive = true;
                // TOP 1 fetches at most one existing row; the fill is needed only to give the
                // DataSet table the columns that NewRow copies.
                using (CPelviMexDataAdapter da = new CPelviMexDataAdapter("SELECT TOP 1 " + FieldList + " FROM " + TableName, Connection))
                {
                    DataRow dr;
                    da.Adapter.Fill(ds, TableName);
                    // start is the number of rows loaded, 0 or 1, so the new rows sit right after
                    // them in Tables[0].
                    int start = ds.Tables[0].Rows.Count;
                    foreach (T Data in DataList)
                    {
                        dr = ds.Tables[0].NewRow();
                        Data.AddToRow(dr);
                        ds.Tables[0].Rows.Add(dr);
                    }
                    using (VistaDBCommandBuilder cb = new VistaDBCommandBuilder(da.Adapter))
                    {
                        da.Adapter.Update(ds, TableName);
                        for (int i = 0; i < DataList.Count; i++)
                        {
                            // The i-th item's row is at position start + i. For example, with one
                            // loaded row, items 0 and 1 read their new IDs from rows 1 and 2.
                            DataList[i].SetID(Convert.ToInt32(ds.Tables[0].Rows[start + i]["ID"]));
                        }
                    }
                }
            }
            EnsureOpen();
            return true;
        }
    }
}
