/*
 * Applies the results of finished investments and holds the farm tables for ingredient production.
 * DevelopEndAct turns an invest id into a popularity boost, a new customer or a hireable clerk.
 * The other methods count owned materials and recipes, rank the seven shelves by appeal or monthly
 * sales, draw popularity gauges, and look up farm skill texts, names, quality, contract cost and
 * experience. The chosen farm lives in save slot 38, which SetProduction writes and the GetNow*
 * methods read. New invests pass through investAddFlag_: OnNewInvestFlag marks one, and a later
 * CheckNewInvest unlocks it.
 */
using kairo.unity.ui;

namespace form
{
	public partial class GameForm : MyFormBase
	{
		/// <summary>
		/// The talk branch runs first, then the switch applies the invest's effect; ids with no
		/// case below only get the talk, if any. SetNewCustomer does nothing for a customer whose
		/// visit limit is already positive, so a repeated invest id adds no second new mark.
		/// </summary>
		public void DevelopEndAct(int id)
		{
			// This default is replaced inside the talk branch before it is read; outside that
			// branch chara is not used.
			data.Character chara = new data.Character(0);
			// Talk and first-visit marking cover ids 6 to 48 and CONCOUR_REGIST. Ids 26 to 28 get
			// the talk here but add no customer in the switch below. Id 51 adds a customer without
			// this talk.
			if ((id >= 6 && id <= 48) || id == CONCOUR_REGIST)
			{
				// checkFirstComeInCustomer_ is indexed by the id_ of this Character, which is
				// built from the character id the invest maps to.
				chara = new data.Character(data.Invest.GetCharacterId(id));
				string talk_string = "店長!!<br>「<co=0066cc><0></co>」の投資が完了しました。";
				// LT is applied to the template before <0> is replaced, and separately to the
				// invest name, so the placeholder has to survive translation of the template.
				talk_string = kairo.unity.util.StringUtil.Replace(LT(talk_string), "<0>", LT(data.Invest.GetName(id)));
				Push(SubForm.MakeTalkForm(talk_string));
				// The first-visit entry is set before CheckFirstComeInShopAndTalk runs, so that
				// check sees this character.
				checkFirstComeInCustomer_[chara.id_] = 1;
				CheckFirstComeInShopAndTalk();
			}
			switch (id)
			{
			case 4:
			{
				// AddShopPopAll adds to each of the six lasting boosts, so GetShopPopSum rises by
				// 6 * 10 = 60 here and by 6 * 30 = 180 for invest 5.
				AddShopPopAll(10);
			}break;
			case 5:
			{
				AddShopPopAll(30);
			}break;
			// From 6 to 25 and 29 to 48 the customer id is the invest id plus 18, e.g. 6 gives 24
			// and 48 gives 66.
			case 6:{SetNewCustomer(24);}break;//ガタック（号車） 
			case 7:{SetNewCustomer(25);}break;//犬納言 
			case 8:{SetNewCustomer(26);}break;//不倫街道 
			case 9:{SetNewCustomer(27);}break;//カッパーヘッド 
			case 10:{SetNewCustomer(28);}break;//じょにりー 
			case 11:{SetNewCustomer(29);}break;//トルマリン 社長 
			case 12:{SetNewCustomer(30);}break;//丼(どんぶり) 
			case 13:{SetNewCustomer(31);}break;
			case 14:{SetNewCustomer(32);}break;
			case 15:{SetNewCustomer(33);}break;
			case 16:{SetNewCustomer(34);}break;
			case 17:{SetNewCustomer(35);}break;
			case 18:{SetNewCustomer(36);}break;
			case 19:{SetNewCustomer(37);}break;
			case 20:{SetNewCustomer(38);}break;
			case 21:{SetNewCustomer(39);}break;
			case 22:{SetNewCustomer(40);}break;
			case 23:{SetNewCustomer(41);}break;
			case 24:{SetNewCustomer(42);}break;
			case 25:{SetNewCustomer(43);}break;
			case 29:{SetNewCustomer(47);}break;
			case 30:{SetNewCustomer(48);}break;
			case 31:{SetNewCustomer(49);}break;
			case 32:{SetNewCustomer(50);}break;
			case 33:{SetNewCustomer(51);}break;
			case 34:{SetNewCustomer(52);}break;
			case 35:{SetNewCustomer(53);}break;
			case 36:{SetNewCustomer(54);}break;
			case 37:{SetNewCustomer(55);}break;
			case 38:{SetNewCustomer(56);}break;
			case 39:{SetNewCustomer(57);}break;
			case 40:{SetNewCustomer(58);}break;
			case 41:{SetNewCustomer(59);}break;
			case 42:{SetNewCustomer(60);}break;
			case 43:{SetNewCustomer(61);}break;
			case 44:{SetNewCustomer(62);}break;
			case 45:{SetNewCustomer(63);}break;
			case 46:{SetNewCustomer(64);}break;
			case 47:{SetNewCustomer(65);}break;
			case 48:{SetNewCustomer(66);}break;

			// Invests 49 and 50 make clerks 4 and 11 hireable instead of adding a customer.
			case 49:{SetClerkAvailable(04);}break; // 保冷庫追加
			case 50:{SetClerkAvailable(11);}break; // 蒸し器追加

			// Invest 51 falls outside the plus-18 rule: it unlocks customer 74.
			case 51:{SetNewCustomer(74);}break; // クッキー・パイ
			}
		}

