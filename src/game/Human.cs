using data;
using form;
using java.io;
using java.util;
using kairo.unity.io;
using kairo.unity.ui;
using main;

namespace game
{
	/// <summary>
	/// A person in the shop: a customer (GameForm.humans_, ids 21 and up) or a clerk
	/// (GameForm.clerk_). A person walks along its script_, one step a frame: each entry is
	/// {command, x, y, speed, shelf}. Commands: 1 walk to (x, y); 2 walk to the shelf and take
	/// sweets from it; 3 walk to the register and pay; 9 a clerk back at work; 10 a clerk walks to
	/// the shelf and fills it; 11 a clerk takes the register; 25 a clerk walks to (x, y).
	/// A customer whose script has run out inside the shop picks the next thing to do itself:
	/// a shelf, then the register, then the way home.
	/// </summary>
	public class Human
	{
		public const int SCRIPT_MAX = 16;
		private const int SCRIPT_ENTRY = 5;

		public const int CMD_NONE = -1;
		public const int CMD_MOVE = 1;
		public const int CMD_SHELF = 2;
		public const int CMD_REGI = 3;
		public const int CMD_WORK = 9;
		public const int CMD_CHARGE = 10;
		public const int CMD_REGI_CLERK = 11;
		public const int CMD_CLERK_MOVE = 25;

		// The door (as GameForm.ComeShop walks visitors in), the street and the register.
		private const int DOOR_X = 120;
		private const int DOOR_Y = 170;
		private const int STREET_Y = 200;
		private const int REGI_X = 72;
		private const int REGI_Y = 140;
		private const int REGI_CLERK_X = 72;
		private const int REGI_CLERK_Y = 118;
		/// <summary>Where a customer stands to take from shelf 0 to 6.</summary>
		private static readonly int[][] SHELF_FRONT_ = {
			new int[] { 60, 165 }, new int[] { 140, 165 }, new int[] { 20, 165 }, new int[] { 180, 165 },
			new int[] { 100, 130 }, new int[] { 60, 130 }, new int[] { 20, 130 },
		};
		/// <summary>Frames a customer waits at the register for a clerk before paying anyway.</summary>
		private const int REGI_WAIT_MAX = 90;
		/// <summary>Frames a clerk stays at the register once nobody waits.</summary>
		private const int REGI_STAY = 30;
		private const int MONEY_LV_MAX = 10;
		/// <summary>A cup of coffee counts as this many sweets bought towards the next level (an invented figure).</summary>
		private const int COFFEE_SATISFY = 5;

		public int id_;
		public string name_ = string.Empty;
		public bool male_ = true;
		public bool flagClerk_;
		public bool exist_;
		public float x_;
		public float y_;
		public int direction_;
		public int speed_ = 1;
		public bool dashNow_;
		public int state_;
		public int[][] script_;
		public Vector effectBurst_ = new Vector();
		public int[] effectFrame_ = new int[4];

		// Customer
		public int comeAmountLimit_;
		public bool enterShopNow_;
		public int enterForced_;
		public bool goHomeNow_;
		public int nowShelfID_ = -1;
		public bool pickOkashiFlag_;
		public int pickOkashiAmount_;
		public int haveAmount_;
		public bool putOkashiRegiFlag_;
		public int regiWaitCount_;
		public int purchaseAmount_;
		public string purchaseSweetsName_ = string.Empty;
		public int eatTime_;
		public int eatReaction_;
		/// <summary>A customer's level from purchases; a clerk's from training (SubForm.Educate).</summary>
		public int money_lv_;
		public int friendId_;
		public int requestLvA_ = 2;
		public int requestLvB_ = 4;
		public int requestLvC_ = 6;
		public int requestLvD_ = 8;
		public bool requestDoneA_;
		public bool requestDoneB_;
		public bool requestDoneC_;
		public bool requestDoneD_;
		/// <summary>What the sweets in hand cost; paid at the register.</summary>
		private int payMoney_;
		/// <summary>Sweets bought since the last level-up.</summary>
		private int satisfy_;

