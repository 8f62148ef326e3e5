/*
 * Maps a DbConnection to the matching provider command, SqlCommand, OleDbCommand or OracleCommand,
 * built with the given SQL text and bound to that connection.
 */
#region Using Directives

using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.OracleClient;
using System.Data.OleDb;


#endregion

namespace WelbeDex.Database
{

    #region CommandFactory
    /// <summary>
    /// Creates provider specific commands
    /// </summary>
    public class CommandFactory
    {
        public static DbCommand GetCommand(string SQL, DbConnection con)
        {
            SqlConnection sqlCon;
            OleDbConnection oleCon;
            OracleConnection ocCon;

            // The type tests run in order, and the first match wins.
            if (con is SqlConnection)
            {
                sqlCon = (SqlConnection)con;
                return new SqlCommand(SQL, sqlCon);
            }
            else if(con is OleDbConnection)
            {
                oleCon = (OleDbConnection)con;
                return new OleDbCommand(SQL, oleCon);
            }
            else if(con is OracleConnection)
            {
                ocCon = (OracleConnection)con;
                return new OracleCommand(SQL, ocCon);
            }
            else
            {
                // Any other provider type lands here; a null connection fails all three tests and
                // throws at GetType.
                throw new Exception("Unknown database connection typeclass " + con.GetType().ToString() + ".");
            }
        } // GetCommand

    }
    #endregion
}