		// 入手済み素材の数
		public static int GetHaveMaterialAmount()
		{
			// Counts true entries of availList_; the result ranges from 0 to 162.
			int amount = 0;
			// Only the first 162 entries are counted, so availList_ must hold at least that many.
			for (int i = 0; i < 162; ++i)
			{
				if (availList_[i])
				{
					amount = amount+1;
				}
			}
			return amount;
		}

		// 入手済み素材の数
		public static int GetHaveMaterialWithoutDishAmount()
		{
			// Same count as GetHaveMaterialAmount, except that ten fixed material ids are skipped
			// even when owned.
			int amount = 0;
			for (int i = 0; i < 162; ++i)
			{
				// The order of the ids in this test does not matter. If only materials 3 and 4 are
				// owned, the result is 1, because 3 is skipped.
				if (i == 3 || i == 12 || i == 90 || i == 19 || i == 74 || i == 77 || i == 15 || i == 89 || i == 91 || i == 55)
				{
					continue;
				}
				if (availList_[i])
				{
					amount = amount + 1;
				}
			}
			return amount;
		}

		// レジピを持っている数
		public static int GetHaveRecipeAmount()
		{
			int amount = 0;
			// Only the first 96 recipes are counted, and each entry must be a data.Sweets for the
			// cast.
			for (int i = 0; i < 96; ++i)
			{
				if (((data.Sweets)allRecipe_.ElementAt(i)).recipeAvailable_)
				{
					amount = amount + 1;
				}
			}
			return amount;
		}

		/// <summary>
		/// The shelf loops assume exactly 7 shelves, indices 0 to 6.
		/// </summary>
		public void ResetAllShelfBonusPoint()
		{
			// Each of the seven shelves must have a non-null goods_ here. CulcPopFromAllShelf
			// tests for null first, but this loop does not.
			for (int i = 0; i < 7; ++i)
			{
				((data.Shelf)shelf_.ElementAt(i)).goods_.InitBonusPoint();
			}
		}

		/// <summary>
		/// Calls ReduceBonusPoint on each shelf's sweet, under the same seven-shelf and non-null
		/// goods_ rule as ResetAllShelfBonusPoint.
		/// </summary>
		public void ReduceAllShelfBonusPoint()
		{
			for (int i = 0; i < 7; ++i)
			{
				((data.Shelf)shelf_.ElementAt(i)).goods_.ReduceBonusPoint();
			}
		}

		/// <summary>
		/// Each shelf is compared with the one before it, not with a running best, so this returns
		/// the last index whose appeal beats its left neighbour. Appeal {5,9,3,4,2,2,2} gives 3. If
		/// appeal never rises, the result is 0.
		/// </summary>
		public static int Get1stAtractSheldId()
		{
			// Index 0 is the default, because shelf 0 has no left neighbour to beat.
			int atract_shelf_id = 0;
			for (int i = 1; i < 7; ++i)
			{
				if (((data.Shelf)shelf_.ElementAt(i)).atract_ > ((data.Shelf)shelf_.ElementAt(i - 1)).atract_)
				{
					atract_shelf_id = i;
				}
			}
			return atract_shelf_id;
		}

		/// <summary>
		/// Same neighbour test as Get1stAtractSheldId, skipping the index it returned. The result
		/// is 0 when no other shelf beats its left neighbour.
		/// </summary>
		public static int Get2ndAtractSheldId()
		{
			// Calls Get1stAtractSheldId, so the shelves are walked twice. With appeal
			// {5,9,3,4,2,2,2} the first result is 3. Index 1 is then the only other shelf above
			// its left neighbour, so the result is 1.
			int mostAtractShelfId = Get1stAtractSheldId();
			int result = 0;
			for (int i = 1; i < 7; ++i)
			{
				if (i == mostAtractShelfId)
				{
					continue;
				}
				if (((data.Shelf)shelf_.ElementAt(i)).atract_ > ((data.Shelf)shelf_.ElementAt(i - 1)).atract_)
				{
					result = i;
				}
			}
			return result;
		}

