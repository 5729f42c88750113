using System;
using VistaDB.Provider;
using System.Data;

namespace ElneZo
{
    /// <summary>
    /// Wrapper class for the DataAdapter.  Provides additional functionality between databases
    /// and sets up data previously.  Also provides support for different types of databases.
    /// </summary>
    public class CPelviMexDataAdapter : IDisposable
    {
        private VistaDBDataAdapter adapter;

        /// <summary>
        /// Underlying data adapter object.
        /// </summary>
        public System.Data.Common.DbDataAdapter Adapter
        {
            get { return adapter; }
        }

        /// <summary>
        /// Constructor of CPelviMexDataAdapter class.
        /// </summary>
        /// <param name="SelectQuery">Query to be used on the database.</param>
        /// <param name="ConnectionString">Connection string to the database.</param>
        public CPelviMexDataAdapter(string SelectQuery, string ConnectionString)
        {
            adapter = new VistaDBDataAdapter(SelectQuery, ConnectionString);
            // Both constructors hook the same handler, so every adapter writes generated IDs back
            // after inserts.
            adapter.RowUpdated += new VistaDBRowUpdatedEventHandler(OnRowUpdated);
        }

        /// <summary>
        /// Create a RowUpdatedEvent for the VistaDB Data Adapter, which will support the updating
        /// of the current adapter with a new index.
        /// </summary>
        /// <param name="sender">VistaDB data adapter.</param>
        /// <param name="e">Arguments of the row updated event handler.</param>
        void OnRowUpdated(object sender, VistaDBRowUpdatedEventArgs e)
        {
            VistaDBCommand vc;

            // Only successful inserts are handled; errors, skipped rows, updates and deletes leave
            // the row untouched.
            if ((e.Status == UpdateStatus.Continue)
                && (e.StatementType == StatementType.Insert))
            {
                // @@IDENTITY is read on the connection that just ran the insert, so it returns the
                // ID made by that insert.
                vc = new VistaDBCommand("SELECT @@IDENTITY", (VistaDBConnection)e.Command.Connection);
                // Every table filled through this adapter needs an "ID" column in its DataTable,
                // or this line throws on each insert.
                e.Row["ID"] = vc.ExecuteScalar();
                // Writing ID marks the row Modified again; accepting changes returns it to
                // Unchanged so the next Update does not send it once more.
                e.Row.AcceptChanges();
            }
        }

        /// <summary>
        /// Create a ElneZo data adapter, with a connection string set forth.
        /// </summary>
        /// <param name="SelectQuery">Selection query to be performed on the database.</param>
        /// <param name="Connection">Connection to the database.</param>
        public CPelviMexDataAdapter(string SelectQuery, CPelviMexConnection Connection)
        {
            adapter = new VistaDBDataAdapter(SelectQuery, Connection.Connection);
            adapter.RowUpdated += new VistaDBRowUpdatedEventHandler(OnRowUpdated);
        }

        /// <summary>
        /// Dispose of the data adapter.
        /// </summary>
        public void Dispose()
        {
            if (adapter != null)
            {
                adapter.Dispose();
            }
        }
    }
}
