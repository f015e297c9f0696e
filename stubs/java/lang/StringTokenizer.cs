// Plain stand-in for java.util.StringTokenizer (placed in java.lang, where the code's alias looks
// for it). The code names it in an alias only and never creates one, so it declares nothing.
namespace java.lang
{
    public class StringTokenizer
    {
    }
}
