using System.Collections.Generic;
using System;
using Microsoft.Win32;
using Innovation.FWK.Common.Enums;

namespace Innovation.FWK.Common.Util
{
    /// <summary>
    /// <para>Description: This is a "Util for manipulating the registry".</para>
    /// </summary>
    public class RegistryUtil
    {
        /// <summary>
        /// Obtains the specified property value.
        /// </summary>
        /// <param name="mainKey">The main key.</param>
        /// <param name="subKeyName">Name of the sub key.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns></returns>
        public static string GetPropertyValue(RegistryKey mainKey, string subKeyName, string propertyName)
        {
            // Throws KeyNotFoundException both when the subkey is missing and when the value is
            // missing. This method never returns null.
            RegistryKey subKey = mainKey.OpenSubKey(subKeyName);
            if (subKey != null)
            {
                object result = subKey.GetValue(propertyName);
                subKey.Close();
                // Values are converted with ToString. A multi-string value therefore comes back as
                // "System.String[]" and a binary value as "System.Byte[]".
                if (result != null) return result.ToString();
            }

            throw new KeyNotFoundException("Assigned rgistry key not found.");
        }

        /// <summary>
        /// Gets the value of the specified registry key.
        /// </summary>
        /// <param name="mainKey">The main key.</param>
        /// <param name="subKeyName">Name of the sub key.</param>
        /// <returns></returns>
        public static Dictionary<string, string> GetProperties(RegistryKey mainKey, string subKeyName)
        {
            Dictionary<string, string> properties = new Dictionary<string, string>();
            // Any failure, including a missing subkey (where subKey is null), returns an empty
            // dictionary and never a partial one.
            try
            {
                RegistryKey subKey = mainKey.OpenSubKey(subKeyName);
                string[] propertyNames = subKey.GetValueNames();
                foreach (string propertyName in propertyNames)
                {
                    object propertyValue = subKey.GetValue(propertyName);
                    if (propertyValue != null) properties.Add(propertyName, propertyValue.ToString());
                }
                subKey.Close();
            }
            catch (Exception ex)
            {
                Log.WriteLine(LogSeverityType.WARN, Consts.LOG_TAG.FRAMEWORK, ex);
                properties.Clear();
            }

            return properties;
        }
    }
}
