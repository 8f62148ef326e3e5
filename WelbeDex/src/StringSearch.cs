/*
 * Finds s2 in s1 ignoring case by lower-casing both; returns -1 when absent.
 */
using System;

namespace WelbeDex
{
	public class StringSearch
	{
		public static int FindNoCase(string s1, string s2)
		{
			string strTest = s1.ToLower();
			string strTestFor = s2.ToLower();

			int n = strTest.IndexOf(strTestFor);

			return n;
		}
	}
}
