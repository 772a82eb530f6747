/*
 * Stores and reads application settings in the roaming settings store, naming each value by
 * joining a key and a subkey with a dot. The typed getters all go through Get and return their
 * nullValue when the name is absent, holds null, or holds a value of another type. No conversion
 * is tried, so a double stored under a name and read with GetInt yields -1. Set writes through the
 * same joined name, while ClearKey removes the name exactly as passed.
 */
using System.Collections.Generic;
using Windows.Storage;

namespace Stimulsoft.Controls.RT
{
    public static class ElledorSettings
    {
        public static string GetStr(string key, string subkey, string nullValue = "")
        {
            object value = Get(key, subkey);
            // The stored type must match exactly: a number stored under this name returns
            // nullValue here rather than its text.
            if (value == null || !(value is string)) return nullValue;

            return value as string;
        }

        public static bool GetBool(string key, string subkey, bool nullValue = false)
        {
            object value = Get(key, subkey);
            if (value == null || !(value is bool)) return nullValue;

            return (bool)value;
        }

        public static int GetInt(string key, string subkey, int nullValue = -1)
        {
            object value = Get(key, subkey);
            if (value == null || !(value is int)) return nullValue;

            return (int)value;
        }

        public static float GetFloat(string key, string subkey, float nullValue = 0)
        {
            object value = Get(key, subkey);
            if (value == null || !(value is float)) return nullValue;

            return (float)value;
        }

        public static double GetDouble(string key, string subkey, double nullValue = 0)
        {
            object value = Get(key, subkey);
            if (value == null || !(value is double)) return nullValue;

            return (double)value;
        }

        public static decimal GetDecimal(string key, string subkey, decimal nullValue = 0)
        {
            object value = Get(key, subkey);
            if (value == null || !(value is decimal)) return nullValue;

            return (decimal)value;
        }

        public static object Get(string key, string subkey, object nullValue = null)
        {
            // For key "A" and subkey "B" the stored name is "A.B".
            string fullkey = key + "." + subkey;
            if (!ApplicationData.Current.RoamingSettings.Values.ContainsKey(fullkey)) return nullValue;

            var value = ApplicationData.Current.RoamingSettings.Values[fullkey];
            return value == null ? nullValue : value;
        }

        public static void Set(string key, string subkey, object value)
        {
            string fullkey = key + "." + subkey;
            if (ApplicationData.Current.RoamingSettings.Values.ContainsKey(fullkey))
                ApplicationData.Current.RoamingSettings.Values[fullkey] = value;
            else
                ApplicationData.Current.RoamingSettings.Values.Add(fullkey, value);
        }

        /// <summary>
        /// No subkey is joined here, so a value written by Set("A", "B", x) is removed only with
        /// ClearKey("A.B").
        /// </summary>
        public static void ClearKey(string key)
        {
            if (ApplicationData.Current.RoamingSettings.Values.ContainsKey(key))
                ApplicationData.Current.RoamingSettings.Values.Remove(key);
        }
    }
}
