// Shop screen: items and stock, business plans, unlocks, creation points, effects, the dice
// board's squares and the debug timing marks.
using data;
using main;
using kairo.unity.ui;
using kairo.unity.form;

namespace form
{
	public partial class GameForm : MyFormBase
	{
		// Points a running business plan advances an hour (INVEST_COUNT_START to END in 10 hours).
		const int GFA_INVEST_STEP = 10;
		// Time marks of one frame's drawing (SetCheckTime), shown by DrawCheckTime.
		long[] gfaCheckTime_ = new long[16];
		int gfaCheckCount_;

#region アイテム
		/// <summary>How many of item id the player holds.</summary>
		public static int GetKindItem(int id)
		{
			int heldCount = 0;
			for (int i = 0; i < haveItem_.Size(); i++)
			{
				if (((ItemData)haveItem_.ElementAt(i)).id_ == id)
				{
					heldCount++;
				}
			}
			return heldCount;
		}

		public static bool CheckHaveItem(int id)
		{
			return GetKindItem(id) > 0;
		}

		public static void AddItemStock(int id)
		{
			AddItemStock(id, 1);
		}

		/// <summary>
		/// The shop gets amount more of item id to sell, marked new. The stock is saved as a
		/// byte, so it stops at 127.
		/// </summary>
		public static void AddItemStock(int id, int amount)
		{
			if (id < 0 || id >= shop_item_stock.Length || amount <= 0)
			{
				return;
			}
			shop_item_stock[id] += amount;
			if (shop_item_stock[id] > 127)
			{
				shop_item_stock[id] = 127;
			}
			SetTempNewShop(id);
		}
#endregion

#region 解禁
		/// <summary>Opens concours id for entry (0 = closed, 1 = open, more = times won) and marks it new.</summary>
		public void AddAvailConcour(int id)
		{
			if (id < 0 || id >= availConcours_.Length)
			{
				return;
			}
			if (availConcours_[id] == 0)
			{
				availConcours_[id] = 1;
				// The concours menu opens with the first concours the shop can enter.
				flag_list[FLAG_CONCOUR_AVAILABLE] = true;
				SetTempNewConcour(id);
			}
		}

		/// <summary>Shelf kind id may be chosen from now on.</summary>
		public void AddAvailShelfKind(int id)
		{
			if (id >= 0 && id < availShelfKind_.Length)
			{
				availShelfKind_[id] = true;
			}
		}

		/// <summary>Peddling can start: no trip running and the truck is home (no animation).</summary>
		public static bool CheckMoveSaleAvail()
		{
			return !CheckMoveSalesNow() && CheckMoveFirstActDone();
		}

		/// <summary>A mail order is on its way (now_mail_order 0 to 99; 100 = arrived, -1 = none).</summary>
		public bool CheckMailOrderNow()
		{
			return now_mail_order >= 0 && now_mail_order < 100;
		}

		/// <summary>
		/// 13:00: once the hall-of-fame challenge is open, expired requests go and new ones
		/// come.
		/// </summary>
		public void CheckAppearDendou()
		{
			if (!flag_list[FLAG_DENDOU_APPEAR])
			{
				return;
			}
			CheckAllDendouTerm();
			CheckAndAddNewDendou();
		}
#endregion

#region 経営計画
		/// <summary>Plan id may be chosen (INVEST_AVAILABLE) and is marked new; a used or running plan is left.</summary>
		public static void SetInvestAvailable_(int id)
		{
			if (id < 0 || id >= investAvailable_.Length)
			{
				return;
			}
			if (investAvailable_[id] == INVEST_ANAVAILABLE)
			{
				investAvailable_[id] = INVEST_AVAILABLE;
				SetTempNewInvest(id);
			}
		}

		/// <summary>Plans that may be chosen now.</summary>
		public static int GetAvailableInvestAmount()
		{
			int availableInvests = 0;
			for (int i = 0; i < investAvailable_.Length; i++)
			{
				if (investAvailable_[i] == INVEST_AVAILABLE)
				{
					availableInvests++;
				}
			}
			return availableInvests;
		}

		/// <summary>The ids of the plans that may be chosen, packed from slot 0, the rest -1.</summary>
		public static int[] SetAvailableInvestIdOrder()
		{
			int n = 0;
			for (int i = 0; i < investAvailableIdOrder_.Length; i++)
			{
				investAvailableIdOrder_[i] = -1;
			}
			for (int i = 0; i < investAvailable_.Length && n < investAvailableIdOrder_.Length; i++)
			{
				if (investAvailable_[i] == INVEST_AVAILABLE)
				{
					investAvailableIdOrder_[n] = i;
					n++;
				}
			}
			return investAvailableIdOrder_;
		}

