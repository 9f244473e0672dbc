using System;
using System.Collections.Generic;

namespace LorralorExtensions
{
    /// <summary>
    /// Reads FMain.Settings. A missing key gives "", false or 0, so callers need no ContainsKey.
    /// </summary>
    public static class DictionaryExtensions
    {
        public static String S(this Dictionary<String, String> 辞書, String キー)
        {
            String 値;
            return 辞書.TryGetValue(キー, out 値) && 値 != null ? 値 : String.Empty;
        }

        /// <summary>
        /// True for a stored "True", as written by bool.ToString().
        /// </summary>
        public static Boolean B(this Dictionary<String, String> 辞書, String キー)
        {
            return 辞書.S(キー) == Boolean.TrueString;
        }

        public static Int32 I(this Dictionary<String, String> 辞書, String キー)
        {
            Int32 値;
            return Int32.TryParse(辞書.S(キー), out 値) ? 値 : 0;
        }
    }
}
