/*
 * Creates an unopened connection for the provider that a DatabaseConnection reports, using that
 * object's connection string; the caller owns it and must open and dispose it.
 */
using System.Data.Common;
using System.Data.OleDb;
using System.Data.OracleClient;
using System.Data.SqlClient;


namespace WelbeDex.Database
{
	public class ConnectionFactory
	{
		public static DbConnection GetConnection(DatabaseConnection dbc)
		{
			switch(dbc.GetDataProviderType())
			{
				case DataProviderType.OleDb:
					OleDbConnection ole = new OleDbConnection(dbc.GetConnectionString());
					return ole;
				
				case DataProviderType.Oracle :
					OracleConnection ora = new OracleConnection(dbc.GetConnectionString());
					return ora;

				case DataProviderType.SqlServer :
					SqlConnection sql = new SqlConnection(dbc.GetConnectionString());
					return sql;
				// Any provider value not matched above falls back to OLE DB, as DbParameterFactory
				// also does.
				default:
					ole = new OleDbConnection(dbc.GetConnectionString());
					return ole;
			}
		}
		public ConnectionFactory()
		{
		}
	}
}
