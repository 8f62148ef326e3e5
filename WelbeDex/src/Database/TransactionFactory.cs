/*
 * Starts a transaction on a SqlConnection, OracleConnection or OleDbConnection by calling that
 * provider's own BeginTransaction, and returns it as a DbTransaction; any other connection type
 * throws.
 */
#region Using Directives

using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.OracleClient;

#endregion

namespace WelbeDex.Database
{

    #region TransactionFactory Class
    /// <summary>
    /// Begins transactions on provider specific connections
    /// </summary>
    public class TransactionFactory
    {
        public TransactionFactory()
        {

        } // TransactionFactory

        /// <summary>
        /// The connection must already be open for BeginTransaction to succeed; a null connection
        /// fails every type test and throws at GetType in the final branch.
        /// </summary>
        public static DbTransaction BeginTransaction(DbConnection con)
        {
            SqlConnection sqlCon;
            OracleConnection ocCon;
            OleDbConnection oleCon;
            if (con is SqlConnection)
            {
                sqlCon = (SqlConnection)con;
                return sqlCon.BeginTransaction();
            }
            else if (con is OracleConnection)
            {
                ocCon = (OracleConnection)con;
                return ocCon.BeginTransaction();
            }
            else if (con is OleDbConnection)
            {
                oleCon = (OleDbConnection)con;
                return oleCon.BeginTransaction();
            }
            else
            {
                throw new Exception("Unknown database connection typeclass " + con.GetType().ToString() + ".");
            }
        }
    }
    #endregion
}
