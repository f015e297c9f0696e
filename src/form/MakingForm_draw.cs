//		お菓子創作画面: drawing and touch areas.

using kairo.unity.ui;

namespace form
{
	public partial class MakingForm : MyFormBase
	{
		/// <summary>
		/// Top of the first list row; each row is ROW_H high and a page holds ROWS_PAGE rows.
		/// </summary>
		const int ROW_Y = 64;
		const int ROW_H = 20;
		const int ROWS_PAGE = 12;

		/// <summary>
		/// One caption per list step, indexed by step_, so step_ has to be 0 to 3 whenever the list
		/// is drawn.
		/// </summary>
		static readonly string[] STEP_CAPTION = {
			"お皿を選んでください",
			"メインの食材を選んでください",
			"ソースを選んでください",
			"デコレーションを選んでください",
		};

		static readonly string[] SORT_NAME = { "ｶﾛﾘｰ順", "価格順", "和風順", "洋風順", "温度順" };

		public override void Draw(Graphics g)
		{
			base.Draw(g);
			// Resets the origin so the full-screen background fill starts at the screen's top left
			// corner.
			g.SetOrigin(0f, 0f);
			int width = view_.GetGameWidth();
			int height = view_.GetGameHeight();
			g.SetColor(255, 248, 232);
			g.FillRect(0f, 0f, (float)width, (float)height);

			g.SetColor(main.AppData.COLOR_TEXT_BLACK);
			g.DrawString("お菓子創作", 120f, 4f, 2);
			g.DrawString("創作ﾎﾟｲﾝﾄ " + GameForm.GetMakePointNow() + "/" + GameForm.GetMakePointLimit(), 8f, 24f);
			// The spend line shows only once a dish is picked.
			if (dish_ != null)
			{
				g.DrawString("消費 " + cost_ + "pt", 232f, 24f, 4);
			}

			// The result page replaces the list, names and back button; its own touch area then
			// covers the screen.
			if (step_ == STEP_RESULT)
			{
				DrawResult(g);
				return;
			}

			g.DrawString(STEP_CAPTION[step_], 8f, 44f);
			DrawRows(g);
			if (makingMode_ == MODE_DENDOU)
			{
				g.DrawString(DendouLikes(), 8f, 306f);
			}

			g.SetColor(main.AppData.COLOR_TEXT_BLACK);
			g.DrawString("皿:" + NameOf(dish_) + " 主:" + NameOf(main_), 8f, 322f);
			g.DrawString("ｿｰｽ:" + NameOf(sauce_) + " ﾃﾞｺ:" + NameOf(deco_), 8f, 338f);
			// A message takes the hint line's place, drawn in red.
			if (message_ != null)
			{
				g.SetColor(main.AppData.COLOR_TEXT_RED);
				g.DrawString(message_, 8f, 356f);
			}
			else if (step_ != STEP_DISH)
			{
				// A negative sortId_ means no order is chosen, so only the hint shows.
				g.DrawString("*:並び替え" + (sortId_ >= 0 ? " (" + SORT_NAME[sortId_] + ")" : ""), 8f, 356f);
			}

			// Back to black, as red may still be set from the message.
			g.SetColor(main.AppData.COLOR_TEXT_BLACK);
			g.DrawRect(184f, 372f, 48f, 20f);
			g.DrawString("戻る", 208f, 376f, 2);
			// The touch area matches the drawn button rectangle.
			surface.GameView.AddTouch(g, 2, 184, 372, 48, 20, TOUCH_BACK);
		}

