/*
 * Keeps game-state counters in the save_ arrays and system-wide scores and logs in the sys_
 * arrays, and adds clock, weather, campaign and menu-drawing helpers on top of them. Time comes
 * from GetNowTime. SetTodayWeek seeds the static weekday and clock fields once server time is
 * known, RealTimeProcess then moves them forward by whole elapsed seconds, and the weekday checks
 * and WeeklyBonusNow read nowWeek_. DecideYearWeather fills twelve save slots that
 * GetThisMonthWeather later picks from. The DrawCommand family and GetEvenlyDivisionArea return
 * shared scratch arrays that the next call overwrites. BeginTempRender and EndTempRender work as a
 * pair around offscreen drawing.
 */
using System;
using System.Collections.Generic;
using java.lang;
using java.util;
using kairo.common.cfg;
using kairo.unity.ui;
using kairo.unity.util;
using cfg;
using form;

namespace main
{
	public partial class AppData
	{
		public int GetThisYearCustomerReward()
		{
			return this.save_.ints[95];
		}

		/// <summary>
		/// Adds with no clamp, so a negative add lowers the total; ClearThisYearUseDishCost is the
		/// only reset, called by ResetAllYearSale.
		/// </summary>
		public void AddThisYearUseDishCost(int add)
		{
			this.save_.ints[96] += add;
		}

		public void ClearThisYearUseDishCost()
		{
			this.save_.ints[96] = 0;
		}

		public int GetThisYearUseDishCost()
		{
			return this.save_.ints[96];
		}

		/// <summary>
		/// Coffee stock lives in save_.ints[68]; both Add overloads raise it without an upper
		/// limit.
		/// </summary>
		public void AddCoffeeStock(int add)
		{
			this.save_.ints[68] += add;
		}

		public void AddCoffeeStock()
		{
			this.save_.ints[68]++;
		}

		public void ClearCoffeeStock()
		{
			this.save_.ints[68] = 0;
		}

		/// <summary>
		/// Takes one unit only when the stock is positive; at zero or below it returns false and
		/// leaves the count untouched, so callers can test success before granting the item.
		/// </summary>
		public bool SubCoffeeStock()
		{
			if (this.GetCoffeeStockAmount() <= 0)
			{
				return false;
			}
			this.save_.ints[68]--;
			return true;
		}

		public int GetCoffeeStockAmount()
		{
			return this.save_.ints[68];
		}

		public void DrawCoffeeEffect()
		{
		}

		/// <summary>
		/// Unlike the neighbouring getters, this reads no save slot: it asks GameForm.GetKindItem
		/// for kind 2.
		/// </summary>
		public int GetStockToreiAmount()
		{
			return form.GameForm.GetKindItem(2);
		}

		/// <summary>
		/// The four score slots sit in sys_.lngs 0..3, beside the system data rather than in the
		/// per-game save_ arrays.
		/// </summary>
		public long GetHighScore()
		{
			return this.sys_.lngs[0];
		}

		public void SetHighScore(long score)
		{
			this.sys_.lngs[0] = score;
		}

		public long GetNetHighScore()
		{
			return this.sys_.lngs[1];
		}

		public void SetNetHighScore(long score)
		{
			this.sys_.lngs[1] = score;
		}

		public long GetMoneyHighScore()
		{
			return this.sys_.lngs[2];
		}

		public void SetMoneyHighScore(long score)
		{
			this.sys_.lngs[2] = score;
		}

		public long GettMoneyNetHighScore()
		{
			return this.sys_.lngs[3];
		}

		public void SettMoneyNetHighScore(long score)
		{
			this.sys_.lngs[3] = score;
		}

		/// <summary>
		/// The three exp counters use save_.ints 73, 74 and 75 and accumulate with no cap.
		/// </summary>
		public void AddExpVolume(int add)
		{
			this.save_.ints[73] += add;
		}

		public void AddExpTaste(int add)
		{
			this.save_.ints[74] += add;
		}

		public void AddExpFlavor(int add)
		{
			this.save_.ints[75] += add;
		}

		public int GetExpVolume()
		{
			return this.save_.ints[73];
		}

		public int GetExpTaste()
		{
			return this.save_.ints[74];
		}

		public int GetExpFlavor()
		{
			return this.save_.ints[75];
		}

		/// <summary>
		/// Appends to sys_.strs[6] and then keeps only its last 1024 characters, so the log never
		/// grows past that size.
		/// </summary>
		public void AddErrorLog(string log)
		{
			this.sys_.strs[6] += log;
			if (StringEx.Length(this.sys_.strs[6]) > 1024)
			{
				// Example: a 1100-character log gives SubstringJ(log, 76), which keeps characters
				// 76 to 1099, exactly 1024.
				this.sys_.strs[6] = StringEx.SubstringJ(this.sys_.strs[6], StringEx.Length(this.sys_.strs[6]) - 1024);
			}
			// The system save runs on every append, and any exception from it is swallowed so
			// logging can never throw into the caller.
			try
			{
				this.SaveSystem();
			}
			catch (Exception)
			{
			}
		}

		public void SetReserveProduction(int id)
		{
			this.save_.ints[78] = id;
		}

		public int GetReserveProduction()
		{
			return this.save_.ints[78];
		}

		public string GetShopName()
		{
			return this.save_.strs[0];
		}

		/// <summary>
		/// Clears the ten yearly totals and then refills GameForm.salesAll2_, which must hold at
		/// least 12 entries because the loop writes indices 0 to 11.
		/// </summary>
		public void ResetAllYearSale()
		{
			this.ClearThisYearSales();
			this.ClearThisYearMaterialCost();
			this.ClearThisYearRunningCost();
			this.ClearThisYearProductionContract();
			this.ClearThisYearShelfCost();
			this.ClearThisYearInvestCost();
			this.ClearThisYearShopCost();
			this.ClearThisYearConcourReward();
			this.ClearThisYearCustomerReward();
			this.ClearThisYearUseDishCost();
			for (int i = 0; i < 12; i++)
			{
				form.GameForm.salesAll2_[i] = int.MaxValue;
			}
		}

