/*
 * Keeps settings in one text buffer as upper-cased tags: a key opens with "<KEY>" plus a newline
 * and closes with "</KEY>" plus two newlines, and each value is "<NAME>value</NAME>" plus a
 * newline. Writing only appends: SetKey with bCanCreate true adds the opening tag, Write* calls
 * add values, and CloseKey adds the closing tag. Reading needs a successful SetKey with bCanCreate
 * false first, because that sets the index range which ValueExists and every Read* search.
 */
using System;

namespace WelbeDex.Mfc
{
	public class Profile
	{
		protected string m_strCurrentKey;
		protected string m_strEndKey;
		protected string m_strText;

		public int m_nLastError = 0;
		/// <summary>
		/// Character range of the current key in m_strText, set only by SetKey in read mode; -1
		/// means no key has been located.
		/// </summary>
		protected int m_nKeyIndexStart = 0;
		protected int m_nKeyIndexEnd = 0;

		public Profile()
		{
			m_strText = "";
			m_nKeyIndexStart = -1;
			m_nKeyIndexEnd = -1;
		}

		public string GetCurrentKey()
		{
			return m_strCurrentKey;
		}

		public string GetText()
		{
			return m_strText;
		}

		public void SetText(string strText)
		{
			m_strText = strText;
		}

		/// <summary>
		/// Also resets the located range, so a key must be looked up again before reading.
		/// </summary>
		public void ClearText()
		{
			m_strText = "";
			m_nKeyIndexStart = -1;
			m_nKeyIndexEnd = -1;
		}

		public void CloseKey()
		{
			m_strText += m_strEndKey;
		}

		public bool SetKey(string strKeyParam, bool bCanCreate )
		{
			string strKey;

			strKey = strKeyParam.ToUpper();
			m_strCurrentKey = "<"+strKey+">\n";
			m_strEndKey = "</"+strKey+">\n\n";

			if (!bCanCreate) 
			{
				m_nKeyIndexStart = m_strText.IndexOf(m_strCurrentKey, 0);
				if (m_nKeyIndexStart < 0)
				{
					m_strCurrentKey = "";
					m_strEndKey = "";
					return false;
				}

				// Searching from just past the opening tag finds this key's own closing tag;
				// without one, the key runs to the end of the text.
				m_nKeyIndexEnd = m_strText.IndexOf(m_strEndKey, m_nKeyIndexStart+1);
				if (m_nKeyIndexEnd < 0)
				{
					m_nKeyIndexEnd = m_strText.Length;
				}
			}
			else 
			{
				// We have to add a key
				if (m_strText.IndexOf(m_strCurrentKey, 0) >= 0)
				{
					// Key already exists
					m_strCurrentKey = "";
					m_strEndKey = "";
					return false;
				}
				m_strText += m_strCurrentKey;
			}

			return true;
		}

		public bool ValueExists(string strNameParam)
		{
			string strName;
			string strStart;

			strName = strNameParam.ToUpper();
			strStart = "<"+strName+">";

			int n = m_strText.IndexOf(strStart, m_nKeyIndexStart);

			// A match at or past the closing tag belongs to a later key and does not count.
			if (n > m_nKeyIndexStart && n < m_nKeyIndexEnd)
			{return (true);}

			return (false);
		}

		protected bool ReadValue( string strNameParam, ref string strValue)
		{
			string strName;
			string strStart;
			string strEnd;


			strName = strNameParam.ToUpper();
			strStart = "<"+strName+">";
			strEnd   = "</"+strName+">";

			int n = m_strText.IndexOf(strStart, m_nKeyIndexStart);
			if (n > m_nKeyIndexStart && n < m_nKeyIndexEnd)
			{
				int m = m_strText.IndexOf(strEnd, n+1);

				// v is the last character of the opening tag, so for "<A>", a newline and
				// "<X>42</X>", n is 4, v is 6, m is 9 and the value is "42".
				int v = n+strStart.Length-1;
				strValue = m_strText.Substring(v+1, (m-v-1));

				return true;
			}

			return (false);
		}

		/// <summary>
		/// Appends to the end of the whole buffer, not inside the current key, and never replaces
		/// an earlier tag of the same name; reads find the first one.
		/// </summary>
		protected void WriteValue(string strNameParam, string strValue)
		{
			string strName;
			string strStart;
			string strEnd;

			strName = strNameParam.ToUpper();
			strStart = "<"+strName+">";
			strEnd   = "</"+strName+">\n";
			
			string strLine = strStart+strValue+strEnd;

			m_strText += strLine;
		}