		/// <summary>The page of the list that holds the cursor, one touch area a row.</summary>
		void DrawRows(Graphics g)
		{
			int rows = GetRowCount();
			// Integer division finds the cursor's page and rounds the page count up: with 25 rows
			// and the cursor on 13, page is 1, showing rows 12 to 23 of 3 pages.
			int page = cursor_ / ROWS_PAGE;
			int pages = (rows + ROWS_PAGE - 1) / ROWS_PAGE;
			if (rows == 0)
			{
				g.DrawString("選べるものがありません", 20f, (float)ROW_Y);
				return;
			}
			for (int i = page * ROWS_PAGE; i < rows && i < (page + 1) * ROWS_PAGE; i++)
			{
				// Row 13 on page 1 sits at 64 + 1 × 20 = 84; the highlight starts 3 above the
				// text.
				int y = ROW_Y + (i - page * ROWS_PAGE) * ROW_H;
				if (i == cursor_)
				{
					g.SetColor(main.AppData.COLOR_SELECT_FILL);
					g.FillRect(4f, (float)(y - 3), 232f, (float)ROW_H);
				}
				g.SetColor(main.AppData.COLOR_TEXT_BLACK);
				data.Material m = GetRowMaterial(i);
				if (m == null)
				{
					g.DrawString("なし", 20f, (float)y);
				}
				else
				{
					g.DrawString(m.name_, 20f, (float)y);
					if (step_ == STEP_DISH)
					{
						// Dishes show their creation points, other materials their price.
						g.DrawString(data.Material.GetDishMakePoint(m.id_) + "pt", 228f, (float)y, 4);
					}
					else
					{
						g.DrawString(m.price_ + apdat_.GetCurrncy(), 228f, (float)y, 4);
					}
				}
				if (i == cursor_)
				{
					g.DrawString("▶", 6f, (float)y);
				}
				// The row index is ORed into the touch id, so one id names both the row list and
				// the row.
				surface.GameView.AddTouch(g, 2, 4, y - 3, 232, ROW_H, TOUCH_ROW | i);
			}
			if (pages > 1)
			{
				g.DrawString((page + 1) + "/" + pages, 232f, 306f, 4);
			}
		}

		/// <summary>The material on row i of the step's list; null for the "なし" row.</summary>
		static data.Material GetRowMaterial(int i)
		{
			switch (step_)
			{
				case STEP_DISH:
					return (data.Material)GameForm.availDishTurn_.ElementAt(i);
				case STEP_MAIN:
					return (data.Material)GameForm.availMainTurn_.ElementAt(i);
				case STEP_SAUCE:
					// Row 0 is the "なし" choice, so sauce row 3 reads element 2.
					return i == 0 ? null : (data.Material)GameForm.availSauceTurn_.ElementAt(i - 1);
				case STEP_DECO:
					return i == 0 ? null : (data.Material)GameForm.availDecoTurn_.ElementAt(i - 1);
			}
			return null;
		}

		static string NameOf(data.Material m)
		{
			return m == null ? "-" : m.name_;
		}

		void DrawResult(Graphics g)
		{
			g.DrawString("できあがり!!", 120f, 48f, 2);
			if (made_ != null)
			{
				g.SetColor(main.AppData.COLOR_TEXT_BLUE);
				g.DrawString(made_.name_, 120f, 72f, 2);
				g.SetColor(main.AppData.COLOR_TEXT_BLACK);
				g.DrawString("見た目", 40f, 100f);
				// Casting to long drops any fraction before display.
				g.DrawString("" + (long)made_.finalAppearance_, 200f, 100f, 4);
				g.DrawString("味", 40f, 118f);
				g.DrawString("" + (long)made_.finalTaste_, 200f, 118f, 4);
				g.DrawString("風味", 40f, 136f);
				g.DrawString("" + (long)made_.finalFlavor_, 200f, 136f, 4);
				g.DrawString("売値", 40f, 154f);
				g.DrawString(main.AppData.CommaSeparate((long)made_.sellPrice_) + apdat_.GetCurrncy(), 200f, 154f, 4);
				g.DrawString("ｶﾛﾘｰ", 40f, 172f);
				g.DrawString((long)made_.calory_ + " kcal", 200f, 172f, 4);
			}
			if (message_ != null)
			{
				g.DrawString(message_, 120f, 200f, 2);
			}
			g.DrawString("SELECTでお店に戻ります", 120f, 240f, 2);
			// A tap anywhere presses SELECT.
			surface.GameView.AddTouch(20);
		}
	}
}