		// Clerk
		public int iamRegiNow_;
		public bool nowCharging_;
		public int nowChargingId_ = -1;

		// Balloon over the head: its kind, its frames left and its parameter.
		private int fukidashi_ = -1;
		private int fukidashiTime_;
		private int fukidashiParam_;

		private Character character_;

		public Human()
		{
			script_ = new int[SCRIPT_MAX][];
			for (int i = 0; i < SCRIPT_MAX; i++)
			{
				script_[i] = new int[SCRIPT_ENTRY];
			}
			ClearScript();
		}

		public void SetCharacter(Character character)
		{
			character_ = character;
			if (character != null)
			{
				id_ = character.id_;
				name_ = character.name_;
			}
		}

		/// <summary>Copies look, place and figures into to (a level-up popup shows the copy).</summary>
		public void CopyHuman(Human to)
		{
			to.character_ = character_;
			to.id_ = id_;
			to.name_ = name_;
			to.male_ = male_;
			to.flagClerk_ = flagClerk_;
			to.exist_ = exist_;
			to.x_ = x_;
			to.y_ = y_;
			to.direction_ = direction_;
			to.speed_ = speed_;
			to.state_ = state_;
			to.money_lv_ = money_lv_;
			to.comeAmountLimit_ = comeAmountLimit_;
			to.friendId_ = friendId_;
		}

		//--------------------------------------------------------------------
		// Script

		public void ClearScript()
		{
			for (int i = 0; i < SCRIPT_MAX; i++)
			{
				script_[i][0] = CMD_NONE;
				script_[i][1] = 0;
				script_[i][2] = 0;
				script_[i][3] = 0;
				script_[i][4] = -1;
			}
		}

		public void AddScript(int command)
		{
			AddScript(command, (int)x_, (int)y_, speed_, -1);
		}

		public void AddScript(int command, int x, int y, int speed)
		{
			AddScript(command, x, y, speed, -1);
		}

		private void AddScript(int command, int x, int y, int speed, int shelf)
		{
			for (int i = 0; i < SCRIPT_MAX; i++)
			{
				if (script_[i][0] == CMD_NONE)
				{
					script_[i][0] = command;
					script_[i][1] = x;
					script_[i][2] = y;
					script_[i][3] = speed <= 0 ? 1 : speed;
					script_[i][4] = shelf;
					return;
				}
			}
		}

		private void PopScript()
		{
			for (int i = 0; i < SCRIPT_MAX - 1; i++)
			{
				for (int j = 0; j < SCRIPT_ENTRY; j++)
				{
					script_[i][j] = script_[i + 1][j];
				}
			}
			script_[SCRIPT_MAX - 1][0] = CMD_NONE;
			script_[SCRIPT_MAX - 1][4] = -1;
		}

		/// <summary>Drops the later steps that lead to shelf shelfId; the step under way stays.</summary>
		public void EraseRootToShelf(int shelfId)
		{
			for (int i = SCRIPT_MAX - 1; i >= 1; i--)
			{
				if (script_[i][0] == CMD_SHELF && script_[i][4] == shelfId)
				{
					for (int k = i; k < SCRIPT_MAX - 1; k++)
					{
						for (int j = 0; j < SCRIPT_ENTRY; j++)
						{
							script_[k][j] = script_[k + 1][j];
						}
					}
					script_[SCRIPT_MAX - 1][0] = CMD_NONE;
					script_[SCRIPT_MAX - 1][4] = -1;
				}
			}
		}

		//--------------------------------------------------------------------
		// Going home

		/// <summary>Clears what a visit leaves behind, so the person can come again.</summary>
		public void InitGoHome()
		{
			goHomeNow_ = false;
			pickOkashiFlag_ = false;
			pickOkashiAmount_ = 0;
			putOkashiRegiFlag_ = false;
			regiWaitCount_ = 0;
			nowShelfID_ = -1;
			payMoney_ = 0;
			eatTime_ = 0;
			enterForced_ = 0;
			state_ = 0;
		}