		//人気値ゲージ表示
		public static void DrawPopGauge(Graphics g, int x, int y, int value)
		{
			// Draws frame sprite 0 of set 123, then fill sprite 1 clipped to len pixels wide and 8
			// high.
			main.AppData.resCom_.DrawSeb(g, x, y, 123, 0);
			// value is read as a percent of a 26-pixel fill. For example 100 gives 26 and 50 gives
			// 13, after integer division.
			int len = ((value * 100 / 100) * 26) / 100;
			g.SetClip(x + 1, y + 1, len, 8);
			main.AppData.resCom_.DrawSeb(g, x+1, y+1, 123, 1);
			// The clip is cleared so that later drawing on g is not cut to the gauge.
			g.ClearClip();
		}

		/// <summary>
		/// Fill width is value * 52 / 700 pixels, so 700 gives 52 and 350 gives 26.
		/// </summary>
		public static void DrawLargePopGauge(Graphics g, int x, int y, int value)
		{
			// The large gauge uses frame sprite 2 and fill sprite 3 of the same set 123.
			main.AppData.resCom_.DrawSeb(g, x, y, 123, 2);
			int len = ((value * 700 / 700) * 52) / 700;
			g.SetClip(x + 1, y + 1, len, 8);
			main.AppData.resCom_.DrawSeb(g, x+1, y+1, 123, 3);
			g.ClearClip();
		}

		// 今月売れた数が少ない順にソート
		// return はソート後の配列
		public int[] ArrangeShelfSales()
		{
			// Both arrays are shared fields, so every call overwrites the array returned by the
			// call before.
			int[] result = arrangeShelfSales_result;
			// result starts as the identity 0 to 6 and is permuted with the sales, so it ends
			// holding shelf indices, not sales figures.
			for (int i = 0; i < 7; ++i)
			{
				result[i] = i;
			}

			int swapbuf = -1;

			int[] ss = arrangeShelfSales_tmp;
			for (int i = 0; i < 7; ++i)
			{
				// A copy of each shelf's salesMonth_ is sorted, so the shelves themselves are not
				// changed.
				ss[i] = ((data.Shelf)shelf_.ElementAt(i)).salesMonth_;
			}

			// ﾊﾞﾌﾞﾙｿｰﾄ
			for(int i=0;i<7;++i)
			{
				// Each pass walks from the right and moves the smallest remaining sales to
				// position i. The test is strict, so equal sales keep shelf order. Sales
				// {4,1,3,1,0,9,2} give {4,1,3,6,2,0,5}.
				for(int j=6; j>i; --j)
				{
					if(ss[j-1] > ss[j])
					{

						// swap 証明済の事を祈る
						swapbuf = ss[j-1];
						ss[j-1] = ss[j];
						ss[j] = swapbuf;
						// The index array is swapped in step with ss, so each shelf index follows
						// its sales figure.
						swapbuf = result[j-1];
						result[j-1] = result[j];
						result[j] = swapbuf;
					}
				}
			}

			return result;
		}

		//*******************************************************************
		//
		// 投資スキル参照
		//
		//*******************************************************************
		public static string GetProductionSkill_A(int id)
		{
			// Table A of skill effect texts for ids 0 to 10; any other id gives an empty string.
			// The text is returned as written, without LT.
			string production_skill = string.Empty;
			switch (id)
			{
				case 0:
					production_skill = "食材の甘さがアップ";
					break;
				case 1:
					production_skill = "食材の価格 +20G";
					break;
				case 2:
					production_skill = "食感がかたくなる";
					break;
				case 3:
					production_skill = "にが～いお菓子になる";
					break;
				case 4:
					production_skill = "食材のｶﾛﾘｰ -10kcal";
					break;
				case 5:
					production_skill = "食材がやわらかい";
					break;
				case 6:
					production_skill = "食材の歯ごたえアップ";
					break;
				case 7:
					production_skill = "食材があま～くなる";
					break;
				case 8:
					production_skill = "食感がやわらかになる";
					break;
				case 9:
					production_skill = "食材の甘さを軽減";
					break;
				case 10:
					production_skill = "食材のｶﾛﾘｰ -50kcal";
					break;
			}
			return production_skill;
		}

		/// <summary>
		/// Table B of effect texts for the same eleven ids; any other id gives an empty string.
		/// </summary>
		public static string GetProductionSkill_B(int id)
		{
			string production_skill = string.Empty;
			switch (id)
			{
				case 0:
					production_skill = "食材のｶﾛﾘｰ -10kcal";
					break;
				case 1:
					production_skill = "食材があったか～くなる";
					break;
				case 2:
					production_skill = "食材があま～くなる";
					break;
				case 3:
					production_skill = "食材の価格 +40G";
					break;
				case 4:
					production_skill = "食材があまーくなります";
					break;
				case 5:
					production_skill = "食材の価格 +80G";
					break;
				case 6:
					production_skill = "深く渋い味わいが出る";
					break;
				case 7:
					production_skill = "食材のｶﾛﾘｰ -60kcal";
					break;
				case 8:
					production_skill = "食感がやわら～かになる";
					break;
				case 9:
					production_skill = "食材をグッと冷やす";
					break;
				case 10:
					production_skill = "食感がふっくらになる";
					break;
			}
			return production_skill;
		}

