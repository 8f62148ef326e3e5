/*
 * Static date helpers that build a date from its parts, move a date to the Sunday or Saturday of
 * its week, and format dates, treating the minimum and OLE zero dates as blank.
 */
using System;

namespace WelbeDex
{
	public class DateFunctions
	{
		public DateFunctions()
		{
		}

		public static DateTime SetDate(int nYear, int nMonth, int nDay)
		{
			string strDateTime = "";

			// The text is month/day/year and the current culture parses it, so with a day-first
			// culture month 3 and day 4 read as 3 April; impossible parts make Parse throw.
			strDateTime = System.Convert.ToString(nMonth)+"/"+System.Convert.ToString(nDay)+"/"+System.Convert.ToString(nYear);

			return System.DateTime.Parse(strDateTime);
		}

		public static DateTime MoveBackToSunday(DateTime dt)
		{
			int nBack = 0;

			// The offset is minus the weekday number, so Wednesday steps back 3; AddDays keeps the
			// time of day.
			switch (dt.DayOfWeek)
			{
				case DayOfWeek.Sunday	: {return (dt);}			   // No need to goto last week
				case DayOfWeek.Monday	: {nBack = -1;break;}
				case DayOfWeek.Tuesday  : {nBack = -2;break;}
				case DayOfWeek.Wednesday: {nBack = -3;break;}
				case DayOfWeek.Thursday : {nBack = -4;break;}
				case DayOfWeek.Friday   : {nBack = -5;break;}
				case DayOfWeek.Saturday : {nBack = -6;break;}
			}

			return (dt.AddDays(nBack));
		}
		
		public static DateTime MoveForwardToSaturday(DateTime dt)
		{
			int nForward = 0;
			switch (dt.DayOfWeek)
			{
				case DayOfWeek.Sunday	: {nForward = 6;break;}
				case DayOfWeek.Monday	: {nForward = 5;break;}
				case DayOfWeek.Tuesday  : {nForward = 4;break;}
				case DayOfWeek.Wednesday: {nForward = 3;break;}
				case DayOfWeek.Thursday : {nForward = 2;break;}
				case DayOfWeek.Friday   : {nForward = 1;break;}
				case DayOfWeek.Saturday : {return dt;}
			}
			
			return (dt.AddDays(nForward));
		}

		public static bool IsDateValid(DateTime dt)
		{
			bool bSuccess = true;
			
			bSuccess = dt != DateTime.MinValue;
			if (!bSuccess) {return false;}
			// A zero OLE Automation value is the OLE base date at midnight, which is treated as
			// empty just like MinValue.
			bSuccess = dt.ToOADate() != 0;
			if (!bSuccess) {return false;}
			
			return true;
		}

		public static string DateToString(DateTime dt)
		{
			if (!IsDateValid(dt)) {return "";}

			return dt.ToShortDateString();
		}

		public static string DateTimeToString(DateTime dt)
		{
			if (!IsDateValid(dt)) {return "";}

			return dt.ToString();
		}
	}
}
