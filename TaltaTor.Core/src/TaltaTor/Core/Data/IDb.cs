/*
 * Defines the database contract. It covers the file and connection lifecycle, a lock and
 * transactions, and SQL queries that return scalars, typed arrays, rows, tables or readers. It
 * also covers deletes and updates keyed by primary key or by sync Guid. The read-only flags
 * IsConnected, IsLocked and IsTransactionAlive expose connection, lock and transaction state next
 * to the members that open and close each of them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace TaltaTor.Core.Data
{
    /// <summary>
    /// Interfaccia per la gestione del database
    /// </summary>
    public interface IDb
    {
        #region -------------------------------------------------- Dictionary

        string DatabaseFilePath { get; }

        int DatabaseFileSize { get; }

        bool ExistsDatabase { get; }

        bool IsConnected { get; }

        bool IsLocked { get; }

        bool IsTransactionAlive { get; }

        bool SupportsEncryption { get; }

        #endregion
        #region -------------------------------------------------- Method

        /// <summary>
        /// Takes a location string, as EnterLock does; a transaction ends through
        /// CommitTransaction, RollbackTransaction or EndTransaction.
        /// </summary>
        void BeginTransaction(string location);

        void CommitTransaction();

        void Compact();

        void Connect();

        DbCommand CreateCommand(string cmdText);

        void CreateDatabase();

        int DeleteByPrimaryKey(string tableName, DataRow rDel);

        int DeleteByPrimaryKey(string tableName, object[] rDel, DataTable dt);

        int DeleteBySyncId(DataTable dt);

        int DeleteBySyncId(string tableName, List<Guid> syncIdList);

        int DeleteBySyncId(string tableName, Guid syncId);

        void DeleteDatabase();

        void Disconnect();

        /// <summary>
        /// Declared directly rather than inherited from IDisposable, so a variable typed as IDb is
        /// disposed by calling this method explicitly rather than through a using statement.
        /// </summary>
        void Dispose();

        /// <summary>
        /// The bool selects commit or rollback in a single call.
        /// </summary>
        void EndTransaction(bool commit);

        void EnterLock(string location);

        bool ExistsTable(string tableName);

        void ExitLock();

        int FillTable(DataTable dt);

        DateTime[] QueryDateArray(string sql);

        double[] QueryDoubleArray(string sql);

        int QueryExec(string sql);

        bool QueryExists(string sql);

        System.Guid[] QueryGuidArray(string sql);

        int[] QueryIntegerArray(string sql);

        DbDataReader QueryReader(string sql);

        /// <summary>
        /// Lets the caller pass a System.Data CommandBehavior, such as CloseConnection or
        /// SingleRow, for the returned reader.
        /// </summary>
        DbDataReader QueryReader(string sql, CommandBehavior behavior);

        DataRow QueryRow(string sql);

        DataRow QueryRow(string sql, string tableName);

        string[] QueryStringArray(string sql);

        DataTable QueryTable(string sql);

        /// <summary>
        /// Returns one value as T with a replacement chosen by the caller; the overload below uses
        /// default(T), for example 0 for int or null for string.
        /// </summary>
        T QueryValue<T>(string sql, T replacement);

        /// <summary>
        /// The same with default(T) as the replacement.
        /// </summary>
        T QueryValue<T>(string sql);

        void RollbackTransaction();

        int UpdInsBySyncId(DataTable dt);

        #endregion
    }
}