		/// <summary>
		/// Table C of effect texts, with the same id range and empty default as A and B.
		/// </summary>
		public static string GetProductionSkill_C(int id)
		{
			string production_skill = string.Empty;
			switch (id)
			{
				case 0:
					production_skill = "食材の価格 +40G";
					break;
				case 1:
					production_skill = "食感がやわらか～くなる";
					break;
				case 2:
					production_skill = "食感がカチカチになる";
					break;
				case 3:
					production_skill = "食材のｶﾛﾘｰ -30kcal";
					break;
				case 4:
					production_skill = "食材がカチカチになる";
					break;
				case 5:
					production_skill = "食材がアツアツになる";
					break;
				case 6:
					production_skill = "食材の価格 +200G";
					break;
				case 7:
					production_skill = "食材が激あまになる";
					break;
				case 8:
					production_skill = "食材の価格 +250G";
					break;
				case 9:
					production_skill = "食材のｶﾛﾘｰ -100kcal";
					break;
				case 10:
					production_skill = "食材の価格 +500G";
					break;
			}
			return production_skill;
		}

		//*******************************************************************
		//
		// 投資スキル参照（名前のみ）
		//
		//*******************************************************************
		public static string GetProductionSkill_A_String(int id)
		{
			// Skill names matching the effect texts of GetProductionSkill_A, id for id.
			string production_skill = string.Empty;
			switch (id)
			{
				case 0:
					production_skill = "野菜の甘みｽｷﾙ";
					break;
				case 1:
					production_skill = "特売品ｽｷﾙ";
					break;
				case 2:
					production_skill = "ﾎﾟｶﾎﾟｶ食感ｽｷﾙ";
					break;
				case 3:
					production_skill = "ﾍﾞﾘｰﾋﾞﾀｰｽｷﾙ";
					break;
				case 4:
					production_skill = "森林の恵み";
					break;
				case 5:
					production_skill = "やわらか製法";
					break;
				case 6:
					production_skill = "100年の歴史";
					break;
				case 7:
					production_skill = "品種改良ｽｷﾙ";
					break;
				case 8:
					production_skill = "ﾔ･ﾜﾗｶｲｰﾇ･ｱﾝ";
					break;
				case 9:
					production_skill = "青ﾊﾞﾅﾅの渋み";
					break;
				case 10:
					production_skill = "ﾍﾙｼｰｽﾍﾟｼｬﾙ";
					break;
			}
			return production_skill;
		}

		/// <summary>
		/// Skill names matching the effect texts of GetProductionSkill_B, id for id.
		/// </summary>
		public static string GetProductionSkill_B_String(int id)
		{
			string production_skill = string.Empty;
			switch (id)
			{
				case 0:
					production_skill = "八百屋の気遣い";
					break;
				case 1:
					production_skill = "ホカホカ加工";
					break;
				case 2:
					production_skill = "太陽の味ｽｷﾙ";
					break;
				case 3:
					production_skill = "ﾊﾞﾌﾞﾘｰｽｷﾙ";
					break;
				case 4:
					production_skill = "水耕栽培ｽｷﾙ";
					break;
				case 5:
					production_skill = "ブランド化";
					break;
				case 6:
					production_skill = "200年の歴史";
					break;
				case 7:
					production_skill = "北海道ヘルシー祭り";
					break;
				case 8:
					production_skill = "ﾔ･ﾜﾗｶｲｰﾇ･ﾄﾞｩ";
					break;
				case 9:
					production_skill = "ﾁﾝﾊﾟﾝｸｰﾗｰ";
					break;
				case 10:
					production_skill = "ふわふわ大作戦";
					break;
			}
			return production_skill;
		}

		/// <summary>
		/// Skill names matching the effect texts of GetProductionSkill_C, id for id.
		/// </summary>
		public static string GetProductionSkill_C_String(int id)
		{
			string production_skill = string.Empty;
			switch (id)
			{
				case 0:
					production_skill = "高級化ｽｷﾙ";
					break;
				case 1:
					production_skill = "もちもち改良";
					break;
				case 2:
					production_skill = "大自然の味";
					break;
				case 3:
					production_skill = "ｶﾛﾘｰﾌｫｰﾏｯﾄ";
					break;
				case 4:
					production_skill = "歯ごたえアップ";
					break;
				case 5:
					production_skill = "激熱レンジ加工";
					break;
				case 6:
					production_skill = "400年の歴史";
					break;
				case 7:
					production_skill = "至極の甘さ";
					break;
				case 8:
					production_skill = "ブルジョワ風";
					break;
				case 9:
					production_skill = "南国秘伝作物";
					break;
				case 10:
					production_skill = "ｶｲﾛ的値上げ計画";
					break;
			}
			return production_skill;
		}

