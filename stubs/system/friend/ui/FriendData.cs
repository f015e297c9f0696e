// Plain stand-in for the game server's friend list: there is no server, so it holds no friends.
using System.Collections.Generic;

namespace system.friend.ui
{
    public class FriendData
    {
        private static readonly FriendData instance_ = new FriendData();

        private readonly List<object> friends_ = new List<object>();

        private FriendData()
        {
        }

        public static FriendData GetInstance()
        {
            return instance_;
        }

        /// <summary>Forgets every friend entry (a new game starts with none).</summary>
        public void InitializeData()
        {
            friends_.Clear();
        }
    }
}
