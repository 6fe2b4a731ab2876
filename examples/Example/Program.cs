using System;
using System.Globalization;
using Bralerio.Shared.VMGold.WM;

namespace Example
{
    /// <summary>
    /// Prints the investment month mask for a start date and a mode (Y, H, Q, M or S), and the
    /// number of days in the start date's month.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.WriteLine("usage: Example yyyy-MM-dd Y|H|Q|M|S");
                return 1;
            }

            DateTime startDate = DateTime.ParseExact(args[0], "yyyy-MM-dd", CultureInfo.InvariantCulture);
            Console.WriteLine("Investment months (Jan to Dec): [" + WMCommonMethods.GetInvestmentMonthString(startDate, args[1]) + "]");
            Console.WriteLine("Days in " + startDate.ToString("MM/yyyy") + ": " + DateFunctions.GetEndOfMonth(startDate.Month, startDate.Year));
            return 0;
        }
    }
}
