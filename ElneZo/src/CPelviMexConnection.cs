global using CSliQConnection = ElneZo.CPelviMexConnection;
using System;
using VistaDB.Provider;
using VistaDB.DDA;
using System.Data;

namespace ElneZo
{
    /// <summary>
    /// Wrapper class for the Connection class.  Makes the transition between OLEDB
    /// and VistaDB more seamless.
    /// </summary>
    public class CPelviMexConnection : IDisposable
    {
        private VistaDBConnection connection;

        /// <summary>
        /// State of the database.
        /// </summary>
        public ConnectionState State
        {
            get { return connection.State; }
        }

        /// <summary>
        /// Open the database.
        /// </summary>
        public void Open()
        {
            connection.Open();
        }

        /// <summary>
        /// Close the database.
        /// </summary>
        public void Close()
        {
            connection.Close();
        }

        /// <summary>
        /// Underlying connection object.
        /// </summary>
        public VistaDBConnection Connection
        {
            get
            {
                return connection;
            }
        }

        /// <summary>
        /// Create a connection object that opens the database in ExclusiveReadWrite mode.
        /// </summary>
        /// <param name="PathName">Database file path.</param>
        public CPelviMexConnection(string PathName)
        {
            // ExclusiveReadWrite keeps other connections from opening the same file while this one
            // is open.
            connection = new VistaDBConnection("Data Source=" + PathName + ";Open Mode=ExclusiveReadWrite");
        }

        /// <summary>
        /// Create a connection object with a password string and the
        /// mode of the database.
        /// </summary>
        /// <param name="PathName">Database file path.</param>
        /// <param name="Password">Database chosen password.</param>
        /// <param name="Mode">Shared, Exclusive, or ExclusiveReadWrite</param>
        public CPelviMexConnection(string PathName, string Password, string Mode)
        {
            string s = "Data Source=" + PathName;
            // An empty string leaves the key out, but a null Password or Mode is not equal to ""
            // and still appends the key, with no value after it.
            if (Password != "")
            {
                // Values are joined into the string as given; a semicolon inside the path or
                // password would split it into further keys.
                s = s + ";Password=" + Password;
            }

            // Without Open Mode the provider's default open mode applies, unlike the one-argument
            // constructor, which always asks for ExclusiveReadWrite.
            if (Mode != "")
            {
                s = s + ";Open Mode=" + Mode;
            }
            connection = new VistaDBConnection(s);
        }

        /// <summary>
        /// Create a connection from a IVistaDBDatabase object.
        /// </summary>
        /// <param name="DDAConnection">IVistaDBDatabase connection.</param>
        public CPelviMexConnection(IVistaDBDatabase DDAConnection)
        {
            // Wraps an already open DDA database object, so no path, password or mode is needed
            // here.
            connection = new VistaDBConnection(DDAConnection);
        }

        /// <summary>
        /// Dispose of the connection.
        /// </summary>
        public void Dispose()
        {
            if (connection != null)
            {
                connection.Dispose();
            }
        }
    }
}
