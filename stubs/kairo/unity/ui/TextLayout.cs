// Plain stand-in for the framework's text layout. It really lays the text out: <br> breaks a
// line, <co=rrggbb>..</co> colours a part (the tags are not shown), long lines wrap at the
// layout width (12 px full-width, 6 px half-width characters, lines 12 px plus the line space),
// and the lines are cut into pages of what fits the layout height. The text shows at once (the
// code only asks for speed 3000); a dialog pages with NextPage until IsEnd.
using System.Collections.Generic;
using System.Text;

namespace kairo.unity.ui
{
    public class TextLayout
    {
        float width_ = 240f;
        float height_ = 12f;
        int speed_;
        int color_;
        int lineSpace_;
        string text_ = "";
        List<string> lines_ = new List<string>();
        int page_;

        public TextLayout() { }

        /// <summary>The two flags of the news window's layout; this stand-in lays out the same way.</summary>
        public TextLayout(bool autoPage, bool scroll) { }

        public void SetSize(float w, float h) { width_ = w; height_ = h; Layout(); }
        public void SetSpeed(int speed) { speed_ = speed; }
        public void SetColor(int color) { color_ = color; }
        public void SetLineSpace(int space) { lineSpace_ = space; Layout(); }

        public void SetText(string text)
        {
            text_ = text ?? "";
            page_ = 0;
            Layout();
        }

        public string GetText() { return text_; }

        void Layout()
        {
            lines_ = text_.Length == 0 ? new List<string>() : Wrap(PlainLines(text_), (int)width_);
            if (page_ >= GetPageMax()) page_ = GetPageMax() - 1;
        }

        int LinesPerPage()
        {
            int n = ((int)height_ + lineSpace_) / (Font.HEIGHT + lineSpace_);
            return n < 1 ? 1 : n;
        }

        /// <summary>Height of the whole text laid out: lines of 12 px with the line space between them.</summary>
        public int GetHeight()
        {
            int n = lines_.Count;
            return n == 0 ? 0 : n * Font.HEIGHT + (n - 1) * lineSpace_;
        }

        public int GetPageMax()
        {
            int n = (lines_.Count + LinesPerPage() - 1) / LinesPerPage();
            return n < 1 ? 1 : n;
        }

        public int GetPage() { return page_; }

        public void SetPage(int page)
        {
            page_ = System.Math.Max(0, System.Math.Min(page, GetPageMax() - 1));
        }

        /// <summary>True when the page shown is the last one.</summary>
        public bool IsEnd() { return page_ >= GetPageMax() - 1; }

        /// <summary>Goes to the next page; false (and no change) on the last page.</summary>
        public bool NextPage()
        {
            if (IsEnd()) return false;
            page_++;
            return true;
        }

        /// <summary>The lines of the page shown, tags removed.</summary>
        public List<string> GetPageLines()
        {
            int per = LinesPerPage();
            int start = page_ * per;
            int count = System.Math.Max(0, System.Math.Min(per, lines_.Count - start));
            return lines_.GetRange(System.Math.Min(start, lines_.Count), count);
        }

        /// <summary>Draws the page shown with its top-left corner at (x, y).</summary>
        public void Draw(Graphics g, float x, float y)
        {
            int saved = g.GetColor();
            g.SetColor(color_);
            List<string> lines = GetPageLines();
            for (int i = 0; i < lines.Count; i++)
            {
                g.DrawString(lines[i], x, y + i * (Font.HEIGHT + lineSpace_), 0);
            }
            g.SetColor(saved);
        }

        /// <summary>
        /// Draws text inside the box (x, y, w, h): lines wrap at w, the anchor places them in the
        /// box (1/2/4 left, centre, right; 16/32/64 top, middle, bottom). mode is not read.
        /// </summary>
        public static void Draw(Graphics g, string str, float x, float y, float w, float h, int color, int mode, int anchor)
        {
            if (str == null) return;
            List<string> lines = Wrap(PlainLines(str), (int)w);
            int total = lines.Count * Font.HEIGHT;
            float top = y;
            if ((anchor & 32) != 0) top = y + (h - total) / 2;
            else if ((anchor & 64) != 0) top = y + h - total;
            int saved = g.GetColor();
            g.SetColor(color);
            for (int i = 0; i < lines.Count; i++)
            {
                float lx = x;
                if ((anchor & 2) != 0) lx = x + w / 2;
                else if ((anchor & 4) != 0) lx = x + w;
                g.DrawString(lines[i], lx, top + i * Font.HEIGHT, anchor & 7);
            }
            g.SetColor(saved);
        }

        /// <summary>The text format only adjusts non-Japanese layouts; Japanese text is laid out as given.</summary>
        public static void Draw(TextFormat format, Graphics g, string str, float x, float y, float w, float h, int color, int mode, int anchor)
        {
            Draw(g, str, x, y, w, h, color, mode, anchor);
        }

        /// <summary>Splits tagged text at &lt;br&gt; and drops the colour tags.</summary>
        public static List<string> PlainLines(string text)
        {
            List<string> lines = new List<string>();
            StringBuilder sb = new StringBuilder();
            int i = 0;
            while (i < text.Length)
            {
                if (text[i] == '<')
                {
                    int end = text.IndexOf('>', i);
                    if (end > i)
                    {
                        string tag = text.Substring(i + 1, end - i - 1).ToLowerInvariant();
                        if (tag == "br")
                        {
                            lines.Add(sb.ToString());
                            sb.Clear();
                            i = end + 1;
                            continue;
                        }
                        if (tag.StartsWith("co=") || tag == "/co")
                        {
                            i = end + 1;
                            continue;
                        }
                    }
                }
                if (text[i] == '\n')
                {
                    lines.Add(sb.ToString());
                    sb.Clear();
                }
                else
                {
                    sb.Append(text[i]);
                }
                i++;
            }
            lines.Add(sb.ToString());
            return lines;
        }

        /// <summary>Wraps each line so that none is wider than width pixels.</summary>
        static List<string> Wrap(List<string> lines, int width)
        {
            List<string> result = new List<string>();
            foreach (string line in lines)
            {
                StringBuilder sb = new StringBuilder();
                int w = 0;
                foreach (char c in line)
                {
                    int cw = Font.CharWidth(c);
                    if (w + cw > width && sb.Length > 0)
                    {
                        result.Add(sb.ToString());
                        sb.Clear();
                        w = 0;
                    }
                    sb.Append(c);
                    w += cw;
                }
                result.Add(sb.ToString());
            }
            return result;
        }
    }
}
