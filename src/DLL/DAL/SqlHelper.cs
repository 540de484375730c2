/*
 * Wraps one SqlDataAdapter whose SelectCommand and open SqlConnection are reused by every call.
 * Its helpers run inline SQL or stored procedures as non-query, scalar, reader, DataSet or
 * DataTable calls. Each call first clears the leftover parameters, then sets the command text and
 * type, adds Hashtable entries as named parameters, and rethrows any failure as DAOException with
 * the original as the inner exception. Because the command is shared, a transaction started with
 * BeginTransaction covers every later call on the instance. Dispose releases the transaction,
 * connection, command and adapter, and calls made afterwards throw ObjectDisposedException.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

namespace POS.DLL.DAL
{
    public class SqlHelper : IDisposable
    {
        /// <summary>
        /// Set to en-US by the parameterless constructor and exposed through SqlCultureInfo.
        /// </summary>
        private CultureInfo _cioSql;
        /// <summary>
        /// Owns the single command and connection. A null value marks the instance as disposed, and
        /// every execute method checks for that first.
        /// </summary>
        private SqlDataAdapter dbAdapter;
        public CultureInfo SqlCultureInfo
        {
            set { _cioSql = value; }
            get { return _cioSql; }
        }

        public SqlHelper(string strConnectionString)
        { }

        public SqlHelper()
        {
            // ConnectionStrings returns null for a missing name, so ToString here then throws
            // NullReferenceException and no connection is created.
            string connectionString = ConfigurationManager.ConnectionStrings["POS_DBConnectionString"].ToString();

            _cioSql = new CultureInfo("en-US");
            dbAdapter = new SqlDataAdapter();
            dbAdapter.SelectCommand = new SqlCommand();
            dbAdapter.SelectCommand.Connection = new SqlConnection(connectionString);
            // The connection is opened once here and stays open for the object's lifetime, so each
            // instance must be disposed, as the order page does in its finally block.
            dbAdapter.SelectCommand.Connection.Open();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only managed objects are held, so the finalizer path (disposing false) has nothing
            // to release.
            if (!disposing) return;
            if (dbAdapter != null)
            {
                if (dbAdapter.SelectCommand != null)
                {
                    // The transaction is disposed before the connection. Disposing a
                    // SqlTransaction that was never committed rolls it back, which undoes writes
                    // when an order save stops before CommitTransaction.
                    if (dbAdapter.SelectCommand.Transaction != null)
                        dbAdapter.SelectCommand.Transaction.Dispose();
                    if (dbAdapter.SelectCommand.Connection != null)
                        dbAdapter.SelectCommand.Connection.Dispose();
                    dbAdapter.SelectCommand.Dispose();
                }
                dbAdapter.Dispose();
                // Nulling the adapter makes a second Dispose do nothing and makes later execute
                // calls throw ObjectDisposedException.
                dbAdapter = null;
            }
        }

        public void BeginTransaction()
        {
            // The transaction is stored on the shared command, so every later command on this
            // instance runs inside it. SqlClient requires this once a transaction is open on the
            // connection.
            dbAdapter.SelectCommand.Transaction = dbAdapter.SelectCommand.Connection.BeginTransaction();
        }

        public void CommitTransaction()
        {
            // Precondition: BeginTransaction must have been called, otherwise Transaction is null
            // here.
            dbAdapter.SelectCommand.Transaction.Commit();
        }

        public void ExecuteNonQuery(string sql)
        {
            if (dbAdapter == null) throw new ObjectDisposedException(GetType().FullName);
            // The command object is reused, so parameters from the previous call are cleared
            // before the new text is set.
            Initialize();
            SqlCommand dbCommand = dbAdapter.SelectCommand;

            dbCommand.CommandText = sql;
            dbCommand.CommandType = CommandType.Text;
            try
            {
                // The SQL text runs exactly as passed, with no parameters attached.
                dbCommand.ExecuteNonQuery();
            }
            catch (Exception dbException)
            {
                string strMessage =
                    "An error occured running sql :" +
                    dbException.Message;

                throw new DAOException(strMessage, dbException);
            }
        }

        public void ExecuteNonQuery(string strProcedureName, Hashtable htParams)
        {
            if (dbAdapter == null) throw new ObjectDisposedException(GetType().FullName);
            Initialize();
            SqlCommand dbCommand = dbAdapter.SelectCommand;

            dbCommand.CommandText = strProcedureName;
            dbCommand.CommandType = CommandType.StoredProcedure;
            AddParameters(ref dbCommand, htParams);
            try
            {
                dbCommand.ExecuteNonQuery();
            }
            catch (Exception dbException)
            {
                string strMessage =
                    "An error occured calling " +
                    strProcedureName + ": " +
                    dbException.Message;
                throw new DAOException(strMessage, dbException);
            }

        }

        /// <summary>
        /// Returns the driver's affected-row count. For a stored procedure this is -1 when it runs
        /// with SET NOCOUNT ON, and otherwise the total of rows changed by its statements; callers
        /// such as the order page depend on this value.
        /// </summary>
        public int ExecuteNonQueryR(string strProcedureName, Hashtable htParams)
        {
            if (dbAdapter == null) throw new ObjectDisposedException(GetType().FullName);
            Initialize();
            int rowsEffected = 0;
            SqlCommand dbCommand = dbAdapter.SelectCommand;

            dbCommand.CommandText = strProcedureName;
            dbCommand.CommandType = CommandType.StoredProcedure;
            AddParameters(ref dbCommand, htParams);
            try
            {
                rowsEffected = dbCommand.ExecuteNonQuery();
            }
            catch (Exception dbException)
            {
                string strMessage =
                    "An error occured calling " +
                    strProcedureName + ": " +
                    dbException.Message;
                throw new DAOException(strMessage, dbException);
            }
            return rowsEffected;
        }

        public int ExecuteScalarReturn(string strProcedureName, Hashtable htParams)
        {
            if (dbAdapter == null) throw new ObjectDisposedException(GetType().FullName);
            Initialize();
            int rowsEffected = 0;
            SqlCommand dbCommand = dbAdapter.SelectCommand;

            dbCommand.CommandText = strProcedureName;
            dbCommand.CommandType = CommandType.StoredProcedure;
            AddParameters(ref dbCommand, htParams);
            try
            {
                // Convert.ToInt32 maps a null result (no rows) to 0, but throws
                // InvalidCastException on DBNull. That exception is raised inside the try, so it
                // surfaces as DAOException.
                rowsEffected = Convert.ToInt32(dbCommand.ExecuteScalar());
            }
            catch (Exception dbException)
            {
                string strMessage =
                    "An error occured calling " +
                    strProcedureName + ": " +
                    dbException.Message;
                throw new DAOException(strMessage, dbException);
            }
            return rowsEffected;
        }

        public object ExecuteScalar(string strProcedureName, Hashtable htParams)
        {
            if (dbAdapter == null) throw new ObjectDisposedException(GetType().FullName);
            Initialize();
            object val = null;
            SqlCommand dbCommand = dbAdapter.SelectCommand;

            dbCommand.CommandText = strProcedureName;
            dbCommand.CommandType = CommandType.StoredProcedure;
            AddParameters(ref dbCommand, htParams);
            try
            {
                // Returns the first column of the first row. The result is null when there are no
                // rows and DBNull.Value when that cell is SQL NULL.
                val = dbCommand.ExecuteScalar();
            }
            catch (Exception dbException)
            {
                string strMessage =
                    "An error occured calling in ExecuteScalar(): " +
                    dbException.Message;
                throw new DAOException(strMessage, dbException);
            }
            return val;
        }


        public object ExecuteScalar(string strSql)
        {
            if (dbAdapter == null) throw new ObjectDisposedException(GetType().FullName);
            Initialize();
            object val = null;
            SqlCommand dbCommand = dbAdapter.SelectCommand;

            dbCommand.CommandText = strSql;
            dbCommand.CommandType = CommandType.Text;

            try
            {
                val = dbCommand.ExecuteScalar();
            }
            catch (Exception dbException)
            {
                string strMessage =
                    "An error occured calling in ExecuteScalar(): " +
                    dbException.Message;
                throw new DAOException(strMessage, dbException);
            }
            return val;
        }

        public SqlDataReader ExecuteDataReader(string strProcedureName, Hashtable htParams)
        {
            if (dbAdapter == null) throw new ObjectDisposedException(GetType().FullName);
            Initialize();
            SqlDataReader dbDataReader = null;
            SqlCommand dbCommand = dbAdapter.SelectCommand;

            dbCommand.CommandText = strProcedureName;
            dbCommand.CommandType = CommandType.StoredProcedure;
            AddParameters(ref dbCommand, htParams);

            try
            {
                // The reader is returned still open on the shared connection. The caller must
                // close it before issuing another command on this instance, unless the connection
                // string enables multiple active result sets.
                dbDataReader = dbCommand.ExecuteReader();
            }
            catch (Exception dbException)
            {
                string strMessage =
                    "An error occured calling " +
                    strProcedureName + ": " +
                    dbException.Message;
                throw new DAOException(strMessage, dbException);
            }

            return dbDataReader;
        }

        public SqlDataReader ExecuteDataReader(string strQuery)
        {
            if (dbAdapter == null) throw new ObjectDisposedException(GetType().FullName);
            Initialize();
            SqlDataReader dbDataReader = null;
            SqlCommand dbCommand = dbAdapter.SelectCommand;
            dbCommand.CommandText = strQuery;
            dbCommand.CommandType = CommandType.Text;

            try
            {
                dbDataReader = dbCommand.ExecuteReader();
            }
            catch (Exception dbException)
            {
                string strMessage =
                    "An error occured calling ExecuteDataReader: " +
                    dbException.Message;
                throw new DAOException(strMessage, dbException);
            }

            return dbDataReader;
        }

        protected DataSet ExecuteStoredProcedureDataSet(string strProcedureName, Hashtable htParams)
        {
            if (dbAdapter == null) throw new ObjectDisposedException(GetType().FullName);
            Initialize();
            DataSet dataSet = new DataSet();
            SqlCommand dbCommand = dbAdapter.SelectCommand;

            dbCommand.CommandText = strProcedureName;
            dbCommand.CommandType = CommandType.StoredProcedure;
            AddParameters(ref dbCommand, htParams);

            try
            {
                // Fill leaves the connection open because it was already open when Fill began, and
                // it adds one table to the DataSet per result set.
                dbAdapter.Fill(dataSet);
            }
            catch (Exception dbException)
            {
                string strMessage =
                    "An error occured calling " +
                    strProcedureName + ": " +
                    dbException.Message;
                throw new DAOException(strMessage, dbException);
            }
            return (dataSet);
        }

        protected DataTable ExecuteStoredProcedureDataTable(string strProcedureName, Hashtable htParams)
        {
            if (dbAdapter == null) throw new ObjectDisposedException(GetType().FullName);
            Initialize();
            DataTable dataTable = new DataTable();
            SqlCommand dbCommand = dbAdapter.SelectCommand;

            dbCommand.CommandText = strProcedureName;
            dbCommand.CommandType = CommandType.StoredProcedure;
            AddParameters(ref dbCommand, htParams);

            try
            {
                // Filling a DataTable loads only the first result set.
                dbAdapter.Fill(dataTable);
            }
            catch (Exception dbException)
            {
                string strMessage =
                    "An error occured calling " +
                    strProcedureName + ": " +
                    dbException.Message;
                throw new DAOException(strMessage, dbException);
            }
            return (dataTable);
        }

        public DataTable ExecuteSqlQueryDataTable(string strSql)
        {
            if (dbAdapter == null) throw new ObjectDisposedException(GetType().FullName);
            Initialize();
            DataTable dataTable = new DataTable();
            SqlCommand dbCommand = dbAdapter.SelectCommand;

            dbCommand.CommandText = strSql;
            dbCommand.CommandType = CommandType.Text;

            try
            {
                dbAdapter.Fill(dataTable);
            }
            catch (Exception dbException)
            {
                string strMessage =
                    "An error occured running sql :" +
                    dbException.Message;
                throw new DAOException(strMessage, dbException);
            }
            return dataTable;
        }

        private void Initialize()
        {
            // Clearing here lets a command that was used for a parameterised procedure be reused
            // for plain SQL without stale parameters.
            dbAdapter.SelectCommand.Parameters.Clear();
        }

        private void AddParameters(ref SqlCommand dbCommand, Hashtable htParams)
        {
            if (htParams != null)
            {
                // Hashtable enumeration order is unspecified, but the parameters are matched by
                // name, so their order does not affect binding.
                IDictionaryEnumerator en = htParams.GetEnumerator();
                while (en.MoveNext())
                {
                    DictionaryEntry de = (DictionaryEntry)en.Current;
                    SqlParameter prm =
                        new SqlParameter(de.Key.ToString(), de.Value);
                    dbCommand.Parameters.Add(prm);
                }
            }
        }
    }

    /// <summary>
    /// Carries the message and the underlying exception from every SqlHelper failure, so callers
    /// can catch one type.
    /// </summary>
    public class DAOException : Exception
    {
        public DAOException() : base()
        { }

        public DAOException(string message) : base(message)
        { }

        public DAOException(string message, Exception inner) : base(message, inner)
        { }
    }
}
