using form;
using java.io;
using kairo.unity.io;
using main;

namespace data
{
	/// <summary>
	/// One entry of a peddling trip's log (GameForm.allMoveSellOccurenece_). GameForm.CulcMoveSaleAll
	/// writes the whole trip ahead when the truck leaves: each entry knows when it happens
	/// (releaseTime_, app time in seconds) and the peddler's figures once it has happened
	/// (nowStamina_, nowCharm_, nowKutikomi_, nowMoney_, nowHaveAmount_). Update() makes an entry
	/// happen when its time comes: the figures go to the save (GameForm.SetMoveSales*) and the
	/// customer or treasure met is marked as discovered.
	/// textId_ is the line the log shows (GetEventName), kind_ what happened: 26 to 29 a sale,
	/// 30 a customer who walked away, 36, 39 and 40 a treasure of rarity 1, 2 and 3, 35 the end of
	/// the trip, 37 the peddler running out of stamina, 110 to 139 the plan's base events
	/// (GetPlanEventResult).
	/// </summary>
	public class MoveSellOccurence
	{
		/// <summary>Entries made since GameForm.CulcMoveSaleAll last cleared it.</summary>
		public static int countLog_;

		public int textId_;
		public int kind_;
		public bool interrupt_;
		public bool acted_;
		public int placeID_;
		public long releaseTime_;
		public long releaseTimeHour_;
		public long releaseTimeMinute_;

		public int boostItemDrop_;
		public int boostTitleCustomer_;

		public int comeCustomerId_;
		public int comeCustomerType_;
		public int buySweetId_;
		public int buySweetsAmount_;
		public int likeSweetsPoint_;

		public int nowStamina_;
		public int nowCharm_;
		public int nowKutikomi_;
		public int nowMoney_;
		public int nowHaveAmount_;
		public int haveTresureLimit_;

		/// <summary>The place the customer was picked for (-1: none picked by this entry).</summary>
		private int pickedPlace_ = -1;

		public int rewardEvent_ = -1;
		public int rewardMedal_;
		public int rewardItem_ = -1;

		// The three sweets taken along, filled on the first entry only.
		public int okashiSellPrice_1;
		public int okashiSellPrice_2;
		public int okashiSellPrice_3;
		public int okashiMainMaterial_1;
		public int okashiMainMaterial_2;
		public int okashiMainMaterial_3;
		public string okashiName_1 = string.Empty;
		public string okashiName_2 = string.Empty;
		public string okashiName_3 = string.Empty;

		public const int KIND_END = 35;
		public const int KIND_TIRED = 37;
		public const int KIND_TRESURE_1 = 36;
		public const int KIND_TRESURE_2 = 39;
		public const int KIND_TRESURE_3 = 40;
		public const int KIND_BASE = 110;
		/// <summary>The base event that brings a customer (GameForm.CulcMoveSaleAll: event 13).</summary>
		public const int EVENT_CUSTOMER = 13;

		/// <summary>The 11 places, in the order of the peddling achievements (GameForm.CheckMoveSaleAchievement).</summary>
		private static readonly string[] PLACE_NAME_ = {
			"公園", "スーパー", "小学校", "ショッピングモール", "ゲームセンター", "オフィス街",
			"大学", "イベント会場", "住宅街", "高級住宅街", "宇宙ステーション",
		};

		/// <summary>Word of mouth needed for each further quarter of a place.</summary>
		private static readonly int[] STAGE_STEP_ = { 20, 25, 30, 30, 35, 40, 45, 45, 50, 55, 60 };

