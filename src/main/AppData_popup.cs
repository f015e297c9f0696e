/*
 * Draws the shop's heads-up elements: a scroll bar, money, a month-based icon, medal counters and
 * debug readouts. It also runs a queue of timed popups and keeps the monthly and yearly money
 * ledgers held in save_.ints. Popups enter popupBuffer_ through the Add methods, UpdatePopupBuffer
 * advances and removes them each tick, and DrawPopupBuffer draws the first two. The two medal
 * counters share medal_frame_off_x, which their Update methods slide between 0 and 70 as their
 * save-slot timers count down. Each AddThisMonth method also feeds the matching yearly slot.
 */
using System;
using kairo.common.cfg;
using kairo.unity.ui;
using kairo.unity.util;
using cfg;
using data;
using form;
using game;

namespace main
{
	public partial class AppData
	{
		/// <summary>
		/// Draws a vertical scroll bar whose thumb is scaled from value, maximum and largeChange
		/// over the track height h.
		/// </summary>
		public void DrawVerticalScroll(Graphics g, int x, int y, int w, int h, int value, int maximum, int largeChange)
		{
			// Raising maximum to largeChange-1 keeps the thumb no longer than the track. For
			// example, largeChange 10 and maximum 3 become maximum 9, so thumbLength = 10*h/10 =
			// h.
			if (maximum < largeChange - 1)
			{
				maximum = largeChange - 1;
			}
			// Layered fills: an outer border one pixel larger on every side, then the track body,
			// then an inset strip one pixel in from each side.
			g.SetColor(Graphics.GetColorOfRGB(RESCOM_SEB_OPEN_CLERK, RESCOM_SEB_NUMBER_SATISFY_ORANGE, RESCOM_SEB_NUM_CLERK));
			g.FillRect((float)(x - 1), (float)(y - 1), (float)(w + 2), (float)(h + 2));
			g.SetColor(Graphics.GetColorOfRGB(88, 23, 5));
			g.FillRect((float)x, (float)y, (float)w, (float)h);
			g.SetColor(Graphics.GetColorOfRGB(115, 56, 23));
			g.FillRect((float)(x + 1), (float)y, (float)(w - 2), (float)h);
			int thumbTop = y + value * h / (maximum + 1);
			int thumbLength = largeChange * h / (maximum + 1);
			// Clips the thumb so it never runs past the bottom of the track.
			if (thumbTop + thumbLength > y + h)
			{
				thumbLength = y + h - thumbTop;
			}
			// A very short thumb is widened to 18 pixels and repositioned across the remaining
			// travel. With h 100, maximum 99, largeChange 10 and value 45, the thumb is 10 long
			// and grows to 18, and its top becomes y + 82*45/99 = y + 37. The maximum >= 1 check
			// keeps the division off zero.
			if (thumbLength < 18 && maximum >= 1)
			{
				thumbLength = 18;
				thumbTop = y + (h - thumbLength) * value / maximum;
			}
			// Four overlapping fills give the thumb its edge and face shading; the later fills are
			// inset by one pixel at the top and right.
			g.SetColor(Graphics.GetColorOfRGB(0, 120, RESCOM_SEB_PLAN_SELECT_WINDOW));
			g.FillRect((float)x, (float)thumbTop, (float)w, (float)thumbLength);
			g.SetColor(Graphics.GetColorOfRGB(0, 139, RESCOM_SEB_TYOUTYO_YELLOW));
			g.FillRect((float)x, (float)thumbTop, (float)w, (float)(thumbLength - 1));
			g.SetColor(Graphics.GetColorOfRGB(42, RESCOM_SEB_USE_RECIPE, RESCOM_SEB_MOVE_MEDAL_FRAME));
			g.FillRect((float)x, (float)(thumbTop + 1), (float)(w - 1), (float)(thumbLength - 3));
			g.SetColor(Graphics.GetColorOfRGB(87, RESCOM_SEB_TRESURE_BOTTOM_CLOSE, RESCOM_SEB_MOVE_MEDAL_FRAME));
			g.FillRect((float)x, (float)(thumbTop + 1), (float)(w - 1), (float)(thumbLength - 3));
		}
		public void DrawMoney(Graphics g)
		{
			// A negative balance is drawn in the red text colour, anything else in black.
			if (this.secureMoney_.Get() < 0L)
			{
				g.SetColor(AppData.COLOR_TEXT_RED);
			}
			else
			{
				g.SetColor(0, 0, 0);
			}
			string moneyText = CommaSeparate(this.secureMoney_.Get());
			g.DrawString(moneyText + this.GetCurrncy(), 234f, 7f, 4);
		}
		public void DrawSeason(Graphics g)
		{
			// save_.ints[2] holds a zero-based month, so month+1 runs 1..12. A value outside that
			// range leaves seasonFrame at -1, and that is passed to DrawSeb unchanged.
			int month = (int)this.save_.ints[2];
			int seasonFrame = -1;
			// Months group in three-month runs: 12, 1 and 2 give frame 3, 3-5 give 0, 6-8 give 1,
			// and 9-11 give 2.
			switch (month + 1)
			{
			case 1:
				seasonFrame = 3;
				break;
			case 2:
				seasonFrame = 3;
				break;
			case 3:
				seasonFrame = 0;
				break;
			case 4:
				seasonFrame = 0;
				break;
			case 5:
				seasonFrame = 0;
				break;
			case 6:
				seasonFrame = 1;
				break;
			case 7:
				seasonFrame = 1;
				break;
			case 8:
				seasonFrame = 1;
				break;
			case 9:
				seasonFrame = 2;
				break;
			case 10:
				seasonFrame = 2;
				break;
			case 11:
				seasonFrame = 2;
				break;
			case 12:
				seasonFrame = 3;
				break;
			}
			resCom_.DrawSeb(g, 3f, 3f, 38, seasonFrame);
		}
		public void DebugDraw(Graphics g)
		{
			// Nothing is drawn unless Config.DEBUG is on.
			if (!Config.DEBUG)
			{
				return;
			}
			// Short canvases get the readouts at fixed screen positions with no background, then
			// return early.
			if (Canvas.GetInstance().GetHeight() < RESCOM_SEB_REFORM_BACK_LOOP)
			{
				if (Config.SHOW_FPS && GameForm.drawDebugInfo_)
				{
					int fps = FormManager.GetInstance().GetFps();
					this.DrawNumImage(g, 56, (long)fps, RESCOM_SEB_TASSEIRITU, RESCOM_SEB_SAMPLING_DAMAGE, 4);
				}
				if (Config.SHOW_MEM)
				{
					int freeMemoryKb = (int)(java.lang.JRuntime.GetRuntime().FreeMemory() / 1024L);
					this.DrawNumImage(g, 56, (long)freeMemoryKb, RESCOM_SEB_TASSEIRITU, RESCOM_SEB_MOVE_SALE_NUMBER, 4);
				}
				if (MyConfig.SHOW_IMG_INFO)
				{
					this.DrawNumImage(g, 56, (long)MyConfig.drawTime_, RESCOM_SEB_TASSEIRITU, RESCOM_SEB_OPEN_CLERK, 4);
					this.DrawNumImage(g, 56, (long)MyConfig.updateTime_, RESCOM_SEB_TASSEIRITU, RESCOM_SEB_NUM_LIGHT, 4);
				}
				return;
			}
			// Otherwise the readouts share a 20-pixel strip at y 240, clipped and filled first.
			// PopClip at the end undoes the clip.
			g.SetClip(0f, 240f, 240f, 20f);
			g.SetColor(Graphics.GetColorOfRGB(RESCOM_SEB_MOVE_MEDAL_FRAME, RESCOM_SEB_MOVE_MEDAL_FRAME, RESCOM_SEB_MOVE_MEDAL_FRAME));
			g.FillRect(0f, 240f, 240f, 20f);
			g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
			if (Config.SHOW_FPS && GameForm.drawDebugInfo_)
			{
				int fps2 = FormManager.GetInstance().GetFps();
				this.DrawNumImage(g, 56, (long)fps2, 10, RESCOM_SEB_TYOUTYO_WHITE, 4);
			}
			if (Config.SHOW_MEM)
			{
				int freeMemoryKb = (int)(java.lang.JRuntime.GetRuntime().FreeMemory() / 1024L);
				this.DrawNumImage(g, 56, (long)freeMemoryKb, 45, RESCOM_SEB_TYOUTYO_WHITE, 4);
			}
			if (MyConfig.SHOW_IMG_INFO)
			{
				this.DrawNumImage(g, 56, (long)MyConfig.drawTime_, 70, RESCOM_SEB_TYOUTYO_WHITE, 4);
				this.DrawNumImage(g, 56, (long)MyConfig.updateTime_, 95, RESCOM_SEB_TYOUTYO_WHITE, 4);
			}
			if (MyConfig.SHOW_IMG_INFO)
			{
				this.DrawNumImage(g, 56, (long)Config.drawImageCount_, 120, RESCOM_SEB_TYOUTYO_WHITE, 4);
				// Drawn image area is shown in parts per thousand of 57600; for example, an area
				// of 28800 shows as 500.
				long imageAreaPerMille = Config.drawImageArea_ * 1000L / 57600L;
				this.DrawNumImage(g, 56, imageAreaPerMille, 150, RESCOM_SEB_TYOUTYO_WHITE, 4);
				this.DrawNumImage(g, 56, Config.createImageArea_ * 1000L / 57600L, RESCOM_SEB_SAMPLING_DAMAGE, RESCOM_SEB_TYOUTYO_WHITE, 4);
			}
			g.PopClip();
		}
		/// <summary>
		/// Draws one labelled value and advances pos as a layout cursor, so consecutive calls with
		/// the same array line up.
		/// </summary>
		public void DrawInfo(Graphics g, long value, int[] pos, int w, int color, bool percent, string text)
		{
			// Tall canvases get a framed box and a horizontal layout; short ones stack rows 12
			// pixels apart.
			bool isTallScreen = Canvas.GetInstance().GetHeight() > RESCOM_SEB_TASSEIRITU;
			if (isTallScreen)
			{
				g.SetColor(color);
				g.DrawRect((float)(pos[0] - 1), (float)(pos[1] + 3), (float)(w + 2 - 1), 13f);
			}
			// In mode_ 2 the text label is drawn centred instead of the numeric image.
			if (this.mode_ == 2)
			{
				g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
				g.DrawString(text, (float)(pos[0] + w / 2), (float)(pos[1] + 10), 34);
			}
			else
			{
				this.DrawNumImage(g, 56, value, pos[0] + 18, pos[1] + 6 + 20, w);
			}
			if (isTallScreen)
			{
				// For example, pos {10, 20} with w 40 becomes {55, 20} on a tall canvas and {10,
				// 32} otherwise.
				pos[0] += w + 5;
			}
			else
			{
				pos[1] += 12;
			}
		}
		/// <summary>
		/// Queues a plain popup (type 0). It is skipped when a queued popup already has the same
		/// text, so repeated calls while it is showing add nothing.
		/// </summary>
		public void AddPopup(string text, int frameEnd)
		{
			if (this.ExistPopup(text))
			{
				return;
			}
			AppData.Popup popup = new AppData.Popup();
			popup.type_ = 0;
			popup.text_ = text;
			popup.frame_ = 0;
			popup.frameEnd_ = frameEnd;
			this.popupBuffer_.AddElement(popup);
		}
		/// <summary>
		/// Queues a type 11 popup showing a character and a money amount, deduplicated by text like
		/// the plain popup. popup.lvupChara must already exist on a new Popup, because CopyHuman
		/// fills it from charaTemp. Direction and exist are then set on that popup character only.
		/// </summary>
		public void AddPopupCharaLevelUp(string text, int lvupMoney, Human charaTemp, int frameEnd)
		{
			if (this.ExistPopup(text))
			{
				return;
			}
			AppData.Popup popup = new AppData.Popup();
			popup.type_ = 11;
			popup.text_ = text;
			popup.frame_ = 0;
			popup.frameEnd_ = frameEnd;
			popup.charaName_ = charaTemp.name_;
			popup.lvupMoney_ = lvupMoney;
			charaTemp.CopyHuman(popup.lvupChara);
			popup.lvupChara.direction_ = 2;
			popup.lvupChara.exist_ = true;
			this.popupBuffer_.AddElement(popup);
		}
		/// <summary>
		/// Type 10 popup carrying the material; unlike the text-keyed adds it is queued even when
		/// identical text is already waiting.
		/// </summary>
		public void AddPopupSales(string text, int frameEnd, Material material)
		{
			AppData.Popup popup = new AppData.Popup();
			popup.type_ = 10;
			popup.text_ = text;
			popup.frame_ = 0;
			popup.frameEnd_ = frameEnd;
			popup.material_ = material;
			this.popupBuffer_.AddElement(popup);
		}
		/// <summary>
		/// Type 9 popup; its icon id is looked up from the material id here, at queue time, and
		/// DrawPopup reuses it.
		/// </summary>
		public void AddPopupMaterialLv(string text, int frameEnd, Material material)
		{
			AppData.Popup popup = new AppData.Popup();
			popup.type_ = 9;
			popup.text_ = text;
			popup.frame_ = 0;
			popup.frameEnd_ = frameEnd;
			popup.material_ = material;
			popup.drawIconId_ = Shelf.GetShelfMaterialDrawID(material.id_);
			this.popupBuffer_.AddElement(popup);
		}
		/// <summary>
		/// Re-queues an existing popup with its animation restarted from frame 0 and no vertical
		/// offset; no duplicate check is made.
		/// </summary>
		public void AddPopup(AppData.Popup item)
		{
			item.y_ = 0;
			item.frame_ = 0;
			this.popupBuffer_.AddElement(item);
		}
		public void DrawPopupBuffer(Graphics g, int x, int y)
		{
			// At most the first two queued popups are drawn. UpdatePopupBuffer only lets a second
			// one move while the first is in its last frames, so two is enough for the overlap.
			int drawCount = (this.popupBuffer_.Size() >= 2) ? 2 : this.popupBuffer_.Size();
			for (int i = 0; i < drawCount; i++)
			{
				AppData.Popup popup = (AppData.Popup)this.popupBuffer_.ElementAt(i);
				this.DrawPopup(g, x, y + popup.y_, popup);
			}
		}
		/// <summary>
		/// Advances popups from the front of the queue, removes expired ones and computes each
		/// one's vertical slide offset into y_.
		/// </summary>
		public void UpdatePopupBuffer()
		{
			int index = 0;
			int removed = 0;
			int initialSize = this.popupBuffer_.Size();
			// removed < initialSize bounds the loop by the entry count at the start; index <
			// Size() guards against running off the list after removals.
			while (removed < initialSize && index < this.popupBuffer_.Size())
			{
				AppData.Popup popup = (AppData.Popup)this.popupBuffer_.ElementAt(index);
				// A frame_ of int.MaxValue marks a popup that is neither advanced nor expired and
				// always gets offset 0.
				if (popup.frame_ != int.MaxValue)
				{
					if (popup.frame_ == 0)
					{
						// Sound 22 plays once, on the tick a popup leaves frame 0.
						this.PlaySe(22);
					}
					popup.frame_++;
					if (popup.frame_ >= popup.frameEnd_)
					{
						// On removal index is not advanced, so the entry that shifts into this
						// slot is processed in the same tick.
						this.popupBuffer_.RemoveElementAt(index);
						removed++;
						continue;
					}
				}
				int offsetY = 0;
				if (popup.frame_ != int.MaxValue)
				{
					// The offset climbs 4 pixels per frame (6 for type 4) for the first frames,
					// holds at -22 (-35), and mirrors back down near the end. With frameEnd 60,
					// frame 3 gives -12, frame 30 gives -22 and frame 57 gives -12.
					if (popup.type_ != 4)
					{
						if (popup.frame_ < 6)
						{
							offsetY = popup.frame_ * 2 * -2;
						}
						else if (popup.frame_ > popup.frameEnd_ - 6)
						{
							offsetY = (popup.frameEnd_ - popup.frame_) * 2 * -2;
						}
						else
						{
							offsetY = -22;
						}
						if (offsetY < -22)
						{
							offsetY = -22;
						}
					}
					else
					{
						if (popup.frame_ < 6)
						{
							offsetY = popup.frame_ * 2 * -3;
						}
						else if (popup.frame_ > popup.frameEnd_ - 6)
						{
							offsetY = (popup.frameEnd_ - popup.frame_) * 2 * -3;
						}
						else
						{
							offsetY = -35;
						}
						if (offsetY < -35)
						{
							offsetY = -35;
						}
					}
				}
				popup.y_ = offsetY;
				index++;
				// The scan stops at a popup with more than 12 frames left, so a later popup only
				// starts its timer during the last 12 frames of the one ahead of it.
				if (popup.frame_ <= popup.frameEnd_ - 12)
				{
					break;
				}
			}
		}
		public void DrawPopup(Graphics g, int x, int y, AppData.Popup popup)
		{
			try
			{
				// Text and icons sit 6 pixels inside the popup frame.
				int innerX = x + 6;
				int innerY = y + 6;
				Font font = g.GetFont(null);
				int size = font.GetSize();
				// Non-Japanese languages draw popups at font size 10. The original size is saved
				// here and restored after drawing.
				if (!Language.Japanese())
				{
					font.SetSize(10, true);
					g.SetFont(font);
				}
				// With no text, nothing but the font restore happens.
				if (popup.text_ != null)
				{
					g.SetColor(AppData.COLOR_TEXT_BLACK);
					if (popup.type_ == 6)
					{
						resCom_.DrawSeb(g, (float)x, (float)y, 60, 1);
						g.DrawString("臨時収入", (float)(x + 6), (float)innerY, 1);
						g.DrawString2(popup.text_, (float)(x + 207), (float)innerY, 4);
					}
					else if (popup.type_ == 7)
					{
						resCom_.DrawSeb(g, (float)x, (float)y, 60, 1);
						g.DrawString("満足ﾒﾀﾞﾙ", (float)(x + 26), (float)innerY, 1);
						g.DrawString2(popup.text_, (float)(x + 88), (float)innerY, 1);
					}
					else if (popup.type_ == 4)
					{
						resCom_.DrawSeb(g, (float)x, (float)y, 60, 1);
						g.DrawString2(popup.text_, (float)(innerX + 33), (float)(innerY + 12), 1);
					}
					else if (popup.type_ == 9)
					{
						resCom_.DrawSeb(g, (float)x, (float)y, 60, 1);
						// Types 9 and 10 use the same genre-based icons for genres 1, 2 and 4. For
						// other genres, type 9 uses drawIconId_ from queue time and type 10 uses
						// the material's okashiKind_.
						if (popup.material_.genre_ == 1)
						{
							resBox_.DrawSeb(g, (float)(innerX + 2), (float)(innerY + 2), 1, 1);
						}
						else if (popup.material_.genre_ == 2)
						{
							resBox_.DrawSeb(g, (float)(innerX + 2), (float)(innerY + 2), 1, 2);
						}
						else if (popup.material_.genre_ == 4)
						{
							resBox_.DrawSeb(g, (float)(innerX + 2), (float)(innerY + 2), 1, 0);
						}
						else
						{
							resBox_.DrawSeb(g, (float)(innerX + 2), (float)(innerY + 2), 0, popup.drawIconId_);
						}
						g.DrawString2(popup.text_, (float)(innerX + 16), (float)innerY, 1);
					}
					else if (popup.type_ == 10)
					{
						resCom_.DrawSeb(g, (float)x, (float)y, 60, 1);
						if (popup.material_.genre_ == 1)
						{
							resBox_.DrawSeb(g, (float)(innerX + 2), (float)(innerY + 2), 1, 1);
						}
						else if (popup.material_.genre_ == 2)
						{
							resBox_.DrawSeb(g, (float)(innerX + 2), (float)(innerY + 2), 1, 2);
						}
						else if (popup.material_.genre_ == 4)
						{
							resBox_.DrawSeb(g, (float)(innerX + 2), (float)(innerY + 2), 1, 0);
						}
						else
						{
							int okashiKind = popup.material_.okashiKind_;
							resBox_.DrawSeb(g, (float)(innerX + 2), (float)(innerY + 2), 0, okashiKind);
						}
						g.DrawString2(popup.text_, (float)(innerX + 16), (float)innerY, 1);
					}
					else if (popup.type_ == 11)
					{
						resCom_.DrawSeb(g, (float)x, (float)y, 60, 0);
						// The clip band is 22 pixels tall and ends 53 pixels above the game
						// height. It is raised 18 more while the treasure event is showing.
						int clipBottom = surface.GameView.GetInstance().GetGameHeight() - 53;
						int treasureOffset = 0;
						int clipHeight = 22;
						if (GameForm.showTresureEventNow_)
						{
							treasureOffset = 18;
						}
						g.ClipRect(0f, (float)(clipBottom - treasureOffset - clipHeight), (float)GameForm.VIEW_W, (float)clipHeight, true);
						popup.lvupChara.Draw(g, innerX + RESCOM_SEB_OPEN_CLERK + 3, innerY + 20 + 3, 0);
						clipBottom = surface.GameView.GetInstance().GetGameHeight() - 53;
						treasureOffset = 0;
						clipHeight = 22;
						if (GameForm.showTresureEventNow_)
						{
							treasureOffset = 18;
						}
						g.ClipRect(0f, (float)(clipBottom - treasureOffset - clipHeight), (float)GameForm.VIEW_W, (float)clipHeight, true);
						g.SetColor(AppData.COLOR_TEXT_BLACK);
						g.DrawString2(popup.charaName_, (float)(innerX + 37), (float)innerY, 2);
						// The money line wraps the label in a <co=0000FF> colour tag before the
						// comma-separated amount and currency.
						g.DrawString2("<co=0000FF>" + system.BririlinText.LT("所持金") + "</co>" + CommaSeparate(popup.lvupMoney_) + this.GetCurrncy(), (float)(innerX + RESCOM_SEB_PLAN_SELECT_WINDOW - 1), (float)innerY, 4);
						resCom_.DrawSeb(g, (float)(innerX + 60 + 13), (float)innerY, 59);
					}
					else
					{
						resCom_.DrawSeb(g, (float)x, (float)y, 60, 2);
						if (Language.Japanese())
						{
							g.DrawString2(popup.text_, (float)innerX, (float)innerY, 1);
						}
						else
						{
							// Non-Japanese text is laid out into a 210x12 box through TextLayout
							// instead of DrawString2.
							TextLayout.Draw(g, popup.text_, (float)innerX, (float)(innerY - 1), (float)210, (float)12, g.GetColor(), 1, 33);
						}
					}
				}
				font.SetSize(size, true);
				g.SetFont(font);
			}
			catch (Exception ex)
			{
				// Any exception while drawing a popup is logged and not rethrown.
				Log.Info(ex);
			}
		}
		/// <summary>
		/// Matches by reference, not by contents.
		/// </summary>
		public bool ExistPopup(AppData.Popup popup)
		{
			for (int i = 0; i < this.popupBuffer_.Size(); i++)
			{
				AppData.Popup queuedPopup = (AppData.Popup)this.popupBuffer_.ElementAt(i);
				if (queuedPopup == popup)
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Compares text with Equals and skips entries whose text is null.
		/// </summary>
		public bool ExistPopup(string text)
		{
			for (int i = 0; i < this.popupBuffer_.Size(); i++)
			{
				AppData.Popup popup = (AppData.Popup)this.popupBuffer_.ElementAt(i);
				if (popup.text_ != null && popup.text_.Equals(text))
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Returns how far num is from the next multiple of ten, found by stripping every digit
		/// above the ones digit. For 237, the loops subtract 200 and then 30, leaving 7, so the
		/// result is 3. Multiples of ten return 0, and a single digit n returns 10-n.
		/// </summary>
		public static int RoundNum(int num)
		{
			if (num % 10 == 0)
			{
				return 0;
			}
			int remainder = num;
			int exponent = 0;
			while (remainder > 10)
			{
				remainder /= 10;
				exponent++;
			}
			remainder = num;
			while (exponent > 0)
			{
				int powerOfTen = 1;
				for (int j = 0; j < exponent; j++)
				{
					powerOfTen *= 10;
				}
				remainder -= remainder / powerOfTen * powerOfTen;
				exponent--;
			}
			return 10 - remainder;
		}
		public void DrawHasen(Graphics g, int x, int y, int width, int height)
		{
			g.SetClip((float)x, (float)y, (float)width, (float)height);
			resCom_.DrawSeb(g, (float)x, (float)y, 77);
			g.ClearClip();
		}
		public void DrawMiddleDot(Graphics g, int x, int y)
		{
			g.SetColor(RESCOM_SEB_MOVE_MEDAL_FRAME, RESCOM_SEB_CONCOUR_DIFFICULTY_TAS, SAVEI_GET_P_AWARD_SAT_2);
			g.FillRect((float)x, (float)y, 3f, 3f);
		}
		public void DrawExplode(Graphics g, int x, int y, int frame)
		{
			resEffect_.DrawSeb(g, (float)(x - 8 + 1), (float)(y - 15 - 4), 2, frame);
		}
		public int GetYearCount()
		{
			int yearCount = 0;
			// The year counter in save_.ints[1] is zero-based, and zero-based months below 3 still
			// count toward the previous year. For example, ints[1] 2 with month 1 gives 2, while
			// month 5 gives 3.
			yearCount = (int)(this.save_.ints[1] + 1);
			if (this.save_.ints[2] < 3)
			{
				yearCount--;
			}
			return yearCount;
		}
		public void AddMedal(int add)
		{
			// Every add restarts the 70-tick display timer, and the total is capped at 2999.
			this.SetMedalFrame(70);
			this.secureMedal_ = new SecureInt(this.secureMedal_.Get() + add);
			if (this.secureMedal_.Get() > 2999)
			{
				this.secureMedal_ = new SecureInt(2999);
			}
		}
		public bool SubMedal(int sub)
		{
			// The timer restarts even when the balance is too low; in that case the balance is
			// left unchanged and false is returned.
			this.SetMedalFrame(70);
			if (this.secureMedal_.Get() < sub)
			{
				return false;
			}
			this.secureMedal_ = new SecureInt(this.secureMedal_.Get() - sub);
			return true;
		}
		public int GetMedal()
		{
			return this.secureMedal_.Get();
		}
		public void DrawMedal(Graphics g, int x, int y)
		{
			// The counter is drawn when save_.ints[30] is 1, which also zeroes the timer, or while
			// the timer in ints[47] is positive. It is never drawn while the main menu is open.
			if (this.save_.ints[30] == 1)
			{
				this.SetMedalFrame(0);
			}
			else if (this.save_.ints[47] <= 0)
			{
				return;
			}
			if (GameForm.mainMenuOn_)
			{
				return;
			}
			int offsetX = RESCOM_SEB_MENU_SELECT2;
			// medal_frame_off_x slides the counter left by up to 70 pixels; UpdateMedalFrame sets
			// it.
			resCom_.DrawSeb(g, (float)(x - this.medal_frame_off_x + offsetX - 4), (float)y, 156, 0);
			AppData.GetInstance().DrawNumImage(g, 93, (long)this.GetMedal(), x + 47 - 4 - this.medal_frame_off_x + offsetX, y + 4, 4);
		}
		public void SetMedalFrame(int time)
		{
			this.save_.ints[47] = time;
		}
		public void UpdateMedalFrame()
		{
			// The timer counts down once per call. While it is 30 or more the counter is offset by
			// 70, and from 25 down the offset is 0; 26 to 29 leave it unchanged. The platinum
			// counter writes the same field.
			if (this.save_.ints[47] > 0)
			{
				this.save_.ints[47]--;
				if (this.save_.ints[47] <= 25)
				{
					if (this.medal_frame_off_x > 0)
					{
						this.medal_frame_off_x = 0;
					}
				}
				else if (this.save_.ints[47] >= 30)
				{
					this.medal_frame_off_x = 70;
				}
			}
		}
		public void DrawMedal2(Graphics g, int x, int y)
		{
			int medalX = RESCOM_SEB_COM_TREND_GAUGE_MINI;
			int medalY = 26;
			resCom_.DrawSeb(g, (float)medalX, (float)medalY, 156, 0);
			AppData.GetInstance().DrawNumImage(g, 93, (long)this.GetMedal(), medalX + 43 + 4, medalY + 4, 4);
		}
		public void AddPlatinumMedal(int add)
		{
			this.SetPlatinumMedalFrame(70);
			GameForm.SetAutoSave();
			// The ticket balance is capped at whatever TicketRate returns for 99999999.
			// SetAutoSave is requested on every add.
			this.secureTicket_ = new SecureInt(this.secureTicket_.Get() + add);
			if (this.secureTicket_.Get() > TicketRate(99999999))
			{
				this.secureTicket_ = new SecureInt(TicketRate(99999999));
			}
		}
		public void InitPlatinumMedal()
		{
			this.secureTicket_ = new SecureInt(0);
		}
		public bool SubPlatinumMedal(int sub)
		{
			this.SetPlatinumMedalFrame(70);
			// Spendable platinum is the ticket balance plus MyBilling's purchased coins; false is
			// returned, with nothing deducted, when their sum is short.
			if (this.secureTicket_.Get() + MyBilling.GetInstance().GetPurchaseCoin() < sub)
			{
				return false;
			}
			GameForm.SetAutoSave();
			// The value returned by SubPurchaseCoin is what gets deducted from the ticket balance,
			// so that call decides how the cost splits between the two pools.
			int uncovered = MyBilling.GetInstance().SubPurchaseCoin(sub);
			this.secureTicket_ = new SecureInt(this.secureTicket_.Get() - uncovered);
			return true;
		}
		public int GetPlatinumMedal()
		{
			return this.secureTicket_.Get() + MyBilling.GetInstance().GetPurchaseCoin();
		}
		public void DrawPlatinumMedal(Graphics g, int x, int y)
		{
			if (this.save_.ints[30] == 1)
			{
				this.SetPlatinumMedalFrame(0);
			}
			else if (this.save_.ints[118] <= 30)
			{
				return;
			}
			int offsetX = RESCOM_SEB_MENU_SELECT2;
			resCom_.DrawSeb(g, (float)(x - this.medal_frame_off_x + offsetX - 4), (float)y, 156, 1);
			AppData.GetInstance().DrawNumImage(g, 93, (long)this.GetPlatinumMedal(), x + 47 - 4 - this.medal_frame_off_x + offsetX, y + 4, 4);
			// Debug builds show the ticket and purchased-coin parts separately above the total,
			// except during capture.
			if (Config.DEBUG && !FormManager.GetInstance().IsCapturing())
			{
				g.SetColor(RESCOM_SEB_MOVE_MEDAL_FRAME, 0, 0);
				g.DrawString(string.Concat(string.Empty, this.secureTicket_.Get(), "/", MyBilling.GetInstance().GetPurchaseCoin(), "枚"), (float)(x + 47 - 4 - this.medal_frame_off_x + offsetX), (float)(y + 4 - 12), 4);
			}
		}
		public void SetPlatinumMedalFrame(int time)
		{
			this.save_.ints[118] = time;
		}
		public void DrawPlatinumMedal2(Graphics g, int x, int y)
		{
			int medalX = 132;
			int medalY = 26;
			resCom_.DrawSeb(g, (float)medalX, (float)medalY, 156, 1);
			AppData.GetInstance().DrawNumImage(g, 93, (long)this.GetPlatinumMedal(), medalX + 43 + 4, medalY + 4, 4);
			if (Config.DEBUG && !FormManager.GetInstance().IsCapturing())
			{
				g.SetColor(0, 0, RESCOM_SEB_MOVE_MEDAL_FRAME);
				g.DrawString(string.Concat(string.Empty, this.secureTicket_.Get(), "/", MyBilling.GetInstance().GetPurchaseCoin(), "枚"), (float)(medalX + 43 + 4), (float)(medalY + 4 - 12), 4);
			}
		}
		public void UpdatePlatinumMedalFrame()
		{
			if (this.save_.ints[118] > 0)
			{
				this.save_.ints[118]--;
				if (this.save_.ints[118] <= 25)
				{
					if (this.medal_frame_off_x > 0)
					{
						this.medal_frame_off_x = 0;
					}
				}
				else if (this.save_.ints[118] >= 30)
				{
					this.medal_frame_off_x = 70;
				}
			}
		}
		public int GetThisMonthComeAmount()
		{
			return (int)this.save_.ints[48];
		}
		public void InitThisMonthComeAmount()
		{
			this.save_.ints[48] = 0;
		}
		public void AddThisMonthComeAmount(int add)
		{
			this.save_.ints[48] += add;
		}
		public int GetThisMonthSellAmount()
		{
			return (int)this.save_.ints[49];
		}
		public void InitThisMonthSellAmount()
		{
			this.save_.ints[49] = 0;
		}
		public void AddThisMonthSellAmount(int add)
		{
			this.save_.ints[49] += add;
		}
		public int GetNowEventCharge()
		{
			return (int)this.save_.ints[52];
		}
		public void InitNowEventCharge()
		{
			// The charge is reset to EVENT_CHARGE_DEFAULT plus whatever
			// Random(EVENT_CHARGE_RANDOM_ZURE) returns.
			this.save_.ints[52] = EVENT_CHARGE_DEFAULT + Random(EVENT_CHARGE_RANDOM_ZURE);
		}
		public void SubThisMonthSellAmount(int sub)
		{
			this.save_.ints[52] -= sub;
		}
		public void DrawMemory(Graphics g, int x, int y)
		{
			// Free memory is shown in kilobytes over a 22x12 backing rectangle that starts 20
			// pixels left of x.
			int freeMemoryKb = (int)(java.lang.JRuntime.GetRuntime().FreeMemory() / 1024L);
			g.SetColor(RESCOM_SEB_MOVE_MEDAL_FRAME, RESCOM_SEB_MOVE_MEDAL_FRAME, RESCOM_SEB_MOVE_MEDAL_FRAME);
			g.FillRect((float)(x - 20), (float)(y - 2), (float)22, (float)12);
			this.DrawNumImage(g, 56, (long)freeMemoryKb, x, y, 4);
		}
		public void DrawTorofi(Graphics g, int x, int y, int kind)
		{
			resCom_.DrawSeb(g, (float)x, (float)y, 154, kind);
		}
		public int GetAllCookAmount()
		{
			return (int)this.save_.ints[55];
		}
		public int GetClerkMax()
		{
			// One clerk slot is added per kind-4 item on top of a base of 3, capped at 6; five
			// items would give 8, clamped to 6.
			int clerkMax = 3 + GameForm.GetKindItem(4);
			if (clerkMax > 6)
			{
				clerkMax = 6;
			}
			return clerkMax;
		}
		/// <summary>
		/// Each monthly Add also adds to the matching yearly slot (ints[66..86] map to
		/// ints[87..95]), so a year total is the sum of its months. The Clear methods reset only
		/// their own slot.
		/// </summary>
		public void AddThisMonthSales(int add)
		{
			this.AddThisYearSales(add);
			this.save_.ints[66] += add;
		}
		public void ClearThisMonthSales()
		{
			this.save_.ints[66] = 0;
		}
		public int GetThisMonthSales()
		{
			return (int)this.save_.ints[66];
		}
		public void AddThisMonthMaterialCost(int add)
		{
			this.AddThisYearMaterialCost(add);
			this.save_.ints[67] += add;
		}
		public void ClearThisMonthMaterialCost()
		{
			this.save_.ints[67] = 0;
		}
		public int GetThisMonthMaterialCost()
		{
			return (int)this.save_.ints[67];
		}
		public int GetThisMonthRunningCost()
		{
			return (int)this.save_.ints[79];
		}
		public void AddThisMonthRunningCost(int add)
		{
			this.AddThisYearRunningCost(add);
			this.save_.ints[79] += add;
		}
		public void ClearThisMonthRunningCost()
		{
			this.save_.ints[79] = 0;
		}
		public void AddThisMonthProductionContract(int add)
		{
			this.AddThisYearProductionContract(add);
			this.save_.ints[80] += add;
		}
		public void ClearThisMonthProductionContract()
		{
			this.save_.ints[80] = 0;
		}
		public int GetThisMonthProductionContract()
		{
			return (int)this.save_.ints[80];
		}
		public void AddThisMonthShelfCost(int add)
		{
			this.AddThisYearShelfCost(add);
			this.save_.ints[81] += add;
		}
		public void ClearThisMonthShelfCost()
		{
			this.save_.ints[81] = 0;
		}
		public int GetThisMonthShelfCost()
		{
			return (int)this.save_.ints[81];
		}
		public void AddThisMonthInvestCost(int add)
		{
			this.AddThisYearInvestCost(add);
			this.save_.ints[82] += add;
		}
		public void ClearThisMonthInvestCost()
		{
			this.save_.ints[82] = 0;
		}
		public int GetThisMonthInvestCost()
		{
			return (int)this.save_.ints[82];
		}
		public void AddThisMonthShopCost(int add)
		{
			this.AddThisYearShopCost(add);
			this.save_.ints[83] += add;
		}
		public void ClearThisMonthShopCost()
		{
			this.save_.ints[83] = 0;
		}
		public int GetThisMonthShopCost()
		{
			return (int)this.save_.ints[83];
		}
		public void AddThisMonthConcourReward(int add)
		{
			this.AddThisYearConcourReward(add);
			this.save_.ints[84] += add;
		}
		public void ClearThisMonthConcourReward()
		{
			this.save_.ints[84] = 0;
		}
		public int GetThisMonthConcourReward()
		{
			return (int)this.save_.ints[84];
		}
		public void AddThisMonthCustomerReward(int add)
		{
			this.AddThisYearCustomerReward(add);
			this.save_.ints[85] += add;
		}
		public void ClearThisMonthCustomerReward()
		{
			this.save_.ints[85] = 0;
		}
		public int GetThisMonthCustomerReward()
		{
			return (int)this.save_.ints[85];
		}
		public void AddThisMonthUseDishCost(int add)
		{
			this.AddThisYearUseDishCost(add);
			this.save_.ints[86] += add;
		}
		public void ClearThisMonthUseDishCost()
		{
			this.save_.ints[86] = 0;
		}
		public int GetThisMonthUseDishCost()
		{
			return (int)this.save_.ints[86];
		}
		/// <summary>
		/// Yearly slots are written directly only by these methods and, through them, by the
		/// monthly Add methods above.
		/// </summary>
		public void AddThisYearSales(int add)
		{
			this.save_.ints[87] += add;
		}
		public void ClearThisYearSales()
		{
			this.save_.ints[87] = 0;
		}
		public int GetThisYearSales()
		{
			return (int)this.save_.ints[87];
		}
		public void AddThisYearMaterialCost(int add)
		{
			this.save_.ints[88] += add;
		}
		public void ClearThisYearMaterialCost()
		{
			this.save_.ints[88] = 0;
		}
		public int GetThisYearMaterialCost()
		{
			return (int)this.save_.ints[88];
		}
		public int GetThisYearRunningCost()
		{
			return (int)this.save_.ints[89];
		}
		public void AddThisYearRunningCost(int add)
		{
			this.save_.ints[89] += add;
		}
		public void ClearThisYearRunningCost()
		{
			this.save_.ints[89] = 0;
		}
		public void AddThisYearProductionContract(int add)
		{
			this.save_.ints[90] += add;
		}
		public void ClearThisYearProductionContract()
		{
			this.save_.ints[90] = 0;
		}
		public int GetThisYearProductionContract()
		{
			return (int)this.save_.ints[90];
		}
		public void AddThisYearShelfCost(int add)
		{
			this.save_.ints[91] += add;
		}
		public void ClearThisYearShelfCost()
		{
			this.save_.ints[91] = 0;
		}
		public int GetThisYearShelfCost()
		{
			return (int)this.save_.ints[91];
		}
		public void AddThisYearInvestCost(int add)
		{
			this.save_.ints[92] += add;
		}
		public void ClearThisYearInvestCost()
		{
			this.save_.ints[92] = 0;
		}
		public int GetThisYearInvestCost()
		{
			return (int)this.save_.ints[92];
		}
		public void AddThisYearShopCost(int add)
		{
			this.save_.ints[93] += add;
		}
		public void ClearThisYearShopCost()
		{
			this.save_.ints[93] = 0;
		}
		public int GetThisYearShopCost()
		{
			return (int)this.save_.ints[93];
		}
		public void AddThisYearConcourReward(int add)
		{
			this.save_.ints[94] += add;
		}
		public void ClearThisYearConcourReward()
		{
			this.save_.ints[94] = 0;
		}
		public int GetThisYearConcourReward()
		{
			return (int)this.save_.ints[94];
		}
		public void AddThisYearCustomerReward(int add)
		{
			this.save_.ints[95] += add;
		}
		public void ClearThisYearCustomerReward()
		{
			this.save_.ints[95] = 0;
		}
	}
}
