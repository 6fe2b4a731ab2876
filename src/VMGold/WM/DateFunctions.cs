/*
 * Calendar helpers for day differences, month lengths, expiry strings and day validation. Each
 * works only from its arguments and the Gregorian leap-year rule in DateTime.IsLeapYear.
 */
using System;
using Bralerio.Shared;

namespace Bralerio.Shared.VMGold.WM
{
	public static class DateFunctions
	{
		/// <summary>
		/// Returns whole days from firstDate to secondDate, truncated toward zero and negative when
		/// secondDate is earlier. For example, 1.5 days gives 1 and minus 1.5 days gives -1. Both
		/// values are compared as raw ticks, regardless of their Kind.
		/// </summary>
		public static int DateDiffInDays(DateTime firstDate, DateTime secondDate)
		{
			TimeSpan myTimespan;
			try
			{
				myTimespan = secondDate.Subtract(firstDate);
			}
			catch(Exception ex)
			{
				throw ex;
			}
			return myTimespan.Days;
		}

        /// <summary>
        /// Returns 0 for a month outside 1 to 12, because no case matches. The year matters only
        /// for February.
        /// </summary>
        public static int GetEndOfMonth(int month, int year)
        {
            int noOfDays = 0;
            switch(month)
            {
                case 1 :
                case 3 :
                case 5 :
                case 7 :
                case 8 :
                case 10 :
                case 12 :
                    noOfDays = 31;
                    break;
                case 4 :
                case 6 :
                case 9 :
                case 11 :
                    noOfDays = 30;
                    break;
                case 2:
                    if(DateTime.IsLeapYear(year))
                    {
                        noOfDays = 29;
                    }
                    else
                    {
                        noOfDays = 28;
                    }
                    break;
            }

            return noOfDays;
        }//end of function int GetEndOfMonth

        public static string GetExpiryDateForamtForControl(DateTime expiryDate)
        {
            string expiryDateString = "";
            try
            {
                // The month is padded to two digits and the year follows with no separator, so
                // month 3 gives "03" followed by the year's digits.
                expiryDateString = expiryDate.Month.ToString("00") + expiryDate.Year;
                return expiryDateString;

            }
            catch
            {
                throw;
            }
        }

        public static string GetExpiryDateForamtForGrid(DateTime expiryDate)
        {
            string expiryDateString = "";
            try
            {
                // Same layout as the control format, with a '/' between month and year.
                expiryDateString = expiryDate.Month.ToString("00") + "/" + expiryDate.Year;
                return expiryDateString;

            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// A day below 1 or a month outside 1 to 12 always gives false. February allows day 29
        /// only in leap years.
        /// </summary>
        public static bool IsDayExistInMonth(int day, int month, int year)
        {
            bool exist = false;

            if (day < 1) return exist;

            // Each case compares the day with the last day of its month, so day 31 passes for
            // January but not for April.
            switch (month)
            {
                case 2:
                    if (DateTime.IsLeapYear(year))
                    {
                        if (day > 29) exist = false; else exist = true;
                    }
                    else
                    {
                        if (day > 28) exist = false; else exist = true;
                    }
                    break;
                case 1:
                case 3:
                case 5:
                case 7:
                case 8:
                case 10:
                case 12:
                    if (day > 31) exist = false; else exist = true;
                    break;
                case 4:
                case 6:
                case 9:
                case 11:
                    if (day > 30) exist = false; else exist = true;
                    break;
            }

            return exist;
        }
        

       
	}
}
