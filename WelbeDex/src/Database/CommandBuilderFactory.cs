/*
 * Wraps a data adapter in the command builder of the same provider, chosen by testing its runtime
 * type against SQL Server, Oracle and OLE DB adapters in turn.
 */
using System;
using System.Data.Common;
using System.Data.OracleClient;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace WelbeDex.Database
{
	public class CommandBuilderFactory
	{
		public static DbCommandBuilder GetCommandBuilder(DbDataAdapter adapter)
		{
			if (adapter is SqlDataAdapter)
			{
				SqlDataAdapter sda = (SqlDataAdapter)adapter;
				return new SqlCommandBuilder(sda);
			}

			if (adapter is OracleDataAdapter)
			{
				OracleDataAdapter sda = (OracleDataAdapter)adapter;
				return new OracleCommandBuilder(sda);
			}

			if (adapter is OleDbDataAdapter)
			{
				OleDbDataAdapter sda = (OleDbDataAdapter)adapter;
				return new OleDbCommandBuilder(sda);
			}

			// An adapter of any other provider ends here, and the message carries its runtime type
			// name.
			throw new Exception("Unknown database adapter typeclass " + adapter.GetType().ToString() + ".");
		}
	}
}
