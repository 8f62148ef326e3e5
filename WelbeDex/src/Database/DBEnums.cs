namespace WelbeDex.Database
{
	public enum DatabaseType
	{
	    /// <summary>
	    /// Unknown sits outside the 0-based range used by the real kinds.
	    /// </summary>
	    Unknown     = -1,
		Access		= 0,
		SqlServer   = 1,
		Custom	    = 2,
		Oracle	    = 3
    }

	/// <summary>
	/// Data provider types:
	/// OleDb,		// Microsoft Access, Microsoft SQL Server, Oracle, Excel, etc.
	/// SqlServer,	// Microsoft SQL Server, Microsoft MS Data Engine (MSDE), Microsoft SQL Server Desktop Engine (MSDE)	
	/// Oracle,		// Oracle Database
	/// </summary>
	public enum DataProviderType
	{
		/// <summary>
		/// These values differ from DatabaseType. Oracle is 2 here but 3 there, so the two enums
		/// cannot be cast into each other.
		/// </summary>
		OleDb	    = 0,
		SqlServer   = 1,
		Oracle      = 2
    }
}
