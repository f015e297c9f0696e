// Plain stand-in: the framework's colour type. The code names it only in a using alias and keeps
// colours as plain ints (Graphics.GetColorOfRGB), so it has no members.
namespace kairo.unity.ui
{
    public class Color
    {
    }
}