		/// <summary>
		/// The base events of a plan, by event id: the line, how often it comes, and what it does
		/// to stamina, charm and word of mouth. Event 13 brings a customer; 26, 27 and 29 are the
		/// events some places answer (GameForm.CulcMoveSaleAll). Invented figures: the stamina of
		/// the events about evens out (a quarter of a point lost a step), so a trip tires by its
		/// sales (MoveSalesCustomer); items 25 to 27 give 10, 20 and 30 at a new quarter (ApplyKind).
		/// </summary>
		private static readonly int[][] BASE_ = {
			// text, weight, stamina, charm, kutikomi
			new int[] { 90, 6, -1, 0, 0 },  // 0 walk along
			new int[] { 91, 5, -2, 0, 0 },  // 1 uphill
			new int[] { 92, 4, 2, 0, 0 },   // 2 rest on a bench
			new int[] { 93, 4, 0, 1, 0 },   // 3 polish the sign
			new int[] { 94, 4, 0, 0, 1 },   // 4 greeted by passers-by
			new int[] { 95, 3, -1, 1, 0 },  // 5 call out loudly
			new int[] { 96, 3, 0, 0, 1 },   // 6 children wave
			new int[] { 97, 3, -3, 0, 0 },  // 7 hot sun
			new int[] { 98, 3, -2, 0, 0 },  // 8 sudden rain
			new int[] { 99, 3, 1, 0, 0 },   // 9 cool breeze
			new int[] { 100, 2, 0, 2, 0 },  // 10 tidy the truck
			new int[] { 101, 2, 0, 0, 2 },  // 11 photographed
			new int[] { 102, 2, -1, 0, 0 }, // 12 traffic jam
			new int[] { 103, 20, 0, 0, 0 }, // 13 a customer comes
			new int[] { 104, 2, 0, 1, 1 },  // 14 a regular says hello
			new int[] { 105, 2, -2, 0, 0 }, // 15 a dog barks
			new int[] { 106, 2, 3, 0, 0 },  // 16 a drink from a shop
			new int[] { 107, 2, 0, 0, 1 },  // 17 a flyer handed out
			new int[] { 108, 2, -1, 1, 0 }, // 18 music plays
			new int[] { 109, 2, 0, 0, 1 },  // 19 a crowd forms
			new int[] { 110, 2, -1, 0, 0 }, // 20 lost the way
			new int[] { 111, 2, 0, 1, 0 },  // 21 a new idea
			new int[] { 112, 2, 2, 0, 0 },  // 22 a snack
			new int[] { 113, 1, -4, 0, 0 }, // 23 a flat tyre
			new int[] { 114, 1, 0, 3, 0 },  // 24 a compliment
			new int[] { 115, 1, 0, 0, 3 },  // 25 a blog mentions the truck
			new int[] { 116, 3, 0, 0, 1 },  // 26 a crowd at the place
			new int[] { 117, 3, 0, 1, 0 },  // 27 someone looks on
			new int[] { 118, 2, 1, 0, 0 },  // 28 shade of a tree
			new int[] { 119, 3, 0, 0, 1 },  // 29 the place is lively
		};

		/// <summary>The lines of the log, by textId_.</summary>
		private static readonly string[] TEXT_ = {
			"", "",
			"お客さんがお菓子を1つ気に入って買ってくれました",   // 2
			"お客さんがお菓子を気に入って買ってくれました",       // 3
			"お客さんがお菓子をとても気に入って買ってくれました", // 4
			"お客さんがお菓子に大喜びでまとめ買いしてくれました", // 5
			"お客さんは欲しいお菓子がなくて帰ってしまいました",   // 6
			"", "", "", "", "", "",
			"ｷﾈ化したお客さんがやってきました",                 // 13
			"移動販売に出発しました",                             // 14
			"移動販売を終えて帰ってきます",                       // 15
			"お客さんからお礼の宝箱をもらいました",               // 16
			"体力が尽きて店に引き返します",                       // 17
			"売り場が次の街区に広がりました",                     // 18
			"", "", "", "", "", "", "", "", "", "", "",
			"近所の人が集まってきました",                         // 30
			"", "", "", "", "",
			"お客さんのｵｰﾗが輝いています",                        // 36
			"", "", "", "",
			"服を選びに来た人が寄ってくれました",                 // 41
			"", "", "", "",
			"おもちゃ屋帰りの子が寄ってくれました",               // 46
			"", "", "", "",
			"お参りの人が寄ってくれました",                       // 51
			"道ばたで良いことがありました",                       // 52
			"荷台がいっぱいで宝箱を受け取れませんでした",         // 53
			"装備ｱｲﾃﾑが新しい街区で役に立ちました",              // 54
			"",
			"常連さんが友達を連れてきました",                     // 56
			"住宅地の常連さんが増えました",                       // 57
			"公園の人気者になりました",                           // 58
			"服飾街で評判になりました",                           // 59
			"おもちゃ屋の前で行列ができました",                   // 60
			"お寺の縁日で大にぎわいです",                         // 61
			"横断歩道の向こうから人が押し寄せます",               // 62
			"大学で噂の移動販売になりました",                     // 63
			"無料試食にお客さんが集まりました",                   // 64
			"", "", "", "", "", "", "", "", "", "",
			"販売の準備を整えました",                             // 75
			"住宅地で顔なじみが増えました",                       // 76
			"公園の子供たちが手を振っています",                   // 77
			"服飾街の店員さんが応援してくれます",                 // 78
			"街での販売を終えました",                             // 79
			"縁日の屋台仲間が差し入れをくれました",               // 80
			"空の限界が見えてきました",                           // 81
			"空のさらに上を目指します",                           // 82
			"",
			"地図の印の場所を見つけました",                       // 84
			"バーバが手伝いに来てくれました",                     // 85
			"キネが飛んできました",                               // 86
			"フジ母が励ましてくれました",                         // 87
			"たろが笛でお客さんを呼んでくれました",               // 88
			"Plimaの香りに人が集まります",                        // 89
			"のんびり歩いて売り歩きます",                         // 90
			"坂道を登るのはひと苦労です",                         // 91
			"ベンチでひと休みしました",                           // 92
			"看板をぴかぴかに磨きました",                         // 93
			"通りがかりの人があいさつしてくれました",             // 94
			"大きな声で呼び込みをしました",                       // 95
			"子供たちが手を振ってくれました",                     // 96
			"日差しが強くて疲れます",                             // 97
			"にわか雨に降られました",                             // 98
			"涼しい風が吹いてきました",                           // 99
			"トラックをきれいに片付けました",                     // 100
			"写真を撮られました",                                 // 101
			"渋滞に巻き込まれました",                             // 102
			"お客さんがやってきました",                           // 103
			"常連さんが声をかけてくれました",                     // 104
			"犬にほえられてしまいました",                         // 105
			"お店の人が飲み物をくれました",                       // 106
			"ちらしを配りました",                                 // 107
			"音楽に合わせて呼び込みました",                       // 108
			"人だかりができてきました",                           // 109
			"道に迷ってしまいました",                             // 110
			"新しい売り方を思いつきました",                       // 111
			"おやつを食べて元気が出ました",                       // 112
			"タイヤがパンクしてしまいました",                     // 113
			"お菓子をほめられました",                             // 114
			"ブログで紹介されました",                             // 115
			"この場所に人が集まってきました",                     // 116
			"遠くから誰かが見ています",                           // 117
			"木陰でひと休みしました",                             // 118
			"この場所はにぎやかです",                             // 119
		};