		// *******************************************************************
		//
		// 投資生産参照
		//
		// *******************************************************************
		public void SetProduction(int place_id)
		{
			// Save slot 38 holds the chosen farm. The GetNow* methods read their farm from it.
			apdat_.save_.ints[38] = place_id;
		}

		// 生産可能に設定する
		public static void SetProductionAvail(int id)
		{
			// An entry that is already true is left as it is, so the result is the same as
			// assigning true. An id outside the array throws IndexOutOfRangeException.
			if (prouctionAvailable_[id] == true)
			{
				return; // 変化なし
			}
			else
			{
				prouctionAvailable_[id] = true;
			}
		}

		// ゲット済みの農家の数
		public static int GetAvailProductAmount()
		{
			int amount = 0;
			// Counts over the whole array, while GetAvailProductAmountList looks only at the first
			// 11 entries.
			for (int i = 0; i < prouctionAvailable_.Length; ++i)
			{
				if (prouctionAvailable_[i])
				{
					amount = amount + 1;
				}
			}
			return amount;
		}
		
		// ゲット済みの農家idを取得
		public static int[] GetAvailProductAmountList()
		{
			// Owned farm ids are packed at the front in ascending order, and every unused slot
			// stays -1. Farms 0, 2 and 5 owned give {0,2,5,-1,...}, so callers stop at the first
			// -1.
			int[] result = new int[11];
			for (int i = 0; i < 11; ++i)
			{
				result[i] = -1;
			}
			int count = 0;
			for (int i = 0; i < 11; ++i)
			{
				if ( prouctionAvailable_[i])
				{
					result[count] = i;
					count = count +1;
				}
			}
			return result;
		}

		/// <summary>
		/// Name and caption lookups return an empty string for ids outside 0 to 10.
		/// </summary>
		public static string GetProductionName(int place_id)
		{
			string production_string = string.Empty;
			switch (place_id)
			{
				case 0:
					production_string = "近所の八百屋";
					break;
				case 1:
					production_string = "近所のｽｰﾊﾟｰ";
					break;
				case 2:
					production_string = "おひさま牧場";
					break;
				case 3:
					production_string = "ｲﾝﾀｰﾈｯﾄ農場";
					break;
				case 4:
					production_string = "森林ﾌｧｰﾑ";
					break;
				case 5:
					production_string = "大丸井百貨店";
					break;
				case 6:
					production_string = "八百万屋";
					break;
				case 7:
					production_string = "花田畑牧場";
					break;
				case 8:
					production_string = "おフランス牧場";
					break;
				case 9:
					production_string = "愛のチンパン島";
					break;
				case 10:
					production_string = "カイロ農園";
					break;
			}
			return production_string;
		}

		public static string GetProductionCaption(int place_id)
		{
			string caption = string.Empty;
			switch (place_id)
			{
				case 0:
					caption = "地元密着型の普通の八百屋";
					break;
				case 1:
					caption = "日曜の朝は主婦の行列ができる";
					break;
				case 2:
					caption = "手間暇かけて育てた食材がウリ";
					break;
				case 3:
					caption = "各産地から直送してくれる農場";
					break;
				case 4:
					caption = "話題の水耕栽培も手掛けるﾌｧｰﾑ";
					break;
				case 5:
					caption = "海外から買い付けに来るほど人気";
					break;
				case 6:
					caption = "創業400年以上の老舗の八百屋";
					break;
				case 7:
					caption = "北海道の上質な食材が人気";
					break;
				case 8:
					caption = "世界的に有名な農家がいる農場";
					break;
				case 9:
					caption = "南の島作られるバナナが名産品";
					break;
				case 10:
					caption = "嵐と共にやってくる謎の農園";
					break;
			}
			return caption;
		}

		/// <summary>
		/// Quality is base plus level times a per-farm step. Farm 2 at level 3 gives 45 + 3 * 4 =
		/// 57. Any id still indexes productionLv_, so an id past its length throws.
		/// </summary>
		public static int GetProductionQuality(int place_id)
		{
			int result = 0;
			switch (place_id)
			{
			case 0:			result = 10;			break;
			case 1:			result = 25;			break;
			case 2:			result = 45;			break;
			case 3:			result = 65;			break;
			case 4:			result = 80;			break;
			case 5:			result = 110;			break;
			case 6:			result = 120;			break;
			case 7:			result = 150;			break;
			case 8:			result = 180;			break;
			case 9:			result = 220;			break;
			case 10:			result = 300;			break;
			}

			int lv_bonus_mag = 0;
			switch (place_id)
			{
			case 0:			lv_bonus_mag = 2;			break;
			case 1:			lv_bonus_mag = 3;			break;
			case 2:			lv_bonus_mag = 4;			break;
			case 3:			lv_bonus_mag = 5;			break;
			case 4:			lv_bonus_mag = 6;			break;
			case 5:			lv_bonus_mag = 8;			break;
			case 6:			lv_bonus_mag = 10;			break;
			case 7:			lv_bonus_mag = 12;			break;
			case 8:			lv_bonus_mag = 15;			break;
			case 9:			lv_bonus_mag = 20;			break;
			case 10:			lv_bonus_mag = 30;			break;
			}

			// For an id past 10 that still indexes productionLv_, both switches leave 0, so the
			// result is 0 whatever the level.
			result = result + (productionLv_[place_id] * lv_bonus_mag);

			return result;
		}

