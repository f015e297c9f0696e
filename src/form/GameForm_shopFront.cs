/*
 * Runs the shop's dated story events and animates the decorations drawn around the shop.
 * CheckActEvent compares the given year, month and hour with fixed dates and thresholds, then
 * pushes talk, news and item sub-forms or unlocks contests, materials and stock; flag_list entries
 * and save slots keep one-off events from repeating. The clerk helpers count and reconcile the six
 * clerkManage_ slots against availableClerkList_. Blossoms, tyoutyo and varPass each live in
 * parallel static arrays where a counter of -1 marks a free slot: Set fills the first free slot,
 * Update ages and moves live entries and may spawn new ones, Init frees a slot, and Draw renders
 * live entries; suzume has only draw and reset code here.
 */
namespace form
{
	using data;
	using game;
	using kairo.unity.ui;
	using kairo.unity.util;
	using main;
	using System;

	public partial class GameForm : MyFormBase
	{
		/// <summary>
		/// Each block tests its own condition, so one call can queue several forms, pushed in
		/// source order. Dated events need an exact hour match; the threshold events rely on their
		/// flag_list entry to fire once.
		/// </summary>
		public void CheckActEvent(int year, int month, int hour)
		{
			if ((year == 1) && ((month == 6) && (hour == 15)))
			{
				base.Push(SubForm.MakeTalkForm("なかなか順調にお客さんが来てくれますね。しかし、まだお客さんを増やしていきたいところです…\tそういえば、ワイドショーで最近はゼリー系のお菓子がブームになっているようですよ!!\tさっそく業者と話をつけてきましたので、新しい商品メニューの開発をしてみるといいんじゃないでしょうか!!"));
				base.Push(SubForm.MakeGetNewMaterialForm((Material)materialAll_.ElementAt(2)));
				AddAvailMaterial(2);
			}
			// Setting save slot 0x4d before pushing means this introduction plays once, even if
			// the same hour is checked again.
			if (((year == 1) && (month == 8)) && ((hour == 10) && (apdat_.save_.ints[0x4d] == 0)))
			{
				apdat_.save_.ints[0x4d] = 1;
				base.Push(SubForm.MakeTalkForm(0x47, "こんにちは、<br>わたしは全国を巡りお菓子作りに役立つ設備を売るﾊﾆｰﾊﾟﾝﾌﾟｷﾝ商会と申します。\tステキなお菓子屋さんが誕生したとの情報を聞きつけて今日はご挨拶に参りました。"));
				base.Push(SubForm.MakeTalkForm(0x47, "今後は、<br>ﾒﾆｭｰの｢<co=0066cc>ｼｮｯﾌﾟ</co>｣からお気軽にお越しくださいませ。\t調理に役立つナイス商品を取りそろえておりますぞ。"));
				base.Push(SubForm.MakeTalkForm("あれ、なにか落として行かれましたよ…チラシですね、ふむふむ。\t店長!!<br>お菓子の生産量がアップするアイテムが大安売りしてるようですよ!!\tこれはぜひとも手に入れたいですね!!<br>ショップに急ぎましょう!!"));
			}
			// Sums goods on the available shelves among the first seven. If the total is 3 or
			// fewer, a staff-training hint is pushed once, and flag_list[1] blocks repeats.
			int goodsOnShelves = 0;
			// Year 1 passes only from month 6, but any month of a later year passes. For example,
			// year 1 month 5 fails and year 2 month 1 passes.
			if ((year >= 2) || (month >= 6))
			{
				if (!flag_list[1])
				{
					for (int i = 0; i < 7; i++)
					{
						if (((Shelf)shelf_.ElementAt(i)).available_)
						{
							goodsOnShelves += ((Shelf)shelf_.ElementAt(i)).amountsOfGoods_;
						}
					}
					if (goodsOnShelves <= 3)
					{
						base.Push(SubForm.MakeTalkForm("棚に商品を補充しきれていないようですね…\tﾒﾆｭｰの<co=0000ff>｢経営｣-｢店員教育｣</co>から店員を教育するといいかもしれません。"));
						flag_list[1] = true;
					}
				}
			}
			// Only months 8 to 12 pass in year 2, then every month from year 3. The break stops at
			// the first available kind-1 shelf, so only one hint is pushed.
			if (((year >= 2) && (month >= 8)) || (year >= 3))
			{
				if (!flag_list[11])
				{
					for (int j = 0; j < 7; j++)
					{
						if (((Shelf)shelf_.ElementAt(j)).available_ && (((Shelf)shelf_.ElementAt(j)).kind_ == 1))
						{
							base.Push(SubForm.MakeTalkForm("ウチの店もそろそろ少し大きめの棚を揃えませんか？<br>陳列できる商品数が増えて、売上アップに繋がりますよ。\t小さな棚を撤去して、大きめの棚を選んでみましょう!!"));
							flag_list[11] = true;
							break;
						}
					}
				}
			}
			if (((year == 1) && (month == 11)) && (hour == 12))
			{
				this.EnableUseItemMenu();
			}
			if (((year == 1) && (month == 7)) && (hour == 10))
			{
				base.Push(SubForm.MakeTalkForm("店長!!<br>郵便ポストに謎のパンフレットが入っていました。"));
				base.Push(SubForm.MakeTalkForm("えーと、なになに…"));
				base.Push(SubForm.MakeTalkForm("あ、各地で開催されるお菓子コンクールの案内ですね。私たちのお店も有名になったものです…\tさっそく、<br>画面下の｢<co=0066cc>お菓子</co>｣からコンクールに出品してみましょう!!"));
				this.AddAvailConcour(1);
				flag_list[0x11] = true;
			}
			if (((year == 2) && (month == 1)) && (hour == 10))
			{
				this.AddAvailConcour(2);
			}
			if (((year == 2) && (month == 4)) && (hour == 10))
			{
				this.AddAvailConcour(3);
			}
			// Sale levels 6 to 9 each unlock one contest (8 to 11) at hour 10, each with its own
			// flag. A level already at 9 when first checked passes all four blocks in the same
			// call.
			if (!flag_list[0x7d] && ((hour == 10) && (GetMoveSaleLv() >= 6)))
			{
				this.AddAvailConcour(8);
				flag_list[0x7d] = true;
			}
			if (!flag_list[0x7e] && ((hour == 10) && (GetMoveSaleLv() >= 7)))
			{
				this.AddAvailConcour(9);
				flag_list[0x7e] = true;
			}
			if (!flag_list[0x7f] && ((hour == 10) && (GetMoveSaleLv() >= 8)))
			{
				this.AddAvailConcour(10);
				flag_list[0x7f] = true;
			}
			if (!flag_list[0x80] && ((hour == 10) && (GetMoveSaleLv() >= 9)))
			{
				this.AddAvailConcour(11);
				flag_list[0x80] = true;
			}
			// Seven fixed dates, all at hour 2, each call AddShopPopAll(3).
			if (((year == 1) && (month == 6)) && (hour == 2))
			{
				this.AddShopPopAll(3);
			}
			if (((year == 1) && (month == 9)) && (hour == 2))
			{
				this.AddShopPopAll(3);
			}
			if (((year == 1) && (month == 12)) && (hour == 2))
			{
				this.AddShopPopAll(3);
			}
			if (((year == 2) && (month == 2)) && (hour == 2))
			{
				this.AddShopPopAll(3);
			}
			if (((year == 2) && (month == 6)) && (hour == 2))
			{
				this.AddShopPopAll(3);
			}
			if (((year == 2) && (month == 9)) && (hour == 2))
			{
				this.AddShopPopAll(3);
			}
			if (((year == 2) && (month == 12)) && (hour == 2))
			{
				this.AddShopPopAll(3);
			}
			if (((year == 3) && (month == 4)) && (hour == 12))
			{
				base.Push(SubForm.MakeTalkForm(0x47, "こんにちは。<br>この度有名なコンサルタント会社を通じて｢<co=0066cc>営業コマンド</co>｣を入荷しました。\tこちらは経営の幅がぐんと広がるのでおススメですよ。売り切れる前にぜひｼｮｯﾌﾟにお立ちより下さい。では失礼。"));
				AddItemStock(0x26, 1);
			}
			if (((year == 2) && (month == 1)) && (hour == 12))
			{
				base.Push(SubForm.MakeTalkForm("店長!!なんと私の知り合いからお菓子の行商トラックを譲り受けました!!\tこれを利用すればお店にきたお客さん以外にもお菓子の販売が可能になります。\tしかし私は原付免許しかなく、<br>店内のスタッフも忙しくて行商に出かけられませんね…"));
				base.Push(SubForm.MakeTalkForm(0x7e, "こんにちは!!<br>こちらのお店の大ファンの行商郁夫と申します。ﾄﾗｯｸの運転と販売なら任せてください。\tあ、お駄賃は結構です。余りもののお菓子をこっそり頂きますので。\t下の「<co=0066cc>行商</co>」ボタンをタッチしてご用命ください。"));
				AddHaveItem(0x43);
			}
			// Skipped when item 40 is already held, so the sign is stocked only for a player who
			// lacks it.
			if (((year == 5) && (month == 4)) && ((hour == 11) && !CheckHaveItem(40)))
			{
				base.Push(SubForm.MakeTalkForm(0x47, "こんにちは。<br>この度有名なコンサルタント会社を通じて｢<co=0000ff>店頭看板</co>｣を入荷しました。\tこちらを店頭に置くと、全国のパティシエ仲間にお店を宣伝できるようになります。\tぜひパンプキン商会でご購入頂けると幸いです。<br>ではアディオス。"));
				AddItemStock(40, 1);
			}
			if (((year == 2) && (month == 8)) && (hour == 0x11))
			{
				// Puts the shop name in place of the <0> placeholder in the localized text before
				// the news form is built.
				string newsText = StringUtil.Replace(LT("　巷で評判の<0>ですが、そろそろお菓子のレシピは増えてきたのではないでしょうか。<br>　ではお菓子のパラメータにはそれぞれどんな効果があるかお伝えしたいと思います。<br>　まずボリュームはお客さんの買う量が増えます。次においしさはお客さんが食べた時に満足しやすくなります。最後に香りはお客さんのオーラの発生率が上がります。<br>　どれも大事な要素ですが、組合せや素材の強化などで上手に上げていきたいものですね。"), "<0>", apdat_.GetShopName());
				base.Push(SubForm.MakeNewsForm(newsText, "お菓子の要素"));
			}
		}

