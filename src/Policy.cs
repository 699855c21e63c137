/*
 * Reads the add-in's administrative settings as raw strings from a fixed policy key in one
 * registry hive; turning those strings into decisions is left to the caller.
 */
using Microsoft.Win32;

namespace Belmetra
{
    public class Policy
    {
        public string DisableBelmetra;
        public string PureOLPlugin;
        public string HidePlugin;
        public string HideToolbar;
        public string DisableRTIOutlook;

        /// <summary>
        /// Reads the policy values as strings from Software\Policies\Belmetra under HKLM (true) or
        /// HKCU (false). A missing key or value leaves the field null.
        /// </summary>
        public static Policy ReadPolicyFromRegistry(bool localMachine)
        {
            Policy policy = new Policy();
            // The caller reads each hive with its own call.
            RegistryKey hive = localMachine ? Registry.LocalMachine : Registry.CurrentUser;
            using (RegistryKey key = hive.OpenSubKey(@"Software\Policies\Belmetra"))
            {
                // A missing key gives a Policy whose fields are all null.
                if (key == null) return policy;
                policy.DisableBelmetra = ReadValue(key, "DisableBelmetra");
                policy.PureOLPlugin = ReadValue(key, "PureOLPlugin");
                policy.HidePlugin = ReadValue(key, "HidePlugin");
                policy.HideToolbar = ReadValue(key, "HideToolbar");
                policy.DisableRTIOutlook = ReadValue(key, "DisableRTIOutlook");
            }
            return policy;
        }

        private static string ReadValue(RegistryKey key, string name)
        {
            object value = key.GetValue(name);
            // Non-string values become text, so a DWORD 1 reads as "1". A missing value stays
            // null, which callers can tell apart from an empty string.
            return value == null ? null : value.ToString();
        }
    }
}