		/// <summary>
		/// The boost is 1 + quality / 100 in double. Quality 57 gives 1.57 and quality 0 gives 1.0.
		/// </summary>
		public static double GetProductionBoostParam(int place_id)
		{
			double mag = 0;
			// mag is a double, so the division below keeps the fraction: 57 becomes 0.57, not 0.
			mag = GetProductionQuality(place_id);
			mag /= 100;
			var result = mag + 1;
			return result;
		}

		/// <summary>
		/// Appearance, taste and flavor all return the same boost for a farm.
		/// </summary>
		public static double GetProductionAppearance(int place_id)
		{
			var result = GetProductionBoostParam(place_id);
			return result;
		}

		public static double GetProductionTaste(int place_id)
		{
			var result = GetProductionBoostParam(place_id);
			return result;
		}
		
		public static double GetProductionFlavor(int place_id)
		{
			var result = GetProductionBoostParam(place_id);
			return result;
		}

		/// <summary>
		/// Every farm adds the same 0.3, whatever place_id is.
		/// </summary>
		public static double GetProductionAddCost(int place_id)
		{
			double add_cost_mag = 0.3;
			return add_cost_mag;
		}

		/// <summary>
		/// Contract cost per farm. An id outside 0 to 10 gives 0.
		/// </summary>
		public static int GetProductionContract(int place_id)
		{
			int lv_exp = 0;
			switch (place_id)
			{
				case 0:
					lv_exp = 100;
					break;
				case 1:
					lv_exp = 500;
					break;
				case 2:
					lv_exp = PRODUCTION_2_NEED_EXP;
					break;
				case 3:
					lv_exp = 13000;
					break;
				case 4:
					lv_exp = 26000;
					break;
				case 5:
					lv_exp = 50000;
					break;
				case 6:
					lv_exp = 100000;
					break;
				case 7:
					lv_exp = 200000;
					break;
				case 8:
					lv_exp = 300000;
					break;
				case 9:
					lv_exp = 500000;
					break;
				case 10:
					lv_exp = PRODUCTION_9_NEED_EXP;
					break;
			}
			return lv_exp;
		}