		/// <summary>
		/// The result is whatever GetProductionBoostParam returns for the value in save slot 0x26;
		/// the 0.0 start value is always overwritten.
		/// </summary>
		public static double GetProductMag()
		{
			double productionBoost = 0.0;
			productionBoost = GetProductionBoostParam(apdat_.save_.ints[0x26]);
			return productionBoost;
		}

		/// <summary>
		/// Any slot value of 0 or more counts as filled, and -1 counts as empty. Another clerk is
		/// allowed while the count is below GetClerkMax: 4 filled with a max of 5 gives true, 5
		/// filled gives false.
		/// </summary>
		public static bool CheckAddClerkOK()
		{
			bool canAdd = false;
			int filledSlots = 0;
			for (int i = 0; i < 6; i++)
			{
				if (clerkManage_[i] >= 0)
				{
					filledSlots++;
				}
			}
			if (AppData.GetInstance().GetClerkMax() > filledSlots)
			{
				canAdd = true;
			}
			return canAdd;
		}

		/// <summary>
		/// Fills the shared static p_ret with three values for ids 0 to 8 and returns that same
		/// array. A later call overwrites what an earlier caller holds, and an id outside 0 to 8
		/// returns the values left by the previous call.
		/// </summary>
		public static int[] GetEducateParam(int id)
		{
			switch (id)
			{
				case 0:
					p_ret[0] = 0;
					p_ret[1] = 0;
					p_ret[2] = 1;
					break;

				case 1:
					p_ret[0] = 0;
					p_ret[1] = 1;
					p_ret[2] = 0;
					break;

				case 2:
					p_ret[0] = 1;
					p_ret[1] = 0;
					p_ret[2] = 0;
					break;

				case 3:
					p_ret[0] = 0;
					p_ret[1] = 2;
					p_ret[2] = 1;
					break;

				case 4:
					p_ret[0] = 1;
					p_ret[1] = 2;
					p_ret[2] = 2;
					break;

				case 5:
					p_ret[0] = 2;
					p_ret[1] = 1;
					p_ret[2] = 1;
					break;

				case 6:
					p_ret[0] = 1;
					p_ret[1] = 3;
					p_ret[2] = 1;
					break;

				case 7:
					p_ret[0] = 2;
					p_ret[1] = 2;
					p_ret[2] = 3;
					break;

				case 8:
					p_ret[0] = 3;
					p_ret[1] = 3;
					p_ret[2] = 3;
					break;
			}
			return p_ret;
		}

