// Shop screen: people (customers, passers-by, clerks), popularity, opening and closing, reform.
using game;
using data;
using main;
using kairo.unity.ui;

namespace form
{
	public partial class GameForm : MyFormBase
	{
		// Street lane below the shop, the door the visitors walk to, and how many fit inside.
		const int GFA_STREET_Y = 196;
		const int GFA_DOOR_X = 120;
		const int GFA_DOOR_Y = 170;
		const int GFA_SHOP_CAPACITY = 10;
		// Customer ids 21 to 84 come to the shop (FLAG_ACHIEVE_PARK_2 is 85).
		const int GFA_CUSTOMER_FIRST = 21;
		// Month seen by CustomerTrendMonth.
		int gfaTrendMonth_ = -1;

#region 人物データ
		/// <summary>
		/// Builds humans_: one Human per person id 0 to 85, in id order, off screen. The
		/// neighbourhood people (21 to 23) and the passers-by (44 to 46) come from the start.
		/// </summary>
		public static void CreateAllCharaData()
		{
			humans_.RemoveAllElements();
			for (int id = 0; id < Character.CUSTOMER_MAX; id++)
			{
				Human h = new Human();
				h.SetCharacter(GfaCharacter(id));
				h.id_ = id;
				h.flagClerk_ = false;
				h.exist_ = false;
				h.speed_ = 1 + id % 2;
				if ((id >= 21 && id <= 23) || (id >= 44 && id <= 46))
				{
					h.comeAmountLimit_ = 1;
				}
				humans_.AddElement(h);
			}
		}

		/// <summary>
		/// Builds clerk_: one Human per clerk id 1 to 20, off duty until a post in clerkManage_
		/// names it (CheckDoubleClerk).
		/// </summary>
		public static void CreateAllClerkData()
		{
			clerk_.RemoveAllElements();
			for (int id = 1; id <= 20; id++)
			{
				clerk_.AddElement(GfaNewClerk(id));
			}
		}

		static Human GfaNewClerk(int id)
		{
			Human h = new Human();
			h.SetCharacter(GfaCharacter(id));
			h.id_ = id;
			h.flagClerk_ = true;
			h.exist_ = false;
			h.speed_ = 2;
			// Clerks stand in the shop (x 0..240, or the update drops them), in a row by id.
			h.x_ = 60 + (id % 6) * 24;
			h.y_ = 155;
			return h;
		}

		static Character GfaCharacter(int id)
		{
			if (id >= 0 && id < charas_.Size())
			{
				return (Character)charas_.ElementAt(id);
			}
			return new Character(id);
		}

		/// <summary>The clerk with this id; one is made if clerk_ has none yet.</summary>
		public Human SeekClerkFromId(int id)
		{
			for (int i = 0; i < clerk_.Size(); i++)
			{
				Human h = (Human)clerk_.ElementAt(i);
				if (h.id_ == id)
				{
					return h;
				}
			}
			Human added = GfaNewClerk(id);
			clerk_.AddElement(added);
			return added;
		}

		/// <summary>Clerks that may be hired and are not on a post (positive availableClerkList_).</summary>
		public static int GetAvailableClerkNum()
		{
			int hireableClerks = 0;
			for (int i = 0; i < availableClerkList_.Length; i++)
			{
				if (availableClerkList_[i] > 0)
				{
					hireableClerks++;
				}
			}
			return hireableClerks;
		}

		/// <summary>Lets a customer come to the shop from now on and marks it new in the list.</summary>
		public void SetNewCustomer(int id)
		{
			if (id < 0 || id >= humans_.Size())
			{
				return;
			}
			Human h = (Human)humans_.ElementAt(id);
			if (h.comeAmountLimit_ <= 0)
			{
				h.comeAmountLimit_ = 1;
				SetTempNewKyaku(id);
			}
		}
#endregion

#region 来店
		/// <summary>People on screen: passers-by and customers.</summary>
		public int GetExistCustomer()
		{
			int peopleOnScreen = 0;
			for (int i = 0; i < humans_.Size(); i++)
			{
				if (((Human)humans_.ElementAt(i)).exist_)
				{
					peopleOnScreen++;
				}
			}
			return peopleOnScreen;
		}

