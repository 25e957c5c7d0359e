using Microsoft.Win32;

namespace PDFConverter
{
    /// <summary>
    /// Reads and writes string values under one registry hive.
    /// </summary>
    public class RegistryKeys
    {
        private RegistryKey root;

        /// <summary>
        /// hive is "CURRENT_USER" or "LOCAL_MACHINE".
        /// </summary>
        public RegistryKeys(string hive)
        {
            root = hive == "LOCAL_MACHINE" ? Registry.LocalMachine : Registry.CurrentUser;
        }

        /// <summary>
        /// The value, or defaultValue when the key or the value is missing.
        /// </summary>
        public string GetRegVal(string keyPath, string name, string defaultValue)
        {
            using (RegistryKey key = root.OpenSubKey(keyPath))
            {
                if (key == null)
                {
                    return defaultValue;
                }
                object value = key.GetValue(name);
                return value == null ? defaultValue : value.ToString();
            }
        }

        public void SetRegVal(string keyPath, string name, string value)
        {
            using (RegistryKey key = root.CreateSubKey(keyPath))
            {
                key.SetValue(name, value ?? "");
            }
        }

        public void CreateRegKey(string keyPath)
        {
            root.CreateSubKey(keyPath).Close();
        }
    }
}