		/// <summary>
		/// Leaves the shop through the door and walks off the street; dash 1 runs (a shelf taken
		/// away), 0 walks.
		/// </summary>
		public void GoHomeFromShelf(int dash)
		{
			goHomeNow_ = true;
			pickOkashiFlag_ = false;
			putOkashiRegiFlag_ = false;
			dashNow_ = dash == 1;
			int sp = dashNow_ ? speed_ * 2 : speed_;
			int outX = x_ < DOOR_X ? GameForm.LIMIT_LEFT : 300;
			if (y_ < DOOR_Y)
			{
				AddScript(CMD_MOVE, DOOR_X, DOOR_Y, sp);
			}
			AddScript(CMD_MOVE, DOOR_X, STREET_Y, sp);
			AddScript(CMD_MOVE, outX, STREET_Y, sp);
		}

		//--------------------------------------------------------------------
		// Balloon, friends

		/// <summary>Shows balloon kind for frames frames (kind -1 takes it away).</summary>
		public void SetFukidashi(int kind, int frames, int param)
		{
			fukidashi_ = kind;
			fukidashiTime_ = frames;
			fukidashiParam_ = param;
		}

		/// <summary>True for a customer sent by a friend.</summary>
		public bool CheckFriend()
		{
			return friendId_ > 0;
		}

		/// <summary>A customer whose friend is no longer among the player's friends comes as a plain customer.</summary>
		public void CheckAndDestroyMissFriend()
		{
			if (friendId_ > 0 && !system.friend.ui.FriendData.GetInstance().CheckFriendExist(friendId_))
			{
				friendId_ = 0;
			}
		}

		/// <summary>
		/// Called every fifth frame: while no customer waits at the register, the clerks there
		/// count down and go back to other work.
		/// </summary>
		public static void CheckRegiWait0()
		{
			if (CustomerWaitsAtRegi())
			{
				return;
			}
			for (int i = 0; i < GameForm.clerk_.Size(); i++)
			{
				Human clerk = (Human)GameForm.clerk_.ElementAt(i);
				if (clerk.iamRegiNow_ > 0)
				{
					clerk.iamRegiNow_ -= 5;
					if (clerk.iamRegiNow_ < 0)
					{
						clerk.iamRegiNow_ = 0;
					}
				}
			}
		}

		private static bool CustomerWaitsAtRegi()
		{
			for (int i = 0; i < GameForm.humans_.Size(); i++)
			{
				Human h = (Human)GameForm.humans_.ElementAt(i);
				if (h.exist_ && !h.flagClerk_ && h.regiWaitCount_ > 0)
				{
					return true;
				}
			}
			return false;
		}

		//--------------------------------------------------------------------
		// Frame

		public void Update()
		{
			for (int i = 0; i < effectFrame_.Length; i++)
			{
				if (effectFrame_[i] > 0)
				{
					effectFrame_[i]--;
				}
			}
			if (eatTime_ > 0)
			{
				eatTime_--;
			}
			if (enterForced_ > 0)
			{
				enterForced_--;
			}
			if (fukidashiTime_ > 0)
			{
				fukidashiTime_--;
				if (fukidashiTime_ == 0)
				{
					fukidashi_ = -1;
				}
			}
			if (!exist_)
			{
				return;
			}
			if (script_[0][0] != CMD_NONE)
			{
				RunScript();
			}
			else if (flagClerk_)
			{
				DecideClerkWork();
			}
			else if (enterShopNow_ && !goHomeNow_)
			{
				DecideCustomerNext();
			}
		}

		// Walks toward the step's point; true on arrival.
		private bool WalkTo(int tx, int ty, int speed)
		{
			float dx = tx - x_;
			float dy = ty - y_;
			if (dx > 0) direction_ = 2;
			else if (dx < 0) direction_ = 1;
			float step = speed;
			if (System.Math.Abs(dx) <= step && System.Math.Abs(dy) <= step)
			{
				x_ = tx;
				y_ = ty;
				state_ = 0;
				return true;
			}
			state_ = 1;
			// Along the street first, then up or down, as people walk between the shelves.
			if (System.Math.Abs(dx) > step)
			{
				x_ += dx > 0 ? step : -step;
			}
			else
			{
				x_ = tx;
				y_ += dy > 0 ? step : -step;
			}
			// Passing the door is what the automatic door opens for.
			if (System.Math.Abs(x_ - DOOR_X) < 12 && y_ > DOOR_Y - 12 && y_ < STREET_Y)
			{
				state_ = 2;
			}
			return false;
		}