		/// <summary>Customers who came into the shop and have not left yet.</summary>
		public int GetCustomerAmount()
		{
			int customersInShop = 0;
			for (int i = 0; i < humans_.Size(); i++)
			{
				Human h = (Human)humans_.ElementAt(i);
				if (h.exist_ && h.enterShopNow_)
				{
					customersInShop++;
				}
			}
			return customersInShop;
		}

		// Ids of customers who may come; offScreenOnly leaves out those already on screen.
		int GfaCollectComers(int[] into, bool offScreenOnly)
		{
			int n = 0;
			int end = FLAG_ACHIEVE_PARK_2;
			if (end > humans_.Size())
			{
				end = humans_.Size();
			}
			for (int id = GFA_CUSTOMER_FIRST; id < end && n < into.Length; id++)
			{
				Human h = (Human)humans_.ElementAt(id);
				if (h.comeAmountLimit_ > 0 && (!offScreenOnly || !h.exist_))
				{
					into[n] = id;
					n++;
				}
			}
			return n;
		}

		/// <summary>A customer who walks by on the street; -1 when nobody is free.</summary>
		public int GetComePasserId()
		{
			int[] ids = new int[Character.CUSTOMER_MAX];
			int n = GfaCollectComers(ids, true);
			if (n == 0)
			{
				return -1;
			}
			return ids[AppData.Random(n)];
		}

		/// <summary>
		/// A customer who comes in; -1 when nobody is free. The shop's popularity
		/// (GetShopPopSum) gives a second draw, and the later-unlocked customer of the two wins.
		/// </summary>
		public int GetComeAvailableId()
		{
			int[] ids = new int[Character.CUSTOMER_MAX];
			int n = GfaCollectComers(ids, true);
			if (n == 0)
			{
				return -1;
			}
			int pick = AppData.Random(n);
			if (AppData.Random(3000) < GetShopPopSum())
			{
				int second = AppData.Random(n);
				if (second > pick)
				{
					pick = second;
				}
			}
			return ids[pick];
		}

		/// <summary>
		/// Like GetComeAvailableId, but always answers an id: someone already on screen when
		/// nobody else is free, the neighbourhood child when no customer is unlocked at all.
		/// </summary>
		public int GetAbsolutelyComeAvailableId()
		{
			int id = GetComeAvailableId();
			if (id != -1)
			{
				return id;
			}
			int[] ids = new int[Character.CUSTOMER_MAX];
			int n = GfaCollectComers(ids, false);
			if (n == 0)
			{
				return GFA_CUSTOMER_FIRST;
			}
			return ids[AppData.Random(n)];
		}

		public void ComeShop(int id, bool enter)
		{
			ComeShop(id, enter, false, false, 0, false);
		}

		public void ComeShop(int id, bool enter, bool forced, bool band, int bandNumber)
		{
			ComeShop(id, enter, forced, band, bandNumber, false);
		}

