using system.friend.ui;

namespace form
{
	// Friends: the ten friends' slots (friend1_… to friend10_…, which the game's server fills) by
	// index 0 to 9, as the friends' menu, their shops and their customers (ids 75 to 84) read them.
	public partial class GameForm : MyFormBase
	{
		public static int[] GetFriendIdAll()
		{
			return new int[] { friend1_friendId, friend2_friendId, friend3_friendId, friend4_friendId, friend5_friendId,
				friend6_friendId, friend7_friendId, friend8_friendId, friend9_friendId, friend10_friendId };
		}

		public static string[] GetFriendNameAll()
		{
			return new string[] { friend1_name, friend2_name, friend3_name, friend4_name, friend5_name,
				friend6_name, friend7_name, friend8_name, friend9_name, friend10_name };
		}

		public static string[] GetFriendShopNameAll()
		{
			return new string[] { friend1_shopName, friend2_shopName, friend3_shopName, friend4_shopName, friend5_shopName,
				friend6_shopName, friend7_shopName, friend8_shopName, friend9_shopName, friend10_shopName };
		}

		public static data.Sweets[] GetFriendSweetsAll()
		{
			return new data.Sweets[] { friendSweets_1, friendSweets_2, friendSweets_3, friendSweets_4, friendSweets_5,
				friendSweets_6, friendSweets_7, friendSweets_8, friendSweets_9, friendSweets_10 };
		}

		public static int[][] GetFriendInteriorAll()
		{
			return new int[][] { friend1_interior, friend2_interior, friend3_interior, friend4_interior, friend5_interior,
				friend6_interior, friend7_interior, friend8_interior, friend9_interior, friend10_interior };
		}

		public static int[] GetFriendDendouPointAll()
		{
			return new int[] { friendDendouPoint_1, friendDendouPoint_2, friendDendouPoint_3, friendDendouPoint_4, friendDendouPoint_5,
				friendDendouPoint_6, friendDendouPoint_7, friendDendouPoint_8, friendDendouPoint_9, friendDendouPoint_10 };
		}

		/// <summary>The friend id of slot n (0 to 9) while the game's server names that friend, else 0.</summary>
		public static int GetFriendIdIfExist(int n)
		{
			int id = GetFriendIdAll()[n];
			return FriendData.GetInstance().CheckFriendExist(id) ? id : 0;
		}
	}
}
