// Plain stand-in for the framework's resource pack: no files are read. Every image index answers
// with a blank placeholder image, every sprite index with a placeholder Seb, every sound index
// with a silent Sound, created on first use, so any index the code asks for is there.
using System;
using System.Collections.Generic;

namespace kairo.unity.ui
{
    public class ResourceManager
    {
        /// <summary>An index-to-item table that makes each item on first use.</summary>
        public class Table<T>
        {
            readonly Dictionary<int, T> items_ = new Dictionary<int, T>();
            readonly Func<int, T> make_;

            public Table(Func<int, T> make) { make_ = make; }

            public T this[int index]
            {
                get
                {
                    T item;
                    if (!items_.TryGetValue(index, out item))
                    {
                        item = make_(index);
                        items_[index] = item;
                    }
                    return item;
                }
                set { items_[index] = value; }
            }
        }

        /// <summary>A silent sound: it only keeps whether it is playing (state 2) or stopped (0).</summary>
        public class Sound
        {
            public const int STATE_STOP = 0;
            public const int STATE_PLAY = 2;

            int state_ = STATE_STOP;

            public int GetState() { return state_; }
            public void Play() { state_ = STATE_PLAY; }
            public void Stop() { state_ = STATE_STOP; }
        }

        public const int IMAGE_SIZE = 256;

        public readonly string name_;
        public readonly Table<Image> img;
        public readonly Table<Seb> seb;
        public readonly Table<Sound> sound;

        public ResourceManager() : this("") { }

        public ResourceManager(string name)
        {
            name_ = name;
            img = new Table<Image>(i => new Image(IMAGE_SIZE, IMAGE_SIZE));
            seb = new Table<Seb>(i => new Seb(this, i));
            sound = new Table<Sound>(i => new Sound());
        }

        public void DrawSeb(Graphics g, float x, float y, int index)
        {
            DrawSeb(g, x, y, index, 0);
        }

        public void DrawSeb(Graphics g, float x, float y, int index, int frame)
        {
            seb[index].DrawFrame(g, x, y, img, frame, -1);
        }
    }
}
