// Plain stand-in: the framework's bitmap image. The code names it only in a using alias, so it
// has no members (placeholder art is Image).
namespace kairo.unity.ui
{
    public class BitmapImage
    {
    }
}
