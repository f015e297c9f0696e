namespace data
{
	/// <summary>
	/// The 24 concours. Entries 12 to 22 are the invitations GameForm.CheckAddNewConcour hands
	/// out (Japan's first, France, the oil king, Kairo island, the zoo, heaven, the planets and
	/// Dr. Mochipon); the others open through rewards. RIVAL_ is the strength of the rivals met
	/// there: the base figure of their sweets at level 1.
	/// </summary>
	public class Concours
	{
		public const int CONCOURS_MAX = 24;

		private static readonly string[] NAME_ = {
			"町内お菓子祭り", "商店街スイーツ杯", "春のケーキ博", "夏のひんやり杯", // 0-3
			"秋の味覚杯", "冬のぬくもり杯", "パティシエ新人戦", "駅前スイーツ選手権", // 4-7
			"こども審査員杯", "お年寄り審査員杯", "県民スイーツ大会", "地方選抜杯", // 8-11
			"日本スイーツ大賞", "フランス国際杯", "石油王の晩餐会", "カイロ島の大食い祭", // 12-15
			"動物園グルメ杯", "天国のお茶会", "裏コンクール・月", "裏コンクール・火星", // 16-19
			"惑星連合杯", "銀河スイーツ杯", "モチポン博士杯", "全宇宙スイーツ王座", // 20-23
		};

		// Invented for this build, in the scale of the sweets MakingForm.Make gives. An entry wins
		// when its appearance, taste and flavour sum more than each rival's (SubForm.JudgeContest);
		// a rival sums 3 x its power (below) plus (id % 3) x 10, the stronger about 3.3 x RIVAL_
		// at level 1 and 4.5 x RIVAL_ at level 3. RIVAL_[i] is 30 x 22.4^(i / 23), rounded:
		// about 14.5% more each concours. Concours 0, always at level 3, asks more than 135: a
		// first plain sweet (83) loses, a good first-year sweet (150) wins. The dearest
		// ingredients (91/132/73 before the area's boost) with the areas' boost alone (1,982 at
		// the top) win up to concours 19 at level 3 and 22 at level 1; the rest need ingredient
		// levels too, and concours 23 at level 3 (3,041) about the best sweet (3,170, all four
		// ingredients at level 99).
		private static readonly int[] RIVAL_ = {
			30, 34, 39, 45, 52, 59, 68, 77,
			88, 101, 116, 133, 152, 174, 199, 228,
			261, 299, 342, 391, 448, 513, 587, 672,
		};

		public static string GetName(int id)
		{
			if (id < 0 || id >= CONCOURS_MAX)
			{
				return string.Empty;
			}
			return NAME_[id];
		}

		/// <summary>
		/// The sweet rival no (1 or 2) of concours id brings at level (1 to 3). Out-of-range ids
		/// and levels are clamped.
		/// </summary>
		public static Sweets GetRivalSweets(int id, int level, int no)
		{
			if (id < 0) id = 0;
			if (id >= CONCOURS_MAX) id = CONCOURS_MAX - 1;
			if (level < 1) level = 1;
			if (level > 3) level = 3;
			int power = RIVAL_[id] * (4 + level) / 5 + (no == 2 ? RIVAL_[id] / 10 : 0);

			Sweets s = new Sweets();
			s.name_ = "ライバル" + no + "の" + GetName(id);
			s.recipeId_ = Sweets.NO_RECIPE;
			s.okashiKind_ = (id + no) % 5;
			s.sweet_ = (id * 3 + no) % 10;
			s.tex_ = (id * 7 + no * 3) % 10;
			s.imageColor_ = (id + no * 5) % 8;
			s.appearance_ = power;
			s.taste_ = power;
			s.finalAppearance_ = power + no * 5;
			s.finalTaste_ = power + (id % 3) * 10;
			s.finalFlavor_ = power - no * 5;
			s.sellPrice_ = 100 + power;
			int main = MainMaterial(id + no);
			if (main >= 0)
			{
				s.haveMaterial_.AddElement(main);
			}
			return s;
		}

		/// <summary>The n-th main ingredient (genre 3) of the ingredient table, counting round.</summary>
		private static int MainMaterial(int n)
		{
			int count = 0;
			for (int id = 0; id < Material.MATERIAL_MAX; id++)
			{
				if (Material.GetGenre(id) == Material.GENRE_MAIN)
				{
					count++;
				}
			}
			if (count == 0)
			{
				return -1;
			}
			n %= count;
			for (int id = 0; id < Material.MATERIAL_MAX; id++)
			{
				if (Material.GetGenre(id) == Material.GENRE_MAIN)
				{
					if (n == 0)
					{
						return id;
					}
					n--;
				}
			}
			return -1;
		}
	}
}
