using System;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.OracleClient;
using System.Data.SqlClient;

namespace WelbeDex.Database
{
	public class DatabaseHelper
	{
		public DatabaseHelper()
		{

		}
        /// <summary>
        /// The connection must already be open. Only the first row is read, and strDefaultValue is
        /// returned when the query yields no rows.
        /// </summary>
        public static string GetDatabaseValue(DbConnection con, string SQL, string strFieldName, string strDefaultValue)
		{
			// This method returns a single value as a string from a simple SQL statement
			// It throws an exception if there was any kind of error

			DbCommand com = null;
			DbDataReader dr = null;
			string strReturnValue = strDefaultValue;

			try
			{
				// Create the command
				com = CommandFactory.GetCommand(SQL, con);

				// Execute the Sql statement into a data reader
				dr = com.ExecuteReader();		

				// Move to the first row
				if (dr.Read())
					AdoNet.ReadRow(dr, strFieldName, ref strReturnValue);
			}
			catch(Exception ex)
			{
				// The original error is kept as the inner exception so the provider's details are
				// not lost.
				throw new Exception("Failed to read value. " + ex.Message, ex);
			}
			finally
			{
				// Close the connection
				if (dr != null)
				{
					// The reader is closed before its command is disposed. The connection itself
					// is not closed here.
					dr.Close();
					dr = null;
				}

				// Dispose of the command
				if (com != null)
				{
					com.Dispose();
					com = null;
				}
			}

			// Return the read value
			return strReturnValue;
		}
	}
}
