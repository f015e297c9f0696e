// Plain stand-in for the framework's tamper-resistant long (see SecureNumber): set once by the
// constructor, read back with Get.
namespace kairo.unity.util
{
    public class SecureLong : SecureNumber
    {
        private readonly long key_;
        private readonly long masked_;
        private readonly long check_;

        public SecureLong(long value)
        {
            key_ = NewKey();
            masked_ = value ^ key_;
            check_ = Check(masked_, key_);
        }

        public long Get()
        {
            if (Check(masked_, key_) != check_)
            {
                CountHacking();
            }
            return masked_ ^ key_;
        }
    }
}
