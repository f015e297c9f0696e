// Plain stand-in for the friends kept on the game's server: the server stand-in knows no friends.
using java.util;

namespace system.friend.ui
{
	/// <summary>
	/// The friends of the player. Friends live on the game's server; its stand-in knows no
	/// friends, so the list stays empty.
	/// </summary>
	public class FriendData
	{
		private static FriendData instance_;

		/// <summary>Friend ids known to the player.</summary>
		private Vector friendIds_ = new Vector();

		public static FriendData GetInstance()
		{
			if (instance_ == null)
			{
				instance_ = new FriendData();
			}
			return instance_;
		}

		/// <summary>Forgets every friend (a new game keeps none from the last one).</summary>
		public void InitializeData()
		{
			friendIds_.RemoveAllElements();
		}

		/// <summary>True when friendId is one of the player's friends.</summary>
		public bool CheckFriendExist(int friendId)
		{
			for (int i = 0; i < friendIds_.Size(); i++)
			{
				if ((int)friendIds_.ElementAt(i) == friendId)
				{
					return true;
				}
			}
			return false;
		}
	}
}
