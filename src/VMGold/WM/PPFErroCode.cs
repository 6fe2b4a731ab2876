/*
 * Error codes 1000–1004 named after PPF deposit and withdrawal limits.
 */
namespace Bralerio.Shared.VMGold.WM
{
   public enum PPFErroCode
    {
       TotalDepositeAmount=1000,
       TotalDepositeTranCount=1001,
       WithdrawDateLess=1002,
       WithDrawAmt=1003,
       WithDrawLimit=1004
    }
}
