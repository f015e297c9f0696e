using kairo.unity.ui;

namespace data
{
	/// <summary>
	/// The look and name of a person. Ids 0 to 85 are the shop's people: 1 to 20 clerks, 21 to
	/// 74 customers, 75 to 84 friends; the ids above are the people who only come to talk.
	/// charas_ holds one Character per id, in id order, so a talk window finds its speaker there.
	/// </summary>
	public class Character
	{
		/// <summary>Customers and clerks.</summary>
		public const int CUSTOMER_MAX = 86;
		/// <summary>Every id a talk window can name (the highest speaker is 130).</summary>
		public const int CHARACTER_MAX = 131;

		// A plain table made for this build. From the code: 24 to 30 and 74 (the comments of
		// GameForm.DevelopEndAct), the customers' first-visit words (GameForm.FirstComeComment),
		// 71 the shop merchant, 67 the builder, 125 and 126 who name themselves in their talk,
		// 19 and 20 the rivals (AppData.SetRivalEmployable opens slots 18 and 19, clerks 19, 20).
		// The others are invented.
		private static readonly string[] NAME_ = {
			"店長", "あかね", "さくら", "ひろし", "みどり", // 0-4
			"けんた", "ゆうこ", "たくや", "まゆみ", "なつみ", // 5-9
			"はるか", "だいすけ", "えりか", "しょうた", "ともみ", // 10-14
			"まさる", "りな", "こうじ", "ゆかり", "ライバル店員A", // 15-19
			"ライバル店員B", "近所の子供", "近所の大人", "近所のお年寄り", "ガタック(号車)", // 20-24
			"犬納言", "不倫街道", "カッパーヘッド", "じょにりー", "トルマリン社長", // 25-29
			"丼(どんぶり)", "アフロの会社員", "誕生日の紳士", "魚屋さん", "カツラの紳士", // 30-34
			"政治家", "生クリームの女の子", "歯医者さん", "おすもうさん", "入れ歯のおじいさん", // 35-39
			"記者", "おばあちゃん", "和菓子好きの奥さん", "修行中の侍", "通りすがりの子供", // 40-44
			"通りすがりの大人", "通りすがりのお年寄り", "甘党のOL", "運動会のお母さん", "待ち合わせの青年", // 45-49
			"ダイエット中の女性", "雑誌の編集者", "お嬢様", "階段の男性", "食いしん坊の青年", // 50-54
			"食べかけケーキの子", "アイドル", "外国人観光客", "看護師", "漫画家", // 55-59
			"おきさき様", "元気なおばあさん", "俊足のおじいさん", "園児", "営業マン", // 60-64
			"花嫁さん", "虫歯の少年", "森野さん", "マスコットロボ", "バナナ好き", // 65-69
			"力持ちのおかみさん", "パンプキン商会", "キングデビルカイロ", "デビルカイロJr.", "クッキー・パイ", // 70-74
			"フレンド1", "フレンド2", "フレンド3", "フレンド4", "フレンド5", // 75-79
			"フレンド6", "フレンド7", "フレンド8", "フレンド9", "フレンド10", // 80-84
			"菓子谷ちよ子", "町の人", "町の人", "町の人", "町の人", // 85-89
			"町の人", "町の人", "町の人", "町の人", "町の人", // 90-94
			"町の人", "町の人", "町の人", "町の人", "町の人", // 95-99
			"町の人", "町の人", "町の人", "町の人", "町の人", // 100-104
			"町の人", "町の人", "町の人", "町の人", "町の人", // 105-109
			"町の人", "町の人", "町の人", "町の人", "町の人", // 110-114
			"町の人", "町の人", "町の人", "町の人", "町の人", // 115-119
			"町の人", "町の人", "町の人", "町の人", "ライバル店の店員", // 120-124
			"キングデビルカイロ", "行商郁夫", "町の人", "町の人", "町の人", // 125-129
			"ラボの研究員", // 130-130
		};

		public int id_;
		public string name_;
		public int head_;
		public int bodyUpper_;
		public int bodyLower_;

		public Character(int id)
		{
			id_ = id;
			name_ = (id >= 0 && id < CHARACTER_MAX) ? NAME_[id] : string.Empty;
			head_ = id;
			bodyUpper_ = id;
			bodyLower_ = id;
		}

		/// <summary>Rebuilds charas_: one Character for every id.</summary>
		public static void InitCharacter()
		{
			java.util.Vector<object> charas = form.GameForm.charas_;
			charas.RemoveAllElements();
			for (int i = 0; i < CHARACTER_MAX; i++)
			{
				charas.AddElement(new Character(i));
			}
		}

		// A shade from a part number, so different parts look different.
		private static int Shade(int part, int salt)
		{
			int v = (part * 37 + salt) & 0x7F;
			return 80 + v;
		}

		/// <summary>
		/// The person standing, feet at (x, y), 16 wide and 32 high: legs, body and head in the
		/// shades of its parts. pose 1 is the second frame of the idle motion (one pixel lower).
		/// </summary>
		public void DrawWaitMove(Graphics g, int x, int y, int pose)
		{
			int top = y - 32 + (pose == 1 ? 1 : 0);
			g.SetColor(Shade(bodyLower_, 11), Shade(bodyLower_, 23), Shade(bodyLower_, 47));
			g.FillRect(x - 6, top + 22, 12, 10 - (pose == 1 ? 1 : 0));
			g.SetColor(Shade(bodyUpper_, 5), Shade(bodyUpper_, 61), Shade(bodyUpper_, 29));
			g.FillRect(x - 8, top + 11, 16, 11);
			g.SetColor(255, 220, 190);
			g.FillRect(x - 5, top + 1, 10, 10);
			g.SetColor(Shade(head_, 3), Shade(head_, 17), Shade(head_, 31));
			g.FillRect(x - 6, top, 12, 3);
			g.SetColor(0, 0, 0);
			g.DrawRect(x - 5, top + 1, 10, 10);
		}
	}
}
