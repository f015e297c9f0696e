// Plain stand-in for the framework's key codes: each key is one bit of a mask, bit n = key n.
namespace kairo.unity.ui.input
{
    public static class Key
    {
        public const int NUM0 = 1 << 0;
        public const int NUM1 = 1 << 1;
        public const int NUM2 = 1 << 2;
        public const int NUM3 = 1 << 3;
        public const int NUM4 = 1 << 4;
        public const int NUM5 = 1 << 5;
        public const int NUM6 = 1 << 6;
        public const int NUM7 = 1 << 7;
        public const int NUM8 = 1 << 8;
        public const int NUM9 = 1 << 9;
        public const int STAR = 1 << 10;
        public const int POUND = 1 << 11;
        public const int LEFT = 1 << 16;
        public const int UP = 1 << 17;
        public const int RIGHT = 1 << 18;
        public const int DOWN = 1 << 19;
        public const int SELECT = 1 << 20;
        public const int SOFT1 = 1 << 21;
        public const int SOFT2 = 1 << 22;
    }
}
