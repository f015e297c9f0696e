// Plain stand-in for the framework's sprite (a "seb"): every frame holds one placeholder part of
// Seb.SIZE x Seb.SIZE px cut from the manager's image of the same index. Drawing it draws that
// blank part; there are Seb.FRAMES frames, so every frame index the code asks for answers.
using System.Collections.Generic;

namespace kairo.unity.ui
{
    public class Seb
    {
        public const int FRAMES = 64;
        public const int SIZE = 16;

        readonly ResourceManager manager_;
        readonly int index_;
        bool numberSheet_;

        public Seb(ResourceManager manager, int index)
        {
            manager_ = manager;
            index_ = index;
        }

        public ResourceManager GetManager() { return manager_; }

        public int GetMaxFrame() { return FRAMES; }

        /// <summary>
        /// A part of a frame: { flags, image index, source x, source y, width, height, offset x,
        /// offset y }. A frame index outside 0..FRAMES-1 gives frame 0's part.
        /// </summary>
        public int[] GetSprite(int frame, int part)
        {
            if (frame == 0)
            {
                // The number drawers measure a sheet's digit cell before drawing its digits.
                numberSheet_ = true;
            }
            return Part(frame);
        }

        int[] Part(int frame)
        {
            return new int[] { 0, index_, 0, 0, SIZE, SIZE, 0, 0 };
        }

        /// <summary>The parts of a frame, for drawing (this does not mark the sheet as a number sheet).</summary>
        public List<int[]> GetSprites(int frame)
        {
            List<int[]> list = new List<int[]>();
            list.Add(Part(frame));
            return list;
        }

        /// <summary>{ x, y, width, height } of all parts, relative to the drawing point.</summary>
        public int[] GetBoundingRect()
        {
            return new int[] { 0, 0, SIZE, SIZE };
        }

        /// <summary>Draws the frame (a negative frame draws frame 0).</summary>
        public void Draw(Graphics g, float x, float y, ResourceManager.Table<Image> img, int frame)
        {
            if (frame < 0)
            {
                DrawParts(g, x, y, img, 0);
                return;
            }
            DrawFrame(g, x, y, img, frame, -1);
        }

        /// <summary>
        /// Draws one frame; flip -1 keeps the graphics' flip mode. Frames 0-9 of a number sheet
        /// (one whose digit cell the code has measured) are its digits, which the screen record
        /// reads as text.
        /// </summary>
        public void DrawFrame(Graphics g, float x, float y, ResourceManager.Table<Image> img, int frame, int flip)
        {
            if (numberSheet_ && frame >= 0 && frame <= 9)
            {
                g.RecordDigit(frame, x, y, SIZE);
            }
            DrawParts(g, x, y, img, frame);
        }

        void DrawParts(Graphics g, float x, float y, ResourceManager.Table<Image> img, int frame)
        {
            foreach (int[] s in GetSprites(frame))
            {
                g.DrawImage(img[s[1]], x + s[6], y + s[7], s[2], s[3], s[4], s[5]);
            }
        }
    }
}
