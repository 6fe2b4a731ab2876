/*
 * Reads one value from under HKEY_LOCAL_MACHINE and returns it as a string. The key is closed in
 * the finally block whether the read succeeds or throws.
 */
using System;
 
using Microsoft.Win32;

namespace Bralerio.Shared.VMGold.WM 
{
    public static class RegistryFunctions
    {
        public static string GetRegistryKeyValue(string registryPath, string registryKeyName)
        {
            RegistryKey hkmKey = null;
            string registryKeyValue = "";
            try
            {
                // The key is opened read-only, so read access to this HKLM path is enough.
                hkmKey = Registry.LocalMachine.OpenSubKey(registryPath, false);
                // A missing key gives an empty string. So does a missing value: GetValue returns
                // null, and Convert.ToString turns null into "".
                if (hkmKey != null)
                {
                    registryKeyValue = Convert.ToString(hkmKey.GetValue(registryKeyName));
                }
                return registryKeyValue;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (hkmKey != null)
                {
                    hkmKey.Close();
                    hkmKey = null;
                }
            }

        }
    }
}
