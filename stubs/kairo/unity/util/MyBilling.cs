// Plain stand-in for the store's billing. Nothing is ever paid: no purchased coins exist, and a
// purchase stays unpaid. Only a test may set paid_ (with paidCoin_ coins delivered) to try the
// paid path; the game never does.
namespace kairo.unity.util
{
    public class MyBilling
    {
        public static bool paid_ = false;
        public static int paidCoin_ = 0;

        private static readonly MyBilling instance_ = new MyBilling();

        private MyBilling()
        {
        }

        public static MyBilling GetInstance()
        {
            return instance_;
        }

        /// <summary>
        /// Buys coins from the store: unpaid (false, nothing delivered) unless a test set paid_,
        /// when the coins are delivered to the purchased coins.
        /// </summary>
        public bool Purchase(int coins)
        {
            if (!paid_)
            {
                return false;
            }
            paidCoin_ += coins;
            return true;
        }

        /// <summary>Purchased coins held: 0 unless a test set paid_.</summary>
        public int GetPurchaseCoin()
        {
            return paid_ ? paidCoin_ : 0;
        }

        /// <summary>
        /// Takes up to sub from the purchased coins and returns the part they did not cover,
        /// which the caller takes from the earned tickets.
        /// </summary>
        public int SubPurchaseCoin(int sub)
        {
            int taken = System.Math.Min(sub, GetPurchaseCoin());
            if (taken > 0)
            {
                paidCoin_ -= taken;
            }
            return sub - taken;
        }
    }
}
