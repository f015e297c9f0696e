// Plain stand-in for the framework's offscreen buffer: a placeholder Image the game screen is
// drawn into and then copied to the screen. IsEmpty stays true until its Graphics is asked for.
using kairo.unity.ui;

namespace kairo.unity.graphics
{
    public class Offscreen
    {
        public Image Image;

        public Offscreen(int width, int height)
        {
            Image = new Image(width, height);
        }

        public bool IsEmpty
        {
            get { return Image == null || Image.PeekGraphics() == null; }
        }

        public Graphics GetGraphics()
        {
            return Image.GetGraphics();
        }

        public void Dispose()
        {
            if (Image != null) Image.Dispose();
            Image = null;
        }
    }
}
