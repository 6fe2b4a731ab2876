/*
 * Reads application settings to build folder paths and to read the encrypted licence record.
 * Client joins a folder setting, chosen by LicenseType for some paths, with a relative setting, or
 * uses CommonLibrary.GetWMPublicFolderPath as the base. Client.GetAllowedAccountCount and
 * Common.ReadLicenceFromAppConfig both decrypt the FundsNAVAsOn setting with Security.Decrypt256
 * under a fixed key and split it on '~'.
 */
using System;
using System.Configuration;

namespace Bralerio.Shared.VMGold.WM
{
    /// <summary>
    /// Summary description for Client.
    /// </summary>
    public class Client
    {
        public Client()
        {
        }
        /// <summary>
        /// Only Application and Server are handled; any other LicenseType returns the empty string.
        /// A missing setting reads as null, which concatenation treats as empty, giving a partial
        /// path rather than an exception.
        /// </summary>
        public string GetResourcePath(LicenseType licenseType)
        {
            string sResourcePath = "";
            try
            {
                if (licenseType == LicenseType.Application)
                    sResourcePath = ConfigurationManager.AppSettings["ApplicationFolder"] + ConfigurationManager.AppSettings["ResourcePath"];
                else if (licenseType == LicenseType.Server)
                    sResourcePath = ConfigurationManager.AppSettings["ServerFolder"] + ConfigurationManager.AppSettings["ResourcePath"];
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
            }
            return sResourcePath;
        }

        public string GetApplicationPath()
        {
            string sApplicationPath = "";
            try
            {
                // The fixed fallback folder is used only when the setting exists and is empty; a
                // missing key returns null.
                sApplicationPath = ConfigurationManager.AppSettings["ApplicationFolder"];
                if (sApplicationPath == "")
                    sApplicationPath = @"D:\BralerioDotNetWork\NewDev\VMGold\VMGWM\";
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
            }
            return sApplicationPath;
        }

        public string GetConfigFilePath()
        {
            string sConfigFilePath = "";
            try
            {
                // Returns null when the key is absent.
                sConfigFilePath = ConfigurationManager.AppSettings["ConfigFilePath"];
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
            }
            return sConfigFilePath;
        }

        /// <summary>
        /// Same rules as GetResourcePath, with ReportFilePath as the relative part.
        /// </summary>
        public string GetReportsPath(LicenseType licenseType)
        {
            string sReportsPath = "";
            try
            {
                if (licenseType == LicenseType.Application)
                    sReportsPath = ConfigurationManager.AppSettings["ApplicationFolder"] + ConfigurationManager.AppSettings["ReportFilePath"];
                else if (licenseType == LicenseType.Server)
                    sReportsPath = ConfigurationManager.AppSettings["ServerFolder"] + ConfigurationManager.AppSettings["ReportFilePath"];
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
            }
            return sReportsPath;
        }

        /// <summary>
        /// licenseType is not used; the result is the public folder plus a Reports subfolder ending
        /// in a separator.
        /// </summary>
        public string GetReportsPathPublicFolder(LicenseType licenseType)
        {
            string sReportsPath = "";
            try
            {
                sReportsPath = CommonLibrary.GetWMPublicFolderPath() +"\\Reports\\";
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
            }
            return sReportsPath;
        }

        /// <summary>
        /// Both branches build the same path, inserting a separator before DocumentsPath; other
        /// license types give the empty string.
        /// </summary>
        public string GetDocumentsPath(LicenseType licenseType)
        {
            string sResourcePath = "";
            try
            {
                if (licenseType == LicenseType.Application)
                    sResourcePath = CommonLibrary.GetWMPublicFolderPath() + "\\" + ConfigurationManager.AppSettings["DocumentsPath"];
                else if (licenseType == LicenseType.Server)
                    sResourcePath = CommonLibrary.GetWMPublicFolderPath() + "\\" + ConfigurationManager.AppSettings["DocumentsPath"];
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
            }
            return sResourcePath;
        }

        /// <summary>
        /// The third '~' field of the decrypted record is the count, so a record with fewer than
        /// three fields yields 0. A missing setting, non-Base64 text or a non-numeric third field
        /// throws.
        /// </summary>
        public int GetAllowedAccountCount()
        {
            string sLicencense = "";
            string[] licenseArr;
            Security objSecurity;
            int AccountCount = 0;

            try
            {
                objSecurity = new Security();
                sLicencense = ConfigurationManager.AppSettings["FundsNAVAsOn"];

                licenseArr = objSecurity.Decrypt256("LICENCE_KEY_PLACEHOLDER", sLicencense).Split('~');

                if (licenseArr.Length > 2)
                {
                    AccountCount = Convert.ToInt32(licenseArr[2].ToString());
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return AccountCount;
        }

        /// <summary>
        /// No separator is inserted, so TempFilesPath must start with one; this overload returns
        /// the empty string for types other than Application and Server, while the parameterless
        /// one always builds the path.
        /// </summary>
        public string GetTempPath(LicenseType licenseType)
        {
            string sTempPath = "";

            try
            {
                if (licenseType == LicenseType.Application)
                    sTempPath = CommonLibrary.GetWMPublicFolderPath() + ConfigurationManager.AppSettings["TempFilesPath"];
                else if (licenseType == LicenseType.Server)
                    sTempPath = CommonLibrary.GetWMPublicFolderPath() + ConfigurationManager.AppSettings["TempFilesPath"];
            }
            catch (Exception ex)
            {
                throw;
            }
            return sTempPath;
        }
        public string GetTempPath()
        {
            string sTempPath = "";

            try
            {
                sTempPath = CommonLibrary.GetWMPublicFolderPath() + ConfigurationManager.AppSettings["TempFilesPath"];
            }
            catch (Exception ex)
            {
                throw;
            }
            return sTempPath;
        }
    }

	/// <summary>
	/// Summary description for Common.
	/// </summary>
  internal class Common
  {
    internal Common()
    {
    }

    /// <summary>
    /// Returns every '~' field of the record GetAllowedAccountCount reads. ToString is called on
    /// the setting, so a missing key throws NullReferenceException before decryption.
    /// </summary>
    internal string [] ReadLicenceFromAppConfig()
    {
      string sKey="";
      string sNoOfUsers="";
      string sappid="";
      string[] sLicenseArr=null;
      string licString="";
      string sLicencense="";
      Security objSecurity;

      try
      {
        objSecurity = new Security();
        sLicencense = System.Configuration.ConfigurationSettings.AppSettings["FundsNAVAsOn"].ToString();

        licString=objSecurity.Decrypt256("LICENCE_KEY_PLACEHOLDER", sLicencense);

        sLicenseArr=licString.Split('~');

      }
      catch
      {
        throw;
      }
      return sLicenseArr;
    }
  }
}