		public MoveSellOccurence(int textId, int kind, int step)
			: this(textId, kind, step, false, -1, 0)
		{
		}

		public MoveSellOccurence(int textId, int kind, int step, bool interrupt)
			: this(textId, kind, step, interrupt, -1, 0)
		{
		}

		/// <summary>
		/// An entry step event intervals (GameForm.EVENT_OCCUR_PER_TIME) after the trip's first
		/// entry. interrupt marks an entry that follows another one at the same time. A sale names
		/// the sweet bought (1 to 3) and how many.
		/// </summary>
		public MoveSellOccurence(int textId, int kind, int step, bool interrupt, int buySweetId, int buyAmount)
		{
			textId_ = textId;
			kind_ = kind;
			interrupt_ = interrupt;
			acted_ = false;
			buySweetId_ = buySweetId;
			buySweetsAmount_ = buyAmount;
			placeID_ = SubForm.thisPlaceId_;
			boostItemDrop_ = SubForm.itemDropBoost_;
			boostTitleCustomer_ = SubForm.titleCustomerBoost_;
			countLog_++;

			java.util.Vector log = GameForm.allMoveSellOccurenece_;
			MoveSellOccurence last = null;
			if (log != null && log.Size() > 0)
			{
				last = (MoveSellOccurence)log.LastElement();
			}
			long start;
			if (last != null)
			{
				start = ((MoveSellOccurence)log.ElementAt(0)).releaseTime_;
				nowStamina_ = last.nowStamina_;
				nowCharm_ = last.nowCharm_;
				nowKutikomi_ = last.nowKutikomi_;
				nowMoney_ = last.nowMoney_;
				nowHaveAmount_ = last.nowHaveAmount_;
				comeCustomerId_ = last.comeCustomerId_;
				comeCustomerType_ = last.comeCustomerType_;
			}
			else
			{
				start = AppData.GetInstance().GetAppliTime();
				nowStamina_ = GameForm.GetMoveSalesStamina();
				nowCharm_ = GameForm.GetMoveSalesCharm();
				nowKutikomi_ = GameForm.GetMoveSalesKutikomi();
				nowMoney_ = GameForm.GetMoveSalesUriageSum();
				nowHaveAmount_ = 0;
			}
			if (step < 0)
			{
				step = 0;
			}
			releaseTime_ = start + (long)step * GameForm.EVENT_OCCUR_PER_TIME;
			long passed = releaseTime_ - start;
			releaseTimeHour_ = passed / 3600;
			releaseTimeMinute_ = passed / 60 % 60;

			int limit = SubForm.GetEquipTresure() + GameForm.GetNowMaxCargo() - SubForm.GetEquipWeight();
			haveTresureLimit_ = limit > 50 ? 50 : limit;

			ApplyKind();
		}

