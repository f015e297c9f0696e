// Plain stand-in for the framework's string helpers.
namespace kairo.unity.util
{
    public static class StringUtil
    {
        /// <summary>Every occurrence of target in text replaced by replacement.</summary>
        public static string Replace(string text, string target, string replacement)
        {
            if (text == null || string.IsNullOrEmpty(target))
            {
                return text;
            }
            return text.Replace(target, replacement ?? string.Empty);
        }

        /// <summary>The pieces between separators, empty ones included ("a__b" on "_" gives a, "", b).</summary>
        public static string[] Split(string text, string separator)
        {
            return text.Split(separator);
        }
    }
}
