// Plain stand-in for the framework's tamper-resistant int (see SecureNumber): set once by the
// constructor, read back with Get.
namespace kairo.unity.util
{
    public class SecureInt : SecureNumber
    {
        private readonly long key_;
        private readonly long masked_;
        private readonly long check_;

        public SecureInt(int value)
        {
            key_ = NewKey();
            masked_ = value ^ key_;
            check_ = Check(masked_, key_);
        }

        public int Get()
        {
            if (Check(masked_, key_) != check_)
            {
                CountHacking();
            }
            return (int)(masked_ ^ key_);
        }
    }
}
