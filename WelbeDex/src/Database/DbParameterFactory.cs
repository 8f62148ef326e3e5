/*
 * Returns a new, empty parameter object of the class for the given provider, and an OLE DB
 * parameter when the value is none of the three listed.
 */
using System.Data.Common;
using System.Data.OleDb;
using System.Data.OracleClient;
using System.Data.SqlClient;

namespace WelbeDex.Database
{
	public class DbParameterFactory
	{
		public static DbParameter GetDbParameter(DataProviderType provider)
		{
			switch (provider)
			{
				case DataProviderType.OleDb : { return new OleDbParameter(); }
				case DataProviderType.Oracle : { return new OracleParameter(); }
				case DataProviderType.SqlServer : { return new SqlParameter(); }
				default: {return new OleDbParameter();}
			}
		}	
	}
}