		public string ReadString( string strName, string strDefault)
		{
			string strValue="";

			if (!ReadValue( strName, ref strValue)) {return strDefault;}

			return strValue;
		}

		public DateTime ReadDateTime(string strName, DateTime dtDefault)
		{
			DateTime dt;
			double d;

			// Dates are stored as OLE Automation numbers, so the default goes through ReadFloat in
			// that form, and an out-of-range number falls back to dtDefault.
			d = ReadFloat(strName, dtDefault.ToOADate());

			try
			{
				dt = DateTime.FromOADate(d);         
			}
			catch
			{
				return dtDefault;
			}

			return dt;
		}

		public double ReadFloat( string strName, double fDefault)
		{
			string strValue="";
			double f;

			if (!ReadValue( strName, ref strValue)) {return fDefault;}

			try
			{
				f = System.Convert.ToDouble(strValue);
			}
			catch
			{
				return fDefault;
			}

			return f;
		}

		public int ReadDword( string strName, int dwDefault)
		{
			return ReadInt(strName, dwDefault);
		}

		public int ReadInt( string strName, int nDefault)
		{
			string strValue="";
			int n;

			if (!ReadValue( strName, ref strValue)) {return nDefault;}

			try
			{
				n = System.Convert.ToInt32(strValue);
			}
			catch
			{
				return nDefault;
			}

			return n;
		}

		public int ReadLong( string strName, int lDefault)
		{
			string strValue="";
			int l;

			if (!ReadValue( strName, ref strValue)) {return lDefault;}

			try
			{
				// Parsed as Int32, so text beyond that range, such as a large value from
				// WriteLong, returns lDefault.
				l = System.Convert.ToInt32(strValue);
			}
			catch
			{
				return lDefault;
			}

			return l;
		}

		public bool ReadBool(string strName, bool bDefault)
		{
			string strValue="";
			int nValue = 0;

			if (!ReadValue(strName,ref strValue)) {return bDefault;}

			try
			{
				nValue = System.Convert.ToInt32(strValue);
				// Only 1 reads as true; any other integer is false, and non-integer text gives
				// bDefault.
				if (nValue == 1)
					return true;
				else
					return false;
			}
			catch
			{
				return bDefault;
			}	
		}

		public void WriteBool(string strName, bool bValue)
		{
			if (bValue)
				WriteValue(strName, "1");
			else
				WriteValue(strName, "0");
		}

		public void WriteDateTime( string strName, DateTime dtValue)
		{
			WriteFloat(strName, dtValue.ToOADate());
		}

		public void WriteString( string strName, string strValue)
		{
			WriteValue(strName, strValue);
		}

		public void WriteFloat( string strName, double fValue)
		{
			string strValue;
			strValue = System.Convert.ToString(fValue);

			WriteValue(strName, strValue);
		}

		public void WriteInt( string strName, int nValue)
		{
			string strValue;
			strValue = System.Convert.ToString(nValue);

			WriteValue(strName, strValue);

		}

		public void WriteLong( string strName, long lValue)
		{
			string strValue;
			strValue = System.Convert.ToString(lValue);

			WriteValue(strName, strValue);
		}

		public void WriteDword( string strName, int dwValue)
		{
			string strValue;
			strValue = System.Convert.ToString(dwValue);

			WriteValue(strName, strValue);
		}

		/// <summary>
		/// Returns the text before the first chToken and asks CutLeft to drop that text and the
		/// token from strSource; with no token the whole text is returned and strSource is emptied.
		/// </summary>
		protected string ParseUpTo(ref string strSource, char chToken)
		{
			int n = strSource.IndexOf(chToken);
			string strValue;

			if (n == -1)
			{
				strValue = strSource;
				strSource = "";
				return strValue;
			}

			if (n == 0)
			{
				CutLeft(ref strSource, 1);
				return "";
			}

			strValue = strSource.Substring(0, n);
			CutLeft(ref strSource, n+1);

			strValue = strValue.TrimStart(new char[0]);

			return strValue;
		}

		protected void CutLeft(ref string s, int nCount)
		{
			s = StringFunctions.Right(s, s.Length-nCount);

		}

		protected double ttof(string strText)
		{
			try
			{
				return System.Convert.ToDouble(strText);
			}
			catch
			{
				return 0;
			}
		}
	}
}
