// Plain stand-in for the renderer: it puts no pixels anywhere. It keeps the state the code reads
// back (origin, colour, clip, font, flip and render modes) and records every string drawn, with
// its screen position, in Strings: that list is the screen a run or a test reads.
// Anchors: 1 left, 2 horizontal centre, 4 right; 16 top, 32 vertical centre, 64 bottom.
using System.Collections.Generic;

namespace kairo.unity.ui
{
    public class Graphics
    {
        public enum HAlign { Left = 1, Center = 2, Right = 4 }
        public enum VAlign { Top = 16, Center = 32, Bottom = 64 }

        /// <summary>A string drawn this frame: top-left corner in screen pixels, size, colour.</summary>
        public class DrawnString
        {
            public string Text;
            public int X, Y, Width, Height, Color;
            /// <summary>Digits drawn from a number sprite rather than text.</summary>
            public bool Digits;

            public DrawnString(string text, int x, int y, int w, int h, int color)
            {
                Text = text; X = x; Y = y; Width = w; Height = h; Color = color;
            }

            public override string ToString() { return X + "," + Y + " " + Text; }
        }

        /// <summary>The screen graphics of the frame being drawn (set by BeginFrame).</summary>
        public static Graphics Current;

        /// <summary>Every string drawn since BeginFrame, in drawing order.</summary>
        public readonly List<DrawnString> Strings = new List<DrawnString>();

        /// <summary>Images and filled shapes drawn since BeginFrame.</summary>
        public int imageCount_;
        public int shapeCount_;

        int originX_, originY_;
        int color_;
        Font font_ = new Font();
        int[] clip_;
        readonly Stack<int[]> clipStack_ = new Stack<int[]>();
        int flipMode_;
        int renderMode_;
        bool glRender_;

        // The size of the image drawn into, 0 for the screen (which each frame starts afresh).
        readonly int width_, height_;

        public Graphics() { }

        public Graphics(int width, int height) { width_ = width; height_ = height; }

        /// <summary>Starts a frame: forgets the strings of the last one and becomes Current.</summary>
        public void BeginFrame()
        {
            Strings.Clear();
            imageCount_ = 0;
            shapeCount_ = 0;
            originX_ = 0;
            originY_ = 0;
            clip_ = null;
            clipStack_.Clear();
            flipMode_ = 0;
            renderMode_ = 0;
            Current = this;
        }

        public void Dispose(bool all)
        {
            Strings.Clear();
            clipStack_.Clear();
            clip_ = null;
        }

        // ---- state ----
        public void SetOrigin(float x, float y) { originX_ = (int)x; originY_ = (int)y; }
        public int GetOriginX() { return originX_; }
        public int GetOriginY() { return originY_; }

        public static int GetColorOfRGB(int r, int g, int b)
        {
            return ((r & 255) << 16) | ((g & 255) << 8) | (b & 255);
        }

        public void SetColor(int color) { color_ = color; }
        public void SetColor(int r, int g, int b) { color_ = GetColorOfRGB(r, g, b); }
        public int GetColor() { return color_; }

        public void SetFont(Font font) { if (font != null) font_ = font; }

        /// <summary>The current font; the argument is not read (the code passes null).</summary>
        public Font GetFont(Font unused) { return font_; }

        public void SetFlipMode(int mode) { flipMode_ = mode; }
        public int GetFlipMode() { return flipMode_; }

        /// <summary>Mode 1 blends (src and dst weights); SetRenderMode() goes back to plain drawing.</summary>
        public void SetRenderMode(int mode, int src, int dst) { renderMode_ = mode; }
        public void SetRenderMode() { renderMode_ = 0; }
        public int GetRenderMode() { return renderMode_; }

        public void BeginGLRender(bool b) { glRender_ = true; }
        public void EndGLRender(bool b) { glRender_ = false; }

        // ---- clip (given in origin coordinates, kept in screen coordinates) ----
        public void SetClip(float x, float y, float w, float h)
        {
            clip_ = new int[] { (int)x + originX_, (int)y + originY_, (int)w, (int)h };
        }

        public void ClearClip() { clip_ = null; }

