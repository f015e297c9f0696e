using form;
using main;

namespace data
{
	/// <summary>
	/// The 97 kinds of customer met while peddling (moveSellDiscoverCustomer_ and
	/// moveSellDiscoverItem_ are indexed by the same ids). Customer 1 likes everything, customer
	/// 2 is hard to please (GameForm.CheckMoveCustomerLikeSweets).
	/// Columns of TABLE_: the place (0 to 10) where the customer shows up, how often (weight),
	/// the kind of sweet liked, the money carried, the stamina one sale costs, the most and the
	/// fewest sweets bought, the appearance, taste and flavor wished for, the sweetness and the
	/// texture liked (0 low, 3 middle, 6 high), then the treasure given at rarity 1, 2 and 3
	/// (ids of the 63 peddling items).
	/// The figures are invented for this build. The stamina of a sale is 2 * (3 + id / 11 + id % 4)
	/// (6 to 28, 17 on average), which the liking cuts to 95 down to 48 in a hundred
	/// (GameForm.GetReduceStaminaFromLike): about 10 a sale, so the 100 a trip starts with
	/// (GameForm.InitAllMovaSalesParam) give out in a busy 480-minute trip (eight sales on average,
	/// ten and more mostly tire) unless the sweets are well liked or items 25 to 27 bring stamina
	/// at a new quarter, while a trip of 30 or 60 minutes (two or three sales) comes home.
	/// </summary>
	public class MoveSalesCustomer
	{
		public const int CUSTOMER_MAX = 97;
		public const int PLACE_MAX = 11;

		private const int COL_PLACE = 0;
		private const int COL_WEIGHT = 1;
		private const int COL_KIND = 2;
		private const int COL_MONEY = 3;
		private const int COL_DAMAGE = 4;
		private const int COL_LIMIT = 5;
		private const int COL_MIN = 6;
		private const int COL_APPEARANCE = 7;
		private const int COL_TASTE = 8;
		private const int COL_FLAVOR = 9;
		private const int COL_SWEET = 10;
		private const int COL_TEX = 11;
		private const int COL_ITEM = 12;