		/// <summary>
		/// Uses the same ids as GetEducateParam; any other id yields 0. For example, id 3 gives 9.
		/// </summary>
		public static int GetEducateDifficault(int id)
		{
			int difficulty = 0;
			switch (id)
			{
				case 0:
					difficulty = 5;
					break;

				case 1:
					difficulty = 7;
					break;

				case 2:
					difficulty = 5;
					break;

				case 3:
					difficulty = 9;
					break;

				case 4:
					difficulty = 7;
					break;

				case 5:
					difficulty = 12;
					break;

				case 6:
					difficulty = 9;
					break;

				case 7:
					difficulty = 14;
					break;

				case 8:
					difficulty = 12;
					break;
			}
			return difficulty;
		}

		/// <summary>
		/// Reconciles the clerk slots in four passes, and their order matters. Assigned ids are
		/// negated in the available list, duplicates are cleared, the clerk 4 check runs, and
		/// finally each clerk still assigned is marked as existing.
		/// </summary>
		public void CheckDoubleClerk()
		{
			// Each assigned id negates the first positive matching entry. An id assigned twice
			// negates a second match only if the list holds one.
			for (int i = 0; i < 6; i++)
			{
				if (clerkManage_[i] > 0)
				{
					int clerkId = clerkManage_[i];
					for (int j = 0; j < availableClerkList_.Length; j++)
					{
						if (availableClerkList_[j] == clerkId)
						{
							availableClerkList_[j] *= -1;
							break;
						}
					}
				}
			}
			// For an id that appears more than once, clears its last occurrence, scanning from
			// slot 5 down. Slots {2,5,2,-1,2,-1} lose slot 4 at k=0, then slot 2 at k=2, so only
			// slot 0 keeps the 2.
			for (int k = 0; k < 6; k++)
			{
				if (clerkManage_[k] > 0)
				{
					int clerkId = clerkManage_[k];
					int copies = 0;
					for (int m = 0; m < 6; m++)
					{
						if (clerkManage_[m] == clerkId)
						{
							copies++;
						}
					}
					if (copies > 1)
					{
						for (int n = 5; n >= 0; n--)
						{
							if (clerkManage_[n] == clerkId)
							{
								clerkManage_[n] = -1;
								break;
							}
						}
					}
				}
			}
			// When clerk 4 is found neither in a slot nor as a positive list entry, clerk 3 is
			// made available. With every slot empty, this check never runs.
			for (int slot = 0; slot < 6; slot++)
			{
				if (clerkManage_[slot] > 0)
				{
					int clerk4Count = 0;
					for (int otherSlot = 0; otherSlot < 6; otherSlot++)
					{
						if (clerkManage_[otherSlot] == 4)
						{
							clerk4Count++;
						}
					}
					for (int listIndex = 0; listIndex < availableClerkList_.Length; listIndex++)
					{
						if (availableClerkList_[listIndex] == 4)
						{
							clerk4Count++;
						}
					}
					// Runs once per filled slot, so SetClerkAvailable(3) may be called several
					// times. A negated entry of -4 does not count toward clerk4Count.
					if (clerk4Count == 0)
					{
						SetClerkAvailable(3);
					}
				}
			}
			// Runs after deduplication, so only ids still in a slot have exist_ set.
			for (int slot = 0; slot < 6; slot++)
			{
				int id = clerkManage_[slot];
				if (id > 0)
				{
					this.SeekClerkFromId(id).exist_ = true;
				}
			}
		}