		/// <summary>
		/// Puts person id on the street at one edge. A passer-by walks to the other edge; a
		/// visitor walks to the door and comes in. A full shop turns a visitor into a passer-by,
		/// unless the visit is forced (a called customer) or part of a band. Someone already on
		/// screen, or an id of nobody, is ignored. noMedal only tells that no medal was paid; the
		/// caller charges it.
		/// </summary>
		public void ComeShop(int id, bool enter, bool forced, bool band, int bandNumber, bool noMedal)
		{
			if (id < 0 || id >= humans_.Size())
			{
				return;
			}
			Human h = (Human)humans_.ElementAt(id);
			if (h.exist_)
			{
				return;
			}
			if (enter && !forced && !band && GetCustomerAmount() >= GFA_SHOP_CAPACITY)
			{
				enter = false;
			}
			// People start just inside the -30..270 margin past which the update takes them off
			// the screen, and walk to a point beyond it (as leaving customers do: LIMIT_LEFT or 300).
			bool fromLeft = band || AppData.Random(2) == 0;
			int startX = fromLeft ? -28 : 268;
			int endX = fromLeft ? 300 : LIMIT_LEFT;
			// A band walks in a file, one lane each (bandNumber names the band; one band comes at a time).
			int laneY = GFA_STREET_Y + (band ? (nowComeCustomerAmount_ % 4) * 4 : AppData.Random(16));
			h.ClearScript();
			h.InitGoHome();
			h.SetFukidashi(-1, -1, -1);
			h.exist_ = true;
			h.enterShopNow_ = enter;
			h.dashNow_ = false;
			h.haveAmount_ = 0;
			h.purchaseAmount_ = 0;
			h.enterForced_ = forced ? 9 : 0;
			// A friend's customer (75 to 84, slots 0 to 9) is sent by that friend while the
			// game's server names them.
			h.friendId_ = id >= 75 && id < FLAG_ACHIEVE_PARK_2 ? GetFriendIdIfExist(id - 75) : 0;
			h.x_ = startX;
			h.y_ = laneY;
			if (h.speed_ <= 0)
			{
				h.speed_ = 1;
			}
			if (enter)
			{
				h.AddScript(1, GFA_DOOR_X, laneY, h.speed_);
				h.AddScript(1, GFA_DOOR_X, GFA_DOOR_Y, h.speed_);
				nowComeCustomerAmount_++;
				apdat_.AddThisMonthComeAmount(1);
			}
			else
			{
				h.AddScript(1, endX, laneY, h.speed_);
			}
		}
#endregion

#region 人気
		/// <summary>
		/// Adds up, per kind of customer, the popularity of the sweets on the shelves in use;
		/// each shelf's appeal is the sum for its own sweet.
		/// </summary>
		public static void CulcPopFromAllShelf()
		{
			int childMan = 0, childWoman = 0, youngMan = 0, youngWoman = 0, elderMan = 0, elderWoman = 0;
			for (int i = 0; i < shelf_.Size(); i++)
			{
				Shelf shelf = (Shelf)shelf_.ElementAt(i);
				Sweets s = shelf.goods_;
				if (!shelf.available_ || s == null || s.haveMaterial_ == null || s.haveMaterial_.Size() == 0)
				{
					shelf.atract_ = 0;
					continue;
				}
				// A sweet with no popularity of its own per kind of customer draws everyone
				// alike, by its finished quality.
				int bonus = s.bonusPop_ / 6;
				if (s.popChild_man_ == 0 && s.popChild_woman_ == 0 && s.popYoung_man_ == 0
					&& s.popYoung_woman_ == 0 && s.popElder_man_ == 0 && s.popElder_woman_ == 0)
				{
					bonus += (s.finalAppearance_ + s.finalTaste_ + s.finalFlavor_) / 18;
				}
				childMan += s.popChild_man_ + bonus;
				childWoman += s.popChild_woman_ + bonus;
				youngMan += s.popYoung_man_ + bonus;
				youngWoman += s.popYoung_woman_ + bonus;
				elderMan += s.popElder_man_ + bonus;
				elderWoman += s.popElder_woman_ + bonus;
				shelf.atract_ = s.popChild_man_ + s.popChild_woman_ + s.popYoung_man_
					+ s.popYoung_woman_ + s.popElder_man_ + s.popElder_woman_ + bonus * 6;
			}
			shopPopChild_man_ = childMan;
			shopPopChild_woman_ = childWoman;
			shopPopYoung_man_ = youngMan;
			shopPopYoung_woman_ = youngWoman;
			shopPopElder_man_ = elderMan;
			shopPopElder_woman_ = elderWoman;
		}

