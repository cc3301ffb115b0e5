using System;
using Microsoft.Win32;

namespace MIS
{
    public static class TRegistry
    {
        /// <summary>
        /// Hive 0 is the current user's hive, the only one the program uses. Any other code fails.
        /// </summary>
        private static RegistryKey GetHive(Int32 hive)
        {
            if (hive != 0)
                throw new ArgumentOutOfRangeException("hive");
            return Registry.CurrentUser;
        }

        /// <summary>
        /// Tells whether the key exists under the current user's hive. A failure reads as absent.
        /// </summary>
        public static bool ExistKey(String key)
        {
            bool result = false;
            try
            {
                using (RegistryKey _Key = GetHive(0).OpenSubKey(key))
                {
                    result = (_Key != null);
                }
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Reads an integer value. A missing key or value, or one that is not an integer, returns
        /// false with the reason in message and value 0.
        /// </summary>
        public static bool GetValue(Int32 hive, String key, String name, out Int32 value, out String message)
        {
            bool Status = false;
            value = 0;
            message = String.Empty;
            try
            {
                using (RegistryKey _Key = GetHive(hive).OpenSubKey(key))
                {
                    if (_Key == null)
                        throw new ArgumentException("Key '" + key + "' not found.");
                    object _Value = _Key.GetValue(name);
                    if (!(_Value is Int32))
                        throw new ArgumentException("Value '" + name + "' not found.");
                    value = (Int32)_Value;
                    Status = true;
                }
            }
            catch (Exception exp)
            {
                Status = false;
                message = exp.Message;
            }
            return Status;
        }

        /// <summary>
        /// Writes an integer value, creating the key when it is not there yet.
        /// </summary>
        public static bool SetValue(Int32 hive, String key, String name, Int32 value, out String message)
        {
            bool Status = false;
            message = String.Empty;
            try
            {
                using (RegistryKey _Key = GetHive(hive).CreateSubKey(key))
                {
                    _Key.SetValue(name, value, RegistryValueKind.DWord);
                    Status = true;
                }
            }
            catch (Exception exp)
            {
                Status = false;
                message = exp.Message;
            }
            return Status;
        }
    }
}
