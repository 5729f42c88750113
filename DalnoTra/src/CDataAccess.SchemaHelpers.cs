/*
 * Static helpers take arguments typed as object, cast them to VistaDB DDA interfaces, CDataAccess
 * or string, and forward each to a single library or framework call, returning its result as
 * object where there is one. A schema from NewDatabaseTable can be shaped with the Define helpers
 * and passed to CreateDatabaseTable, while AlterSchemaColumnType changes a schema that
 * AlterDatabaseTable then applies. A nested enum lists database status codes.
 */
using System;
using System.IO;
using VistaDB;
using VistaDB.DDA;

namespace DalnoTra
{
    public partial class CDataAccess : IDisposable
    {
        internal static object AlterSchemaColumnType(object schema, object columnName, VistaDBType newType, int maxLength, int codePage)
        {
            // An argument of the wrong type throws InvalidCastException at the cast, and a null
            // schema fails only when the method is called on it.
            return ((IVistaDBTableSchema)schema).AlterColumnType((string)columnName, newType, maxLength, codePage);
        }

        internal static void AlterDatabaseTable(object database, object tableName, object schema)
        {
            ((IVistaDBDatabase)database).AlterTable((string)tableName, (IVistaDBTableSchema)schema);
        }

        internal static object NewDatabaseTable(object database, object tableName)
        {
            return ((IVistaDBDatabase)database).NewTable((string)tableName);
        }

        internal static object DefineSchemaIndex(object schema, object indexName, object keyExpression, bool primary, bool unique)
        {
            return ((IVistaDBTableSchema)schema).DefineIndex((string)indexName, (string)keyExpression, primary, unique);
        }

        internal static void DefineSchemaIdentity(object schema, object columnName, object seedExpression, object stepExpression)
        {
            ((IVistaDBTableSchema)schema).DefineIdentity((string)columnName, (string)seedExpression, (string)stepExpression);
        }

        internal static object CreateDatabaseTable(object database, object schema, bool exclusive, bool readOnly)
        {
            return ((IVistaDBDatabase)database).CreateTable((IVistaDBTableSchema)schema, exclusive, readOnly);
        }

        internal static bool IsConnectionOpen(object dataAccess)
        {
            return ((CDataAccess)dataAccess).ConnectionIsOpen;
        }

        internal static void RunHelper(object target)
        {
            iti(target);
        }

        internal static object GetFileNameOf(object path)
        {
            // Keeps only the part after the last directory separator, so "data/app.vdb" gives
            // "app.vdb".
            return Path.GetFileName((string)path);
        }

        internal static object CreateDefaultAccessObjectFor(object first, object second)
        {
            return CreateDefaultAccessObject((string)first, (string)second);
        }

        /// <summary>
        /// Each member has an explicit value, so reordering members does not change codes already
        /// stored or compared as integers.
        /// </summary>
        public enum T_DB_STATUS : int
        {
            NO_DB_EXISTS = 0,
            DB_EXISTS_BUT_CANT_OPEN = 1,
            UP_TO_DATE_DB_EXISTS = 2,
            UNABLE_TO_UPDATE_DB_STRUCTURE = 3,
            UP_TO_DATE_DB_EXISTS_BUT_NEEDS_PACKING = 4,
            DB_NOT_FOUND = 5
        }
    }
}