        public void PushClip(int x, int y, int w, int h) { ClipRect(x, y, w, h, true); }

        /// <summary>Narrows the clip to its overlap with the rectangle; push keeps the old one for PopClip.</summary>
        public void ClipRect(float x, float y, float w, float h, bool push)
        {
            if (push) clipStack_.Push(clip_);
            int[] r = { (int)x + originX_, (int)y + originY_, (int)w, (int)h };
            if (clip_ != null)
            {
                int x1 = System.Math.Max(r[0], clip_[0]);
                int y1 = System.Math.Max(r[1], clip_[1]);
                int x2 = System.Math.Min(r[0] + r[2], clip_[0] + clip_[2]);
                int y2 = System.Math.Min(r[1] + r[3], clip_[1] + clip_[3]);
                r = new int[] { x1, y1, System.Math.Max(0, x2 - x1), System.Math.Max(0, y2 - y1) };
            }
            clip_ = r;
        }

        public void PopClip()
        {
            clip_ = clipStack_.Count > 0 ? clipStack_.Pop() : null;
        }

        bool Visible(int x, int y, int w, int h)
        {
            if (clip_ == null) return true;
            return x < clip_[0] + clip_[2] && clip_[0] < x + System.Math.Max(w, 1)
                && y < clip_[1] + clip_[3] && clip_[1] < y + System.Math.Max(h, 1);
        }

        // ---- strings ----
        public static int[] GetAnchorPosition(int x, int y, int w, int h, int anchor)
        {
            if ((anchor & 2) != 0) x -= w / 2;
            else if ((anchor & 4) != 0) x -= w;
            if ((anchor & 32) != 0) y -= h / 2;
            else if ((anchor & 64) != 0) y -= h;
            return new int[] { x, y };
        }

        /// <summary>
        /// Records a digit drawn from a number sprite (frames 0-9 of a number sheet are its
        /// digits). A digit drawn within one cell right of the digits drawn just before it, on the
        /// same row, joins them, so a drawn number reads as one string.
        /// </summary>
        public void RecordDigit(int digit, float x, float y, int cellWidth)
        {
            int sx = (int)x + originX_, sy = (int)y + originY_;
            DrawnString last = Strings.Count > 0 ? Strings[Strings.Count - 1] : null;
            if (last != null && last.Digits && last.Y == sy && sx >= last.X + last.Width
                && sx <= last.X + last.Width + cellWidth)
            {
                last.Text += digit;
                last.Width = sx + cellWidth - last.X;
                return;
            }
            if (!Visible(sx, sy, cellWidth, cellWidth)) return;
            foreach (DrawnString d in Strings)
            {
                if (d.Digits && d.X == sx && d.Y == sy && d.Text == "" + digit) return;
            }
            Strings.Add(new DrawnString("" + digit, sx, sy, cellWidth, cellWidth, color_) { Digits = true });
        }

        /// <summary>Records text whose top-left corner is (x, y) in origin coordinates.</summary>
        void Record(string text, int x, int y, int color)
        {
            if (string.IsNullOrEmpty(text)) return;
            AddScreen(text, x + originX_, y + originY_, Font.Width(text), font_.GetHeight(), color);
        }

        void AddScreen(string text, int sx, int sy, int w, int h, int color, bool digits = false)
        {
            if (!Visible(sx, sy, w, h)) return;
            foreach (DrawnString d in Strings)
            {
                if (d.X == sx && d.Y == sy && d.Text == text) return;
            }
            Strings.Add(new DrawnString(text, sx, sy, w, h, color) { Digits = digits });
        }

        public void DrawString(string str, float x, float y) { DrawString(str, x, y, 0); }

        public void DrawString(string str, float x, float y, int anchor)
        {
            if (str == null) return;
            int[] p = GetAnchorPosition((int)x, (int)y, Font.Width(str), font_.GetHeight(), anchor);
            Record(str, p[0], p[1], color_);
        }

        public void DrawString(long value, float x, float y) { DrawString(value.ToString(), x, y, 0); }
        public void DrawString(long value, float x, float y, int anchor) { DrawString(value.ToString(), x, y, anchor); }