		private static readonly int[][] TABLE_ = {
			new int[] { 0, 10, 0, 200, 6, 3, 1, 20, 20, 20, 0, 0, 0, 21, 42 }, // 0
			new int[] { 0, 10, 2, 237, 8, 4, 1, 37, 49, 31, 6, 3, 3, 24, 45 }, // 1
			new int[] { 0, 10, 4, 274, 10, 5, 1, 24, 48, 42, 3, 6, 6, 27, 48 }, // 2
			new int[] { 3, 10, 1, 311, 12, 3, 1, 41, 47, 23, 0, 0, 9, 30, 51 }, // 3
			new int[] { 4, 10, 3, 348, 6, 4, 1, 28, 46, 34, 6, 3, 12, 33, 54 }, // 4
			new int[] { 5, 10, 0, 385, 8, 5, 1, 45, 45, 45, 3, 6, 15, 36, 57 }, // 5
			new int[] { 6, 10, 2, 222, 10, 3, 1, 32, 44, 26, 0, 0, 18, 39, 60 }, // 6
			new int[] { 7, 10, 4, 259, 12, 4, 1, 49, 43, 37, 6, 3, 21, 42, 0 }, // 7
			new int[] { 8, 2, 1, 296, 6, 5, 1, 36, 42, 48, 3, 6, 24, 45, 3 }, // 8
			new int[] { 9, 10, 3, 333, 8, 3, 1, 23, 41, 29, 0, 0, 27, 48, 6 }, // 9
			new int[] { 10, 10, 0, 370, 10, 4, 1, 40, 40, 40, 6, 3, 30, 51, 9 }, // 10
			new int[] { 0, 10, 2, 357, 14, 5, 1, 52, 64, 46, 3, 6, 33, 54, 12 }, // 11
			new int[] { 1, 10, 4, 394, 8, 3, 1, 69, 63, 57, 0, 0, 36, 57, 15 }, // 12
			new int[] { 2, 10, 1, 431, 10, 4, 1, 56, 62, 68, 6, 3, 39, 60, 18 }, // 13
			new int[] { 3, 10, 3, 468, 12, 5, 1, 73, 61, 49, 3, 6, 42, 0, 21 }, // 14
			new int[] { 4, 10, 0, 505, 14, 3, 1, 60, 60, 60, 0, 0, 45, 3, 24 }, // 15
			new int[] { 5, 10, 2, 542, 8, 4, 1, 47, 59, 71, 6, 3, 48, 6, 27 }, // 16
			new int[] { 6, 2, 4, 379, 10, 5, 1, 64, 58, 52, 3, 6, 51, 9, 30 }, // 17
			new int[] { 7, 10, 1, 416, 12, 3, 1, 51, 57, 63, 0, 0, 54, 12, 33 }, // 18
			new int[] { 8, 10, 3, 453, 14, 4, 1, 68, 56, 74, 6, 3, 57, 15, 36 }, // 19
			new int[] { 9, 10, 0, 490, 8, 5, 1, 55, 55, 55, 3, 6, 60, 18, 39 }, // 20
			new int[] { 10, 10, 2, 527, 10, 3, 1, 72, 54, 66, 0, 0, 0, 21, 42 }, // 21
			new int[] { 0, 10, 4, 514, 14, 5, 1, 84, 78, 72, 6, 3, 3, 24, 45 }, // 22
			new int[] { 1, 10, 1, 551, 16, 6, 1, 71, 77, 83, 3, 6, 6, 27, 48 }, // 23
			new int[] { 2, 10, 3, 588, 10, 4, 1, 88, 76, 94, 0, 0, 9, 30, 51 }, // 24
			new int[] { 3, 10, 0, 625, 12, 5, 1, 75, 75, 75, 6, 3, 12, 33, 54 }, // 25
			new int[] { 4, 2, 2, 662, 14, 6, 1, 92, 74, 86, 3, 6, 15, 36, 57 }, // 26
			new int[] { 5, 10, 4, 699, 16, 4, 1, 79, 73, 97, 0, 0, 18, 39, 60 }, // 27
			new int[] { 6, 10, 1, 536, 10, 5, 1, 96, 72, 78, 6, 3, 21, 42, 0 }, // 28
			new int[] { 7, 10, 3, 573, 12, 6, 1, 83, 71, 89, 3, 6, 24, 45, 3 }, // 29
			new int[] { 8, 10, 0, 610, 14, 4, 1, 70, 70, 70, 0, 0, 27, 48, 6 }, // 30
			new int[] { 9, 10, 2, 647, 16, 5, 1, 87, 99, 81, 6, 3, 30, 51, 9 }, // 31
			new int[] { 10, 10, 4, 684, 10, 6, 1, 74, 98, 92, 3, 6, 33, 54, 12 }, // 32
			new int[] { 0, 10, 1, 671, 14, 4, 2, 116, 122, 98, 0, 0, 36, 57, 15 }, // 33
			new int[] { 1, 10, 3, 708, 16, 5, 2, 103, 121, 109, 6, 3, 39, 60, 18 }, // 34
			new int[] { 2, 2, 0, 745, 18, 6, 2, 120, 120, 120, 3, 6, 42, 0, 21 }, // 35
			new int[] { 3, 10, 2, 782, 12, 4, 2, 107, 119, 101, 0, 0, 45, 3, 24 }, // 36
			new int[] { 4, 10, 4, 819, 14, 5, 2, 124, 118, 112, 6, 3, 48, 6, 27 }, // 37
			new int[] { 5, 10, 1, 656, 16, 6, 2, 111, 117, 123, 3, 6, 51, 9, 30 }, // 38
			new int[] { 6, 10, 3, 693, 18, 4, 2, 98, 116, 104, 0, 0, 54, 12, 33 }, // 39
			new int[] { 7, 10, 0, 730, 12, 5, 2, 115, 115, 115, 6, 3, 57, 15, 36 }, // 40
			new int[] { 8, 10, 2, 767, 14, 6, 2, 102, 114, 96, 3, 6, 60, 18, 39 }, // 41
			new int[] { 9, 10, 4, 804, 16, 4, 2, 119, 113, 107, 0, 0, 0, 21, 42 }, // 42
			new int[] { 10, 10, 1, 841, 18, 5, 2, 106, 112, 118, 6, 3, 3, 24, 45 }, // 43
			new int[] { 0, 2, 3, 828, 14, 7, 2, 148, 136, 124, 3, 6, 6, 27, 48 }, // 44
			new int[] { 1, 10, 0, 865, 16, 5, 2, 135, 135, 135, 0, 0, 9, 30, 51 }, // 45
			new int[] { 2, 10, 2, 902, 18, 6, 2, 122, 134, 146, 6, 3, 12, 33, 54 }, // 46
			new int[] { 3, 10, 4, 939, 20, 7, 2, 139, 133, 127, 3, 6, 15, 36, 57 }, // 47
			new int[] { 4, 10, 1, 976, 14, 5, 2, 126, 132, 138, 0, 0, 18, 39, 60 }, // 48
			new int[] { 5, 10, 3, 813, 16, 6, 2, 143, 131, 149, 6, 3, 21, 42, 0 }, // 49
			new int[] { 6, 10, 0, 850, 18, 7, 2, 130, 130, 130, 3, 6, 24, 45, 3 }, // 50
			new int[] { 7, 10, 2, 887, 20, 5, 2, 147, 129, 141, 0, 0, 27, 48, 6 }, // 51
			new int[] { 8, 10, 4, 924, 14, 6, 2, 134, 128, 122, 6, 3, 30, 51, 9 }, // 52
			new int[] { 9, 2, 1, 961, 16, 7, 2, 121, 127, 133, 3, 6, 33, 54, 12 }, // 53
			new int[] { 10, 10, 3, 998, 18, 5, 2, 138, 126, 144, 0, 0, 36, 57, 15 }, // 54
			new int[] { 0, 10, 0, 985, 22, 6, 2, 150, 150, 150, 6, 3, 39, 60, 18 }, // 55
			new int[] { 1, 10, 2, 1022, 16, 7, 2, 167, 149, 161, 3, 6, 42, 0, 21 }, // 56
			new int[] { 2, 10, 4, 1059, 18, 5, 2, 154, 148, 172, 0, 0, 45, 3, 24 }, // 57
			new int[] { 3, 10, 1, 1096, 20, 6, 2, 171, 147, 153, 6, 3, 48, 6, 27 }, // 58
			new int[] { 4, 10, 3, 1133, 22, 7, 2, 158, 146, 164, 3, 6, 51, 9, 30 }, // 59
			new int[] { 5, 10, 0, 970, 16, 5, 2, 145, 145, 145, 0, 0, 54, 12, 33 }, // 60
			new int[] { 6, 10, 2, 1007, 18, 6, 2, 162, 174, 156, 6, 3, 57, 15, 36 }, // 61
			new int[] { 7, 2, 4, 1044, 20, 7, 2, 149, 173, 167, 3, 6, 60, 18, 39 }, // 62
			new int[] { 8, 10, 1, 1081, 22, 5, 2, 166, 172, 148, 0, 0, 0, 21, 42 }, // 63
			new int[] { 9, 10, 3, 1118, 16, 6, 2, 153, 171, 159, 6, 3, 3, 24, 45 }, // 64
			new int[] { 10, 10, 0, 955, 18, 7, 2, 170, 170, 170, 3, 6, 6, 27, 48 }, // 65
			new int[] { 0, 10, 2, 1142, 22, 6, 3, 182, 194, 176, 0, 0, 9, 30, 51 }, // 66
			new int[] { 1, 10, 4, 1179, 24, 7, 3, 199, 193, 187, 6, 3, 12, 33, 54 }, // 67
			new int[] { 2, 10, 1, 1216, 18, 8, 3, 186, 192, 198, 3, 6, 15, 36, 57 }, // 68
			new int[] { 3, 10, 3, 1253, 20, 6, 3, 173, 191, 179, 0, 0, 18, 39, 60 }, // 69
			new int[] { 4, 10, 0, 1290, 22, 7, 3, 190, 190, 190, 6, 3, 21, 42, 0 }, // 70
			new int[] { 5, 2, 2, 1127, 24, 8, 3, 177, 189, 171, 3, 6, 24, 45, 3 }, // 71
			new int[] { 6, 10, 4, 1164, 18, 6, 3, 194, 188, 182, 0, 0, 27, 48, 6 }, // 72
			new int[] { 7, 10, 1, 1201, 20, 7, 3, 181, 187, 193, 6, 3, 30, 51, 9 }, // 73
			new int[] { 8, 10, 3, 1238, 22, 8, 3, 198, 186, 174, 3, 6, 33, 54, 12 }, // 74
			new int[] { 9, 10, 0, 1275, 24, 6, 3, 185, 185, 185, 0, 0, 36, 57, 15 }, // 75
			new int[] { 10, 10, 2, 1112, 18, 7, 3, 172, 184, 196, 6, 3, 39, 60, 18 }, // 76
			new int[] { 0, 10, 4, 1299, 22, 8, 3, 214, 208, 202, 3, 6, 42, 0, 21 }, // 77
			new int[] { 1, 10, 1, 1336, 24, 6, 3, 201, 207, 213, 0, 0, 45, 3, 24 }, // 78
			new int[] { 2, 10, 3, 1373, 26, 7, 3, 218, 206, 224, 6, 3, 48, 6, 27 }, // 79
			new int[] { 3, 2, 0, 1410, 20, 8, 3, 205, 205, 205, 3, 6, 51, 9, 30 }, // 80
			new int[] { 4, 10, 2, 1447, 22, 6, 3, 222, 204, 216, 0, 0, 54, 12, 33 }, // 81
			new int[] { 5, 10, 4, 1284, 24, 7, 3, 209, 203, 197, 6, 3, 57, 15, 36 }, // 82
			new int[] { 6, 10, 1, 1321, 26, 8, 3, 196, 202, 208, 3, 6, 60, 18, 39 }, // 83
			new int[] { 7, 10, 3, 1358, 20, 6, 3, 213, 201, 219, 0, 0, 0, 21, 42 }, // 84
			new int[] { 8, 10, 0, 1395, 22, 7, 3, 200, 200, 200, 6, 3, 3, 24, 45 }, // 85
			new int[] { 9, 10, 2, 1432, 24, 8, 3, 217, 199, 211, 3, 6, 6, 27, 48 }, // 86
			new int[] { 10, 10, 4, 1269, 26, 6, 3, 204, 198, 222, 0, 0, 9, 30, 51 }, // 87
			new int[] { 0, 10, 1, 1456, 22, 8, 3, 246, 222, 228, 6, 3, 12, 33, 54 }, // 88
			new int[] { 1, 2, 3, 1493, 24, 9, 3, 233, 221, 239, 3, 6, 15, 36, 57 }, // 89
			new int[] { 2, 10, 0, 1530, 26, 7, 3, 220, 220, 220, 0, 0, 18, 39, 60 }, // 90
			new int[] { 3, 10, 2, 1567, 28, 8, 3, 237, 249, 231, 6, 3, 21, 42, 0 }, // 91
			new int[] { 4, 10, 4, 1404, 22, 9, 3, 224, 248, 242, 3, 6, 24, 45, 3 }, // 92
			new int[] { 5, 10, 1, 1441, 24, 7, 3, 241, 247, 223, 0, 0, 27, 48, 6 }, // 93
			new int[] { 6, 10, 3, 1478, 26, 8, 3, 228, 246, 234, 6, 3, 30, 51, 9 }, // 94
			new int[] { 7, 10, 0, 1515, 28, 9, 3, 245, 245, 245, 3, 6, 33, 54, 12 }, // 95
			new int[] { 8, 10, 2, 1552, 22, 7, 3, 232, 244, 226, 0, 0, 36, 57, 15 }, // 96
		};