		static bool GfaInvestRunning(int value)
		{
			return value >= INVEST_COUNT_START && value < INVEST_COUNT_END;
		}

		/// <summary>The running plan's id, or -1.</summary>
		static int GfaRunningInvest()
		{
			for (int i = 0; i < investAvailable_.Length; i++)
			{
				if (GfaInvestRunning(investAvailable_[i]))
				{
					return i;
				}
			}
			return -1;
		}

		public bool CheckInvestDoing()
		{
			return GfaRunningInvest() != -1;
		}

		/// <summary>
		/// Hourly during business: a running plan moves on; at INVEST_COUNT_END it is used up and
		/// its result comes (DevelopEndAct).
		/// </summary>
		public void DoInvestDevelop()
		{
			for (int i = 0; i < investAvailable_.Length; i++)
			{
				if (!GfaInvestRunning(investAvailable_[i]))
				{
					continue;
				}
				investAvailable_[i] += GFA_INVEST_STEP;
				if (investAvailable_[i] >= INVEST_COUNT_END)
				{
					investAvailable_[i] = INVEST_USED;
					DevelopEndAct(i);
				}
			}
		}

		/// <summary>Name and progress of the running plan, over the tabs while the plans' tab (1) is open.</summary>
		public void DrawInvestProgress(Graphics g)
		{
			int id = GfaRunningInvest();
			if (id == -1 || nowAndroidMenuSelect_ != 1)
			{
				return;
			}
			int percent = investAvailable_[id] - INVEST_COUNT_START;
			// Just above the tab's buttons, which the caller's origin stacks up from menu_y.
			int rows = 0;
			foreach (bool on in GetNowMenuList_2())
			{
				if (on)
				{
					rows++;
				}
			}
			int y = menu_y - menu_step * (rows - 1) - 14;
			g.SetColor(255, 255, 255);
			g.FillRect(0, y, 240, 13);
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			g.DrawString(LT(Invest.GetName(id)) + " " + percent + "%", 4, y);
		}

		/// <summary>
		/// Progress bar of the running plan under the tab holding the plans (tab 1), tabWidth
		/// wide, height pixels high; nothing while the tabs are hidden.
		/// </summary>
		public void DrawInvestProgressGauge(Graphics g, int tabWidth, int bottomY, int height, bool hidden)
		{
			int id = GfaRunningInvest();
			if (hidden || id == -1)
			{
				return;
			}
			int percent = investAvailable_[id] - INVEST_COUNT_START;
			int x = tabWidth + 4;
			int w = tabWidth - 8;
			int y = bottomY + 53 - height - 2;
			g.SetColor(60, 60, 60);
			g.FillRect(x, y, w, height);
			g.SetColor(132, 235, 255);
			g.FillRect(x, y, w * percent / 100, height);
		}
#endregion

#region 創作ポイント
		/// <summary>Gives back creation points with the sparkle and a popup saying why.</summary>
		public void HealMakePoint(int amount, string message)
		{
			AddMakePoint(amount);
			makeHealMakePointEffect = 9;
			apdat_.AddPopup(message, 40);
		}

		/// <summary>A tap on the creation points works as the '#' key: refill with a ticket.</summary>
		public void SetTouchHealMakePoint(Graphics g)
		{
			surface.GameView.AddTouch(g, 4, 3, 6 + 19, 64, 24, 11, TouchOption.Create(4));
		}
#endregion

#region エフェクト
		/// <summary>Points flying up from the dice board's gauge; more for a bigger gain (level 1 to 100).</summary>
		public void BurstTrendPointEffect(int level)
		{
			int count = level / 10 + 1;
			for (int i = 0; i < count; i++)
			{
				effectTrendPoint_.AddElement(new Effect(0, level, 112 + AppData.Random(16), 40, 20, false, AppData.Random(5) - 2));
			}
		}

		/// <summary>The popularity-and-new-product mode's burst: sparks and the UP mark.</summary>
		public void BurstTrendPointEffectJPMode(int amount)
		{
			int count = amount / 50 + 1;
			if (count > 8)
			{
				count = 8;
			}
			for (int i = 0; i < count; i++)
			{
				SetJpEffect(104 + AppData.Random(32), 30 + AppData.Random(16));
			}
			drawUpJPEffect_ = 9;
		}

		public void UpdateTrendPointEffect()
		{
			for (int i = effectTrendPoint_.Size() - 1; i >= 0; i--)
			{
				Effect e = (Effect)effectTrendPoint_.ElementAt(i);
				e.x_ += e.speed_;
				e.y_ -= 2;
				e.limit_--;
				if (e.limit_ <= 0)
				{
					effectTrendPoint_.RemoveElementAt(i);
				}
			}
		}