        /// <summary>The text format only adjusts non-Japanese layouts; Japanese text is drawn as given.</summary>
        public void DrawString(TextFormat format, string str, float x, float y) { DrawString(str, x, y, 0); }
        public void DrawString(TextFormat format, string str, float x, float y, int anchor) { DrawString(str, x, y, anchor); }

        /// <summary>Draws text with an outline of the given colour; the text keeps the current colour.</summary>
        public void DrawStringBold(string str, float x, float y, int outlineColor) { DrawString(str, x, y, 0); }

        /// <summary>Draws tagged text: &lt;co=rrggbb&gt;..&lt;/co&gt; colours a part, &lt;br&gt; breaks the line.</summary>
        public void DrawString2(string str, float x, float y, int anchor)
        {
            if (str == null) return;
            List<string> lines = TextLayout.PlainLines(str);
            int h = font_.GetHeight();
            int top = GetAnchorPosition(0, (int)y, 0, h * lines.Count, anchor)[1];
            for (int i = 0; i < lines.Count; i++)
            {
                DrawString(lines[i], x, top + i * h, anchor & 7);
            }
        }

        // ---- shapes and images: no pixels ----
        /// <summary>
        /// An opaque fill hides the strings it covers whole. An image holds nothing past its
        /// edges, so a fill reaching an edge also hides what sticks out over it.
        /// </summary>
        public void FillRect(float x, float y, float w, float h)
        {
            shapeCount_++;
            if (renderMode_ != 0) return;
            int[] f = Reach((int)x + originX_, (int)y + originY_, (int)w, (int)h);
            int[] c = clip_ == null ? null : Reach(clip_[0], clip_[1], clip_[2], clip_[3]);
            Strings.RemoveAll(d => d.X >= f[0] && d.Y >= f[1] && d.X + d.Width <= f[2] && d.Y + d.Height <= f[3]
                && (c == null || (d.X >= c[0] && d.Y >= c[1] && d.X + d.Width <= c[2] && d.Y + d.Height <= c[3])));
        }

        /// <summary>Left, top, right, bottom of the rectangle, each reaching an image edge pushed out past it.</summary>
        int[] Reach(int x, int y, int w, int h)
        {
            int[] r = { x, y, x + w, y + h };
            if (width_ > 0)
            {
                if (r[0] <= 0) r[0] = int.MinValue;
                if (r[1] <= 0) r[1] = int.MinValue;
                if (r[2] >= width_) r[2] = int.MaxValue;
                if (r[3] >= height_) r[3] = int.MaxValue;
            }
            return r;
        }

        public void DrawRect(float x, float y, float w, float h) { shapeCount_++; }
        public void DrawLine(int x1, int y1, int x2, int y2, int width) { shapeCount_++; }

        public void DrawImage(Image img, float x, float y)
        {
            if (img == null) return;
            DrawScaledImage(img, x, y, img.GetWidth(), img.GetHeight(), 0, 0, img.GetWidth(), img.GetHeight());
        }

        public void DrawImage(Image img, float x, float y, int sx, int sy, int w, int h)
        {
            DrawScaledImage(img, x, y, w, h, sx, sy, w, h);
        }

        /// <summary>
        /// Copies the source rectangle of img to the destination rectangle. Strings drawn into the
        /// image (through its own Graphics) come along, moved and scaled as the image part is.
        /// </summary>
        public void DrawScaledImage(Image img, float dx, float dy, float dw, float dh, int sx, int sy, int sw, int sh)
        {
            if (img == null) return;
            imageCount_++;
            Graphics ig = img.PeekGraphics();
            if (ig == null || ig == this || sw <= 0 || sh <= 0) return;
            foreach (DrawnString d in ig.Strings.ToArray())
            {
                if (d.X < sx || d.Y < sy || d.X >= sx + sw || d.Y >= sy + sh) continue;
                int nx = (int)dx + originX_ + (int)((d.X - sx) * dw / sw);
                int ny = (int)dy + originY_ + (int)((d.Y - sy) * dh / sh);
                AddScreen(d.Text, nx, ny, d.Width, d.Height, d.Color, d.Digits);
            }
        }
    }
}