		/// <summary>
		/// The monthly counterpart clears the matching ten totals but leaves salesAll2_ untouched.
		/// </summary>
		public void ResetAllMonthSale()
		{
			this.ClearThisMonthSales();
			this.ClearThisMonthMaterialCost();
			this.ClearThisMonthRunningCost();
			this.ClearThisMonthProductionContract();
			this.ClearThisMonthShelfCost();
			this.ClearThisMonthInvestCost();
			this.ClearThisMonthShopCost();
			this.ClearThisMonthConcourReward();
			this.ClearThisMonthCustomerReward();
			this.ClearThisMonthUseDishCost();
		}

		public int GetAccessCounter()
		{
			return this.save_.ints[0x65];
		}

		/// <summary>
		/// Clamps only from above. Example: 99999990 + 20 = 100000010, which is stored as 99999999.
		/// A negative add can take the counter below zero.
		/// </summary>
		public void AddAccessCounter(int add)
		{
			this.save_.ints[0x65] += add;
			if (this.save_.ints[0x65] > 99999999)
			{
				this.save_.ints[0x65] = 99999999;
			}
		}

		public long GetLastBootTime()
		{
			return this.save_.lngs[0];
		}

		public void SetLastBootTime(long time)
		{
			// The null guard lets this run before any save is loaded; GetLastBootTime has no such
			// guard.
			if (this.save_ != null)
			{
				this.save_.lngs[0] = time;
			}
		}

		/// <summary>
		/// Returns seconds, or -1 when ClockTime.GetTime reports -1. Callers must check for -1
		/// before doing date arithmetic.
		/// </summary>
		public long GetNowTime()
		{
			if (kairo.common.cfg.Config.DEBUG && form.GameForm.timeChangeEnable_)
			{
				long time = ClockTime.GetTime();
				if (time == -1L)
				{
					return -1L;
				}
				// The debug offset is added in milliseconds before dividing. Example: time 12,345
				// with offset 1,000 gives 13,345 / 1000 = 13 seconds.
				return (time + form.GameForm.timeChangeValue_) / 1000L;
			}
			else
			{
				long time2 = ClockTime.GetTime();
				if (time2 == -1L)
				{
					return -1L;
				}
				return time2 / 1000L;
			}
		}

		/// <summary>
		/// Raw milliseconds: no debug offset, no division, and no special handling of -1.
		/// </summary>
		public long GetNowTime1000mt()
		{
			long time = ClockTime.GetTime();
			return time;
		}

