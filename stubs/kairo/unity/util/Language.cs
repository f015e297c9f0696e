// Plain stand-in for the framework's language setting: the game runs in Japanese, the language
// its text is written in.
namespace kairo.unity.util
{
    public static class Language
    {
        public static string GetLanguageCode()
        {
            return "ja-JP";
        }

        public static bool Japanese()
        {
            return true;
        }
    }
}
