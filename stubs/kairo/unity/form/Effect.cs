// Plain stand-in for the framework's effect: one moving sprite effect (a burst medal). It holds
// what it was created with; the form that owns it moves and draws it.
namespace kairo.unity.form
{
    public class Effect
    {
        public int type_;
        public int num_;
        public int x_;
        public int y_;
        public int limit_;
        public bool loop_;
        public int speed_;

        public Effect(int type, int num, int x, int y, int limit, bool loop, int speed)
        {
            type_ = type;
            num_ = num;
            x_ = x;
            y_ = y;
            limit_ = limit;
            loop_ = loop;
            speed_ = speed;
        }
    }
}
