/*
 * Reads and writes three string values under one fixed subkey of the current user's hive; reading
 * tolerates a missing key, while writing creates it if needed.
 */
using Microsoft.Win32;

namespace GrapeCity.Tools.SelleTra.Operations
{
    /// <summary>
    /// Keeps the proxy settings in the current user's registry.
    /// </summary>
    public static class RegistryOps
    {
        private const string KeyPath = @"Software\SelleTra";

        public static void GetProxySettings(out string proxyUri, out string user, out string password)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyPath))
            {
                // OpenSubKey returns null when the key is absent, so each value falls back to an
                // empty string; a value stored as a non-string type also becomes empty.
                proxyUri = key?.GetValue("ProxyUri") as string ?? "";
                user = key?.GetValue("DomainUser") as string ?? "";
                password = key?.GetValue("DomainUserPassword") as string ?? "";
            }
        }

        public static void SaveProxySettings(string proxyUri, string user, string password)
        {
            // CreateSubKey opens the key if it exists or creates it, so saving also works before
            // anything has been stored.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyPath))
            {
                key.SetValue("ProxyUri", proxyUri);
                key.SetValue("DomainUser", user);
                key.SetValue("DomainUserPassword", password);
            }
        }
    }
}