		/// <summary>
		/// Moves investment 0x21 from 0 to 2 once human 0x33 has a positive comeAmountLimit_. Any
		/// other nonzero state is left as it is, so repeated calls change nothing.
		/// </summary>
		public void CheckInvesst8()
		{
			if (((Human)humans_.ElementAt(0x33)).comeAmountLimit_ > 0)
			{
				if (investAvailable_[0x21] == 0)
				{
					investAvailable_[0x21] = 2;
				}
			}
		}

		/// <summary>
		/// The band number is read once before the loop, so every customer in this call gets the
		/// same band, while the save slot rises once per customer. With slot 0x63 at 5 and amount
		/// 3, three customers join band 5 and the slot ends at 8.
		/// </summary>
		public void MakeCustomerBand(int amount)
		{
			this.nowBandNumber = apdat_.save_.ints[0x63];
			for (int i = 0; i < amount; i++)
			{
				int absolutelyComeAvailableId = this.GetAbsolutelyComeAvailableId();
				this.ComeShop(absolutelyComeAvailableId, true, false, true, this.nowBandNumber);
				apdat_.save_.ints[0x63]++;
			}
		}

		/// <summary>
		/// Counts recipes that are available and have a month_ela below 3.
		/// </summary>
		public static int CountNewSweetsAmount()
		{
			int newSweetsAmount = 0;
			for (int i = 0; i < allRecipe_.Size(); i++)
			{
				if ((((Sweets)allRecipe_.ElementAt(i)).month_ela < 3) && ((Sweets)allRecipe_.ElementAt(i)).recipeAvailable_)
				{
					newSweetsAmount++;
				}
			}
			return newSweetsAmount;
		}

