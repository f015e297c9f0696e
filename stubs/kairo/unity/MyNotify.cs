// Plain stand-in for push notifications: it holds the keys of notifications received (such as
// "ticket_5") until the game removes them. No notification service exists here: only Receive,
// the platform's part (which a test or example/Player's notify command plays), brings one in.
using System.Collections.Generic;

namespace kairo.unity
{
    public class MyNotify
    {
        private static readonly MyNotify instance_ = new MyNotify();

        private readonly List<string> values_ = new List<string>();

        private MyNotify()
        {
        }

        public static MyNotify GetInstance()
        {
            return instance_;
        }

        /// <summary>A notification with this key arrives.</summary>
        public void Receive(string key)
        {
            values_.Add(key);
        }

        public int GetValuesNum()
        {
            return values_.Count;
        }

        public string GetValue(int index)
        {
            return values_[index];
        }

        /// <summary>Removes the entries at the given indexes (highest first, so none shifts another).</summary>
        public void RemoveValues(int[] indexes)
        {
            int[] sorted = (int[])indexes.Clone();
            System.Array.Sort(sorted);
            for (int i = sorted.Length - 1; i >= 0; i--)
            {
                values_.RemoveAt(sorted[i]);
            }
        }
    }
}