		/// <summary>
		/// Server time counts as known for any value other than the -1 sentinel. SetTodayWeek and
		/// RealTimeProcess both gate on this.
		/// </summary>
		public bool CheckGetServerTimeIs()
		{
			bool result = false;
			if (this.serverUnixTime_ == -1L)
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Meant to be called repeatedly. realTime_ holds the wall-clock millisecond at which time
		/// was last accounted for, and only whole elapsed seconds are applied.
		/// </summary>
		public void RealTimeProcess()
		{
			try
			{
				// After a resume, realTime_ is reset to 0 and then re-seeded to now just below, so
				// the time spent suspended yields 0 elapsed seconds rather than a jump.
				if (form.GameForm.resumeNow_)
				{
					form.GameForm.resumeNow_ = false;
					this.realTime_ = 0L;
				}
				if (this.realTime_ == 0L)
				{
					this.realTime_ = JSystem.CurrentTimeMillis();
				}
				// The cast to int happens before the divide, so the whole-second count is the
				// truncated millisecond gap over 1000.
				int elapsedSeconds = (int)(JSystem.CurrentTimeMillis() - this.realTime_) / 1000;
				if (0 < elapsedSeconds)
				{
					// appliUnixTime_ always advances, but the hour, minute and second fields move
					// only after SetTodayWeek has been able to seed them from server time.
					this.appliUnixTime_ += (long)elapsedSeconds;
					if (this.CheckGetServerTimeIs())
					{
						AppData.appliTimeSecond_ += (long)elapsedSeconds;
						// Carries seconds into minutes and minutes into hours, wrapping the hour
						// at 24 back to 0. Example: second 58 plus 5 gives 63, which becomes
						// second 3 with the minute increased by one. Day and month fields are not
						// advanced here.
						while (AppData.appliTimeSecond_ >= 60L)
						{
							AppData.appliTimeSecond_ -= 60L;
							AppData.appliTimeMinute_++;
							if (AppData.appliTimeMinute_ >= 60L)
							{
								AppData.appliTimeMinute_ -= 60L;
								AppData.appliTimeHour_++;
								if (AppData.appliTimeHour_ >= 24L)
								{
									AppData.appliTimeHour_ = 0L;
								}
							}
						}
					}
					// Receives the same whole-second count; because realTime_ is reset to now, a
					// leftover fraction such as 0.7 s out of 2.7 s is not carried into the next
					// call.
					form.GameForm.CheckHealMakePointTime(elapsedSeconds);
					this.realTime_ = JSystem.CurrentTimeMillis();
				}
			}
			catch (Exception e)
			{
				// Any exception is logged and swallowed, so the frame loop keeps running.
				Log.Info(e);
			}
		}

		/// <summary>
		/// Rewrites the whole weather table on every call, so calling it again rerolls it. Slots
		/// 103, 104, 105 and 114 can take 0, 1 or 2; every other slot set here gets only 0 or 1.
		/// </summary>
		public void DecideYearWeather()
		{
			if (AppData.Random(10) <= 3)
			{
				if (AppData.Random(3) <= 1)
				{
					this.save_.ints[103] = 2;
				}
				else
				{
					this.save_.ints[103] = 1;
				}
			}
			else
			{
				this.save_.ints[103] = 0;
			}
			if (AppData.Random(10) <= 2)
			{
				if (AppData.Random(8) <= 1)
				{
					this.save_.ints[104] = 2;
				}
				else
				{
					this.save_.ints[104] = 1;
				}
			}
			else
			{
				this.save_.ints[104] = 0;
			}
			if (AppData.Random(10) <= 1)
			{
				if (AppData.Random(10) <= 1)
				{
					this.save_.ints[105] = 2;
				}
				else
				{
					this.save_.ints[105] = 1;
				}
			}
			else
			{
				this.save_.ints[105] = 0;
			}
			if (AppData.Random(10) == 0)
			{
				this.save_.ints[SAVEI_WEATHER_MONTH_4] = 1;
			}
			else
			{
				this.save_.ints[SAVEI_WEATHER_MONTH_4] = 0;
			}
			if (AppData.Random(20) == 0)
			{
				this.save_.ints[0x6B] = 1;
			}
			else
			{
				this.save_.ints[0x6B] = 0;
			}
			if (AppData.Random(5) <= 3)
			{
				this.save_.ints[108] = 1;
			}
			else
			{
				this.save_.ints[108] = 0;
			}
			if (AppData.Random(20) == 1)
			{
				this.save_.ints[109] = 1;
			}
			else
			{
				this.save_.ints[109] = 0;
			}
			if (AppData.Random(25) == 1)
			{
				this.save_.ints[110] = 1;
			}
			else
			{
				this.save_.ints[110] = 0;
			}
			if (AppData.Random(18) == 1)
			{
				this.save_.ints[SAVEI_WEATHER_MONTH_9] = 1;
			}
			else
			{
				this.save_.ints[SAVEI_WEATHER_MONTH_9] = 0;
			}
			if (AppData.Random(10) == 1)
			{
				this.save_.ints[112] = 1;
			}
			else
			{
				this.save_.ints[112] = 0;
			}
			// A 1 here needs the outer roll to pass and the inner roll to fail; both other paths
			// store 0.
			if (AppData.Random(10) <= 5)
			{
				if (AppData.Random(3) <= 1)
				{
					this.save_.ints[113] = 0;
				}
				else
				{
					this.save_.ints[113] = 1;
				}
			}
			else
			{
				this.save_.ints[113] = 0;
			}
			// A 2 needs both rolls to pass, a 1 needs the outer roll to pass and the inner roll to
			// fail, and a failed outer roll stores 0.
			if (AppData.Random(10) <= 8)
			{
				if (AppData.Random(10) <= 8)
				{
					this.save_.ints[114] = 2;
				}
				else
				{
					this.save_.ints[114] = 1;
				}
			}
			else
			{
				this.save_.ints[114] = 0;
			}
		}

		/// <summary>
		/// Maps save_.ints[2] values 0 to 11 onto slots 103 to 114; case k reads slot 102 + k.
		/// Example: ints[2] = 4 gives case 5, which reads slot 0x6B (107). Any other value yields
		/// 0.
		/// </summary>
		public int GetThisMonthWeather()
		{
			int result = 0;
			switch (this.save_.ints[2] + 1)
			{
			case 1:
				result = this.save_.ints[103];
				break;
			case 2:
				result = this.save_.ints[104];
				break;
			case 3:
				result = this.save_.ints[105];
				break;
			case 4:
				result = this.save_.ints[106];
				break;
			case 5:
				result = this.save_.ints[0x6B];
				break;
			case 6:
				result = this.save_.ints[108];
				break;
			case 7:
				result = this.save_.ints[109];
				break;
			case 8:
				result = this.save_.ints[110];
				break;
			case 9:
				result = this.save_.ints[111];
				break;
			case 10:
				result = this.save_.ints[112];
				break;
			case 11:
				result = this.save_.ints[113];
				break;
			case 12:
				result = this.save_.ints[114];
				break;
			}
			return result;
		}

		public bool CheckRivalEmployable()
		{
			if (this.save_.ints[115] == 1)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Works once. The first call makes clerks 18 and 19 available, sets the flag and returns
		/// true; later calls return false without touching GameForm.
		/// </summary>
		public bool SetRivalEmployable()
		{
			if (this.save_.ints[115] == 1)
			{
				return false;
			}
			form.GameForm.SetClerkAvailable(18);
			form.GameForm.SetClerkAvailable(19);
			this.save_.ints[115] = 1;
			return true;
		}

		/// <summary>
		/// The remaining wait is kept in seconds and drawn as minutes and seconds 15 pixels apart.
		/// Example: 125 is drawn as 2 and 5.
		/// </summary>
		public void DrawWaitMakingRest(Graphics g, int x, int y)
		{
			int rest = this.save_.ints[119];
			int minutes = rest / 60;
			int seconds = rest - minutes * 60;
			this.DrawNumImage(g, 0x78, (long)minutes, x, y, 4);
			this.DrawNumImage(g, 0x78, (long)seconds, x + 0xF, y, 4);
		}

		public void SetWaitMakingRest(int time)
		{
			this.save_.ints[119] = time;
		}

		public bool CheckMakingAvail()
		{
			if (this.save_.ints[119] <= 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Subtracts only while the wait is positive and floors it at zero. Example: 10 − 25 is
		/// stored as 0, which makes CheckMakingAvail true.
		/// </summary>
		public void SubWaitMakingRest(int sub)
		{
			if (this.save_.ints[119] > 0)
			{
				this.save_.ints[119] -= sub;
				if (this.save_.ints[119] < 0)
				{
					this.save_.ints[119] = 0;
				}
			}
		}

		/// <summary>
		/// nowWeek_ runs from 0 for Sunday to 6 for Saturday, as SetTodayWeek maps it.
		/// </summary>
		public int GetNowYoubi()
		{
			return AppData.nowWeek_;
		}

		/// <summary>
		/// h is in degrees, s is on a 0 to 255 scale, and v is returned unscaled. The sector is
		/// floor(h/60) mod 6, with fraction as the position inside it. Example: h=90, s=255, v=200
		/// gives sector 1, fraction 0.5, p=0 and q=100, so the result is {100, 200, 0}. A negative
		/// h gives a negative sector, matches no case, and returns {0, 0, 0}.
		/// </summary>
		public double[] HSV2RGB(double h, double s, double v)
		{
			float fraction = 0f;
			int sector = 0;
			int p = 0;
			int q = 0;
			int t = 0;
			double[] rgb = new double[3];
			sector = (int)JMath.Floor(h / 60.0) % 6;
			fraction = (float)(h / 60.0) - (float)JMath.Floor(h / 60.0);
			p = (int)this.Round(v * (1.0 - s / 255.0));
			q = (int)this.Round(v * (1.0 - s / 255.0 * (double)fraction));
			t = (int)this.Round(v * (1.0 - s / 255.0 * (double)(1f - fraction)));
			switch (sector)
			{
			case 0:
				rgb[0] = v;
				rgb[1] = (double)t;
				rgb[2] = (double)p;
				break;
			case 1:
				rgb[0] = (double)q;
				rgb[1] = v;
				rgb[2] = (double)p;
				break;
			case 2:
				rgb[0] = (double)p;
				rgb[1] = v;
				rgb[2] = (double)t;
				break;
			case 3:
				rgb[0] = (double)p;
				rgb[1] = (double)q;
				rgb[2] = v;
				break;
			case 4:
				rgb[0] = (double)t;
				rgb[1] = (double)p;
				rgb[2] = v;
				break;
			case 5:
				rgb[0] = v;
				rgb[1] = (double)p;
				rgb[2] = (double)q;
				break;
			}
			return rgb;
		}

		/// <summary>
		/// Rounds by truncating, then adding one when the dropped part is at least 0.5. Example:
		/// 2.5 becomes 3 and 2.4 becomes 2. Negative inputs truncate toward zero, so -2.7 becomes
		/// -2.
		/// </summary>
		public double Round(double no)
		{
			double result = 0.0;
			if (no - (double)((int)no) >= 0.5)
			{
				result = (double)((int)no + 1);
			}
			else
			{
				result = (double)((int)no);
			}
			return result;
		}

		/// <summary>
		/// When the screen is at least 240 + 2 × sideSoftWidth wide, g is returned as-is and
		/// bakTemporary_ stays null, so EndTempRender does nothing. Otherwise g is kept and an
		/// offscreen RGB565 surface is handed out instead. Example: side 20 needs width 280, so a
		/// 260-wide screen takes the offscreen path.
		/// </summary>
		public Graphics BeginTempRender(Graphics g)
		{
			this.bakTemporary_ = null;
			surface.GameView view = surface.GameView.GetInstance();
			int sideSoftWidth = view.GetSideSoftWidth();
			if (view.GetGameWidth() >= 240 + sideSoftWidth * 2)
			{
				return g;
			}
			this.bakTemporary_ = g;
			int width = 240 + sideSoftWidth * 2;
			int height = view.GetGameHeight();
			// The offscreen image only grows: each new dimension is the larger of the old and
			// required sizes, and the old image and graphics are disposed first.
			if (this.imgTemporary_ == null || this.imgTemporary_.GetWidth() < width || this.imgTemporary_.GetHeight() < height)
			{
				int oldWidth = 0;
				int oldHeight = 0;
				if (this.imgTemporary_ != null)
				{
					oldWidth = this.imgTemporary_.GetWidth();
					oldHeight = this.imgTemporary_.GetHeight();
					this.imgTemporary_.Dispose();
					this.graTemporary_.Dispose(false);
				}
				this.imgTemporary_ = Image.CreateImage((width <= oldWidth) ? oldWidth : width, (height <= oldHeight) ? oldHeight : height, Image.Format.RGB565, Image.Filter.ALL);
				this.graTemporary_ = this.imgTemporary_.GetGraphics();
			}
			UnityEngine.Texture2D texture = (UnityEngine.Texture2D)this.imgTemporary_.GetImage();
			// Copies the colour and origin of g so that drawing onto the offscreen surface lines
			// up with drawing onto g.
			this.graTemporary_.SetColor(g.GetColor());
			this.graTemporary_.SetOrigin((float)g.GetOriginX(), (float)g.GetOriginY());
			return this.graTemporary_;
		}

		/// <summary>
		/// Copies the bottom height rows of the offscreen image, a 240-pixel-wide source, onto the
		/// saved graphics, stretched across the screen width minus both sides. It then returns that
		/// saved graphics so the caller resumes drawing on the real target.
		/// </summary>
		public Graphics EndTempRender(Graphics g, int height)
		{
			if (this.bakTemporary_ == null)
			{
				return g;
			}
			surface.GameView view = surface.GameView.GetInstance();
			int sideSoftWidth = view.GetSideSoftWidth();
			int width = 240 + sideSoftWidth * 2;
			int offsetX = sideSoftWidth - this.bakTemporary_.GetOriginX();
			this.bakTemporary_.DrawScaledImage(this.imgTemporary_, (float)offsetX, (float)(view.GetGameHeight() - height), (float)(view.GetGameWidth() - sideSoftWidth * 2), (float)height, offsetX + g.GetOriginX(), view.GetGameHeight() - height + g.GetOriginY(), width - sideSoftWidth * 2, height);
			Graphics result = this.bakTemporary_;
			this.bakTemporary_ = null;
			return result;
		}

		/// <summary>
		/// cellWidth uses integer division, and max 0 throws DivideByZeroException. Example: left
		/// 0, right 100, padding 5, max 3 gives (100 − 10) / 3 = 30, so index 2 spans 70 to 100.
		/// The returned array is shared and overwritten by the next call.
		/// </summary>
		public int[] GetEvenlyDivisionArea(int left, int right, int padding, int index, int max)
		{
			int cellWidth = (right - left - padding * (max - 1)) / max;
			this.getEvenlyDivisionArea_tmp_[0] = left + index * (cellWidth + padding);
			this.getEvenlyDivisionArea_tmp_[1] = left + index * (cellWidth + padding) + cellWidth;
			return this.getEvenlyDivisionArea_tmp_;
		}

		/// <summary>
		/// Each sprite row gives the image index at [1], the source rectangle at [2..5] and the
		/// offset at [6..7]. Rows with a negative index are skipped, and a width or height of -1
		/// keeps the sprite's own size.
		/// </summary>
		public void DrawSebScale(Graphics g, int x, int y, Seb seb, int frame, int width, int height)
		{
			ResourceManager manager = seb.GetManager();
			List<int[]> sprites = seb.GetSprites(frame);
			foreach (int[] sprite in sprites)
			{
				if (sprite[1] < 0)
				{
					continue;
				}
				int drawWidth = width;
				int drawHeight = height;
				if (drawWidth == -1)
				{
					drawWidth = sprite[4];
				}
				if (drawHeight == -1)
				{
					drawHeight = sprite[5];
				}
				Image image = manager.img[sprite[1]];
				g.DrawScaledImage(image, (float)(x + sprite[6]), (float)(y + sprite[7]), (float)drawWidth, (float)drawHeight, sprite[2], sprite[3], sprite[4], sprite[5]);
			}
		}

		/// <summary>
		/// True only for a non-null array and an index from 0 to Length − 1, so an empty array
		/// always fails.
		/// </summary>
		public static bool CheckLength(object[] ary, int index)
		{
			return ary != null && ary.Length > 0 && 0 <= index && index < ary.Length;
		}

		public static bool CheckLength(int[] ary, int index)
		{
			return ary != null && ary.Length > 0 && 0 <= index && index < ary.Length;
		}

		public static bool CheckLength(short[] ary, int index)
		{
			return ary != null && ary.Length > 0 && 0 <= index && index < ary.Length;
		}

		public static bool CheckLength(byte[] ary, int index)
		{
			return ary != null && ary.Length > 0 && 0 <= index && index < ary.Length;
		}

		public static bool CheckLength(Vector v, int index)
		{
			return v != null && 0 <= index && index < v.Size();
		}

		public static bool CheckInstance()
		{
			return AppData.instance_ != null;
		}

		/// <summary>
		/// Returns 0 for range 0; otherwise the absolute value of the remainder, from 0 to |range|
		/// − 1. Example: range 6 with NextInt −13 gives −1, which becomes 1.
		/// </summary>
		public static int GetRandInt(int range)
		{
			if (range == 0)
			{
				return 0;
			}
			return JMath.Abs(AppData.random_.NextInt() % range);
		}

		public static bool CallIntroduction(int mode)
		{
			return AppData.CallTwitter(MyFormBase.LT("お友達にこのアプリを紹介"), string.Empty, mode);
		}

		public static bool CallTwitter(string title, string text, int mode)
		{
			// Builds the message from a localized line, MyConfig.URL_FRIEND_SERVER, a blank line,
			// and then the caller's text.
			text = MyFormBase.LT("無料「お住まい夢物語」 for Android」はココからDLできるよ") + "\n" + MyConfig.URL_FRIEND_SERVER + "\n\n" + text;
			IApplication currentApp = IApplication.GetCurrentApp();
			return true;
		}

		/// <summary>
		/// Saves with the flag set to true, and logs any failure instead of rethrowing it.
		/// </summary>
		public void SaveMoveSaleMedal()
		{
			try
			{
				this.SaveGame(true);
			}
			catch (Exception e)
			{
				Log.Info(e);
			}
		}

		public void AddTicket(int value)
		{
			this.AddPlatinumMedal(value);
		}

		/// <summary>
		/// Pushes the new form on top of whichever form is current.
		/// </summary>
		public bool Push(FormBase form)
		{
			FormManager manager = FormManager.GetInstance();
			return manager.Push(manager.GetCurrentForm(), form);
		}

		/// <summary>
		/// Both short overloads chain into the full version with COLOR_COMMAND_TEXT as the default
		/// colour and no TextFormat.
		/// </summary>
		public int[] DrawCommand(Graphics g, string str, int x, int y, int anchor, bool active, int margin, bool cursor, FormBase form, int frame)
		{
			return this.DrawCommand(g, str, x, y, anchor, active, margin, cursor, form, frame, AppData.COLOR_COMMAND_TEXT);
		}

		public int[] DrawCommand(Graphics g, string str, int x, int y, int anchor, bool active, int margin, bool cursor, FormBase form, int frame, int selectTextColor)
		{
			return this.DrawCommand(null, g, str, x, y, anchor, active, margin, cursor, form, frame, selectTextColor);
		}

		/// <summary>
		/// Outside Japanese, a TextFormat can remap x, y and anchor and can resize the shared Font
		/// in place; savedFontSize records the old size so the end of the method can put it back.
		/// </summary>
		public int[] DrawCommand(TextFormat lf, Graphics g, string str, int x, int y, int anchor, bool active, int margin, bool cursor, FormBase form, int frame, int selectTextColor)
		{
			int savedFontSize = -1;
			Font font = g.GetFont(null);
			if (!Language.Japanese() && lf != null)
			{
				if (lf.GetFont() != -1 && lf.GetFont() != font.GetSize())
				{
					savedFontSize = font.GetSize();
					font.SetSize(lf.GetFont(), true);
					g.SetFont(font);
				}
				x = (int)lf.GetX((float)x);
				y = (int)lf.GetY((float)y);
				anchor = lf.GetAnchor(anchor);
			}
			int textWidth = font.StringWidth(str);
			int height = font.GetHeight();
			int[] anchorPosition = Graphics.GetAnchorPosition(x, y, textWidth, height, anchor);
			int color = g.GetColor();
			// Highlights only when the command is active and its form is on top. Gray 128,128,128
			// text stays gray even when highlighted.
			if (active && this.IsTopForm(form))
			{
				g.SetColor(AppData.COLOR_SELECT_FILL);
				g.FillRect((float)(anchorPosition[0] - margin), (float)(anchorPosition[1] - 1), (float)(textWidth + margin * 2), (float)(height + 2));
				if (color != Graphics.GetColorOfRGB(128, 128, 128))
				{
					color = selectTextColor;
				}
			}
			g.SetColor(color);
			g.DrawString(str, (float)anchorPosition[0], (float)anchorPosition[1]);
			if (cursor && this.IsTopForm(form))
			{
				AppData.resCom_.DrawSeb(g, (float)(anchorPosition[0] + textWidth + margin + 7), (float)(anchorPosition[1] + 6), 6, frame % AppData.resCom_.seb[6].GetMaxFrame());
			}
			if (savedFontSize != -1)
			{
				font.SetSize(savedFontSize, true);
				g.SetFont(font);
			}
			// The returned hit box reaches 4 pixels beyond the fill on the left and right and 1
			// pixel beyond it on the top and bottom. Example: textWidth 50, margin 3, height 12
			// gives width 64 and height 16.
			this.drawCommand_tmp[0] = anchorPosition[0] - margin - 4;
			this.drawCommand_tmp[1] = anchorPosition[1] - 1 - 1;
			this.drawCommand_tmp[2] = textWidth + margin * 2 + 8;
			this.drawCommand_tmp[3] = height + 2 + 2;
			return this.drawCommand_tmp;
		}

		/// <summary>
		/// The fixed-width variant: text is laid out inside w by TextLayout, the fill ignores
		/// IsTopForm, and the returned box matches the fill exactly.
		/// </summary>
		public int[] DrawCommand(Graphics g, string str, int x, int y, int w, int anchor, bool active, bool cursor, FormBase form, int frame)
		{
			Font font = g.GetFont(null);
			int height = font.GetHeight();
			int anchorX = x;
			int anchorY = y;
			if ((anchor & 2) != 0)
			{
				anchorX += w / 2;
			}
			else if ((anchor & 4) != 0)
			{
				anchorX += w;
			}
			if ((anchor & 32) != 0)
			{
				anchorY += height / 2;
			}
			else if ((anchor & 64) != 0)
			{
				anchorY += height;
			}
			int color = g.GetColor();
			if (active)
			{
				g.SetColor(AppData.COLOR_COMMAND_BG);
				g.FillRect((float)x, (float)(y - 1), (float)w, (float)(height + 2));
				if (color != Graphics.GetColorOfRGB(128, 128, 128))
				{
					color = AppData.COLOR_COMMAND_TEXT;
				}
			}
			g.SetColor(color);
			TextLayout.Draw(g, str, (float)x, (float)y, (float)w, 12f, color, 0, anchor);
			if (cursor && this.IsTopForm(form))
			{
				AppData.resCom_.DrawSeb(g, (float)(x + w + 7), (float)(y + 6), 6, frame % AppData.resCom_.seb[6].GetMaxFrame());
			}
			this.drawCommand_tmp[0] = x;
			this.drawCommand_tmp[1] = y - 1;
			this.drawCommand_tmp[2] = w;
			this.drawCommand_tmp[3] = height + 2;
			return this.drawCommand_tmp;
		}

		public int[] DrawCommand2(Graphics g, string str, int x, int y, int anchor, bool active, int margin, bool cursor, FormBase form, int frame)
		{
			return this.DrawCommand2(g, str, x, y, anchor, active, margin, cursor, form, frame, AppData.COLOR_COMMAND_TEXT);
		}

		public int[] DrawCommand2(TextFormat lf, Graphics g, string str, int x, int y, int anchor, bool active, int margin, bool cursor, FormBase form, int frame)
		{
			return this.DrawCommand2(lf, g, str, x, y, anchor, active, margin, cursor, form, frame, AppData.COLOR_COMMAND_TEXT);
		}

		public int[] DrawCommand2(Graphics g, string str, int x, int y, int anchor, bool active, int margin, bool cursor, FormBase form, int frame, int selectTextColor)
		{
			return this.DrawCommand2(null, g, str, x, y, anchor, active, margin, cursor, form, frame, selectTextColor);
		}

		/// <summary>
		/// Works like DrawCommand except that the highlight fill is always RGB 107, 210, 115
		/// instead of COLOR_SELECT_FILL.
		/// </summary>
		public int[] DrawCommand2(TextFormat lf, Graphics g, string str, int x, int y, int anchor, bool active, int margin, bool cursor, FormBase form, int frame, int selectTextColor)
		{
			int savedFontSize = -1;
			Font font = g.GetFont(null);
			if (!Language.Japanese() && lf != null)
			{
				if (lf.GetFont() != -1 && lf.GetFont() != font.GetSize())
				{
					savedFontSize = font.GetSize();
					font.SetSize(lf.GetFont(), true);
					g.SetFont(font);
				}
				x = (int)lf.GetX((float)x);
				y = (int)lf.GetY((float)y);
				anchor = lf.GetAnchor(anchor);
			}
			int textWidth = font.StringWidth(str);
			int height = font.GetHeight();
			int[] anchorPosition = Graphics.GetAnchorPosition(x, y, textWidth, height, anchor);
			int color = g.GetColor();
			if (active && this.IsTopForm(form))
			{
				g.SetColor(107, 210, 115);
				g.FillRect((float)(anchorPosition[0] - margin), (float)(anchorPosition[1] - 1), (float)(textWidth + margin * 2), (float)(height + 2));
				if (color != Graphics.GetColorOfRGB(128, 128, 128))
				{
					color = selectTextColor;
				}
			}
			else
			{
				g.SetColor(107, 210, 115);
			}
			g.SetColor(color);
			g.DrawString(str, (float)anchorPosition[0], (float)anchorPosition[1]);
			if (cursor && this.IsTopForm(form))
			{
				AppData.resCom_.DrawSeb(g, (float)(anchorPosition[0] + textWidth + margin + 7), (float)(anchorPosition[1] + 6), 6, frame % AppData.resCom_.seb[6].GetMaxFrame());
			}
			if (savedFontSize != -1)
			{
				font.SetSize(savedFontSize, true);
				g.SetFont(font);
			}
			this.drawCommand_tmp[0] = anchorPosition[0] - margin - 4;
			this.drawCommand_tmp[1] = anchorPosition[1] - 1 - 1;
			this.drawCommand_tmp[2] = textWidth + margin * 2 + 8;
			this.drawCommand_tmp[3] = height + 2 + 2;
			return this.drawCommand_tmp;
		}

		public int[] DrawCommand2(Graphics g, string str, int x, int y, int w, int anchor, bool active, bool cursor, FormBase form, int frame)
		{
			Font font = g.GetFont(null);
			int height = font.GetHeight();
			int anchorX = x;
			int anchorY = y;
			if ((anchor & 2) != 0)
			{
				anchorX += w / 2;
			}
			else if ((anchor & 4) != 0)
			{
				anchorX += w;
			}
			if ((anchor & 32) != 0)
			{
				anchorY += height / 2;
			}
			else if ((anchor & 64) != 0)
			{
				anchorY += height;
			}
			int color = g.GetColor();
			if (active)
			{
				g.SetColor(AppData.COLOR_COMMAND_BG);
				g.FillRect((float)x, (float)(y - 1), (float)w, (float)(height + 2));
				if (color != Graphics.GetColorOfRGB(128, 128, 128))
				{
					color = AppData.COLOR_COMMAND_TEXT;
				}
			}
			g.SetColor(color);
			TextLayout.Draw(g, str, (float)x, (float)y, (float)w, 12f, color, 0, anchor);
			if (cursor && this.IsTopForm(form))
			{
				AppData.resCom_.DrawSeb(g, (float)(x + w + 7), (float)(y + 6), 6, frame % AppData.resCom_.seb[6].GetMaxFrame());
			}
			this.drawCommand_tmp[0] = x;
			this.drawCommand_tmp[1] = y - 1;
			this.drawCommand_tmp[2] = w;
			this.drawCommand_tmp[3] = height + 2;
			return this.drawCommand_tmp;
		}

		public static bool TodayIsSunday()
		{
			return AppData.nowWeek_ == 0;
		}

		public static bool TodayIsMonday()
		{
			return AppData.nowWeek_ == 1;
		}

		public static bool TodayIsTuesday()
		{
			return AppData.nowWeek_ == 2;
		}

		public static bool TodayIsWednesday()
		{
			return AppData.nowWeek_ == 3;
		}

		public static bool TodayIsThursday()
		{
			return AppData.nowWeek_ == 4;
		}

		public static bool TodayIsFriday()
		{
			return AppData.nowWeek_ == 5;
		}

		public static bool TodayIsSaturday()
		{
			return AppData.nowWeek_ == 6;
		}

		public bool CheckGatyaCampaignNow()
		{
			return AppData.gatyaCampaignNow_;
		}

		/// <summary>
		/// Does nothing until server time is known. The calendar is set from GetNowTime in the
		/// default time zone, and DAY_OF_WEEK 1 to 7 (Sunday first) is mapped to nowWeek_ 0 to 6.
		/// </summary>
		public void SetTodayWeek()
		{
			if (!this.CheckGetServerTimeIs())
			{
				return;
			}
			JCalendar calendar = JCalendar.GetInstance(JTimeZone.GetDefault());
			calendar.SetTime(new JDate());
			calendar.SetTimeInMillis(this.GetNowTime() * 1000L);
			int dayOfWeek = calendar.Get(7);
			switch (dayOfWeek)
			{
			case 1:
				AppData.nowWeek_ = 0;
				break;
			case 2:
				AppData.nowWeek_ = 1;
				break;
			case 3:
				AppData.nowWeek_ = 2;
				break;
			case 4:
				AppData.nowWeek_ = 3;
				break;
			case 5:
				AppData.nowWeek_ = 4;
				break;
			case 6:
				AppData.nowWeek_ = 5;
				break;
			case 7:
				AppData.nowWeek_ = 6;
				break;
			}
			if (this.serverUnixTime_ != -1L)
			{
				// Stores the year, the one-based month and the day. CheckGatyaCampaign later reads
				// this month back, so the write has to happen before the campaign check.
				this.save_.ints[0xAC] = calendar.Get(1);
				this.save_.ints[0xAD] = calendar.Get(2) + 1;
				this.save_.ints[0xAE] = calendar.Get(5);
			}
			AppData.appliTimeHour_ = (long)calendar.Get(11);
			AppData.appliTimeMinute_ = (long)calendar.Get(12);
			AppData.appliTimeSecond_ = (long)calendar.Get(13);
			AppData.appliTimeMonth_ = (long)(calendar.Get(2) + 1);
			AppData.appliTimeDay_ = (long)calendar.Get(5);
			// Moves ahead one day to read tomorrow's month and day. Example: the 31st gives the
			// next month's 1st. The year passed to CheckGatyaCampaign is also read after this
			// step.
			calendar.Add(5, 1);
			AppData.appliTimeNextMonth_ = (long)(calendar.Get(2) + 1);
			AppData.appliTimeNextDay_ = (long)calendar.Get(5);
			AppData.gatyaCampaignNow_ = this.CheckGatyaCampaign(calendar.Get(1), (int)AppData.appliTimeMonth_, (int)AppData.appliTimeDay_);
			// On a campaign day the lottery's menu entry shows its new mark.
			this.SetNewGatya(AppData.gatyaCampaignNow_);
		}

		/// <summary>
		/// Campaign days are the 13th to the 20th and the 28th through the 5th of the following
		/// month. The end date sent to SubForm uses the saved month from slot 0xAD, not m.
		/// </summary>
		public bool CheckGatyaCampaign(int y, int m, int d)
		{
			bool result = false;
			bool monthEnd = false;
			if (d == 13 || d == 14 || d == 15 || d == 16 || d == 17 || d == 18 || d == 19 || d == 20)
			{
				result = true;
			}
			if (d == 28 || d == 29 || d == 30 || d == 31 || d == 1 || d == 2 || d == 3 || d == 4 || d == 5)
			{
				result = true;
				monthEnd = true;
			}
			int value169 = this.save_.ints[0xA9];
			int value170 = this.save_.ints[0xAA];
			int value171 = this.save_.ints[171];
			int savedYear = this.save_.ints[0xAC];
			int savedMonth = this.save_.ints[0xAD];
			int savedDay = this.save_.ints[0xAE];
			if (monthEnd)
			{
				int endMonth = 0;
				if (d == 28 || d == 29 || d == 30 || d == 31)
				{
					// Late-month days end on the 5th of the following month, and month 12 wraps to
					// 1. Example: d = 30 with saved month 12 gives an end date of month 1, day 5.
					endMonth = savedMonth % 12 + 1;
				}
				else
				{
					endMonth = savedMonth;
				}
				SubForm.SetCampEndMonth(endMonth);
				SubForm.SetCampEndDay(5);
			}
			else
			{
				// Non-campaign days also take this branch, so they report the saved month and day
				// 20 as the end date.
				SubForm.SetCampEndMonth(savedMonth);
				SubForm.SetCampEndDay(20);
			}
			SubForm.CheckCompareWithNowCampaignID_2();
			SubForm.CheckCompareWithNowCampaignID(result);
			return result;
		}

		/// <summary>
		/// With the debug all-weekly flag set, every kind counts as active. Otherwise kinds 0 to 6
		/// map to Tuesday, Monday, Wednesday, Thursday, Saturday, Friday and Sunday, and any other
		/// kind is false.
		/// </summary>
		public static bool WeeklyBonusNow(int bonusKind)
		{
			if (form.GameForm.allWeekly_ && kairo.common.cfg.Config.DEBUG)
			{
				return true;
			}
			bool result = false;
			switch (bonusKind)
			{
			case 0:
				if (AppData.TodayIsTuesday())
				{
					result = true;
				}
				break;
			case 1:
				if (AppData.TodayIsMonday())
				{
					result = true;
				}
				break;
			case 2:
				if (AppData.TodayIsWednesday())
				{
					result = true;
				}
				break;
			case 3:
				if (AppData.TodayIsThursday())
				{
					result = true;
				}
				break;
			case 4:
				if (AppData.TodayIsSaturday())
				{
					result = true;
				}
				break;
			case 5:
				if (AppData.TodayIsFriday())
				{
					result = true;
				}
				break;
			case 6:
				if (AppData.TodayIsSunday())
				{
					result = true;
				}
				break;
			}
			return result;
		}

		/// <summary>
		/// Equals 9 × id + 8 for ids 0 to 7. Example: id 3 gives 35. Any other id gives 0.
		/// </summary>
		public int GetYaneImgId(int id)
		{
			int result = 0;
			switch (id)
			{
			case 0:
				result = 8;
				break;
			case 1:
				result = 17;
				break;
			case 2:
				result = 26;
				break;
			case 3:
				result = 35;
				break;
			case 4:
				result = 44;
				break;
			case 5:
				result = 53;
				break;
			case 6:
				result = 62;
				break;
			case 7:
				result = 71;
				break;
			}
			return result;
		}

		/// <summary>
		/// Returns a fixed label for ids 0 to 7, the same range GetYaneImgId covers; any other id
		/// yields an empty string.
		/// </summary>
		public static string GetInteriorNameYane(int id)
		{
			string result = string.Empty;
			switch (id)
			{
			case 0:
				result = "普通な屋根";
				break;
			case 1:
				result = "モダンな屋根";
				break;
			case 2:
				result = "ポップな屋根";
				break;
			case 3:
				result = "キュートな屋根";
				break;
			case 4:
				result = "シックな屋根";
				break;
			case 5:
				result = "チョコな屋根";
				break;
			case 6:
				result = "グルメな屋根";
				break;
			case 7:
				result = "カントリーな屋根";
				break;
			}
			return result;
		}
	}
}
