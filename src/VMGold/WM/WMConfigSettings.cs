/*
 * Keeps one in-memory XmlDocument of application settings, loaded once by the static constructor
 * before the class is first used. GetValue and SetValue find an appSettings/add element by its key
 * attribute and read or change its value attribute. Changes stay in memory until SaveSettings
 * writes the whole document back. If loading throws, initialization of the type fails, and every
 * later use of the class throws TypeInitializationException.
 */
using System;
using System.Xml;
using System.Web;
using System.IO;

namespace Bralerio.Shared.VMGold.WM
{
    public static class WMConfigSettings
    {
        private static XmlDocument xmlDoc = null;
        private static string configFilePath = "";

        static WMConfigSettings()
        {
            LoadXMLFile();
        }

        private static void LoadXMLFile()
        {
            try
            {
                xmlDoc = new XmlDocument();
                // With no resolver set, external DTDs and entities are not fetched while the
                // document loads.
                xmlDoc.XmlResolver = null;
                // configFilePath always names the public-folder file, even when the fallback file
                // below is loaded, so SaveSettings writes to this path in either case.
                configFilePath = CommonLibrary.GetWMPublicFolderPath() + "\\wm.exe.config";
                if (File.Exists(configFilePath))
                {
                    xmlDoc.Load(configFilePath);  
                }
                else
                {
                    xmlDoc.Load(@"D:\BralerioDotNetWork\NewDev\VMGold\VMGWM\GUI\Windows\WMMDIApp\App.config");
                }                
            }

            catch
            {
                throw;
            }
        }

        public static string GetValue(string key)
        {
            string returnValue = "";
            try
            {
                XmlElement root = xmlDoc.DocumentElement;
                XmlNode xnodereturn = root.SelectSingleNode("appSettings/add[@key='" + key + "']");

                // An absent key yields an empty string rather than null.
                if (xnodereturn != null)
                {
                    returnValue = xnodereturn.Attributes["value"].Value;
                }

            }
            catch
            {
                throw;
            }
            
            return returnValue;
        }

        public static bool SetValue(string key, string value)
        {
            
            try
            {
                XmlElement root = xmlDoc.DocumentElement;
                XmlNode xnodeAppKey = root.SelectSingleNode("appSettings/add[@key='" + key + "']");

                // An unknown key is ignored, yet the method still returns true. The stored value
                // is trimmed, so "  5 " is kept as "5".
                if (xnodeAppKey != null)
                {
                   xnodeAppKey.Attributes["value"].Value =  value.Trim();
                }

            }
            catch
            {
                throw;
            }

            return true;
        }

        public static bool SaveSettings()
        {
            try
            {
                xmlDoc.Save(configFilePath);
            }
            catch
            {
                throw;
            }
            finally
            {

            }

            return true;
        }
     
    }

   
    
}