		/// <summary>
		/// Checks only the first seven shelves. goods_.month_ela is read before available_, so
		/// every shelf needs a goods_ object, even an unavailable one.
		/// </summary>
		public static int CountShelfNewSweetsAmount()
		{
			int shelvesWithNewSweets = 0;
			for (int i = 0; i < 7; i++)
			{
				if ((((Shelf)shelf_.ElementAt(i)).goods_.month_ela < 3) && ((Shelf)shelf_.ElementAt(i)).available_)
				{
					shelvesWithNewSweets++;
				}
			}
			return shelvesWithNewSweets;
		}

		/// <summary>
		/// While save slot 100 holds pending band customers, spawns one on each frame where frame_
		/// is a multiple of 4 and decrements the slot.
		/// </summary>
		public void AppearBandCustomer()
		{
			if ((apdat_.save_.ints[100] > 0) && ((frame_ % 4) == 0))
			{
				this.MakeCustomerBand(1);
				apdat_.save_.ints[100]--;
			}
		}

		/// <summary>
		/// Counts mailDrawFrame down once per call and draws only while it is positive. The sprite
		/// alternates between two frames every 8 frames.
		/// </summary>
		public void DrawOrderComeWindow(Graphics g)
		{
			if (this.mailDrawFrame <= 0)
			{
				return;
			}
			this.mailDrawFrame--;
			AppData.resCom_.DrawSeb(g, 7f, 28f, 0xc2, (frame_ / 8) % 2);
			apdat_.DrawNumImage(g, 120, 3L, 0x26, 30, 2);
		}

		/// <summary>
		/// Returns true and pushes nothing when save slot 0x66 is 0. Otherwise the talk form is
		/// pushed before the rank is computed, and the ranking form's push result is returned.
		/// </summary>
		public bool CheckEntryAward()
		{
			if (apdat_.save_.ints[0x66] != 0)
			{
				base.Push(SubForm.MakeTalkForm("先日登録したお菓子アワードの結果が発表されるそうです…<br>はたして何位でしょうか!!"));
				CulcAwardRank(apdat_.save_.ints[0x66]);
				return base.Push(SubForm.MakeShopRankingForm());
			}
			return true;
		}

		public void UpdateLikeScope()
		{
			if (selectChelfFlag_)
			{
				apdat_.save_.ints[0x74] = 0;
			}
			else
			{
				apdat_.save_.ints[0x74] = 1;
			}
		}

		/// <summary>
		/// Save slot 2 holds a zero-based month, so adding 1 gives 1 to 12. October to December use
		/// sprite 0x45 and other months use 30; the frame cycles through 0 to 2, changing every 3
		/// ticks.
		/// </summary>
		public void DrawBlossom(Graphics g)
		{
			int month = apdat_.save_.ints[2] + 1;
			for (int i = 0; i < 20; i++)
			{
				if (blossom_[i] > 0)
				{
					if (((month == 10) || (month == 11)) || (month == 12))
					{
						AppData.resEffect_.DrawSeb(g, (float)blossomX_[i], (float)blossomY_[i], 0x45, (blossom_[i] / 3) % 3);
					}
					else
					{
						AppData.resEffect_.DrawSeb(g, (float)blossomX_[i], (float)blossomY_[i], 30, (blossom_[i] / 3) % 3);
					}
				}
			}
		}

		public static void InitBlossomAll()
		{
			for (int i = 0; i < 20; i++)
			{
				InitBlossom(i);
			}
		}

		/// <summary>
		/// A counter of -1 is what SetBlossom treats as a free slot.
		/// </summary>
		public static void InitBlossom(int id)
		{
			blossom_[id] = -1;
			blossomX_[id] = -9999;
			blossomY_[id] = -9999;
		}

		/// <summary>
		/// Each live petal loses one tick, drifts sideways by a random step and falls by a random
		/// amount. When its counter reaches 0, the slot is freed.
		/// </summary>
		public void UpdateBlossom()
		{
			for (int i = 0; i < 20; i++)
			{
				if (blossom_[i] > 0)
				{
					blossom_[i]--;
					switch (AppData.Random(3))
					{
						case 0:
							blossomX_[i]++;
							break;

						case 1:
							blossomX_[i]--;
							break;

						case 2:
							blossomX_[i] += 0;
							break;
					}
					if (((frame_ / 10) % 2) == 1)
					{
						blossomY_[i] += AppData.Random(2);
					}
					else
					{
						blossomY_[i] += AppData.Random(3);
					}
					if (AppData.Random(2) == 1)
					{
						blossomY_[i]++;
					}
					if (blossom_[i] == 0)
					{
						InitBlossom(i);
					}
				}
			}
			// Only one-based months 4, 10 and 11 pass the month tests. Then, when Random(0x12)
			// returns 1, two petals start at y 0: one at x 120 plus Random(120), the other at
			// Random(120).
			if (((((((apdat_.save_.ints[2] + 1) != 1) && ((apdat_.save_.ints[2] + 1) != 2)) && (((apdat_.save_.ints[2] + 1) != 3) && ((apdat_.save_.ints[2] + 1) != 5))) && ((((apdat_.save_.ints[2] + 1) != 6) && ((apdat_.save_.ints[2] + 1) != 7)) && (((apdat_.save_.ints[2] + 1) != 8) && ((apdat_.save_.ints[2] + 1) != 9)))) && ((apdat_.save_.ints[2] + 1) != 12)) && (AppData.Random(0x12) == 1))
			{
				SetBlossom(AppData.Random(120) + 120, 0);
				SetBlossom(AppData.Random(120), 0);
			}
		}