		public void DrawTrendPointEffect(Graphics g)
		{
			for (int i = 0; i < effectTrendPoint_.Size(); i++)
			{
				Effect e = (Effect)effectTrendPoint_.ElementAt(i);
				// The sprite row follows the remaining life, as in DrawJpEffect.
				int line = 3 - e.limit_ / 5;
				if (line < 0)
				{
					line = 0;
				}
				AppData.resCom_.DrawSeb(g, e.x_, e.y_, 0x151, line);
			}
		}

		/// <summary>
		/// Medals won fly right along the street and are gone past their limit; the hall of
		/// fame's medals are paid one a frame (DoDendouMedal).
		/// </summary>
		public void UpdateBurstMedal()
		{
			DoDendouMedal();
			for (int i = effectBurstMedal_.Size() - 1; i >= 0; i--)
			{
				Effect e = (Effect)effectBurstMedal_.ElementAt(i);
				e.x_ += 6;
				e.y_ += e.speed_;
				if (e.x_ >= e.limit_)
				{
					effectBurstMedal_.RemoveElementAt(i);
				}
			}
		}

		/// <summary>The flying medals, drawn with the origin at (0, originY).</summary>
		public void DrawBurstMedal(Graphics g, int originY)
		{
			int ox = g.GetOriginX();
			int oy = g.GetOriginY();
			g.SetOrigin(0, originY);
			for (int i = 0; i < effectBurstMedal_.Size(); i++)
			{
				Effect e = (Effect)effectBurstMedal_.ElementAt(i);
				AppData.resCom_.DrawSeb(g, e.x_, e.y_, AppData.RESCOM_SEB_USE_MEDAL, 0);
			}
			g.SetOrigin(ox, oy);
		}

		/// <summary>One month's trend boost (0 to 7) as a bar.</summary>
		public static void DrawTrendGauge2(Graphics g, int x, int y, int boost)
		{
			if (boost < 0)
			{
				boost = 0;
			}
			if (boost > 7)
			{
				boost = 7;
			}
			g.SetColor(220, 220, 220);
			g.FillRect(x, y, 42, 5);
			if (boost > 0)
			{
				g.SetColor(255, 120 + boost * 15, 80);
				g.FillRect(x, y, boost * 6, 5);
			}
		}

		/// <summary>
		/// The month's shop news line in the top bar while the monthly figures are shown
		/// (drawMonthlySalesFrame_); it scrolls unless a menu is open (menuOpen).
		/// </summary>
		public void DrawMonthlyNewsOnlyString(Graphics g, bool menuOpen)
		{
			if (drawMonthlySalesFrame_ <= 0)
			{
				return;
			}
			string news = LT("今月の来店数") + " " + apdat_.GetThisMonthComeAmount() + LT("人") + "  "
				+ LT("販売数") + " " + apdat_.GetThisMonthSellAmount();
			int x = 4;
			if (!menuOpen)
			{
				x = 240 - (drawMonthlySalesFrame_ * 2) % (240 + news.Length * 12);
			}
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			g.DrawString(news, x, 2);
		}
#endregion

#region すごろく
		public bool CheckNowSugorokuIs()
		{
			return sugorokuNow_;
		}

		/// <summary>
		/// Ends one run of the dice board and clears it: the board is off (sugorokuNow_,
		/// sugorokuReserverStart_); points, position, dice, squares and effects are reset. The
		/// quota result and the reward stay for the caller.
		/// </summary>
		public void SugorokuInit()
		{
			sugorokuNow_ = false;
			sugorokuReserverStart_ = false;
			tiyokoHavePoint_ = 0;
			tiyokoState_ = 0;
			tiyokoFrame_ = 0;
			tiyokoJumpFrame_ = 0;
			tiyokoSadFrame_ = 0;
			nowSugorokuLoop_ = 0;
			nowSugorokuMasu_ = 0;
			thisTurnSaikoro_ = 0;
			zureMasu_ = 0;
			zureFrame_ = -1;
			zureMasuScrollAll_ = 0;
			beforeZureMasuScrollAll_ = 0;
			zureMasuScrollTempSum_ = 0;
			zureJPMasuScrollAll_ = 0;
			zureJPMasuScrollTempSum_ = 0;
			for (int i = 0; i < diceStock_.Length; i++)
			{
				diceStock_[i] = 0;
			}
			actWaitDiceCount_ = 0;
			JPDiceRest_ = 0;
			sugorokuJpPoint_ = 0;
			sugorokuJpPointBefore_ = 0;
			for (int i = 0; i < sugorokuJPMapSafe_.Length; i++)
			{
				sugorokuJPMapSafe_[i] = false;
			}
			for (int i = 0; i < sugorokuMapRandomStopFrame_.Length; i++)
			{
				sugorokuMapRandomStopFrame_[i] = -1;
				sugorokuMapRandomStopColor_[i] = -1;
				sugorokuMapRandomStopKind_[i] = -1;
			}
			sugorokuHatenaAllRandomMag_ = false;
			sugorokuHatenaAllRandomPlus_ = false;
			sugorokuHatenaAllRandomMinus_ = false;
			sugorokuHatenaAllRandomPlusMinus1_ = false;
			sugorokuHatenaAllRandomPlusMinus2_ = false;
			sugorokuHatenaAllRandomJP_ = false;
			tempRestMedalDraw_ = 0;
			tempRestUpMetal_ = 0;
			tempRestUpMetalVal_ = 0;
			showBeJPMode_ = 0;
			plusAmount = 0;
			showPlusAmountFrame_ = 0;
			sugorokuLoopExtendEffect_ = 0;
			drawUpJPEffect_ = 0;
			sugorokuHealNow_ = false;
			sugorokuGameOverCheck_ = false;
			sugorokuTimeEla_ = -1;
			effectTrendPoint_.RemoveAllElements();
			InitJpEffectAll();
		}