		public int id_;
		/// <summary>The sweet this customer wishes for (only the liked figures are set).</summary>
		public Sweets likeSweets_;

		public MoveSalesCustomer(int id)
		{
			id_ = Clamp(id);
			int[] row = TABLE_[id_];
			likeSweets_ = new Sweets();
			likeSweets_.okashiKind_ = row[COL_KIND];
			likeSweets_.finalAppearance_ = row[COL_APPEARANCE];
			likeSweets_.finalTaste_ = row[COL_TASTE];
			likeSweets_.finalFlavor_ = row[COL_FLAVOR];
			likeSweets_.sweet_ = row[COL_SWEET];
			likeSweets_.tex_ = row[COL_TEX];
			likeSweets_.chocolate_ = 0;
			likeSweets_.fruit_ = 0;
			likeSweets_.temperature_ = 0;
		}

		private static int Clamp(int id)
		{
			if (id < 0) return 0;
			if (id >= CUSTOMER_MAX) return CUSTOMER_MAX - 1;
			return id;
		}

		public static int GetCharaLikeType(int id)
		{
			return TABLE_[Clamp(id)][COL_KIND];
		}

		/// <summary>The most a customer pays for one sweet.</summary>
		public static int GetMoney(int id)
		{
			return TABLE_[Clamp(id)][COL_MONEY];
		}