		/// <summary>
		/// Gives the first free slot a 34-tick life. When all 20 slots are live, the request is
		/// dropped.
		/// </summary>
		public static void SetBlossom(int x, int y)
		{
			for (int i = 0; i < 20; i++)
			{
				if (blossom_[i] == -1)
				{
					blossom_[i] = 0x22;
					blossomX_[i] = x;
					blossomY_[i] = y;
					break;
				}
			}
		}

		/// <summary>
		/// Colour 1 uses sprite 0xf6 and other colours 0xf5, with a four-frame cycle that changes
		/// every 3 ticks.
		/// </summary>
		public static void DrawTyoutyo(Graphics g)
		{
			int month = apdat_.save_.ints[2] + 1;
			for (int i = 0; i < 10; i++)
			{
				if (tyoutyo_[i] > 0)
				{
					if (tyoutyoColor_[i] == 1)
					{
						AppData.resCom_.DrawSeb(g, (float)tyoutyoX_[i], (float)tyoutyoY_[i], 0xf6, (tyoutyo_[i] / 3) % 4);
					}
					else
					{
						AppData.resCom_.DrawSeb(g, (float)tyoutyoX_[i], (float)tyoutyoY_[i], 0xf5, (tyoutyo_[i] / 3) % 4);
					}
				}
			}
		}

		public static void InitTyoutyoAll()
		{
			for (int i = 0; i < 10; i++)
			{
				InitTyoutyo(i);
			}
		}

		public static void InitTyoutyo(int id)
		{
			tyoutyo_[id] = -1;
			tyoutyoX_[id] = -9999;
			tyoutyoY_[id] = -9999;
			tyoutyoDir_[id] = -1;
			tyoutyoColor_[id] = -1;
		}