		private void RunScript()
		{
			int cmd = script_[0][0];
			if (cmd == CMD_WORK)
			{
				nowCharging_ = false;
				state_ = 0;
				PopScript();
				return;
			}
			if (!WalkTo(script_[0][1], script_[0][2], script_[0][3]))
			{
				return;
			}
			switch (cmd)
			{
			case CMD_SHELF:
				TakeFromShelf(script_[0][4]);
				break;
			case CMD_REGI:
				if (!Pay())
				{
					return;
				}
				break;
			case CMD_CHARGE:
				FillShelf(script_[0][4]);
				break;
			case CMD_REGI_CLERK:
				iamRegiNow_ = REGI_STAY;
				break;
			}
			PopScript();
		}

		// A customer inside with nothing left to do: a shelf, then the register, then home.
		private void DecideCustomerNext()
		{
			if (haveAmount_ <= 0 && nowShelfID_ == -1)
			{
				int shelf = PickShelf();
				if (shelf != -1)
				{
					nowShelfID_ = shelf;
					pickOkashiFlag_ = true;
					pickOkashiAmount_ = 1 + AppData.Random(1 + money_lv_ / 2);
					AddScript(CMD_SHELF, SHELF_FRONT_[shelf][0], SHELF_FRONT_[shelf][1], speed_, shelf);
					return;
				}
			}
			if (haveAmount_ > 0 && !putOkashiRegiFlag_)
			{
				putOkashiRegiFlag_ = true;
				AddScript(CMD_REGI, REGI_X, REGI_Y, speed_);
				return;
			}
			GoHomeFromShelf(0);
		}

		// The shelf with goods that draws the most; -1 when none has any.
		private static int PickShelf()
		{
			int best = -1;
			int bestAtract = -1;
			int count = GameForm.shelf_.Size();
			if (count > SHELF_FRONT_.Length)
			{
				count = SHELF_FRONT_.Length;
			}
			for (int i = 0; i < count; i++)
			{
				Shelf s = (Shelf)GameForm.shelf_.ElementAt(i);
				if (!s.available_ || s.amountsOfGoods_ <= 0 || s.goods_ == null || s.goods_.haveMaterial_.Size() == 0)
				{
					continue;
				}
				int atract = s.atract_ + AppData.Random(50);
				if (atract > bestAtract)
				{
					bestAtract = atract;
					best = i;
				}
			}
			return best;
		}

		private void TakeFromShelf(int shelfId)
		{
			pickOkashiFlag_ = false;
			if (shelfId < 0 || shelfId >= GameForm.shelf_.Size())
			{
				return;
			}
			Shelf s = (Shelf)GameForm.shelf_.ElementAt(shelfId);
			if (!s.available_ || s.goods_ == null || s.amountsOfGoods_ <= 0)
			{
				// Sold out before the customer got there.
				SetFukidashi(0, 40, shelfId);
				return;
			}
			int take = pickOkashiAmount_;
			if (take > s.amountsOfGoods_)
			{
				take = s.amountsOfGoods_;
			}
			s.amountsOfGoods_ -= take;
			haveAmount_ += take;
			payMoney_ += take * s.goods_.sellPrice_;
			purchaseSweetsName_ = s.goods_.name_;
			GameForm.ShelfAddTotalSumAmount(shelfId, take);
			GameForm.ShelfAddTotalSumMoney(shelfId, take * s.goods_.sellPrice_);
			s.salesMonth_ += take * s.goods_.sellPrice_;
			s.salesMonthAmount_ += take;
			pickOkashiAmount_ = 0;
		}