		/// <summary>The shop's popularity: the six kinds of customer, with their lasting boosts.</summary>
		public static int GetShopPopSum()
		{
			int sum = shopPopChild_man_ + shopPopChild_woman_ + shopPopYoung_man_
				+ shopPopYoung_woman_ + shopPopElder_man_ + shopPopElder_woman_;
			sum += shopPopChild_man_Boost + shopPopChild_woman_Boost + shopPopYoung_man_Boost
				+ shopPopYoung_woman_Boost + shopPopElder_man_Boost + shopPopElder_woman_Boost;
			if (sum < 0)
			{
				sum = 0;
			}
			return sum;
		}

		/// <summary>A lasting popularity bonus, the same for every kind of customer.</summary>
		public void AddShopPopAll(int add)
		{
			shopPopChild_man_Boost += add;
			shopPopChild_woman_Boost += add;
			shopPopYoung_man_Boost += add;
			shopPopYoung_woman_Boost += add;
			shopPopElder_man_Boost += add;
			shopPopElder_woman_Boost += add;
		}

		/// <summary>Frames taken off the time between visitors: one per 500 popularity, at most 10.</summary>
		public int GetMoreComeFromPop()
		{
			int more = GetShopPopSum() / 500;
			if (more > 10)
			{
				more = 10;
			}
			return more;
		}

		/// <summary>The shown popularity follows the real one a step a frame; a boost wears off.</summary>
		public void UpdatePopular()
		{
			int target = GetShopPopSum();
			if (popular_ < target)
			{
				popular_ += 1 + (target - popular_) / 16;
			}
			else if (popular_ > target)
			{
				popular_ -= 1 + (popular_ - target) / 16;
			}
			if (popularBoost_ > 0)
			{
				popularBoost_--;
			}
		}

		/// <summary>
		/// On a new month the sweets' month trend changes: the shelves recount their trend boost
		/// and the popularity is counted again.
		/// </summary>
		public void CustomerTrendMonth()
		{
			int month = apdat_.save_.ints[2];
			if (month == gfaTrendMonth_)
			{
				return;
			}
			gfaTrendMonth_ = month;
			for (int i = 0; i < shelf_.Size(); i++)
			{
				Shelf shelf = (Shelf)shelf_.ElementAt(i);
				if (shelf.available_)
				{
					shelf.CulcTrendBoost();
				}
			}
			CulcPopFromAllShelf();
		}

		/// <summary>
		/// Materials on the shelves draw more interest each hour (up to 100), the others lose
		/// some; each shelf's interest is the mean over its sweet's materials.
		/// </summary>
		public void UpdateMaterialInterest()
		{
			bool[] onShelf = new bool[materialInterest_.Length];
			for (int i = 0; i < shelf_.Size(); i++)
			{
				Shelf shelf = (Shelf)shelf_.ElementAt(i);
				if (!shelf.available_ || shelf.goods_ == null || shelf.goods_.haveMaterial_ == null)
				{
					continue;
				}
				for (int m = 0; m < shelf.goods_.haveMaterial_.Size(); m++)
				{
					int id = (int)shelf.goods_.haveMaterial_.ElementAt(m);
					if (id >= 0 && id < onShelf.Length)
					{
						onShelf[id] = true;
					}
				}
			}
			for (int id = 0; id < materialInterest_.Length; id++)
			{
				if (onShelf[id])
				{
					if (materialInterest_[id] < 100)
					{
						materialInterest_[id]++;
					}
				}
				else if (materialInterest_[id] > 0)
				{
					materialInterest_[id]--;
				}
			}
			for (int i = 0; i < shelfInterest_.Length && i < shelf_.Size(); i++)
			{
				Shelf shelf = (Shelf)shelf_.ElementAt(i);
				shelfInterest_[i] = 0;
				if (!shelf.available_ || shelf.goods_ == null || shelf.goods_.haveMaterial_ == null
					|| shelf.goods_.haveMaterial_.Size() == 0)
				{
					continue;
				}
				int sum = 0;
				int count = shelf.goods_.haveMaterial_.Size();
				for (int m = 0; m < count; m++)
				{
					int id = (int)shelf.goods_.haveMaterial_.ElementAt(m);
					if (id >= 0 && id < materialInterest_.Length)
					{
						sum += materialInterest_[id];
					}
				}
				shelfInterest_[i] = sum / count;
			}
		}
#endregion

#region 開店・閉店
		/// <summary>
		/// 06:00, before opening: the booked reform is built, yesterday's people leave the screen
		/// and every shelf may be refilled again.
		/// </summary>
		public void InitPreparePhase()
		{
			ExeReform();
			for (int i = 0; i < humans_.Size(); i++)
			{
				Human h = (Human)humans_.ElementAt(i);
				h.ClearScript();
				h.SetFukidashi(-1, -1, -1);
				h.exist_ = false;
				h.enterShopNow_ = false;
				h.enterForced_ = 0;
			}
			for (int i = 0; i < chargeAvailableShelf_.Length; i++)
			{
				chargeAvailableShelf_[i] = true;
				checkShelfNothingTime[i] = 0;
			}
			nowComeCustomerAmount_ = 0;
			doorOpenFlag_ = false;
			autoDoorOpenFrame_ = 0;
			autoDoorOpenFullFrame_ = 0;
		}

