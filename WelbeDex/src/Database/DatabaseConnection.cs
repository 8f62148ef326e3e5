/*
 * Keeps a connection string together with its provider and a database type derived from them, and
 * uses that type to produce provider-specific SQL text for booleans, dates and LIKE patterns. The
 * constructor calls SetConnectionString, which sets the type directly for the Oracle and SqlServer
 * providers and otherwise infers it from substrings of the connection string. The static helpers
 * build commands through CommandFactory and DataAdapterFactory and dispose what they create in
 * finally blocks. ExecuteSQLCommand and GetDatabaseValue wrap any failure in a new Exception that
 * carries the original as its inner exception.
 */
#region Using Directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Common;
using System.Data.OracleClient;

#endregion

namespace WelbeDex.Database
{

    #region DatabaseConnection Class
    /// <summary>
    ///      <para>
    ///		An encapsulation of a database connection string.
    ///	</para>
    ///
    /// </summary>
    public class DatabaseConnection
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DatabaseConnection(string strConnection, DataProviderType dataProviderType)
        {
            // The database type is fixed once here and is not recomputed later.
            SetConnectionString(strConnection, dataProviderType);
        } // DatabaseConnection

        /// <summary>
        /// Returns the connection string
        /// </summary>
        public string GetConnectionString()
        {
            // An empty string is stored as given by SetConnectionString, so it is rejected here; a
            // null string passes this test and is returned.
            if (m_strConnectionString == String.Empty)
            {
                throw new Exception("Database connection not initialized");
            }
            return m_strConnectionString;
        }

        #region Protected Data Members
        /// <summary>
        /// The connection string
        /// </summary>
        protected string	m_strConnectionString = "";

        /// <summary>
        /// The database type
        /// </summary>
        protected DatabaseType m_nDatabaseType = DatabaseType.Unknown;

        /// <summary>
        /// The data provider used by the connection
        /// </summary>
        protected DataProviderType m_nDataProviderType = DataProviderType.OleDb;

        #endregion

        public DatabaseType GetDatabaseType()
        {
            return m_nDatabaseType;
        } // GetDatabaseType

        public DataProviderType GetDataProviderType()
        {
            return m_nDataProviderType;
        }