		// Waits for a clerk at the register (or REGI_WAIT_MAX frames), then pays; true when paid.
		private bool Pay()
		{
			regiWaitCount_++;
			if (!GameForm.existRegiClerk_ && regiWaitCount_ < REGI_WAIT_MAX)
			{
				return false;
			}
			regiWaitCount_ = 0;
			purchaseAmount_ = haveAmount_;
			AppData app = AppData.GetInstance();
			app.AddMoney(payMoney_);
			app.AddThisMonthSales(payMoney_);
			app.AddThisMonthSellAmount(haveAmount_);
			// The sale shows: a popup with the sweet's main ingredient, and the box over the register.
			Sweets sold = nowShelfID_ < 0 ? new Sweets() : ((Shelf)GameForm.shelf_.ElementAt(nowShelfID_)).goods_;
			app.AddPopupSales(purchaseSweetsName_ + " " + AppData.CommaSeparate(payMoney_) + app.GetCurrncy(), 40, new Material(sold.GetMainMaterialID()));
			GameForm.drawSalesName_ = purchaseSweetsName_;
			GameForm.drawSalesAmount_ = haveAmount_;
			GameForm.drawSalesPrice_ = payMoney_;
			GameForm.drawSalesInfoFlag_ = 60;
			satisfy_ += haveAmount_;
			// A cup from the coffee stock goes with the purchase: ｺｰﾋｰの一杯ｻｰﾋﾞｽで満足UP.
			if (app.SubCoffeeStock())
			{
				satisfy_ += COFFEE_SATISFY;
			}
			haveAmount_ = 0;
			payMoney_ = 0;
			eatTime_ = 20;
			eatReaction_ = 1;
			SetFukidashi(1, 30, purchaseAmount_);
			// Each purchase throws a die for the recipe lab's board while it runs.
			GameForm.AddSugorokuDiceStock(AppData.Random(6) + 1);
			if (!flagClerk_ && money_lv_ < MONEY_LV_MAX && satisfy_ >= (money_lv_ + 1) * 5)
			{
				satisfy_ = 0;
				money_lv_++;
				effectFrame_[0] = 30;
				app.AddPopupCharaLevelUp(name_ + "がﾚﾍﾞﾙｱｯﾌﾟ!!", money_lv_ * 100, this, 60);
			}
			return true;
		}

		// A clerk with nothing to do takes the register when a customer waits there, or fills
		// a half-empty shelf that nobody else is filling and whose sweets wait on the tray.
		private void DecideClerkWork()
		{
			if (iamRegiNow_ > 0)
			{
				return;
			}
			if (CustomerWaitsAtRegi() && !GameForm.existRegiClerk_)
			{
				AddScript(CMD_REGI_CLERK, REGI_CLERK_X, REGI_CLERK_Y, speed_);
				return;
			}
			int count = GameForm.shelf_.Size();
			if (count > SHELF_FRONT_.Length)
			{
				count = SHELF_FRONT_.Length;
			}
			for (int i = 0; i < count; i++)
			{
				Shelf s = (Shelf)GameForm.shelf_.ElementAt(i);
				// A shelf with no sweet set on it (no materials) has nothing to fill.
				if (!s.available_ || s.goods_ == null || s.goods_.haveMaterial_.Size() == 0 || s.amountsOfGoods_ * 2 >= s.maxAmountsOfGoods_ || ShelfBeingFilled(i)
				    || GameForm.GetAvailableOkashiKindAmount(s.goods_.okashiKind_) == 0)
				{
					continue;
				}
				nowCharging_ = true;
				nowChargingId_ = i;
				// A trained clerk (money_lv_ is a clerk's level) goes faster: one step more a frame
				// for each 20 levels begun.
				int sp = speed_ + (money_lv_ + 19) / 20;
				AddScript(CMD_CHARGE, SHELF_FRONT_[i][0], SHELF_FRONT_[i][1] - 8, sp, i);
				AddScript(CMD_CLERK_MOVE, 201, 155, sp);
				AddScript(CMD_WORK);
				return;
			}
		}

