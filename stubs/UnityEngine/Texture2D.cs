// Plain stand-in for the engine's texture: a size, no pixels.
namespace UnityEngine
{
    public class Texture2D
    {
        public int width;
        public int height;
        public TextureFormat format;

        public Texture2D(int width, int height, TextureFormat format, bool mipChain)
        {
            this.width = width;
            this.height = height;
            this.format = format;
        }
    }
}
