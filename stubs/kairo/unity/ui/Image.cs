// Plain stand-in for the renderer's image: a blank placeholder of the size asked, with no pixels.
// Strings drawn into it through GetGraphics() go along when it is drawn (see Graphics).
namespace kairo.unity.ui
{
    public class Image
    {
        public enum Format { RGB565 }
        public enum Filter { Bilinear, ALL }

        int width_, height_;
        Graphics graphics_;
        UnityEngine.Texture2D texture_;

        public Image(int width, int height)
        {
            width_ = width;
            height_ = height;
        }

        public static Image CreateImage(int width, int height, Format format, Filter filter)
        {
            return new Image(width, height);
        }

        public int GetWidth() { return width_; }
        public int GetHeight() { return height_; }

        public Graphics GetGraphics()
        {
            if (graphics_ == null) graphics_ = new Graphics(width_, height_);
            return graphics_;
        }

        /// <summary>The graphics drawing into this image, or null if none was asked for.</summary>
        public Graphics PeekGraphics() { return graphics_; }

        /// <summary>The engine texture behind the image (a blank stand-in of the same size).</summary>
        public object GetImage()
        {
            if (texture_ == null) texture_ = new UnityEngine.Texture2D(width_, height_, UnityEngine.TextureFormat.RGB565, false);
            return texture_;
        }

        public void Dispose()
        {
            graphics_ = null;
            texture_ = null;
        }
    }
}
