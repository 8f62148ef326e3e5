using System;

namespace WelbeDex
{
	public class StringFunctions
	{
		/// <summary>
		/// Returns the first nCount characters of strSource.
		/// </summary>
		public static string Left(string strSource, int nCount)
		{
			return strSource.Substring(0, nCount);
		}

		/// <summary>
		/// Returns the last nCount characters of strSource.
		/// </summary>
		public static string Right(string strSource, int nCount)
		{
			return strSource.Substring(strSource.Length - nCount, nCount);
		}
	}
}
