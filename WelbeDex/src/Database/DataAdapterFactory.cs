/*
 * Builds a data adapter whose select command runs the given SQL on the given connection, picking
 * the adapter class by the connection's runtime type; the result suits
 * CommandBuilderFactory.GetCommandBuilder.
 */
using System;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.OracleClient;
using System.Data.SqlClient;

namespace WelbeDex.Database
{
	public class DataAdapterFactory
	{
		public DataAdapterFactory()
		{
		}
		public static DbDataAdapter GetDataAdapter(string SQL, DbConnection con)
		{
			if (con is SqlConnection)
			{
				SqlConnection sqlCon = (SqlConnection)con;
				return new SqlDataAdapter(SQL, sqlCon);
			}

			if (con is OracleConnection)
			{
				OracleConnection oraCon = (OracleConnection)con;
				return new OracleDataAdapter(SQL, oraCon);
			}

			if (con is OleDbConnection)
			{
				OleDbConnection oleCon = (OleDbConnection)con;
				return new OleDbDataAdapter(SQL, oleCon);
			}

			// Unlike ConnectionFactory there is no OLE DB fallback here: any other connection type
			// throws.
			throw new Exception("Unknown database connection typeclass " + con.GetType().ToString() + ".");
		}
	}
}
