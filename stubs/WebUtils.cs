// Stand-in for the portal host: its helpers for reading typed values out of a settings table.
using System.Collections;

namespace mojoPortal.Web.Framework
{
    public static class WebUtils
    {
        /// <summary>
        /// The key's value as a bool, or defaultValue when the key is absent, null or not a bool.
        /// </summary>
        public static bool ParseBoolFromHashtable(Hashtable settings, string key, bool defaultValue)
        {
            bool result;
            if (settings.Contains(key) && settings[key] != null && bool.TryParse(settings[key].ToString(), out result))
            {
                return result;
            }
            return defaultValue;
        }

        /// <summary>
        /// The key's value as an int, or defaultValue when the key is absent, null or not a whole number.
        /// </summary>
        public static int ParseInt32FromHashtable(Hashtable settings, string key, int defaultValue)
        {
            int result;
            if (settings.Contains(key) && settings[key] != null && int.TryParse(settings[key].ToString(), out result))
            {
                return result;
            }
            return defaultValue;
        }
    }
}