		private static bool ShelfBeingFilled(int shelfId)
		{
			for (int i = 0; i < GameForm.clerk_.Size(); i++)
			{
				Human h = (Human)GameForm.clerk_.ElementAt(i);
				if (h.exist_ && h.nowCharging_ && h.nowChargingId_ == shelfId)
				{
					return true;
				}
			}
			return false;
		}

		// Fills the shelf up from the baked sweets of its kind on the tray; each sweet costs its
		// food cost and counts into the sweets set out, and each rare one gives the shelves one of
		// the small reward bonuses (the 10-point appearance, taste, flavor or price bonus, picked
		// at random: an invented choice).
		private void FillShelf(int shelfId)
		{
			if (shelfId < 0 || shelfId >= GameForm.shelf_.Size())
			{
				return;
			}
			Shelf s = (Shelf)GameForm.shelf_.ElementAt(shelfId);
			if (!s.available_ || s.goods_ == null || s.goods_.haveMaterial_.Size() == 0)
			{
				return;
			}
			int kind = s.goods_.okashiKind_;
			int take = System.Math.Min(s.maxAmountsOfGoods_ - s.amountsOfGoods_, GameForm.GetAvailableOkashiKindAmount(kind));
			if (take <= 0)
			{
				return;
			}
			int rare = GameForm.SeekRareOkashiKind(kind, take);
			GameForm.RemoveConveyorOkashiKind(kind, take);
			s.amountsOfGoods_ += take;
			AppData.GetInstance().save_.ints[AppData.SAVEI_ALL_COOK_AMOUNT] += take;
			int cost = take * s.goods_.foodCost_;
			for (int i = 0; i < rare; i++)
			{
				GameForm.DoRewardEvent(3 + 4 * AppData.Random(4));
			}
			if (cost > 0)
			{
				GameForm.ShelfAddTotalSumMoney(shelfId, -cost);
				AppData.GetInstance().AddMoney(-cost);
				AppData.GetInstance().AddThisMonthMaterialCost(cost);
			}
		}

		//--------------------------------------------------------------------
		// Drawing

		/// <summary>The person at (x, y), feet at that point; frame 0 or 1 of the idle motion.</summary>
		public void Draw(Graphics g, int x, int y, int frame)
		{
			if (character_ == null)
			{
				character_ = new Character(id_);
			}
			character_.DrawWaitMove(g, x, y, frame);
		}

		//--------------------------------------------------------------------
		// Save

		public void Serialize(ByteArrayOutputStream os)
		{
			StreamUtil.WriteInt(os, id_);
			StreamUtil.WriteBoolean(os, exist_);
			StreamUtil.WriteBoolean(os, flagClerk_);
			StreamUtil.WriteBoolean(os, male_);
			StreamUtil.WriteInt(os, (int)x_);
			StreamUtil.WriteInt(os, (int)y_);
			StreamUtil.WriteByte(os, (sbyte)direction_);
			StreamUtil.WriteByte(os, (sbyte)speed_);
			StreamUtil.WriteByte(os, (sbyte)state_);
			StreamUtil.WriteBoolean(os, dashNow_);
			StreamUtil.WriteInt(os, comeAmountLimit_);
			StreamUtil.WriteBoolean(os, enterShopNow_);
			StreamUtil.WriteBoolean(os, goHomeNow_);
			StreamUtil.WriteByte(os, (sbyte)nowShelfID_);
			StreamUtil.WriteBoolean(os, pickOkashiFlag_);
			StreamUtil.WriteInt(os, pickOkashiAmount_);
			StreamUtil.WriteInt(os, haveAmount_);
			StreamUtil.WriteBoolean(os, putOkashiRegiFlag_);
			StreamUtil.WriteInt(os, regiWaitCount_);
			StreamUtil.WriteInt(os, purchaseAmount_);
			StreamUtil.WriteInt(os, payMoney_);
			StreamUtil.WriteInt(os, satisfy_);
			StreamUtil.WriteInt(os, money_lv_);
			StreamUtil.WriteInt(os, friendId_);
			StreamUtil.WriteInt(os, requestLvA_);
			StreamUtil.WriteInt(os, requestLvB_);
			StreamUtil.WriteInt(os, requestLvC_);
			StreamUtil.WriteInt(os, requestLvD_);
			StreamUtil.WriteBoolean(os, requestDoneA_);
			StreamUtil.WriteBoolean(os, requestDoneB_);
			StreamUtil.WriteBoolean(os, requestDoneC_);
			StreamUtil.WriteBoolean(os, requestDoneD_);
			StreamUtil.WriteInt(os, iamRegiNow_);
			StreamUtil.WriteBoolean(os, nowCharging_);
			StreamUtil.WriteByte(os, (sbyte)nowChargingId_);
			for (int i = 0; i < SCRIPT_MAX; i++)
			{
				StreamUtil.WriteShort(os, (short)script_[i][0]);
				StreamUtil.WriteShort(os, (short)script_[i][1]);
				StreamUtil.WriteShort(os, (short)script_[i][2]);
				StreamUtil.WriteShort(os, (short)script_[i][3]);
				StreamUtil.WriteShort(os, (short)script_[i][4]);
			}
		}

