using System;
using VistaDB;
using VistaDB.Provider;
using System.Data;

namespace ElneZo
{
    /// <summary>
    /// Wrapper class for the Command class.  Makes the transition between OLEDB
    /// and VistaDB more seamless.
    /// </summary>
    public class CPelviMexCommand : IDisposable
    {
        private VistaDBCommand command;

        /// <summary>
        /// Underlying Command class.
        /// </summary>
        public System.Data.Common.DbCommand Command
        {
            // Exposed as DbCommand so callers can use the general ADO.NET members without
            // referring to VistaDB types.
            get { return command; }
        }

        /// <summary>
        /// Create a command object from a database connection.
        /// </summary>
        /// <param name="Connection">Connection object used.</param>
        public CPelviMexCommand(CPelviMexConnection Connection)
        {
            // The cast holds because a VistaDBConnection creates VistaDB commands; Connection must
            // not be null.
            command = (VistaDBCommand)Connection.Connection.CreateCommand();
        }

        /// <summary>
        /// Adds a parameter to a command string.
        /// </summary>
        /// <param name="ParameterName">Name of the parameter.</param>
        /// <param name="ParameterType">Type of the parameter.</param>
        /// <param name="Size">Size of the parameter.</param>
        /// <param name="ColumnName">Name of the column in the table that it relates to.</param>
        public void AddParameter(string ParameterName, DbType ParameterType, int Size, string ColumnName)
        {
            // Any DbType not listed below keeps this Char default, so unmapped types such as
            // Int64, Double or Guid are sent as character parameters.
            VistaDBType vType = VistaDBType.Char;

            switch (ParameterType)
            {
                // A single DbType.Byte is mapped to the one-byte integer type; DbType.Binary is
                // mapped to Image, the binary type.
                case DbType.Byte:
                    vType = VistaDBType.TinyInt;
                    break;

                case DbType.Binary:
                    vType = VistaDBType.Image;
                    break;

                case DbType.Boolean:
                    vType = VistaDBType.Bit;
                    break;

                // DbType.Date becomes the full DateTime type; a time part given with the value is
                // not removed here.
                case DbType.Date:
                    vType = VistaDBType.DateTime;
                    break;

                case DbType.Decimal:
                    vType = VistaDBType.Decimal;
                    break;

                case DbType.Int32:
                    vType = VistaDBType.Int;
                    break;

                case DbType.String:
                    vType = VistaDBType.Char;
                    break;

                default:
                    break;
            }
            // Size and ColumnName are passed through unchanged; ColumnName ties the parameter to a
            // source column when the command is used by a data adapter.
            command.Parameters.Add(ParameterName, vType, Size, ColumnName);
        }

        /// <summary>
        /// Add parameter with VistaDBType specification.
        /// </summary>
        /// <param name="ParameterName">Name of parameter.</param>
        /// <param name="ParameterType">VistaDBType of parameter.</param>
        /// <param name="Size">Size of additional information included.</param>
        /// <param name="ColumnName">Column of referred to database.</param>
        public void AddParameter(string ParameterName, VistaDBType ParameterType, int Size, string ColumnName)
        {
            // The type is passed as given, with no mapping, for callers that need a VistaDB type
            // the DbType overload cannot produce.
            command.Parameters.Add(ParameterName, ParameterType, Size, ColumnName);
        }

        /// <summary>
        /// Command to be executed in the database (SQL statement).
        /// </summary>
        public string CommandText
        {
            // Write-only; read the text back through Command.CommandText.
            set { command.CommandText = value; }
        }

        /// <summary>
        /// Dispose of the Command.
        /// </summary>
        public void Dispose()
        {
            // Dispose may be called more than once; the null check only guards a field never
            // assigned, since the constructor always sets it.
            if (command != null)
            {
                command.Dispose();
            }
        }
    }
}
