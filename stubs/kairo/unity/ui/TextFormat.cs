// Plain stand-in for the framework's per-call text format: "size,dx,dy[,anchor]", empty fields
// keep the caller's value ("9,,+2", ",-5"). Used for non-Japanese layouts.
namespace kairo.unity.ui
{
    public class TextFormat
    {
        int size_ = -1;
        int dx_, dy_;
        int anchor_ = -1;

        public static TextFormat Create(string spec)
        {
            TextFormat f = new TextFormat();
            string[] parts = (spec ?? "").Split(',');
            f.size_ = Field(parts, 0, -1);
            f.dx_ = Field(parts, 1, 0);
            f.dy_ = Field(parts, 2, 0);
            f.anchor_ = Field(parts, 3, -1);
            return f;
        }

        static int Field(string[] parts, int i, int empty)
        {
            if (i >= parts.Length) return empty;
            int v;
            return int.TryParse(parts[i].Trim().TrimStart('+'), out v) ? v : empty;
        }

        /// <summary>Font size, or -1 to keep the current one.</summary>
        public int GetFont() { return size_; }
        public float GetX(float x) { return x + dx_; }
        public float GetY(float y) { return y + dy_; }
        public int GetAnchor(int anchor) { return anchor_ == -1 ? anchor : anchor_; }
    }
}