		/// <summary>07:00, opening: the clerks on duty take their posts, the popularity is counted.</summary>
		public void OpenInit()
		{
			CheckDoubleClerk();
			CulcPopFromAllShelf();
			nowComeCustomerAmount_ = 0;
			doorOpenFlag_ = false;
			autoDoorOpenFrame_ = 0;
			autoDoorOpenFullFrame_ = 0;
		}

		/// <summary>
		/// Moves the shutter (ints[31], percent closed): up during opening hours 07:00 to 21:59,
		/// down otherwise.
		/// </summary>
		public void UpdateShutter()
		{
			int hour = apdat_.GetTime() / 3600;
			int closed = apdat_.save_.ints[DISCOVER_PROG_B_PDING];
			if (7 <= hour && hour < 22)
			{
				closed -= 2;
				if (closed < 0)
				{
					closed = 0;
				}
			}
			else
			{
				closed += 2;
				if (closed > 100)
				{
					closed = 100;
				}
			}
			apdat_.save_.ints[DISCOVER_PROG_B_PDING] = closed;
		}

		/// <summary>Reform preview of the shutter part: the picked (or present) shutter, framed.</summary>
		public void DrawShutterInteriorCheck(Graphics g)
		{
			int id = SubForm.tempReserveSelectShutter_;
			if (id == -1)
			{
				id = apdat_.GetInteriorShutter();
			}
			g.SetClip(18, FLAG_FIRST_EVOLVED, 204, 118);
			AppData.resFurniture_.DrawSeb(g, 18, FLAG_FIRST_EVOLVED, 10, id);
			g.ClearClip();
			g.SetColor(255, 80, 80);
			g.DrawRect(18, FLAG_FIRST_EVOLVED, 203, 117);
		}

		/// <summary>Books every part picked in reform mode for the next 06:00 and clears the picks.</summary>
		public void DecideAllReserveInterior()
		{
			if (SubForm.tempReserveSelectGenkan_ != -1)
			{
				apdat_.SetReserveInteriorGenkan(SubForm.tempReserveSelectGenkan_);
			}
			if (SubForm.tempReserveSelectYane_ != -1)
			{
				apdat_.SetReserveInteriorYane(SubForm.tempReserveSelectYane_);
			}
			if (SubForm.tempReserveSelectInnerShop_ != -1)
			{
				apdat_.SetReserveInteriorInnerShop(SubForm.tempReserveSelectInnerShop_);
			}
			if (SubForm.tempReserveSelectHashira_ != -1)
			{
				apdat_.SetReserveInteriorHashira(SubForm.tempReserveSelectHashira_);
			}
			if (SubForm.tempReserveSelectHisashi_ != -1)
			{
				apdat_.SetReserveInteriorHisashi(SubForm.tempReserveSelectHisashi_);
			}
			if (SubForm.tempReserveSelectTable_ != -1)
			{
				apdat_.SetReserveInteriorTable(SubForm.tempReserveSelectTable_);
			}
			if (SubForm.tempReserveSelectKadan_ != -1)
			{
				apdat_.SetReserveInteriorKadan(SubForm.tempReserveSelectKadan_);
			}
			if (SubForm.tempReserveSelectShutter_ != -1)
			{
				apdat_.SetReserveInteriorShutter(SubForm.tempReserveSelectShutter_);
			}
			SubForm.tempReserveSelectGenkan_ = -1;
			SubForm.tempReserveSelectYane_ = -1;
			SubForm.tempReserveSelectInnerShop_ = -1;
			SubForm.tempReserveSelectHashira_ = -1;
			SubForm.tempReserveSelectHisashi_ = -1;
			SubForm.tempReserveSelectTable_ = -1;
			SubForm.tempReserveSelectKadan_ = -1;
			SubForm.tempReserveSelectShutter_ = -1;
		}

