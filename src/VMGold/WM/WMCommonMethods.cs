/*
 * Public static entry point that creates a new WMCommonMethodsData for each call and returns its
 * month-pattern string; exceptions pass through unchanged.
 */
using System;

namespace Bralerio.Shared.VMGold.WM 
{
  public class WMCommonMethods 
  {
    #region PublicMethods

    public static string GetInvestmentMonthString(DateTime startDate, string frequency)
    {
      WMCommonMethodsData wmCommonMethodData = null;

      try
      {
        wmCommonMethodData = new WMCommonMethodsData();
        return wmCommonMethodData.GetInvestmentMonthString(startDate, frequency);
      }
      catch
      {
        throw;
      }
      finally
      {
        wmCommonMethodData = null;
      }
    }
    #endregion
  }
}
