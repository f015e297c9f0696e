namespace data
{
	/// <summary>
	/// The business plans (52) the player can invest in. Plans 6 to 48 bring a new customer,
	/// whose character id is the plan id plus 18; plan 51 brings customer 74.
	/// </summary>
	public class Invest
	{
		public const int INVEST_MAX = 52;

		// A plain table made for this build: 49 to 51 from the comments of GameForm.DevelopEndAct,
		// the customer plans after the customer they bring; 0 to 5 are invented.
		private static readonly string[] NAME_ = {
			"チラシ配り", "ホームページ開設", "新聞広告", "ポイントカード", // 0-3
			"地域イベント協賛", "テレビCM", "ガタック(号車)招待", "犬納言招待", // 4-7
			"不倫街道招待", "カッパーヘッド招待", "じょにりー招待", "トルマリン社長招待", // 8-11
			"丼(どんぶり)招待", "アフロの会社員招待", "誕生日の紳士招待", "魚屋さん招待", // 12-15
			"カツラの紳士招待", "政治家招待", "生クリームの女の子招待", "歯医者さん招待", // 16-19
			"おすもうさん招待", "入れ歯のおじいさん招待", "記者招待", "おばあちゃん招待", // 20-23
			"和菓子好きの奥さん招待", "修行中の侍招待", "通りすがりの子供招待", "通りすがりの大人招待", // 24-27
			"通りすがりのお年寄り招待", "甘党のOL招待", "運動会のお母さん招待", "待ち合わせの青年招待", // 28-31
			"ダイエット中の女性招待", "雑誌の編集者招待", "お嬢様招待", "階段の男性招待", // 32-35
			"食いしん坊の青年招待", "食べかけケーキの子招待", "アイドル招待", "外国人観光客招待", // 36-39
			"看護師招待", "漫画家招待", "おきさき様招待", "元気なおばあさん招待", // 40-43
			"俊足のおじいさん招待", "園児招待", "営業マン招待", "花嫁さん招待", // 44-47
			"虫歯の少年招待", "保冷庫追加", "蒸し器追加", "クッキー・パイ招待", // 48-51
		};

		// What a plan costs to start (a plain table made for this build, in the order of NAME_).
		private static readonly int[] PRICE_ = {
			5000, 10000, 20000, 30000, // 0-3
			50000, 100000, 10000, 11000, // 4-7
			12000, 13000, 14000, 15000, // 8-11
			16000, 17000, 18000, 19000, // 12-15
			20000, 21000, 22000, 23000, // 16-19
			24000, 25000, 26000, 27000, // 20-23
			28000, 29000, 30000, 31000, // 24-27
			32000, 33000, 34000, 35000, // 28-31
			36000, 37000, 38000, 39000, // 32-35
			40000, 41000, 42000, 43000, // 36-39
			44000, 45000, 46000, 47000, // 40-43
			48000, 49000, 50000, 51000, // 44-47
			52000, 100000, 100000, 30000, // 48-51
		};

		public static int GetPrice(int id)
		{
			if (id < 0 || id >= INVEST_MAX)
			{
				return 0;
			}
			return PRICE_[id];
		}

		public static string GetName(int id)
		{
			if (id < 0 || id >= INVEST_MAX)
			{
				return string.Empty;
			}
			return NAME_[id];
		}

		/// <summary>The character a plan brings to the shop; 0 for a plan that brings nobody.</summary>
		public static int GetCharacterId(int id)
		{
			if (id >= 6 && id <= 48)
			{
				return id + 18;
			}
			if (id == 51)
			{
				return 74;
			}
			return 0;
		}
	}
}
