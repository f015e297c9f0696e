namespace data
{
	/// <summary>
	/// The 63 peddling items (haveEquipItemAll_ and haveStockItemAll_ are indexed by their ids),
	/// each with its name and rarity (1 to 3, as SubForm.DrawRareGauge shows it). Items 25 to 27
	/// bring a bonus when the trip reaches a new quarter, 28 to 30, 32 to 34 bring their own
	/// events along (GameForm.CulcMoveSaleAll).
	/// </summary>
	public class MoveItem
	{
		public const int ITEM_MAX = 63;

		private static readonly string[] NAME_ = {
			"麦わら帽子", "水筒", "手ぬぐい", "うちわ", "日傘", // 0-4
			"ベル", "のぼり旗", "メガホン", "呼び込み看板", "ちらし", // 5-9
			"試食用ようじ", "保冷バッグ", "保冷剤", "折りたたみ机", "テーブルクロス", // 10-14
			"ショーケース", "レジ袋", "紙ナプキン", "ガラスの器", "銀のトレイ", // 15-19
			"エプロン", "コック帽", "革の手袋", "スニーカー", "腕時計", // 20-24
			"街区の地図", "商店会の腕章", "自治会の名簿", "フジ母のお守り", "たろの笛", // 25-29
			"Plimaの香水", "方位磁石", "宝の地図", "バーバの手紙", "キネの羽根", // 30-34
			"真珠の髪飾り", "金のスプーン", "銀のフォーク", "古い懐中時計", "陶器の人形", // 35-39
			"ガラス玉", "星の砂", "四つ葉のクローバー", "虹色の羽根", "琥珀のかけら", // 40-44
			"ルビーの指輪", "サファイアのピン", "エメラルドの箱", "水晶玉", "象牙の櫛", // 45-49
			"王冠", "古文書", "宝石箱", "黄金のケーキ型", "伝説の泡立て器", // 50-54
			"妖精の粉", "月の石", "流れ星のかけら", "天使の羽", "魔法のランプ", // 55-59
			"竜のうろこ", "宇宙の卵", "幻のレシピ帳", // 60-62
		};

		private static readonly int[] RARE_ = {
			1, 1, 1, 1, 1, 1, 1, 1, 1, 1,
			1, 1, 1, 1, 1, 1, 1, 1, 1, 1,
			1, 1, 2, 1, 2, 2, 2, 2, 2, 2,
			2, 1, 2, 2, 2, 2, 2, 2, 2, 2,
			1, 2, 2, 2, 2, 3, 3, 3, 3, 3,
			3, 3, 3, 3, 3, 3, 3, 3, 3, 3,
			3, 3, 3,
		};

		public int id_;
		public int amount_;

		public MoveItem(int id)
		{
			id_ = id;
			amount_ = 0;
		}

		public static string GetName(int id)
		{
			if (id < 0 || id >= ITEM_MAX)
			{
				return string.Empty;
			}
			return NAME_[id];
		}

		public static int GetRare(int id)
		{
			if (id < 0 || id >= ITEM_MAX)
			{
				return 1;
			}
			return RARE_[id];
		}

		/// <summary>
		/// Combining (a rule made for this build; the code only says it brings a stock down):
		/// COMPOSE_AMOUNT of one item make one item of the next rarity (3 stays 3), the r-th of
		/// that rarity, counted round.
		/// </summary>
		public const int COMPOSE_AMOUNT = 2;

		public static int GetComposeResult(int id, int r)
		{
			int rare = System.Math.Min(3, GetRare(id) + 1);
			int count = 0;
			for (int i = 0; i < ITEM_MAX; i++)
			{
				if (RARE_[i] == rare)
				{
					count++;
				}
			}
			r %= count;
			for (int i = 0; i < ITEM_MAX; i++)
			{
				if (RARE_[i] == rare && r-- == 0)
				{
					return i;
				}
			}
			return id;
		}

		/// <summary>An event won as a treasure is always of the highest rarity.</summary>
		public static int GetEventRewardRare(int eventId)
		{
			return 3;
		}

		/// <summary>Medals won as a treasure: 1 to 2 medals rarity 1, 3 to 4 rarity 2, more rarity 3.</summary>
		public static int GetMedalRewardRare(int medal)
		{
			if (medal >= 5)
			{
				return 3;
			}
			if (medal >= 3)
			{
				return 2;
			}
			return 1;
		}
	}
}
