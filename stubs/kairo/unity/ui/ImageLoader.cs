// Plain stand-in: the framework's image loader. The code names it only in a using alias; art
// comes from ResourceManager as blank placeholders, so it has no members.
namespace kairo.unity.ui
{
    public class ImageLoader
    {
    }
}