		/// <summary>The stamina one sale to this customer costs the peddler.</summary>
		public static int GetBuyDamage(int id)
		{
			return TABLE_[Clamp(id)][COL_DAMAGE];
		}

		/// <summary>The most sweets bought at once; every 50 charm adds one.</summary>
		public static int GetBuyLimit(int id, int charm)
		{
			return TABLE_[Clamp(id)][COL_LIMIT] + charm / 50;
		}

		/// <summary>The fewest sweets bought at once; every 100 charm adds one.</summary>
		public static int GetBuyMinAmount(int id, int charm)
		{
			return TABLE_[Clamp(id)][COL_MIN] + charm / 100;
		}

		/// <summary>
		/// For each of the 97 customers, how often it shows up at place (0: never). The item-drop
		/// boost does not change it; the title-customer boost (SubForm.titleCustomerBoost_)
		/// doubles the rare ones.
		/// </summary>
		public static int[] GetPlaceCustomerAll(int place)
		{
			int[] all = new int[CUSTOMER_MAX];
			for (int i = 0; i < CUSTOMER_MAX; i++)
			{
				if (TABLE_[i][COL_PLACE] == place)
				{
					all[i] = TABLE_[i][COL_WEIGHT];
					if (all[i] < 10 && SubForm.titleCustomerBoost_ > 0)
					{
						all[i] *= 2;
					}
				}
			}
			return all;
		}

		/// <summary>
		/// The treasure this customer leaves: {rarity 0 to 2, item id}, item -1 when nothing drops.
		/// chance (0 to 128) is the drop chance out of 128; the item-drop boost adds to it.
		/// Rarity 1 comes one time in four, rarity 2 one time in twenty.
		/// </summary>
		public int[] GetNowDropItem(int chance)
		{
			int[] ret = { 0, -1 };
			chance += SubForm.itemDropBoost_ * 8;
			if (AppData.Random(128) >= chance)
			{
				return ret;
			}
			int roll = AppData.Random(20);
			int rare = 0;
			if (roll == 0)
			{
				rare = 2;
			}
			else if (roll < 5)
			{
				rare = 1;
			}
			ret[0] = rare;
			ret[1] = TABLE_[id_][COL_ITEM + rare];
			return ret;
		}

		/// <summary>The item customer id gives at rarity rare (0 to 2).</summary>
		public static int GetDropItem(int id, int rare)
		{
			if (rare < 0) rare = 0;
			if (rare > 2) rare = 2;
			return TABLE_[Clamp(id)][COL_ITEM + rare];
		}
	}
}