		/// <summary>What the entry does to the figures it took over from the one before.</summary>
		private void ApplyKind()
		{
			if (kind_ >= KIND_BASE && kind_ < KIND_BASE + BASE_.Length)
			{
				int[] ev = BASE_[kind_ - KIND_BASE];
				nowStamina_ += ev[2];
				nowCharm_ += ev[3];
				nowKutikomi_ += ev[4];
				if (kind_ - KIND_BASE == EVENT_CUSTOMER)
				{
					GetCustomerFromPlan(placeID_);
				}
			}
			else if (kind_ >= 26 && kind_ <= 29)
			{
				// A sale: word of mouth grows with the sweets sold, charm with the liking.
				nowKutikomi_ += 1 + buySweetsAmount_ / 3;
				nowCharm_ += kind_ - 25;
			}
			else if (kind_ == 30)
			{
				nowKutikomi_ -= 1;
			}
			else if (kind_ == 32)
			{
				// A customer brought by an event.
				GetCustomerFromPlan(placeID_);
			}
			else if (kind_ == 38)
			{
				nowCharm_ += 5;
			}
			else if (kind_ >= 98 && kind_ <= 100)
			{
				nowStamina_ += 10 * (kind_ - 97);
			}
			else if (kind_ == KIND_TRESURE_1 || kind_ == KIND_TRESURE_2 || kind_ == KIND_TRESURE_3)
			{
				int rare = TresureRare();
				if (AppData.Random(8) == 0)
				{
					rewardMedal_ = 1 + rare * 2 + AppData.Random(2);
				}
				else
				{
					rewardItem_ = MoveSalesCustomer.GetDropItem(comeCustomerId_, rare);
				}
			}
			else if (kind_ == 52 || kind_ == 68 || (kind_ >= 72 && kind_ <= 79) || (kind_ >= 84 && kind_ <= 106))
			{
				// Good turns on the way: the plan's and the items' own events.
				nowKutikomi_ += 2;
				nowCharm_ += 1;
			}
			if (nowStamina_ < 0) nowStamina_ = 0;
			if (nowCharm_ < 0) nowCharm_ = 0;
			if (nowKutikomi_ < 0) nowKutikomi_ = 0;
		}

		private int TresureRare()
		{
			if (kind_ == KIND_TRESURE_3) return 2;
			if (kind_ == KIND_TRESURE_2) return 1;
			return 0;
		}

		/// <summary>
		/// Picks the customer of this entry among those of place, by how often each comes. An
		/// entry keeps the customer it already picked for that place, so asking again (as
		/// GameForm.WarikomiComeCustomer does) names the same customer.
		/// </summary>
		public void GetCustomerFromPlan(int place)
		{
			if (pickedPlace_ == place)
			{
				return;
			}
			pickedPlace_ = place;
			int[] all = MoveSalesCustomer.GetPlaceCustomerAll(place);
			int sum = 0;
			for (int i = 0; i < all.Length; i++)
			{
				sum += all[i];
			}
			comeCustomerType_ = 0;
			if (sum <= 0)
			{
				comeCustomerId_ = 0;
				return;
			}
			int roll = AppData.Random(sum);
			for (int i = 0; i < all.Length; i++)
			{
				roll -= all[i];
				if (roll < 0)
				{
					comeCustomerId_ = i;
					return;
				}
			}
		}

		public void SubNowStamina(int sub)
		{
			nowStamina_ -= sub;
			if (nowStamina_ < 0)
			{
				nowStamina_ = 0;
			}
		}