		/// <summary>What square kind does, written on it: +n, -n, ×n, ÷n or ?.</summary>
		public void DrawMasuInfo(Graphics g, int kind, int x, int y, int stopFrame)
		{
			string squareLabel = null;
			switch (kind)
			{
				case SUGOROKU_PLUS_1: squareLabel = "+" + GetSugorokuPlusAmount1(); break;
				case SUGOROKU_PLUS_2: squareLabel = "+" + GetSugorokuPlusAmount2(); break;
				case SUGOROKU_PLUS_3: squareLabel = "+" + GetSugorokuPlusAmount3(); break;
				case SUGOROKU_MINUS_1: squareLabel = "-" + GetSugorokuMinusAmount1(); break;
				case SUGOROKU_MINUS_2: squareLabel = "-" + GetSugorokuMinusAmount2(); break;
				case SUGOROKU_MINUS_3: squareLabel = "-" + GetSugorokuMinusAmount3(); break;
				case SUGOROKU_MAG_1: squareLabel = "×1.5"; break;
				case SUGOROKU_MAG_2: squareLabel = "×2"; break;
				case SUGOROKU_MAG_3: squareLabel = "×3"; break;
				case SUGOROKU_DIV_1: squareLabel = "÷2"; break;
				case SUGOROKU_DIV_2: squareLabel = "÷3"; break;
				case SUGOROKU_HATENA: squareLabel = "?"; break;
				case SUGOROKU_START: squareLabel = "S"; break;
				case SUGOROKU_JP_PLUS_1:
				case SUGOROKU_JP_PLUS_2:
				case SUGOROKU_JP_PLUS_3: squareLabel = "JP"; break;
			}
			if (squareLabel == null)
			{
				return;
			}
			// A square that just stopped blinks for a moment.
			if (stopFrame > 0 && (stopFrame / 3) % 2 == 1)
			{
				return;
			}
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			g.DrawString(squareLabel, x, y);
		}

		/// <summary>A JP square shows what taking the next square pays (50 up to 9999).</summary>
		public void DrawMasuJPInfo(Graphics g, int kind, int x, int y)
		{
			if (kind < SUGOROKU_JP_MASU_1 || kind > SUGOROKU_JP_MASU_6)
			{
				return;
			}
			int[] pay = { 50, 100, 200, 300, 500, 9999 };
			int taken = GetSugorokuJPAchieveAmount();
			if (taken < 0 || taken >= pay.Length)
			{
				return;
			}
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			g.DrawString("+" + pay[taken], x, y);
		}
#endregion

#region デバッグ
		/// <summary>A time mark between two parts of the drawing (debug timing).</summary>
		public void SetCheckTime()
		{
			if (gfaCheckCount_ >= gfaCheckTime_.Length)
			{
				return;
			}
			gfaCheckTime_[gfaCheckCount_] = java.lang.JSystem.CurrentTimeMillis();
			gfaCheckCount_++;
		}

		/// <summary>Milliseconds between the last frame's marks, then a new count starts.</summary>
		public void DrawCheckTime(Graphics g)
		{
			g.SetColor(255, 0, 0);
			for (int i = 1; i < gfaCheckCount_; i++)
			{
				g.DrawString((gfaCheckTime_[i] - gfaCheckTime_[i - 1]) + "ms", 4, 40 + (i - 1) * 12);
			}
			gfaCheckCount_ = 0;
		}
#endregion
	}
}