		/// <summary>
		/// Every other month at 15:00 the merchant brings a ready-made set (items 41 to 65) the
		/// shop does not stock yet.
		/// </summary>
		public void ArriveShopNewSet()
		{
			int[] ids = new int[25];
			int n = 0;
			for (int id = 41; id <= 65; id++)
			{
				if (shop_item_stock[id] <= 0)
				{
					ids[n] = id;
					n++;
				}
			}
			if (n == 0)
			{
				return;
			}
			int item = ids[AppData.Random(n)];
			AddItemStock(item, 1);
			string talk = kairo.unity.util.StringUtil.Replace(LT("新しいセット<co=0066cc><0></co>を入荷しました。<br>ぜひ買いにいらしてください。"), "<0>", LT(ItemData.GetName(item)));
			Push(SubForm.MakeTalkForm(FLAG_MAKE_C, talk));
		}
#endregion

#region 表示
		/// <summary>Food cost of filling every shelf in use up to its maximum.</summary>
		public int GetAllFoodCost()
		{
			int cost = 0;
			for (int i = 0; i < shelf_.Size(); i++)
			{
				Shelf shelf = (Shelf)shelf_.ElementAt(i);
				if (!shelf.available_ || shelf.goods_ == null)
				{
					continue;
				}
				int missing = shelf.maxAmountsOfGoods_ - shelf.amountsOfGoods_;
				if (missing > 0)
				{
					cost += shelf.goods_.foodCost_ * missing;
				}
			}
			return cost;
		}

		/// <summary>Page 1 of the shop screen: every customer who comes, by name; SELECT opens the details.</summary>
		public void DrawCustomerAll(Graphics g)
		{
			int w = view_.GetGameWidth();
			int h = view_.GetGameHeight();
			g.SetColor(255, 241, 214);
			g.FillRect(0, 0, w, h);
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			g.DrawString(LT("お客さま一覧"), 8, 8);
			int[] customerIds = GetAvailableCustomerList();
			int count = 0;
			for (int i = 0; i < customerIds.Length && customerIds[i] != -1; i++)
			{
				int col = count % 2;
				int row = count / 2;
				int x = 8 + col * 116;
				int y = 28 + row * 16;
				if (y + 16 > h)
				{
					break;
				}
				g.DrawString(LT(GfaCharacter(customerIds[i]).name_), x, y);
				count++;
			}
			g.DrawString(LT("来店できるお客さま") + " " + count + LT("人"), 8, h - 16);
		}

		/// <summary>The latest sale over the register, shown while drawSalesInfoFlag_ counts down.</summary>
		public void DrawSalesInfo(Graphics g)
		{
			if (drawSalesInfoFlag_ <= 0)
			{
				return;
			}
			drawSalesInfoFlag_--;
			int x = 132;
			int y = 60;
			g.SetColor(255, 255, 255);
			g.FillRect(x, y, 100, 30);
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			g.DrawRect(x, y, 100, 30);
			g.DrawString(LT(drawSalesName_), x + 4, y + 2);
			g.DrawString("×" + drawSalesAmount_ + " " + AppData.CommaSeparate(drawSalesPrice_) + apdat_.GetCurrncy(), x + 4, y + 16);
		}
#endregion
	}
}