		/// <summary>Makes the entry happen once its time has come.</summary>
		public void Update()
		{
			if (acted_)
			{
				return;
			}
			if (releaseTime_ > AppData.GetInstance().GetAppliTime())
			{
				return;
			}
			acted_ = true;
			GameForm.SetMoveSalesStamina(nowStamina_);
			GameForm.SetMoveSalesCharm(nowCharm_);
			GameForm.SetMoveSalesKutikomi(nowKutikomi_);
			GameForm.SetMoveSalesUriageSum(nowMoney_);
			// The end task of a trip cut short by stamina (GameForm.EndMoveSales, state 1) settles
			// with no stamina left: the trip has failed (state 2, GameForm.UpdateMoveSaleAll).
			if (kind_ == GameForm.DISCOVER_PROG_BAUMU && nowStamina_ <= 0 && GameForm.moveSalesFailedBefore_ == 1)
			{
				GameForm.moveSalesFailedBefore_ = 2;
			}
			bool customer = kind_ >= 26 && kind_ <= 30;
			if (customer && comeCustomerId_ >= 0 && comeCustomerId_ < GameForm.moveSellDiscoverCustomer_.Length)
			{
				GameForm.moveSellDiscoverCustomer_[comeCustomerId_] = true;
			}
			if ((kind_ == KIND_TRESURE_1 || kind_ == KIND_TRESURE_2 || kind_ == KIND_TRESURE_3)
				&& comeCustomerId_ >= 0 && comeCustomerId_ < GameForm.moveSellDiscoverItemTemp_.Length)
			{
				GameForm.moveSellDiscoverItemTemp_[comeCustomerId_][TresureRare()] = true;
			}
		}

		public static string GetPlaceName(int place)
		{
			if (place < 0 || place >= PLACE_NAME_.Length)
			{
				return string.Empty;
			}
			return PLACE_NAME_[place];
		}

		/// <summary>The log line textId stands for.</summary>
		public static string GetEventName(int textId)
		{
			if (textId < 0 || textId >= TEXT_.Length)
			{
				return string.Empty;
			}
			return TEXT_[textId];
		}

		/// <summary>A base event of plan plan, drawn by how often each comes.</summary>
		public static int GetPlanOccurEvent(int plan)
		{
			int sum = 0;
			for (int i = 0; i < BASE_.Length; i++)
			{
				sum += BASE_[i][1];
			}
			int roll = AppData.Random(sum);
			for (int i = 0; i < BASE_.Length; i++)
			{
				roll -= BASE_[i][1];
				if (roll < 0)
				{
					return i;
				}
			}
			return 0;
		}

		/// <summary>{textId, kind} of base event eventId.</summary>
		public static int[] GetPlanEventResult(int eventId)
		{
			if (eventId < 0 || eventId >= BASE_.Length)
			{
				eventId = 0;
			}
			return new int[] { BASE_[eventId][0], KIND_BASE + eventId };
		}

		/// <summary>The quarter (1 to 5) of place the word of mouth kutikomi has reached.</summary>
		public static int GetStageLv(int kutikomi, int place)
		{
			int step = STAGE_STEP_[(place >= 0 && place < STAGE_STEP_.Length) ? place : 0];
			int lv = 1 + kutikomi / step;
			return lv > 5 ? 5 : lv;
		}

		/// <summary>
		/// Writes the entry. The first entry (index 0) carries the start time, the place and the
		/// sweets taken along; the others their time as seconds after moveEndTime (the first
		/// entry's release time). isInheritData tells whether the boosts changed from the entry
		/// before; it goes out as a flag ahead of them.
		/// </summary>
		public void Serialize(ByteArrayOutputStream os, int index, long moveEndTime, bool isInheritData)
		{
			StreamUtil.WriteInt(os, textId_);
			StreamUtil.WriteInt(os, kind_);
			StreamUtil.WriteBoolean(os, interrupt_);
			StreamUtil.WriteBoolean(os, acted_);
			if (index == 0)
			{
				StreamUtil.WriteLong(os, releaseTime_);
				StreamUtil.WriteInt(os, placeID_);
			}
			else
			{
				StreamUtil.WriteInt(os, (int)(releaseTime_ - moveEndTime));
			}
			StreamUtil.WriteInt(os, (int)releaseTimeHour_);
			StreamUtil.WriteInt(os, (int)releaseTimeMinute_);
			StreamUtil.WriteBoolean(os, isInheritData);
			StreamUtil.WriteInt(os, boostItemDrop_);
			StreamUtil.WriteInt(os, boostTitleCustomer_);
			StreamUtil.WriteInt(os, comeCustomerId_);
			StreamUtil.WriteInt(os, comeCustomerType_);
			StreamUtil.WriteInt(os, buySweetId_);
			StreamUtil.WriteInt(os, buySweetsAmount_);
			StreamUtil.WriteInt(os, likeSweetsPoint_);
			StreamUtil.WriteInt(os, nowStamina_);
			StreamUtil.WriteInt(os, nowCharm_);
			StreamUtil.WriteInt(os, nowKutikomi_);
			StreamUtil.WriteInt(os, nowMoney_);
			StreamUtil.WriteInt(os, nowHaveAmount_);
			StreamUtil.WriteInt(os, haveTresureLimit_);
			StreamUtil.WriteInt(os, rewardEvent_);
			StreamUtil.WriteInt(os, rewardMedal_);
			StreamUtil.WriteInt(os, rewardItem_);
			if (index == 0)
			{
				StreamUtil.WriteInt(os, okashiSellPrice_1);
				StreamUtil.WriteInt(os, okashiSellPrice_2);
				StreamUtil.WriteInt(os, okashiSellPrice_3);
				StreamUtil.WriteInt(os, okashiMainMaterial_1);
				StreamUtil.WriteInt(os, okashiMainMaterial_2);
				StreamUtil.WriteInt(os, okashiMainMaterial_3);
				WriteText(os, okashiName_1);
				WriteText(os, okashiName_2);
				WriteText(os, okashiName_3);
			}
		}

