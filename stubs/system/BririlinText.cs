// Plain stand-in for the game server's text service: the game's text is Japanese and is shown
// as written, so a lookup hands it back unchanged.
namespace system
{
    public static class BririlinText
    {
        public static string LT(string text)
        {
            return text;
        }
    }
}