		/// <summary>
		/// Level 9 or higher returns int.MaxValue, the mark that the farm cannot level further,
		/// before the 99999999 cap is reached. Below that, base times lv_exp_mag[level] is cut to
		/// an int. An id outside 0 to 10 returns 0.
		/// </summary>
		public static int GetProductionNeedExp(int place_id)
		{
			// Every case repeats the same steps with its own base: read the level, stop at 9 or
			// above, otherwise scale the base by lv_exp_mag. Levels 0 to 8 index lv_exp_mag, so it
			// needs at least nine entries.
			int need_exp = 0;
			int crr_lv = 0;
			switch (place_id)
			{
				case 0:
					need_exp = 500;
					crr_lv = productionLv_[place_id];
					if (crr_lv >= 9)
					{
						need_exp = int.MaxValue;
						return need_exp;
					}
					// The cast truncates the double toward zero. Farm 0 at level 2 gives (int)(500
					// * lv_exp_mag[2]).
					need_exp = (int)(need_exp * lv_exp_mag[crr_lv]);
					break;
				case 1:
					need_exp = PRODUCTION_1_NEED_EXP;
					crr_lv = productionLv_[place_id];
					if (crr_lv >= 9)
					{
						need_exp = int.MaxValue;
						return need_exp;
					}
					need_exp = (int)(need_exp * lv_exp_mag[crr_lv]);
					break;
				case 2:
					need_exp = PRODUCTION_2_NEED_EXP;
					crr_lv = productionLv_[place_id];
					if (crr_lv >= 9)
					{
						need_exp = int.MaxValue;
						return need_exp;
					}
					need_exp = (int)(need_exp * lv_exp_mag[crr_lv]);
					break;
				case 3:
					need_exp = PRODUCTION_3_NEED_EXP;
					crr_lv = productionLv_[place_id];
					if (crr_lv >= 9)
					{
						need_exp = int.MaxValue;
						return need_exp;
					}
					need_exp = (int)(need_exp * lv_exp_mag[crr_lv]);
					break;
				case 4:
					need_exp = PRODUCTION_4_NEED_EXP;
					crr_lv = productionLv_[place_id];
					if (crr_lv >= 9)
					{
						need_exp = int.MaxValue;
						return need_exp;
					}
					need_exp = (int)(need_exp * lv_exp_mag[crr_lv]);
					break;
				case 5:
					need_exp = PRODUCTION_5_NEED_EXP;
					crr_lv = productionLv_[place_id];
					if (crr_lv >= 9)
					{
						need_exp = int.MaxValue;
						return need_exp;
					}
					need_exp = (int)(need_exp * lv_exp_mag[crr_lv]);
					break;
				case 6:
					need_exp = PRODUCTION_6_NEED_EXP;
					crr_lv = productionLv_[place_id];
					if (crr_lv >= 9)
					{
						need_exp = int.MaxValue;
						return need_exp;
					}
					need_exp = (int)(need_exp * lv_exp_mag[crr_lv]);
					break;
				case 7:
					need_exp = PRODUCTION_7_NEED_EXP;
					crr_lv = productionLv_[place_id];
					if (crr_lv >= 9)
					{
						need_exp = int.MaxValue;
						return need_exp;
					}
					need_exp = (int)(need_exp * lv_exp_mag[crr_lv]);
					break;
				case 8:
					need_exp = PRODUCTION_8_NEED_EXP;
					crr_lv = productionLv_[place_id];
					if (crr_lv >= 9)
					{
						need_exp = int.MaxValue;
						return need_exp;
					}
					need_exp = (int)(need_exp * lv_exp_mag[crr_lv]);
					break;
				case 9:
					need_exp = PRODUCTION_9_NEED_EXP;
					crr_lv = productionLv_[place_id];
					if (crr_lv >= 9)
					{
						need_exp = int.MaxValue;
						return need_exp;
					}
					need_exp = (int)(need_exp * lv_exp_mag[crr_lv]);
					break;
				case 10:
					need_exp = PRODUCTION_10_NEED_EXP;
					crr_lv = productionLv_[place_id];
					if (crr_lv >= 9)
					{
						need_exp = int.MaxValue;
						return need_exp;
					}
					need_exp = (int)(need_exp * lv_exp_mag[crr_lv]);
					break;
			}
			// This cap applies only to levelled values, not to the int.MaxValue returned above.
			if (need_exp > 99999999)
				need_exp = 99999999;
			return need_exp;
		}

		public static double GetNowProductionAppearance()
		{
			// These four read the farm stored by SetProduction, so they always follow the latest
			// stored choice.
			return GetProductionAppearance(apdat_.save_.ints[38]);
		}

		public static double GetNowProductionTaste()
		{
			return GetProductionTaste(apdat_.save_.ints[38]);
		}
		
		public static double GetNowProductionFlavor()
		{
			return GetProductionFlavor(apdat_.save_.ints[38]);
		}

		public static double GetNowProductionAddCost()
		{
			return GetProductionAddCost(apdat_.save_.ints[38]);
		}

		public static void SetMaterialAvail(int setId)
		{
			// Sets the entry to true; nothing in this file clears it again.
			availList_[setId] = true;
		}