		/// <summary>Reads what Serialize wrote; startTime is the first entry's release time (0 for the first).</summary>
		public void Deserialize(ByteArrayInputStream ins, int index, long startTime)
		{
			textId_ = StreamUtil.ReadInt(ins);
			kind_ = StreamUtil.ReadInt(ins);
			interrupt_ = StreamUtil.ReadBoolean(ins);
			acted_ = StreamUtil.ReadBoolean(ins);
			if (index == 0)
			{
				releaseTime_ = StreamUtil.ReadLong(ins);
				placeID_ = StreamUtil.ReadInt(ins);
			}
			else
			{
				releaseTime_ = startTime + StreamUtil.ReadInt(ins);
			}
			releaseTimeHour_ = StreamUtil.ReadInt(ins);
			releaseTimeMinute_ = StreamUtil.ReadInt(ins);
			StreamUtil.ReadBoolean(ins);
			boostItemDrop_ = StreamUtil.ReadInt(ins);
			boostTitleCustomer_ = StreamUtil.ReadInt(ins);
			comeCustomerId_ = StreamUtil.ReadInt(ins);
			comeCustomerType_ = StreamUtil.ReadInt(ins);
			buySweetId_ = StreamUtil.ReadInt(ins);
			buySweetsAmount_ = StreamUtil.ReadInt(ins);
			likeSweetsPoint_ = StreamUtil.ReadInt(ins);
			nowStamina_ = StreamUtil.ReadInt(ins);
			nowCharm_ = StreamUtil.ReadInt(ins);
			nowKutikomi_ = StreamUtil.ReadInt(ins);
			nowMoney_ = StreamUtil.ReadInt(ins);
			nowHaveAmount_ = StreamUtil.ReadInt(ins);
			haveTresureLimit_ = StreamUtil.ReadInt(ins);
			rewardEvent_ = StreamUtil.ReadInt(ins);
			rewardMedal_ = StreamUtil.ReadInt(ins);
			rewardItem_ = StreamUtil.ReadInt(ins);
			if (index == 0)
			{
				okashiSellPrice_1 = StreamUtil.ReadInt(ins);
				okashiSellPrice_2 = StreamUtil.ReadInt(ins);
				okashiSellPrice_3 = StreamUtil.ReadInt(ins);
				okashiMainMaterial_1 = StreamUtil.ReadInt(ins);
				okashiMainMaterial_2 = StreamUtil.ReadInt(ins);
				okashiMainMaterial_3 = StreamUtil.ReadInt(ins);
				okashiName_1 = ReadText(ins);
				okashiName_2 = ReadText(ins);
				okashiName_3 = ReadText(ins);
			}
		}

		// A name as its length and its characters, one short each.
		private static void WriteText(ByteArrayOutputStream os, string text)
		{
			if (text == null)
			{
				text = string.Empty;
			}
			StreamUtil.WriteInt(os, text.Length);
			for (int i = 0; i < text.Length; i++)
			{
				StreamUtil.WriteShort(os, (short)text[i]);
			}
		}

		private static string ReadText(ByteArrayInputStream ins)
		{
			int length = StreamUtil.ReadInt(ins);
			char[] chars = new char[length];
			for (int i = 0; i < length; i++)
			{
				chars[i] = (char)(ushort)StreamUtil.ReadShort(ins);
			}
			return new string(chars);
		}
	}
}
