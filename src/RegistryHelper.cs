/*
 * Finds an installed application's folder by scanning the uninstall entries under
 * HKEY_LOCAL_MACHINE for a matching display name.
 */
using System;
using Microsoft.Win32;

namespace POTA_Log_File_Cleaner
{
    public class RegistryHelper
    {
        public static string GetApplicationInstallPath(string applicationName)
        {
            // Only the WOW6432Node view is searched, which lists 32-bit programs on 64-bit
            // Windows.
            string keyName = @"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall\";
            string valueName = "InstallLocation";

            return FindValueInSubKey(Registry.LocalMachine, keyName, valueName, applicationName);
        }

        private static string FindValueInSubKey(RegistryKey registryHive, string registrySubKeyTree, string registryValueName, string applicationName)
        {
            RegistryKey applicationKey;
            string theApplicationName = string.Empty;

            using (var lmKey = registryHive.OpenSubKey(registrySubKeyTree))
            {
                // If the uninstall key cannot be opened, no subkeys are scanned and the empty
                // string is returned.
                if (lmKey != null)
                    foreach (string candidate in lmKey.GetSubKeyNames())
                    {
                        using (applicationKey = lmKey.OpenSubKey(candidate))
                        {
                            theApplicationName = applicationKey.GetValue("DisplayName") as string;

                            // The match is a case-sensitive substring test, so the first subkey
                            // whose DisplayName contains the name wins, and its InstallLocation
                            // comes back null if that value is absent.
                            if (!string.IsNullOrEmpty(theApplicationName) && theApplicationName.Contains(applicationName))
                                return applicationKey.GetValue(registryValueName) as string;
                        }
                    }
            }
            return string.Empty;
        }
    }
}
