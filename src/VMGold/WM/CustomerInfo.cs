/*
 * Builds an encrypted customer-info string in two layers. First, the licence key and serial code,
 * plus a group id in one overload, are joined with '~' and encrypted under the caller's key. The
 * caller's key is then appended after another '~', and the whole string is encrypted again under
 * the class's fixed key.
 */
using Bralerio.Shared;

namespace Bralerio.Shared.VMGold.WM
{
	/// <summary>
	/// Summary description for CustomerInfo.
	/// </summary>
	class CustomerInfo
	{
		private const string KEY="DSSIPL";
		private const int LICENCE_KEY=0;
		private const int SERIAL_CODE=1;
        private const string REGISTRATION_INFO_REGISTRY_PATH = @"Software\Microsoft\Windows\CurrentVersion";


		/// <summary>
		/// The licence key comes first in the joined text, even though the serial code comes first
		/// in the parameters.
		/// </summary>
		internal string GetCustomerInfo(string encryptkeyForCustomerInfo, string serialCode, string licenceKey)
		{
			string customerInfojustEntered="";
			string customerInfoEncrypted="";
            Security security = null;

			try
			{
				security = new Security();
				customerInfojustEntered=licenceKey +"~"+ serialCode;

				customerInfoEncrypted=security.Encrypt256(encryptkeyForCustomerInfo, customerInfojustEntered);

				customerInfoEncrypted=customerInfoEncrypted+"~"+ encryptkeyForCustomerInfo;

				// The caller's key sits inside this outer layer as plain text, so the fixed class
				// key alone unwraps the outer text.
				customerInfoEncrypted=security.Encrypt256(KEY, customerInfoEncrypted);
			
 			
				return customerInfoEncrypted;
			}//end try
			catch
			{
                throw;
			}
            finally
            {
                security = null;
            }
		}//end of function GetCustomerInfo(string encryptkeyForCustomerInfo, string serialCode, string licenceKey)

        internal string GetCustomerInfo(string encryptkeyForCustomerInfo, string serialCode, string licenceKey, int grouId)
        {
            string customerInfojustEntered = "";
            string customerInfoEncrypted = "";
            Security security = null;

            try
            {
                security = new Security();
                // The group id is written with int.ToString, so a negative id keeps its minus
                // sign.
                customerInfojustEntered = licenceKey + "~" + serialCode + "~" + grouId.ToString();

                customerInfoEncrypted = security.Encrypt256(encryptkeyForCustomerInfo, customerInfojustEntered);

                customerInfoEncrypted = customerInfoEncrypted + "~" + encryptkeyForCustomerInfo;

                customerInfoEncrypted = security.Encrypt256(KEY, customerInfoEncrypted);


                return customerInfoEncrypted;
            }//end try
            catch
            {
                throw;
            }
            finally
            {
                security = null;
            }
        }//end of function GetCustomerInfo(string encryptkeyForCustomerInfo, string serialCode, string licenceKey, int grouId)

	}//end Class
}//end namespace
