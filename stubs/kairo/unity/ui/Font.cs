// Plain stand-in for the renderer's font: no glyphs, only the measures the code reads.
// A full-width character is 12 px wide, a half-width one (ASCII, half-width katakana
// U+FF61-U+FF9F) 6 px; the line height is 12 px whatever the size set.
namespace kairo.unity.ui
{
    public class Font
    {
        public const int DEFAULT_SIZE = 12;
        public const int HEIGHT = 12;

        int size_ = DEFAULT_SIZE;

        public Font() { }

        /// <summary>Size 0 (or less) goes back to the default size.</summary>
        public void SetSize(int size, bool keep)
        {
            size_ = size <= 0 ? DEFAULT_SIZE : size;
        }

        public int GetSize() { return size_; }

        public int GetHeight() { return HEIGHT; }

        public int StringWidth(string str)
        {
            return Width(str);
        }

        public void Dispose() { }

        public static bool IsHalfWidth(char c)
        {
            return c < 0x80 || (c >= '\uFF61' && c <= '\uFF9F');
        }

        public static int CharWidth(char c)
        {
            return IsHalfWidth(c) ? 6 : 12;
        }

        public static int Width(string str)
        {
            if (str == null) return 0;
            int w = 0;
            foreach (char c in str) w += CharWidth(c);
            return w;
        }
    }
}