        /// <summary>
        /// Sets the connection string and determines the database type
        /// </summary>
        /// <param name="str"></param>
        protected void SetConnectionString(string str, DataProviderType dataProviderType)
        {
            // The provider is stored as given, and the database type set below may differ from it,
            // since the default branch infers the type from the text.
            m_strConnectionString = str;
            m_nDataProviderType = dataProviderType;
            switch (dataProviderType)
            {
                case DataProviderType.Oracle:
                    m_nDatabaseType = DatabaseType.Oracle;
                    break;

                case DataProviderType.SqlServer:
                    m_nDatabaseType = DatabaseType.SqlServer;
                    break;
                
                // OleDb and any other provider land here; the checks run in order and the first
                // match wins, so a string naming both SQLOLEDB and Microsoft.Jet.OLEDB is treated
                // as SqlServer.
                default:
                    
                    m_nDatabaseType = DatabaseType.Access;

                    //used SQLOLEDB
                    // The match ignores case, so "Provider=SQLOLEDB" is recognised too.
                    bool bRetVal = m_strConnectionString.IndexOf("sqloledb",0,StringComparison.OrdinalIgnoreCase) < 0 ? false : true;
                    if(bRetVal)
                    {
                        m_nDatabaseType = DatabaseType.SqlServer;
                    }
                    else
                    {
                        //Microsoft Access
                        bRetVal = m_strConnectionString.IndexOf("Access Driver",0) < 0 ? false : true;
                        // Unlike the SQLOLEDB test, this test and the two after it use the
                        // case-sensitive IndexOf(string, int), so "access driver" in lower case is
                        // not recognised.
                        if(bRetVal)
                        {
                            m_nDatabaseType = DatabaseType.Access;
                        }
                        else
                        {
                            //Microsoft OLE DB
                            bRetVal = m_strConnectionString.IndexOf("Microsoft.Jet.OLEDB",0) < 0 ? false : true;
                            if(bRetVal)
                            {
                                m_nDatabaseType = DatabaseType.Access;
                            }
                            else
                            {
                                bRetVal = m_strConnectionString.IndexOf("OraOLEDB.Oracle",0) < 0 ? false : true;
                                if(bRetVal)
                                {
                                    m_nDatabaseType = DatabaseType.Oracle;
                                }
                                else
                                {
                                    // With no match the type is Unknown; GetSQLDate then formats
                                    // dates like Access with # delimiters, while GetSQLBoolean
                                    // gives Unknown 1 and 0.
                                    m_nDatabaseType = DatabaseType.Unknown;
                                }
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns a display label; Custom, like Unknown, reaches the final return.
        /// </summary>
        public string GetDatabaseTypeString()
        {
            if(m_nDatabaseType == DatabaseType.Access)
            {
                return "(Microsoft Access Database)";
            }
            else if(m_nDatabaseType == DatabaseType.SqlServer)
            {
                return "(Microsoft SQL Server Database)";
            }
            else if(m_nDatabaseType == DatabaseType.Oracle)
            {
                return "(Oracle Database)";
            }
            return "(Unknown Database)";
        } // GetDatabaseTypeString

        /// <summary>
        /// Access gets the literals True and False; every other type, Unknown included, gets 1 and
        /// 0.
        /// </summary>
        public string GetSQLBoolean(bool bValue)
        {
            switch( m_nDatabaseType )
            {
                case DatabaseType.Access:
                    if( bValue )
                        return "True";
                    else
                        return "False";

                default:
                    if( bValue )
                        return "1";
                    else
                        return "0";
            }
            
        } // GetSQLBoolean

        /// <summary>
        /// Oracle gets a TO_DATE call on a month/day/year string, which drops the time of day;
        /// SqlServer gets Utility.CNavDateToString's text in single quotes; every other type,
        /// Unknown included, gets it wrapped in # as Access date literals are.
        /// </summary>
        public string GetSQLDate(DateTime dt)
        {
            string str = "";
            switch(m_nDatabaseType)
            {
                case DatabaseType.Oracle:
                    str = "TO_DATE('" + dt.ToString("MM/dd/yyyy") + "', 'MM/DD/YYYY')";
                    break;
            
                case DatabaseType.SqlServer:
                    str = "'" + Utility.CNavDateToString(dt) + "'";
                    break;

                default:
                    str = "#" + Utility.CNavDateToString(dt) + "#";
                    break;
            }

            return str;
        } // GetSQLDate

        /// <summary>
        /// Runs the statement with ExecuteScalar and discards the result, so it suits statements
        /// whose output is not needed.
        /// </summary>
        public static void ExecuteSQLCommand(DbConnection con, string SQL, DbTransaction transaction)
        {
            DbCommand cmd = null;
            try
            {
                cmd = CommandFactory.GetCommand(SQL, con);

                // Attach a the transaction object 

                // to pass the command as part of
                // a valid transaction, so that when you update you will not 
                // get a exception because recordsets are read only.
                if(transaction != null)
                {
                    // The transaction is only attached here; committing or rolling it back is left
                    // to the caller.
                    cmd.Transaction = transaction;
                }

                cmd.ExecuteScalar();
            }
            catch(Exception Exp)
            {
                // Any failure, including an unknown connection type from CommandFactory, is
                // rethrown with the message prefixed; the finally block still disposes the
                // command.
                throw new Exception("Failed to execute SQL command. " + Exp.Message, Exp);
            }
            finally
            {
                if(cmd != null)
                {
                    cmd.Dispose();
                    cmd = null;
                }
            }
        } // ExecuteSQLCommand

        /// <summary>
        /// Reads a field of the first row returned by the SQL statement
        /// </summary>
        public static string GetDatabaseValue(DbConnection con, string SQL, string strFieldName, string strDefaultValue)
        {
            DbCommand cmd = null;
            DbDataReader reader = null;
            // The default is returned only when the query yields no row; a row whose field is
            // DBNull gives an empty string, because ReadString uses Convert.ToString.
            string strValue = strDefaultValue;
            try
            {
                cmd = CommandFactory.GetCommand(SQL, con);

                reader = cmd.ExecuteReader();
                // Only the first row is read, and any further rows are ignored.
                if(reader.Read())
                {
                    AdoNet.ReadRow(reader, strFieldName, ref strValue);
                }
            }
            catch(Exception Exp)
            {
                throw new Exception("Failed to read value. " + Exp.Message, Exp);
            }
            finally
            {
                if(reader != null)
                {
                    // The reader is closed before its command is disposed.
                    reader.Close();
                    reader = null;
                }
                if(cmd != null)
                {
                    cmd.Dispose();
                    cmd = null;
                }
            }
            return strValue;
        } // GetDatabaseValue

        /// <summary>
        /// Builds a prefix match by appending %, so "ab" becomes Like 'ab%'; a null wildcard
        /// concatenates as empty and gives Like '%'.
        /// </summary>
        public static string GetSQLWildcard(string strWildcard, DatabaseType nDatabaseType)
        {
            string str;
            // Doubling each single quote keeps the text inside the single-quoted literal used by
            // Oracle, SqlServer and Custom.
            string strQuoted = strWildcard == null ? null : strWildcard.Replace("'", "''");
            switch (nDatabaseType)
            {
                case DatabaseType.Oracle:
                    str = "Like '" + strQuoted + "%'";
                    break;
                case DatabaseType.SqlServer:
                case DatabaseType.Custom:
                    str = "Like '" + strQuoted + "%'";
                    break;

                default:
                    // Access, Unknown and any other type use a double-quoted literal, so embedded
                    // double quotes are doubled instead.
                    str = "Like \"" + (strWildcard == null ? null : strWildcard.Replace("\"", "\"\"")) + "%\"";
                    break;

            }
            return str;
        }

        /// <summary>
        /// Adds one row holding strValue and the current time, using a one-row SELECT only to learn
        /// the table's columns: TOP 1 for most types, ROWNUM &lt;= 1 for Oracle.
        /// </summary>
        public static void AppendPicklistRecord(DatabaseConnection dbc, DbConnection con, string strTableName, string strFieldName, string strValue)
        {

            DbDataAdapter da = null;
            DataSet ds = null;
            DataRow row = null;

            try
            {

                string SQL = "SELECT TOP 1 * from " + strTableName;
                if (dbc.GetDatabaseType() == DatabaseType.Oracle)
                {
                    SQL = "SELECT * from " + strTableName + " WHERE ROWNUM <= 1";
                }

                da = DataAdapterFactory.GetDataAdapter(SQL, con);

                // Create and fill a DataSet
                ds = new DataSet();

                // FillSchema loads the column definitions into a table named after strTableName
                // without fetching rows, so NewRow gets the right columns.
                da.FillSchema(ds, SchemaType.Mapped, strTableName);
                row = ds.Tables[strTableName].NewRow();

                AdoNet.WriteRow(row, strFieldName, strValue);
                // The target table is expected to have a plDate column; if it does not, the
                // exception reaches the caller and nothing is written.
                AdoNet.WriteRow(row, "plDate", DateTime.Now);
            

                // Adding the row marks it as Added, and that state is what makes Update insert it.
                ds.Tables[strTableName].Rows.Add(row);

                // Configure the DataAdapter so that updates will work

                DbCommandBuilder cb = CommandBuilderFactory.GetCommandBuilder(da);

                // Update the Data Source

                da.Update(ds, strTableName); 
                
            }
            finally
            {
                // Only the DataSet and adapter are disposed; exceptions are not caught, so a
                // failed Update reaches the caller.
                if(ds != null)
                {
                    ds.Dispose();
                    ds = null;
                }
                if (da != null)
                {
                    da.Dispose();
                    da = null;
                }
            }

        } // AppendPicklistRecord

    }
    #endregion
}