		/// <summary>
		/// Directions 1 and 3 move right and 0 and 2 move left. A right-mover spawned at -10 turns
		/// at x 80 into direction 2 and leaves at -20; a left-mover spawned at 250 turns at x 160
		/// into direction 3 and leaves at 270.
		/// </summary>
		public void UpdateTyoutyo()
		{
			for (int i = 0; i < 10; i++)
			{
				if (tyoutyo_[i] > 0)
				{
					tyoutyo_[i]--;
					switch (AppData.Random(3))
					{
						case 0:
							if ((tyoutyoDir_[i] == 1) || (tyoutyoDir_[i] == 3))
							{
								tyoutyoX_[i]++;
							}
							if ((tyoutyoDir_[i] == 0) || (tyoutyoDir_[i] == 2))
							{
								tyoutyoX_[i]--;
							}
							break;

						case 1:
							if ((tyoutyoDir_[i] == 1) || (tyoutyoDir_[i] == 3))
							{
								tyoutyoX_[i] += 2;
							}
							if ((tyoutyoDir_[i] == 0) || (tyoutyoDir_[i] == 2))
							{
								tyoutyoX_[i] -= 2;
							}
							break;

						case 2:
							if ((tyoutyoDir_[i] == 1) || (tyoutyoDir_[i] == 3))
							{
								tyoutyoX_[i] += 0;
							}
							if ((tyoutyoDir_[i] == 0) || (tyoutyoDir_[i] == 2))
							{
								tyoutyoX_[i] += 0;
							}
							break;
					}
					if ((tyoutyoDir_[i] == 1) && (tyoutyoX_[i] >= 80))
					{
						tyoutyoDir_[i] = 2;
					}
					if ((tyoutyoDir_[i] == 0) && (tyoutyoX_[i] <= 160))
					{
						tyoutyoDir_[i] = 3;
					}
					// In alternate 40-frame stretches, the butterfly bobs within y 0xbb to 0xc5 by
					// up to 2 pixels and is pushed back by 2 at either edge. Otherwise it moves by
					// 1 pixel, but only in alternate 25-frame stretches.
					if (((frame_ / 40) % 2) == 1)
					{
						if (tyoutyoY_[i] >= 0xc5)
						{
							tyoutyoY_[i] -= 2;
						}
						else if (tyoutyoY_[i] <= 0xbb)
						{
							tyoutyoY_[i] += 2;
						}
						else
						{
							tyoutyoY_[i] += AppData.Random(5) - 2;
						}
					}
					else if (((frame_ / 0x19) % 2) == 1)
					{
						if (tyoutyoY_[i] >= 0xc5)
						{
							tyoutyoY_[i]--;
						}
						else if (tyoutyoY_[i] <= 0xbb)
						{
							tyoutyoY_[i]++;
						}
						else
						{
							tyoutyoY_[i] += AppData.Random(3) - 1;
						}
					}
					// A butterfly is freed when it moves past either horizontal limit or its life
					// runs out, whichever happens first.
					if (tyoutyoX_[i] >= 270)
					{
						InitTyoutyo(i);
					}
					if (tyoutyoX_[i] <= -20)
					{
						InitTyoutyo(i);
					}
					if (tyoutyo_[i] <= 0)
					{
						InitTyoutyo(i);
					}
				}
			}
			// New butterflies appear only in July and August, for hours 9 to 17 taken from GetTime
			// seconds, and only once GetShopPopSum reaches 500. Each of the two edges gets its own
			// spawn roll.
			int month = apdat_.save_.ints[2] + 1;
			if ((month == 1) || (month == 2) || (month == 3) || (month == 4) || (month == 5) || (month == 6) || (month == 9) || (month == 10) || (month == 11) || (month == 12))
			{
				return;
			}
			int hour = apdat_.GetTime() / 3600;
			if ((hour <= 8) || (hour >= 18))
			{
				return;
			}
			if (GetShopPopSum() < 500)
			{
				return;
			}
			if (AppData.Random(300) == 1)
			{
				SetTyoutyo(-10, 0xc0);
			}
			if (AppData.Random(300) == 1)
			{
				SetTyoutyo(250, 0xc0);
			}
		}

		/// <summary>
		/// Gives a 1000-tick life. A start at x 120 or more moves left (direction 0), a smaller x
		/// moves right (direction 1), and the colour is random.
		/// </summary>
		public static void SetTyoutyo(int x, int y)
		{
			for (int i = 0; i < 10; i++)
			{
				if (tyoutyo_[i] == -1)
				{
					tyoutyo_[i] = 0x3e8;
					tyoutyoX_[i] = x;
					tyoutyoY_[i] = y;
					if (tyoutyoX_[i] >= 120)
					{
						tyoutyoDir_[i] = 0;
					}
					else
					{
						tyoutyoDir_[i] = 1;
					}
					if (AppData.Random(2) == 1)
					{
						tyoutyoColor_[i] = 0;
					}
					else
					{
						tyoutyoColor_[i] = 1;
					}
					break;
				}
			}
		}

		/// <summary>
		/// Kinds 0, 2 and 3 use frames 0 to 3 of sheets 0x5b to 0x5d, and kinds 4 to 6 use frames 4
		/// to 7 of the same sheets. Any other kind leaves sheetKey at 0.
		/// </summary>
		public static void DrawVarPass(Graphics g, int x, int y, int frame, int kind)
		{
			int sheetKey = 0;
			int frameOffset = 0;
			switch (kind)
			{
				case 0:
					sheetKey = 0x5b;
					break;

				case 2:
					sheetKey = 0x5c;
					break;

				case 3:
					sheetKey = 0x5d;
					break;

				case 4:
					sheetKey = 0x5b;
					frameOffset = 4;
					break;

				case 5:
					sheetKey = 0x5c;
					frameOffset = 4;
					break;

				case 6:
					sheetKey = 0x5d;
					frameOffset = 4;
					break;
			}
			AppData.resEffect_.DrawSeb(g, (float)x, (float)y, sheetKey, ((frame / 4) % 4) + frameOffset);
		}

		public static void InitVarPassAll()
		{
			for (int i = 0; i < 20; i++)
			{
				InitVarPass(i);
			}
		}

		public static void InitVarPass(int id)
		{
			varPass_[id] = -1;
			varPassX_[id] = -9999.0;
			varPassY_[id] = -9999;
			varPassKind_[id] = -1;
			varPassSpeed_[id] = -1.0;
			varPassDir_[id] = -1.0;
		}

