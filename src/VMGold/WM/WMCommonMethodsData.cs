/*
 * Builds a twelve-character month mask for a payment frequency code. GetModeMultFact gives the
 * number of payments per year, and GetModeDiviFact gives the months between them.
 * GetInvestmentMonthString steps forward from the start date that many times and marks each month
 * it lands on with a star.
 */
using System;

namespace Bralerio.Shared.VMGold.WM 
{
  internal class WMCommonMethodsData
  {
    internal string GetInvestmentMonthString(DateTime startDate, string mode)
    {
      string investmentMonths = "";
      DateTime tempStartDate;
      string[] monthString = null;
      int multFact = 0;
      try
      {
        // Thirteen slots let calendar months 1–12 index directly; slot 0 is never read.
        monthString = new string[13] { " ", " ", " ", " ", " ", " ", " ", " ", " ", " ", " ", " ", " " };
        tempStartDate = startDate;
        multFact = GetModeMultFact(mode);
        // Stepping starts after startDate. For Q from 15 Jan, the steps land in Apr, Jul, Oct and
        // Jan, giving "*  *  *  *  " with stars at months 1, 4, 7 and 10.
        for (int i = 1; i <= multFact; i++)
        {
          tempStartDate = tempStartDate.AddMonths(GetModeDiviFact(mode));
          monthString[tempStartDate.Month] = "*";
        }
        for (int i = 1; i <= 12; i++)
        {
          investmentMonths += monthString[i];
        }
      }
      catch
      {
        throw;
      }
      return investmentMonths;
    }

    private int GetModeMultFact(string mode)
    {
      int multFact = 0;
      try
      {
        // Codes are case-sensitive. S and any unlisted code, including null, give 0, so the loop
        // never runs and the result is twelve spaces.
        switch (mode)
        {
          case "Y":
            multFact = 1;
            break;
          case "H":
            multFact = 2;
            break;
          case "Q":
            multFact = 4;
            break;
          case "M":
            multFact = 12;
            break;
          case "S":
            multFact = 0;
            break;
        }
      }
      catch
      {
        throw;
      }
      return multFact;
    }

    private int GetModeDiviFact(string mode)
    {
      int diviFact = 0;
      try
      {
        switch (mode)
        {
          case "Y":
            diviFact = 12;
            break;
          case "H":
            diviFact = 6;
            break;
          case "Q":
            diviFact = 3;
            break;
          case "M":
            diviFact = 1;
            break;
          case "S":
            diviFact = 0;
            break;
        }
      }
      catch
      {
        throw;
      }
      return diviFact;
    }
  }
}