		public void Deserialize(ByteArrayInputStream ins)
		{
			id_ = StreamUtil.ReadInt(ins);
			exist_ = StreamUtil.ReadBoolean(ins);
			flagClerk_ = StreamUtil.ReadBoolean(ins);
			male_ = StreamUtil.ReadBoolean(ins);
			x_ = StreamUtil.ReadInt(ins);
			y_ = StreamUtil.ReadInt(ins);
			direction_ = StreamUtil.ReadByte(ins);
			speed_ = StreamUtil.ReadByte(ins);
			state_ = StreamUtil.ReadByte(ins);
			dashNow_ = StreamUtil.ReadBoolean(ins);
			comeAmountLimit_ = StreamUtil.ReadInt(ins);
			enterShopNow_ = StreamUtil.ReadBoolean(ins);
			goHomeNow_ = StreamUtil.ReadBoolean(ins);
			nowShelfID_ = StreamUtil.ReadByte(ins);
			pickOkashiFlag_ = StreamUtil.ReadBoolean(ins);
			pickOkashiAmount_ = StreamUtil.ReadInt(ins);
			haveAmount_ = StreamUtil.ReadInt(ins);
			putOkashiRegiFlag_ = StreamUtil.ReadBoolean(ins);
			regiWaitCount_ = StreamUtil.ReadInt(ins);
			purchaseAmount_ = StreamUtil.ReadInt(ins);
			payMoney_ = StreamUtil.ReadInt(ins);
			satisfy_ = StreamUtil.ReadInt(ins);
			money_lv_ = StreamUtil.ReadInt(ins);
			friendId_ = StreamUtil.ReadInt(ins);
			requestLvA_ = StreamUtil.ReadInt(ins);
			requestLvB_ = StreamUtil.ReadInt(ins);
			requestLvC_ = StreamUtil.ReadInt(ins);
			requestLvD_ = StreamUtil.ReadInt(ins);
			requestDoneA_ = StreamUtil.ReadBoolean(ins);
			requestDoneB_ = StreamUtil.ReadBoolean(ins);
			requestDoneC_ = StreamUtil.ReadBoolean(ins);
			requestDoneD_ = StreamUtil.ReadBoolean(ins);
			iamRegiNow_ = StreamUtil.ReadInt(ins);
			nowCharging_ = StreamUtil.ReadBoolean(ins);
			nowChargingId_ = StreamUtil.ReadByte(ins);
			for (int i = 0; i < SCRIPT_MAX; i++)
			{
				script_[i][0] = StreamUtil.ReadShort(ins);
				script_[i][1] = StreamUtil.ReadShort(ins);
				script_[i][2] = StreamUtil.ReadShort(ins);
				script_[i][3] = StreamUtil.ReadShort(ins);
				script_[i][4] = StreamUtil.ReadShort(ins);
			}
		}
	}
}