		/// <summary>
		/// Each live passer moves by its signed speed every tick until its 200-tick life ends.
		/// </summary>
		public void UpdateVarPass()
		{
			for (int i = 0; i < 20; i++)
			{
				if (varPass_[i] > 0)
				{
					varPass_[i]--;
					switch (AppData.Random(3))
					{
						case 0:
							varPassX_[i] += varPassSpeed_[i];
							break;

						case 1:
							varPassX_[i] += varPassSpeed_[i];
							break;

						case 2:
							varPassX_[i] += varPassSpeed_[i];
							break;
					}
					if (varPass_[i] == 0)
					{
						InitVarPass(i);
					}
				}
			}
			// Uses the same hour and popularity gate as the butterflies, but in every month. On a
			// 1-in-0x12c0 roll, kinds 4 to 6 start at x 260 and the rest at -20.
			int hour = apdat_.GetTime() / 3600;
			if ((hour <= 8) || (hour >= 18))
			{
				return;
			}
			if (GetShopPopSum() < 500)
			{
				return;
			}
			if (AppData.Random(0x12c0) == 1)
			{
				int kind = 0;
				int right = 260;
				switch (AppData.Random(6))
				{
					case 0:
						kind = 4;
						break;

					case 1:
						kind = 5;
						break;

					case 2:
						kind = 6;
						break;

					case 3:
						kind = 0;
						right = -20;
						break;

					case 4:
						kind = 2;
						right = -20;
						break;

					case 5:
						kind = 3;
						right = -20;
						break;
				}
				// The y value comes out as 250 minus Random(0x1c), and the speed as 1.6 plus
				// Random(10)/20.
				SetVarPass(right, (230 - AppData.Random(0x1c)) + 20, kind, 1.6 + (((double)AppData.Random(10)) / 20.0));
			}
		}

		/// <summary>
		/// A start beyond x 120 negates the speed, so the passer moves left with direction 0;
		/// otherwise it moves right with direction 1.
		/// </summary>
		public static void SetVarPass(int x, int y, int kind, double speed)
		{
			for (int i = 0; i < 20; i++)
			{
				if (varPass_[i] == -1)
				{
					varPass_[i] = 200;
					varPassX_[i] = x;
					varPassY_[i] = y;
					varPassKind_[i] = kind;
					varPassSpeed_[i] = speed;
					if (varPassX_[i] > 120.0)
					{
						varPassSpeed_[i] *= -1.0;
						varPassDir_[i] = 0.0;
					}
					else
					{
						varPassDir_[i] = 1.0;
					}
					break;
				}
			}
		}

		/// <summary>
		/// Action 0 or 12 draws frames from suzumeDir_ onward, while actions 4 and 8 add offsets of
		/// 4 and 8. Any other action draws nothing.
		/// </summary>
		public static void DrawSuzume(Graphics g)
		{
			int month = apdat_.save_.ints[2] + 1;
			for (int i = 0; i < 20; i++)
			{
				if (suzume_[i] > 0)
				{
					if ((suzumeAct_[i] == 0) || (suzumeAct_[i] == 12))
					{
						AppData.resEffect_.DrawSeb(g, (float)(int)suzumeX_[i], (float)(int)suzumeY_[i], 90, ((suzume_[i] / 2) % 2) + suzumeDir_[i]);
					}
					else if (suzumeAct_[i] == 4)
					{
						AppData.resEffect_.DrawSeb(g, (float)(int)suzumeX_[i], (float)(int)suzumeY_[i], 90, (((suzume_[i] / 3) % 2) + suzumeDir_[i]) + 4);
					}
					else if (suzumeAct_[i] == 8)
					{
						AppData.resEffect_.DrawSeb(g, (float)(int)suzumeX_[i], (float)(int)suzumeY_[i], 90, (((suzume_[i] / 3) % 2) + suzumeDir_[i]) + 8);
					}
				}
			}
		}

		public static void InitSuzumeAll()
		{
			for (int i = 0; i < 20; i++)
			{
				InitSuzume(i);
			}
		}

		/// <summary>
		/// Sets the counter to -1 and every position and target field to -1 or -9999, so a freshly
		/// reset entry is never drawn.
		/// </summary>
		public static void InitSuzume(int id)
		{
			suzume_[id] = -1;
			suzumeX_[id] = -9999.0;
			suzumeY_[id] = -9999.0;
			suzumeAct_[id] = -1;
			suzumeBirthX_[id] = -1;
			suzumeBirthY_[id] = -1;
			suzumeEndX_[id] = -1;
			suzumeEndY_[id] = -1;
			suzumeStayTime_[id] = -1;
			suzumeDir_[id] = -1;
			suzumeFlyAwayX_[id] = -1;
			suzumeFlyAwayY_[id] = -1;
		}
	}
}
