/*
 * Static helpers that convert between text, dates, numbers and booleans; several of them swallow
 * parse errors and return a fixed fallback such as 0, false or the OLE zero date.
 */
using System;

namespace WelbeDex
{
	public class Utility
	{
		public Utility()
		{
		}

		public static DateTime StringToDate(string s)
		{
            if (!IsDate(s))
            {
                // Unparsable text becomes the OLE zero date, which CNavDateToString and
                // CNavDateTimeToString print as an empty string.
                return (DateTime.FromOADate(0));
            }

			return Convert.ToDateTime(s);
		}

		public static string CNavDateToString(DateTime dt)
		{
			if (dt.ToOADate() == 0) {return "";}

			return dt.ToShortDateString();
		}

		public static string CNavDateTimeToString(DateTime dt)
		{
			if (dt.ToOADate() == 0) {return "";}

			return dt.ToString();
		}

		public static DateTime InitializeDate()
		{
			return DateTime.FromOADate(0);
		}
		
		public static bool IsNumeric(string s)
		{
			try
			{
				// Only Int32 integers count, so "1.5" or a number beyond the Int32 range gives
				// false.
				int.Parse(s);
			}
			catch
			{
				return false;
			}
			return true;
		}

		public static bool IsDate(string s)
		{
			try
			{
				DateTime.Parse(s);
			}
			catch
			{
				return false;
			}
			return true;
		}

		public static double GetDbDateFromString(string strParam)
		{
			double d;

            try
            {
                d = DateTime.Parse(strParam).ToOADate();
            }
            catch
            {
                d = 0;
            }

            return d;   
		}

		public static bool IsWebLink(string strDocumentDescription)
		{
			// Case-sensitive prefix test, so upper-case "HTTP" text is not a link, while any text
			// starting with "ftp" is.
			if (strDocumentDescription.IndexOf("http") == 0 || strDocumentDescription.IndexOf("ftp") == 0)
			{return (true);}

			return (false);
		}

		public static bool FormCheckboxToBoolean(object obj)
		{
			if (obj == null) {return false;}
			// Any non-empty text counts as checked, including "0" or "off".
			if (obj.ToString().Length == 0) {return false;}
			return true;
		}
		public static string BooleanToSQLText(bool bValue)
		{
			if (bValue) {return "1";}
			return "0";
		}

		public static bool IntToBoolean(int n)
		{
			if (n == 0) {return false;}
			return true;
		}

		public static int BooleanToInt(bool b)
		{
			if (b){return 1;}
			return 0;
		}

		public static bool StringToBoolean(string s)
		{
			// This method returns true or false depending upon whether the text describes
			// true or false

			string t = s.ToUpper();
			// Only these four spellings, compared upper-cased, give false; anything else, even an
			// empty string, is true.
			if (t == "FALSE"){return false;}
			if (t == "F"){return false;}
			if (t == "NO"){return false;}
			if (t == "0"){return false;}
			return true;
		}

		public static string GetPlusMinusTodayDateString(double fPlusMinusDays)
		{
			// This method returns today plus a certain number of days

			DateTime dt = DateTime.Now.AddDays(fPlusMinusDays);
			// Fractional days also move the hours, so -0.5 may land on yesterday depending on the
			// current time.
			return dt.ToShortDateString();
		}

        public static int StringToInteger(string s)
        {
            int n;

            try
            {
                n = System.Convert.ToInt32(s);
            }
            catch
            {
                // Text that is not a whole Int32, such as "1.5", gives 0.
                n = 0;
            }

            return n;
        }
        public static int StringToInteger(object objInput)
        {
            int n;

            try
            {
                // Non-string inputs follow Convert.ToInt32 rules, so a double 2.7 becomes 3 rather
                // than failing.
                n = System.Convert.ToInt32(objInput);
            }
            catch
            {
                n = 0;
            }

            return n;
        }
    }
}