		public static bool CheckMaterialHave(int checkId)
		{
			// Returns the stored entry; an id outside availList_ throws.
			if (availList_[checkId])
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Two tables map the material to a have-item and to a stock-item. A material missing from
		/// a table leaves 0 there, and AddHaveItem still runs with 0. Material 2 has a stock entry
		/// but no have entry.
		/// </summary>
		public void AddNewRecipeItem(int materialId)
		{
			// 0 is kept when the material has no entry in the table below.
			int haveItemId = 0;
			switch (materialId)
			{
				case 1:
					haveItemId = 12;
					break;
				case 5:
					haveItemId = 33;
					break;
				case 6:
					haveItemId = 34;
					break;
				case 39:
					haveItemId = 35;
					break;
				case 46:
					haveItemId = 24;
					break;
				case 43:
					haveItemId = 21;
					break;
				case 35:
					haveItemId = 17;
					break;
				case 29:
					haveItemId = 14;
					break;
				case 49:
					haveItemId = 27;
					break;
				case 50:
					haveItemId = 28;
					break;
				case 42:
					haveItemId = 20;
					break;
				case 51:
					haveItemId = 29;
					break;
				case 48:
					haveItemId = 26;
					break;
				case 52:
					haveItemId = 30;
					break;
				case 47:
					haveItemId = 25;
					break;
				case 41:
					haveItemId = 19;
					break;
				case 30:
					haveItemId = 15;
					break;
				case 53:
					haveItemId = 31;
					break;
				case 34:
					haveItemId = 16;
					break;
				case 44:
					haveItemId = 22;
					break;
				case 40:
					haveItemId = 18;
					break;
				case 54:
					haveItemId = 32;
					break;
				case 45:
					haveItemId = 23;
					break;
				case 21:
					haveItemId = 13;
					break;
			}
			// The have-item is added before any stock or talk, whatever path follows.
			AddHaveItem(haveItemId);

			// The stock table maps materials to the ready-made sets 41 to 65, the same range
			// ArriveShopNewSet draws from.
			int stockId = 0;
			switch (materialId)
			{
				case 2:
					stockId = 41;
					break;
				case 1:
					stockId = 42;
					break;
				case 21:
					stockId = 43;
					break;
				case 29:
					stockId = 44;
					break;
				case 30:
					stockId = 45;
					break;
				case 34:
					stockId = 46;
					break;
				case 35:
					stockId = 47;
					break;
				case 40:
					stockId = 48;
					break;
				case 41:
					stockId = 49;
					break;
				case 42:
					stockId = 50;
					break;
				case 43:
					stockId = 51;
					break;
				case 44:
					stockId = 52;
					break;
				case 45:
					stockId = 53;
					break;
				case 46:
					stockId = 54;
					break;
				case 47:
					stockId = 55;
					break;
				case 48:
					stockId = 56;
					break;
				case 49:
					stockId = 57;
					break;
				case 50:
					stockId = 58;
					break;
				case 51:
					stockId = 59;
					break;
				case 52:
					stockId = 60;
					break;
				case 53:
					stockId = 61;
					break;
				case 54:
					stockId = 62;
					break;
				case 5:
					stockId = 63;
					break;
				case 6:
					stockId = 64;
					break;
				case 39:
					stockId = 65;
					break;
			}
			
			// The longer speech explaining sets is shown only once. After SHOP_ADD_RECIPE is set,
			// later recipes get the short speech.
			if (flag_list[SHOP_ADD_RECIPE] == false)
			{
				string string_talk = "どうもこんにちは。<br><0>の制作に成功したと聞きつけまして、<co=0000ff><0>ｾｯﾄ</co>を入荷しました!!\tセットを使用すれば、最初から完成したお菓子を使えるので、トッピングが有利に行えます。\tご購入はショップのパンプキン商会でお待ちしてます。<br>では失礼します。";
				string_talk = kairo.unity.util.StringUtil.Replace(LT(string_talk), "<0>", LT(data.Material.GetName(materialId)));
				// Both speeches are built the same way, with the material name put into every <0>,
				// and both are pushed with first argument 71.
				Push(SubForm.MakeTalkForm(71, string_talk));
				// The flag is set only after the long speech has been pushed, so the first recipe
				// of a save gets the long one.
				flag_list[SHOP_ADD_RECIPE] = true;
			}
			else
			{
				string string_talk = "どうもこんにちは。<br><0>のレシピ発見に成功したと聞きつけまして、<co=0000ff><0>ｾｯﾄ</co>を入荷しました!!\tぜひパンプキン商会でご購入下さいませ。では失礼します。";
				string_talk = kairo.unity.util.StringUtil.Replace(LT(string_talk), "<0>", LT(data.Material.GetName(materialId)));
				Push(SubForm.MakeTalkForm(71, string_talk));
			}
			// These ten materials stock one set. Every other material stocks three.
			if (materialId == 21 || materialId == 35 || materialId == 42 || materialId == 45 || materialId == 46 || materialId == 47 || materialId == 48 || materialId == 49 || materialId == 51 || materialId == 39)
			{
				AddItemStock(stockId, 1);
			}
			else
			{
				// Three single additions, so the set's stock grows by 3.
				AddItemStock(stockId,1);
				AddItemStock(stockId,1);
				AddItemStock(stockId,1);
			}
		}

		/// <summary>
		/// Each flag moves 0 to 1 to 2: OnNewInvestFlag sets 1, this sets 2 and unlocks the invest.
		/// Because OnNewInvestFlag only acts on 0, an invest is unlocked once and never flagged
		/// again.
		/// </summary>
		public static void CheckNewInvest()
		{
			// All flags at 1 are unlocked in one call, so several invests can appear together.
			for (int i = 0; i < investAddFlag_.Length; ++i)
			{
				if (investAddFlag_[i] == 1)
				{
					investAddFlag_[i] = 2;
					SetInvestAvailable_(i);

					// Flag 53 makes the delay of 30 in slot 6 be set only the first time any new
					// invest appears.
					if (! flag_list[53])
					{
						delay_time_list[6] = 30;
						flag_list[53] = true;
					}
				}
			}
		}

		public static void OnNewInvestFlag(int id)
		{
			// An invest is marked only while its flag is 0 and CheckInvestAvail passes. It stays
			// at 1 until the next CheckNewInvest, so this call has to come before that one.
			if (investAddFlag_[id] == 0 && CheckInvestAvail(id))
			{
				investAddFlag_[id] = 1;
			}
		}
	}
}
