/*
 * Drives the shelf and recipe side of the game form: cursor movement across seven shelves, putting
 * a sweet on a shelf, drawing the selected shelf's recipe panel, the okashi conveyor, the dough
 * stock, the 96-slot recipe list and the held-item list. Nearly everything works on static state
 * shared across the class: shelf_, allRecipe_, okashiOnConveyor, doughStock_, haveItem_ and the
 * selectShelf_ cursor. Other objects refer to recipes by recipeId_, so AddNewRecipe and
 * EraseSelectRecipe shift every stored id along with the list. Conveyor okashi are found by
 * kagoNo_ through GetKagoNoElement, and a removal renumbers the rest to close the gap.
 */
namespace form
{
	using UnityEngine;

	//------------------------------------------------------------------------------
	public partial class GameForm
	: MyFormBase
	{
		//--------------------------------------------------------------------------
		/// <summary>
		/// Keys the shelf select.
		/// </summary>
		public void KeyShelfSelect()
		{
			// Cursor keys are read only while shelves are being chosen or a sweet is being placed,
			// and not while the info view is open. The countdown at the end runs on every call
			// regardless.
			if (selectChelfFlag_ || setSweetsNow_)
			{
				if (!infoViewNow_)
				{
					// Only the first key found in the order down, up, right, left is handled per
					// call. Shelves 0-3 form one column and 4-6 another, and down wraps within a
					// column: down from 3 goes to 0, and from 6 to 4.
					if (canvas_.CheckKeyRepeat((int)MainCanvasForm.eureka.view.KeyEvent.KEY_DOWN))
					{
						switch (selectShelf_)
						{
						case 6:
							selectShelf_ = 4;
							break;

						case 3:
							selectShelf_ = 0;
							break;

						default:
							selectShelf_++;
							break;
						}
						// Each move restarts the cursor-hide countdown at 30. The decrement at the
						// end of this same call leaves it at 29.
						cursorHideWait_ = 30;
						// The first soft label is softLabels_[26] when the newly selected shelf is
						// in use and softLabels_[0] when it is empty. The second is always
						// softLabels_[3].
						if (((data.Shelf)shelf_.ElementAt(selectShelf_)).available_)
						{
							this.SetSoftLabel(main.AppData.softLabels_[26], main.AppData.softLabels_[3], null, null);
						}
						else
						{
							this.SetSoftLabel(main.AppData.softLabels_[0], main.AppData.softLabels_[3], null, null);
						}
					}
					else if (canvas_.CheckKeyRepeat((int)MainCanvasForm.eureka.view.KeyEvent.KEY_UP))
					{
						// Up mirrors down: 4 goes to 6, 0 goes to 3, and any other value steps
						// back by one.
						switch (selectShelf_)
						{
						case 4:
							selectShelf_ = 6;
							break;

						case 0:
							selectShelf_ = 3;
							break;

						default:
							selectShelf_--;
							break;
						}
						cursorHideWait_ = 30;
						if (((data.Shelf)shelf_.ElementAt(selectShelf_)).available_)
						{
							this.SetSoftLabel(main.AppData.softLabels_[26], main.AppData.softLabels_[3], null, null);
						}
						else
						{
							this.SetSoftLabel(main.AppData.softLabels_[0], main.AppData.softLabels_[3], null, null);
						}
					}
					else if (canvas_.CheckKeyRepeat((int)MainCanvasForm.eureka.view.KeyEvent.KEY_RIGHT))
					{
						// Right pairs the columns row by row (0 and 4, 1 and 5) and walks 6 to 2
						// to 3 to 0. A value outside 0-6 matches no case and stays as it is.
						switch (selectShelf_)
						{
						case 0:
							selectShelf_ = 4;
							break;

						case 4:
							selectShelf_ = 0;
							break;

						case 1:
							selectShelf_ = 5;
							break;

						case 5:
							selectShelf_ = 1;
							break;

						case 6:
							selectShelf_ = 2;
							break;

						case 2:
							selectShelf_ = 3;
							break;

						case 3:
							selectShelf_ = 0;
							break;
						}
						cursorHideWait_ = 30;
						if (((data.Shelf)shelf_.ElementAt(selectShelf_)).available_)
						{
							this.SetSoftLabel(main.AppData.softLabels_[26], main.AppData.softLabels_[3], null, null);
						}
						else
						{
							this.SetSoftLabel(main.AppData.softLabels_[0], main.AppData.softLabels_[3], null, null);
						}
					}
					else if (canvas_.CheckKeyRepeat((int)MainCanvasForm.eureka.view.KeyEvent.KEY_LEFT))
					{
						// Left keeps the same 0/4 and 1/5 pairs but walks the other way: 3 to 2 to
						// 6 to 5.
						switch (selectShelf_)
						{
						case 0:
							selectShelf_ = 4;
							break;

						case 4:
							selectShelf_ = 0;
							break;

						case 1:
							selectShelf_ = 5;
							break;

						case 5:
							selectShelf_ = 1;
							break;

						case 6:
							selectShelf_ = 5;
							break;

						case 2:
							selectShelf_ = 6;
							break;

						case 3:
							selectShelf_ = 2;
							break;
						}
						cursorHideWait_ = 30;
						if (((data.Shelf)shelf_.ElementAt(selectShelf_)).available_)
						{
							this.SetSoftLabel(main.AppData.softLabels_[26], main.AppData.softLabels_[3], null, null);
						}
						else
						{
							this.SetSoftLabel(main.AppData.softLabels_[0], main.AppData.softLabels_[3], null, null);
						}
					}
				}
			}
			// Counts the hide timer down by one per call and stops at zero.
			cursorHideWait_ = main.AppData.ClampMin(cursorHideWait_ - 1, 0);
		}

		//--------------------------------------------------------------------------
		/// <summary>
		/// Keys the shelf select prepare.
		/// </summary>
		public void KeyShelfSelectPrepare()
		{
			// Same handling as KeyShelfSelect, with identical up and down moves. Only right and
			// left differ below.
			if (selectChelfFlag_ || setSweetsNow_)
			{
				if (!infoViewNow_)
				{
					if (canvas_.CheckKeyRepeat((int)MainCanvasForm.eureka.view.KeyEvent.KEY_DOWN))
					{
						switch (selectShelf_)
						{
						case 6:
							selectShelf_ = 4;
							break;

						case 3:
							selectShelf_ = 0;
							break;

						default:
							selectShelf_++;
							break;
						}
						cursorHideWait_ = 30;
						if (((data.Shelf)shelf_.ElementAt(selectShelf_)).available_)
						{
							this.SetSoftLabel(main.AppData.softLabels_[26], main.AppData.softLabels_[3], null, null);
						}
						else
						{
							this.SetSoftLabel(main.AppData.softLabels_[0], main.AppData.softLabels_[3], null, null);
						}
					}
					else if (canvas_.CheckKeyRepeat((int)MainCanvasForm.eureka.view.KeyEvent.KEY_UP))
					{
						switch (selectShelf_)
						{
						case 4:
							selectShelf_ = 6;
							break;

						case 0:
							selectShelf_ = 3;
							break;

						default:
							selectShelf_--;
							break;
						}
						cursorHideWait_ = 30;
						if (((data.Shelf)shelf_.ElementAt(selectShelf_)).available_)
						{
							this.SetSoftLabel(main.AppData.softLabels_[26], main.AppData.softLabels_[3], null, null);
						}
						else
						{
							this.SetSoftLabel(main.AppData.softLabels_[0], main.AppData.softLabels_[3], null, null);
						}
					}
					else if (canvas_.CheckKeyRepeat((int)MainCanvasForm.eureka.view.KeyEvent.KEY_RIGHT))
					{
						// Right from 0, 1, 2 or 3 sends the cursor to 10, while 4, 5 and 6 still
						// cross to 0, 1 and 2. The shelf at index 10 is then read for the soft
						// label.
						switch (selectShelf_)
						{
						case 0:
							selectShelf_ = 10;
							break;

						case 4:
							selectShelf_ = 0;
							break;

						case 1:
							selectShelf_ = 10;
							break;

						case 5:
							selectShelf_ = 1;
							break;

						case 6:
							selectShelf_ = 2;
							break;

						case 2:
							selectShelf_ = 10;
							break;

						case 3:
							selectShelf_ = 10;
							break;
						}
						cursorHideWait_ = 30;
						if (((data.Shelf)shelf_.ElementAt(selectShelf_)).available_)
						{
							this.SetSoftLabel(main.AppData.softLabels_[26], main.AppData.softLabels_[3], null, null);
						}
						else
						{
							this.SetSoftLabel(main.AppData.softLabels_[0], main.AppData.softLabels_[3], null, null);
						}
					}
					else if (canvas_.CheckKeyRepeat((int)MainCanvasForm.eureka.view.KeyEvent.KEY_LEFT))
					{
						// Left from 4, 5 or 6 sends the cursor to 10, while 0 and 1 cross to 4 and
						// 5, and 3 and 2 step to 2 and 6. From 10, left and right match no case,
						// and up and down step by one.
						switch (selectShelf_)
						{
						case 0:
							selectShelf_ = 4;
							break;

						case 4:
							selectShelf_ = 10;
							break;

						case 1:
							selectShelf_ = 5;
							break;

						case 5:
							selectShelf_ = 10;
							break;

						case 6:
							selectShelf_ = 10;
							break;

						case 2:
							selectShelf_ = 6;
							break;

						case 3:
							selectShelf_ = 2;
							break;
						}
						cursorHideWait_ = 30;
						if (((data.Shelf)shelf_.ElementAt(selectShelf_)).available_)
						{
							this.SetSoftLabel(main.AppData.softLabels_[26], main.AppData.softLabels_[3], null, null);
						}
						else
						{
							this.SetSoftLabel(main.AppData.softLabels_[0], main.AppData.softLabels_[3], null, null);
						}
					}
				}
			}
			cursorHideWait_ = main.AppData.ClampMin(cursorHideWait_ - 1, 0);
		}

		//--------------------------------------------------------------------------
		/// <summary>
		/// Puts the shared sweet (Sweets.GetInstance(), copied from its recipe) on the selected
		/// shelf: the shelf opens, starts empty for the clerks to fill, and the recipe it held
		/// before, if any, is off sale while the new one is on sale.
		/// </summary>
		public static void SetOkashiToShelf()
		{
			data.Shelf shelf = (data.Shelf)shelf_.ElementAt(selectShelf_);
			data.Sweets sweets = data.Sweets.GetInstance();
			// One pass does both updates: the recipe matching the shelf's old goods goes off sale
			// and the recipe matching the new sweet goes on sale. Within one iteration the clear
			// runs before the set, so placing the recipe the shelf already held leaves it on sale.
			for (int i = 0; i < allRecipe_.Size(); i++) {
				data.Sweets recipe = (data.Sweets)allRecipe_.ElementAt(i);
				// The old goods are checked only if the shelf was already in use, so an empty
				// shelf turns nothing off.
				if (shelf.available_ && recipe.recipeId_ == shelf.goods_.recipeId_) {
					recipe.sellingNow_ = false;
				}
				if (recipe.recipeAvailable_ && recipe.recipeId_ == sweets.recipeId_) {
					recipe.sellingNow_ = true;
				}
			}
			// A fresh Sweets object is filled by copying, so the shelf does not share the instance
			// returned by GetInstance.
			shelf.goods_ = new data.Sweets();
			sweets.CopySweets(shelf.goods_);
			shelf.goods_.sellingNow_ = true;
			shelf.available_ = true;
			shelf.amountsOfGoods_ = 0;
			shelf.salesMonth_ = 0;
			shelf.salesMonthAmount_ = 0;
			// The shelf's reserve entry is cleared along with its stock and monthly sales
			// counters, so it starts from zero.
			shelfReserve_[selectShelf_] = 0;
			// Trend boost and price are recomputed only after goods_ has been replaced, so both
			// work on the new sweet.
			shelf.CulcTrendBoost();
			shelf.UpdateOkashiPrice();
			// Clearing this flag ends placement mode, which KeyShelfSelect checks before moving
			// the cursor.
			setSweetsNow_ = false;
		}

		//--------------------------------------------------------------------------
		/// <summary>
		/// Draws the result game form.
		/// </summary>
		/// <param name='g'>
		/// G.
		/// </param>
		public void DrawResultGameForm(kairo.unity.ui.Graphics g)
		{
			// The caller's origin is saved here and restored at the end. The panel is drawn in
			// absolute coordinates without disturbing later drawing.
			int top_originX = g.GetOriginX();
			int top_originY = g.GetOriginY();
			g.SetOrigin(0, 0);
			g.SetColor(0, 0, 0);

			// Stats are drawn from a copy of the selected shelf's goods, while the name and price
			// below are read from the shelf's goods directly.
			data.Sweets temporarySweets = new data.Sweets();
			((data.Shelf)shelf_.ElementAt(selectShelf_)).goods_.CopySweets(temporarySweets);
			temporarySweets.Draw(g);

			// <<ピカーン、っと光る処理。
			main.AppData.resCom_.DrawSeb(g, 125, 25, 46);
			// >>

			// <<↓レシピの情報出してます。

			temp_loop = (temp_loop + 1) % int.MaxValue;

			g.SetColor(0, 0, 0);
			// A category label is drawn for okashi_ 0, 1 or 2. Any other value draws none.
			if (temporarySweets.okashi_ == 0)
			{
				g.DrawString("和菓子", 184, 57);
			}
			if (temporarySweets.okashi_ == 1)
			{
				g.DrawString("洋菓子", 184, 57);
			}
			if (temporarySweets.okashi_ == 2)
			{
				g.DrawString("駄菓子", 184, 57);
			}

			kairo.unity.ui.Font font_str = g.GetFont(null);

			// The name is centred in a 240-pixel width: a name 100 pixels wide starts at x = 70.
			int font_width = font_str.StringWidth(((data.Shelf)shelf_.ElementAt(selectShelf_)).goods_.name_);
			g.DrawString(((data.Shelf)shelf_.ElementAt(selectShelf_)).goods_.name_, (240 - font_width) / 2, 7);
			g.DrawString(main.AppData.CommaSeparate(((data.Shelf)shelf_.ElementAt(selectShelf_)).goods_.sellPrice_) + apdat_.GetCurrncy(), 201, 71, 2);
			g.DrawString(temporarySweets.calory_ + " kcal", 201, 85, 2);
			g.DrawString((long)temporarySweets.appearance_, 196, 122, 4);
			g.DrawString((long)temporarySweets.taste_, 234, 122, 4);
			int appearance_boost = temporarySweets.appearanceBoost_;
			// Boosts are fixed-point hundredths, printed as the whole part, a dot and a two-digit
			// remainder: 125 shows as 1.25 and 105 as 1.05.
			g.DrawString(appearance_boost / 100 + "." + (appearance_boost - 100 * (appearance_boost / 100)).ToString("00"), 196, 138, 4);
			int taste_boost = temporarySweets.tasteBoost_;
			g.DrawString(taste_boost / 100 + "." + (taste_boost - 100 * (taste_boost / 100)).ToString("00"), 234, 138, 4);

			// The combo rate is the number of non-zero entries in haveCombo_.
			int combo_rate = 0;
			for (int i = 0; i < temporarySweets.haveCombo_.Length; i++)
			{
				if (temporarySweets.haveCombo_[i] != 0)
				{
					combo_rate++;
				}
			}
			// Each combo adds 10 to a base of 100: three combos give 130, shown as 1.30. The
			// remainder is printed without padding, so no combos give 100, shown as 1.0.
			int combo_lvDsp = combo_rate * 10 + 100;
			g.DrawString(combo_lvDsp / 100 + "." + (combo_lvDsp - 100 * (combo_lvDsp / 100)), 200, 154, 2);
			g.DrawString((long)temporarySweets.finalAppearance_, 196, 170, 4);
			g.DrawString((long)temporarySweets.finalTaste_, 234, 170, 4);
			// >>

			g.SetOrigin(top_originX, top_originY);
		}

		//--------------------------------------------------------------------------
		public static void AddOkashiConveyor(int xt, int yt, int okashiKind, bool rare)
		{
			data.TempOkashi todayOkashi;

			todayOkashi = new data.TempOkashi(xt, yt, okashiKind, rare);

			// New okashi are appended, so list order follows the order they were added.
			okashiOnConveyor.AddElement(todayOkashi);
		}

		//--------------------------------------------------------------------------
		public static void UpdateOkashiConveyor()
		{
			// Each okashi is updated first, then removed if it has flagged itself for erasing.
			for (int i = 0; i < okashiOnConveyor.Size(); i++)
			{
				((data.TempOkashi)okashiOnConveyor.ElementAt(i)).Update();
				if (((data.TempOkashi)okashiOnConveyor.ElementAt(i)).eraseMyself_)
				{
					okashiOnConveyor.RemoveElementAt(i);
					// Stepping back keeps the okashi that shifted into slot i from being skipped.
					i--;
				}
			}
		}

		//--------------------------------------------------------------------------
		public static void DrawOven(kairo.unity.ui.Graphics g)
		{
			for (int i = 0; i < oven_.Size(); i++)
			{
				((data.Oven)oven_.ElementAt(i)).Draw(g);
			}
		}

		//--------------------------------------------------------------------------
		public static void UpdateOkashiStock()
		{
			// Existing dough are updated before new ones are charged. Dough added by
			// ChargeDoughStock in this call are first updated on the next call.
			for (int i = 0; i < doughStock_.Size(); i++)
			{
				((data.Dough)doughStock_.ElementAt(i)).Update();
			}
			ChargeDoughStock();
		}

		//--------------------------------------------------------------------------
		public static data.Dough RemoveDough()
		{
			// After the front dough is taken, every remaining dough has endPos_ lowered by one.
			// This runs even when no dough was found and null is returned.
			data.Dough dough = RemoveFirstDough();
			for (int i = 0; i < doughStock_.Size(); i++)
			{
				((data.Dough)doughStock_.ElementAt(i)).endPos_--;
			}
			return dough;
		}
		//--------------------------------------------------------------------------
		public static void ChargeDoughStock()
		{
			// The production gauge rises by one per call only while fewer than 9 dough are held.
			int size = doughStock_.Size();
			if (size < 9)
			{
				doughProductGauge_++;
				// A dough is added when the gauge is under 40, and each add resets it to 0, so a
				// stock below 5 normally gains one dough per call. If the gauge reached 40 or more
				// while the stock was larger, it must instead climb past 50 for the check below.
				if (size < 5)
				{
					if (doughProductGauge_ < 40)
					{
						doughStock_.AddElement(new data.Dough(25, 58, 8, doughStock_.Size(), false));
						doughProductGauge_ = 0;
					}
				}
				else if (size < 4)
				{
					if (doughProductGauge_ > 30)
					{
						doughStock_.AddElement(new data.Dough(25, 58, 8, doughStock_.Size(), false));
						doughProductGauge_ = 0;
					}
				}
				else if (size < 3)
				{
					if (doughProductGauge_ > 20)
					{
						doughStock_.AddElement(new data.Dough(25, 58, 8, doughStock_.Size(), false));
						doughProductGauge_ = 0;
					}
				}
				else if (size < 2)
				{
					if (doughProductGauge_ > 5)
					{
						doughStock_.AddElement(new data.Dough(25, 58, 8, doughStock_.Size(), false));
						doughProductGauge_ = 0;
					}
				}
			}
			// Runs whatever the stock size: once the gauge passes 50, a dough is added. With 5 to
			// 8 dough and the gauge starting at 0, that happens on the 51st call. Each new Dough
			// gets the stock size before the add as its fourth argument.
			if (doughProductGauge_ > 50)
			{
				doughStock_.AddElement(new data.Dough(25, 58, 8, doughStock_.Size(), false));
				doughProductGauge_ = 0;
			}
		}
		//--------------------------------------------------------------------------
		public static data.Dough RemoveFirstDough()
		{
			// Removes the dough with the lowest nowPos_ in 0-8 and hands it back; dough outside
			// that range are never picked, and an empty stock gives null.
			for (int i = 0; i < 9; i++)
			{
				for (int j2 = 0; j2 < doughStock_.Size(); j2++)
				{
					// The outer loop is over positions, so the dough at the lowest nowPos_ wins.
					// Among dough sharing a position, the earliest in the list wins.
					if (((data.Dough)doughStock_.ElementAt(j2)).nowPos_ == i)
					{
						data.Dough dough = (data.Dough)doughStock_.ElementAt(j2);
						// Returning right after the removal means the shifted indices are never
						// used.
						doughStock_.RemoveElementAt(j2);
						return dough;
					}
				}
			}
			return null;
		}
		//--------------------------------------------------------------------------
		public static void ResetDough()
		{
			// Lays out nine dough with nowPos_ 0 to 8 in three rows of three. They are appended to
			// doughStock_ without clearing it first.
			doughStock_.AddElement(new data.Dough(43, 66, 0));
			doughStock_.AddElement(new data.Dough(34, 66, 1));
			doughStock_.AddElement(new data.Dough(25, 66, 2));
			doughStock_.AddElement(new data.Dough(25, 62, 3));
			doughStock_.AddElement(new data.Dough(34, 62, 4));
			doughStock_.AddElement(new data.Dough(43, 62, 5));
			doughStock_.AddElement(new data.Dough(43, 58, 6));
			doughStock_.AddElement(new data.Dough(34, 58, 7));
			doughStock_.AddElement(new data.Dough(25, 58, 8));
		}
		//--------------------------------------------------------------------------
		public static int GetAvailableOkashiKindAmount(int okashiKind)
		{
			// Counts available okashi of the given kind. GetExistOkashiKindAmount counts the same
			// kind whether available or not.
			int amount = 0;
			for (int i = 0; i < okashiOnConveyor.Size(); i++)
			{
				if (((data.TempOkashi)okashiOnConveyor.ElementAt(i)).available_
				    && ((data.TempOkashi)okashiOnConveyor.ElementAt(i)).okashiKind_ == okashiKind)
				{
					amount++;
				}
			}
			return amount;
		}
		//--------------------------------------------------------------------------
		public static int GetExistOkashiKindAmount(int okashiKind)
		{
			int amount = 0;
			for (int i = 0; i < okashiOnConveyor.Size(); i++)
			{
				if (((data.TempOkashi)okashiOnConveyor.ElementAt(i)).okashiKind_ == okashiKind)
				{
					amount++;
				}
			}
			return amount;
		}
		//--------------------------------------------------------------------------
		public static int GetAvailableOkashi()
		{
			// Counts available okashi of every kind. SeekRareOkashiKind uses this count as the
			// range of kagoNo_ values to visit.
			int amount = 0;
			for (int i = 0; i < okashiOnConveyor.Size(); i++)
			{
				if (((data.TempOkashi)okashiOnConveyor.ElementAt(i)).available_)
				{
					amount++;
				}
			}
			return amount;
		}
		//--------------------------------------------------------------------------
		public static void RemoveConveyorOkashiKind(int okashiKind, int amount)
		{
			// Each pass removes at most one okashi, so asking for more than are available removes
			// only those that exist.
			for (int i = 0; i < amount; i++)
			{
				RemoveConveyorOkashiKind(okashiKind);
			}
		}
		//--------------------------------------------------------------------------
		public static void RemoveConveyorOkashiKind(int okashiKind)
		{
			// The first available okashi of the kind, in list order, gives the kagoNo_. If none
			// matches, -1 stays and the lookup returns 127, unless an available okashi has kagoNo_
			// -1.
			int kagoNo_select = -1;
			for (int i = 0; i < okashiOnConveyor.Size(); i++)
			{
				if (((data.TempOkashi)okashiOnConveyor.ElementAt(i)).okashiKind_ == okashiKind
				    && ((data.TempOkashi)okashiOnConveyor.ElementAt(i)).available_)
				{
					kagoNo_select = ((data.TempOkashi)okashiOnConveyor.ElementAt(i)).kagoNo_;
					break;
				}
			}
			int element = GetKagoNoElement(kagoNo_select);
			// 127 is the not-found value from GetKagoNoElement.
			if (element != 127)
			{
				okashiOnConveyor.RemoveElementAt(element);
				int kagoNo_Remove = kagoNo_select;
				// Every okashi with a higher kagoNo_ gets SubKagoNo, closing the gap left by the
				// removed one. For example, removing kagoNo_ 2 from 0-4 touches those at 3 and 4.
				for (int k = 0; k < okashiOnConveyor.Size(); k++)
				{
					if (((data.TempOkashi)okashiOnConveyor.ElementAt(k)).kagoNo_ > kagoNo_Remove)
					{
						((data.TempOkashi)okashiOnConveyor.ElementAt(k)).SubKagoNo();
					}
				}
			}
		}
		//--------------------------------------------------------------------------
		public static int SeekRareOkashiKind(int okashiKind, int takeAmount)
		{
			// Counts how many of the first takeAmount okashi of a kind, taken in kagoNo_ order,
			// are rare. Example: available okashi at kagoNo_ 0 (kind 1, rare), 1 (kind 2), 2 (kind
			// 1) and 3 (kind 1, rare), with kind 1 and takeAmount 2, look at kagoNo_ 0 and 2 and
			// return 1.
			int rareAmount = 0;
			int amount = 0;
			// The loop treats i as a kagoNo_ and maps it to a list index, so it expects the
			// available okashi to be numbered 0 to count - 1.
			for (int i = 0; i < GetAvailableOkashi(); i++)
			{
				// Once enough of the kind have been seen, the remaining iterations do nothing.
				if (amount >= takeAmount)
				{
					continue;
				}
				if (((data.TempOkashi)okashiOnConveyor.ElementAt(GetKagoNoElement(i))).okashiKind_ == okashiKind)
				{
					if (((data.TempOkashi)okashiOnConveyor.ElementAt(GetKagoNoElement(i))).rare_)
					{
						rareAmount++;
					}

					amount++;
				}
			}

			return rareAmount;
		}
		//--------------------------------------------------------------------------
		public static int GetKagoNoElement(int kagoNo) {
			// Returns the list index of the first available okashi with the given kagoNo_, or 127
			// when none is found. Unavailable okashi are passed over even when the number matches.
			int vector127 = 127;
			for(int i = 0; i < okashiOnConveyor.Size(); i++) {
				if(((data.TempOkashi)okashiOnConveyor.ElementAt(i)).kagoNo_ == kagoNo && ((data.TempOkashi)okashiOnConveyor.ElementAt(i)).available_) {
					return i;
				}
			}
			return vector127;
		}
		//--------------------------------------------------------------------------
		public static void CheckAndResetChargeTime()
		{
			// A shelf that cannot be charged counts up once per call. It becomes chargeable again
			// on the call where its counter passes RESET_TIME, that is after RESET_TIME + 1 calls
			// in a row.
			for (int i = 0; i < 7; i++)
			{
				if (!chargeAvailableShelf_[i])
				{
					checkShelfNothingTime[i]++;
					if (checkShelfNothingTime[i] > RESET_TIME)
					{
						chargeAvailableShelf_[i] = true;
						checkShelfNothingTime[i] = 0;
					}
				}
				else
				{
					// A chargeable shelf keeps its counter at zero, so the wait restarts from the
					// beginning each time.
					checkShelfNothingTime[i] = 0;
				}
			}
		}
		//--------------------------------------------------------------------------
		public static void AddNewRecipe(data.Sweets addSweets) {
			// Nothing is added once the held recipe count reaches the current stock limit.
			if(GetHaveRecipeAmount() >= GetNowStockRecipeLimit()) {
				return;
			}
			// Shifts slots 0-94 up by one, walking from the top so each slot is copied before it
			// is overwritten, and slot 95's old contents are lost. Each shifted recipe's recipeId_
			// rises by one unless it is 100.
			for(int i = 95; i > 0; i--) {
				((data.Sweets)allRecipe_.ElementAt(i - 1)).CopySweets((data.Sweets)allRecipe_.ElementAt(i));
				if(!(((data.Sweets)allRecipe_.ElementAt(i)).recipeId_ == 100)) {
					((data.Sweets)allRecipe_.ElementAt(i)).recipeId_++;
				}
			}
			((data.Sweets)allRecipe_.ElementAt(0)).recipeAvailable_ = false;
			// Shelf goods follow their recipe to its new id. Goods holding 100, the value
			// EraseSelectRecipe gives shelves whose recipe was erased, are left alone.
			for(int i = 0; i < 7; i++) {
				if(((data.Shelf)shelf_.ElementAt(i)).available_ && (((data.Shelf)shelf_.ElementAt(i)).goods_.recipeId_ != 100)) {
					((data.Shelf)shelf_.ElementAt(i)).goods_.recipeId_++;
				}
			}
			// Slot 0 was just marked unused, so the search stops there: the new recipe lands in
			// slot 0 with recipeId_ 0.
			for(int i = 0; i < 96; i++) {
				if(!((data.Sweets)allRecipe_.ElementAt(i)).recipeAvailable_) {
					addSweets.CopySweets((data.Sweets)allRecipe_.ElementAt(i));
					((data.Sweets)allRecipe_.ElementAt(i)).recipeAvailable_ = true;
					((data.Sweets)allRecipe_.ElementAt(i)).recipeId_ = 0;
					break;
				}
			}
		}
		//--------------------------------------------------------------------------
		public static void AddNewRecipe(data.Sweets addSweets, bool culcTrendBoost) {
			// Adds a recipe that is not a friend's, with empty friend and shop names.
			AddNewRecipe(addSweets, culcTrendBoost, false, string.Empty, string.Empty);
		}
		
		//--------------------------------------------------------------------------
		public static void AddNewRecipe(data.Sweets addSweets, bool culcTrendBoost,
			bool friendSweets, string friendName, string friendShopName) {
			if (GetHaveRecipeAmount() >= GetNowStockRecipeLimit()) {
				return;
			}
			// Same shift as the one-argument overload. This version also moves the ids held by
			// tempKyoukaSweets, the three moveOkashi slots, concour_sweets and the saved
			// recommendation.
			for (int i = 95; i > 0; i--)
			{
				((data.Sweets)allRecipe_.ElementAt(i - 1)).CopySweets((data.Sweets)allRecipe_.ElementAt(i));
				if (!(((data.Sweets)allRecipe_.ElementAt(i)).recipeId_ == 100)) {
					((data.Sweets)allRecipe_.ElementAt(i)).recipeId_++;
				}
			}
			((data.Sweets)allRecipe_.ElementAt(0)).recipeAvailable_ = false;
			// Ids of -1 are skipped and stay -1. Every other held id rises by one, so it still
			// names the same recipe after the shift.
			if (SubForm.tempKyoukaSweets.recipeId_ != -1)
			{
				SubForm.tempKyoukaSweets.recipeId_++;
			}

			if (moveOkashi1_recipeId != -1)
			{
				moveOkashi1_recipeId++;
			}
			if (moveOkashi2_recipeId != -1)
			{
				moveOkashi2_recipeId++;
			}
			if (moveOkashi3_recipeId != -1)
			{
				moveOkashi3_recipeId++;
			}


			for (int i = 0; i < 7; i++)
			{
				if (((data.Shelf)shelf_.ElementAt(i)).available_ && (((data.Shelf)shelf_.ElementAt(i)).goods_.recipeId_ != 100))
				{
					((data.Shelf)shelf_.ElementAt(i)).goods_.recipeId_++;
				}
			}
			// concour_sweets is moved only when it has more than one material and an id other than
			// -1.
			if (concour_sweets.haveMaterial_.Size() > 1 && concour_sweets.recipeId_ != -1)
			{
				concour_sweets.recipeId_++;
			}
			// The recommended sweet picked follows its recipe too.
			if (myselfSweets.recipeAvailable_ && apdat_.save_.ints[main.AppData.SAVEI_OSUSUME_RECIPEID] != -1)
			{
				apdat_.save_.ints[main.AppData.SAVEI_OSUSUME_RECIPEID]++;
			}
			// As in the shorter overload, the first unused slot is slot 0.
			for (int i = 0; i < 96; i++)
			{
				if (!((data.Sweets)allRecipe_.ElementAt(i)).recipeAvailable_)
				{
					addSweets.CopySweets((data.Sweets)allRecipe_.ElementAt(i));
					((data.Sweets)allRecipe_.ElementAt(i)).recipeAvailable_ = true;
					//>>トレンドドリンクサポートを引いた時だけ、トレンドデータを上書きを許可
					if (culcTrendBoost == true) {
						((data.Sweets)allRecipe_.ElementAt(i)).SetTrendBoostYear();
					}
					//<<
					((data.Sweets)allRecipe_.ElementAt(i)).recipeId_ = 0;
					
					// >>拡張: 委託販売の場合
					((data.Sweets)allRecipe_.ElementAt(i)).friendSweets_ = friendSweets;
					((data.Sweets)allRecipe_.ElementAt(i)).friendName_ = friendName;
					((data.Sweets)allRecipe_.ElementAt(i)).friendShopName_ = friendShopName;
					// A friend's recipe starts off sale, with its sales totals, month counter and
					// bonuses zeroed. The friend fields above are written for every recipe, so
					// ordinary ones get false and empty names.
					if (friendSweets) {
						((data.Sweets)allRecipe_.ElementAt(i)).totalSellAmount_ = 0;
						((data.Sweets)allRecipe_.ElementAt(i)).totalSellMoney_ = 0;
						((data.Sweets)allRecipe_.ElementAt(i)).sellingNow_ = false;
						((data.Sweets)allRecipe_.ElementAt(i)).month_ela = 0;
						((data.Sweets)allRecipe_.ElementAt(i)).bonusAppearance_ = 0;
						((data.Sweets)allRecipe_.ElementAt(i)).bonusFlavor_ = 0;
						((data.Sweets)allRecipe_.ElementAt(i)).bonusPop_ = 0;
						((data.Sweets)allRecipe_.ElementAt(i)).bonusSellPrice_ = 0;
						((data.Sweets)allRecipe_.ElementAt(i)).bonusTaste_ = 0;
					}
					// <<
					break;
				}
			}
		}
		//--------------------------------------------------------------------------
		public static data.Sweets GetSelectRecipe(int select)
		{
			// Returns the select-th available recipe, counting from 0 and skipping unused slots.
			// With slots 0, 2 and 5 in use, select 1 gives slot 2.
			int increAvailable = 0;
			for (int i = 0; i < 96; i++)
			{
				if (((data.Sweets)allRecipe_.ElementAt(i)).recipeAvailable_)
				{
					if (increAvailable == select)
					{
						return (data.Sweets)allRecipe_.ElementAt(i);
					}
					else
					{
						increAvailable++;
					}
				}
			}
			// Out-of-range selections get tempSweets2 rather than null.
			return tempSweets2;
		}
		//--------------------------------------------------------------------------
		public static void EraseSelectRecipe(int select)
		{
			// Finds the select-th available recipe the same way as GetSelectRecipe, erases it and
			// returns. An out-of-range select changes nothing.
			int increAvailable = 0;
			for (int i = 0; i < 96; i++)
			{
				if (((data.Sweets)allRecipe_.ElementAt(i)).recipeAvailable_)
				{
					if (increAvailable == select)
					{
						((data.Sweets)allRecipe_.ElementAt(i)).recipeAvailable_ = false;
						// Shelves selling the erased recipe keep their goods, but their id becomes
						// 100, which AddNewRecipe does not shift.
						for (int j = 0; j < 7; j++)
						{
							if (((data.Shelf)shelf_.ElementAt(j)).available_ &&
							    ((data.Shelf)shelf_.ElementAt(j)).goods_.recipeId_ == ((data.Sweets)allRecipe_.ElementAt(i)).recipeId_)
							{
								((data.Shelf)shelf_.ElementAt(j)).goods_.recipeId_ = 100;
							}
						}
						// When tempKyoukaSweets or concour_sweets holds more than one material,
						// its id moves down one if it is above the erased id. An id equal to the
						// erased one is left as is.
						if (SubForm.tempKyoukaSweets.haveMaterial_.Size() > 1)
						{
							int recipeRemove = ((data.Sweets)allRecipe_.ElementAt(i)).recipeId_;
							if (recipeRemove < SubForm.tempKyoukaSweets.recipeId_)
							{
								SubForm.tempKyoukaSweets.recipeId_--;
							}
						}
						if (concour_sweets.haveMaterial_.Size() > 1)
						{
							int recipeRemove = ((data.Sweets)allRecipe_.ElementAt(i)).recipeId_;
							if (recipeRemove < concour_sweets.recipeId_)
							{
								concour_sweets.recipeId_--;
							}
						}


						// Each moveOkashi slot pointing at the erased recipe is cleared to -1, and
						// one pointing above it moves down by one. Erasing id 3 turns 5 into 4 and
						// 3 into -1.
						if (moveOkashi1_recipeId != -1)
						{
							int recipeUsed = ((data.Sweets)allRecipe_.ElementAt(i)).recipeId_;
							if (recipeUsed == moveOkashi1_recipeId)
							{
								moveOkashi1_recipeId = -1;
							}
							else if (recipeUsed < moveOkashi1_recipeId)
							{
								moveOkashi1_recipeId--;
							}
						}
						if (moveOkashi2_recipeId != -1)
						{
							int recipeUsed = ((data.Sweets)allRecipe_.ElementAt(i)).recipeId_;
							if (recipeUsed == moveOkashi2_recipeId)
							{
								moveOkashi2_recipeId = -1;
							}
							else if (recipeUsed < moveOkashi2_recipeId)
							{
								moveOkashi2_recipeId--;
							}
						}
						if (moveOkashi3_recipeId != -1)
						{
							int recipeUsed = ((data.Sweets)allRecipe_.ElementAt(i)).recipeId_;
							if (recipeUsed == moveOkashi3_recipeId)
							{
								moveOkashi3_recipeId = -1;
							}
							else if (recipeUsed < moveOkashi3_recipeId)
							{
								moveOkashi3_recipeId--;
							}
						}
						// The saved recommendation follows the same rule, but only while
						// myselfSweets.recipeAvailable_ is set.
						if (myselfSweets.recipeAvailable_)
						{
							int recipeUsed = ((data.Sweets)allRecipe_.ElementAt(i)).recipeId_;
							if (recipeUsed == apdat_.save_.ints[main.AppData.SAVEI_OSUSUME_RECIPEID])
							{
								apdat_.save_.ints[main.AppData.SAVEI_OSUSUME_RECIPEID] = -1;
							}
							else if (recipeUsed < apdat_.save_.ints[main.AppData.SAVEI_OSUSUME_RECIPEID])
							{
								apdat_.save_.ints[main.AppData.SAVEI_OSUSUME_RECIPEID]--;
							}
						}
						

						// Slides every slot above down by one, from select to 94, lowering each
						// moved recipeId_. Shelves selling a moved recipe that is on sale have
						// their goods id lowered in step. The shift starts at slot select, so it
						// relies on used slots being packed from slot 0.
						for (int k = select; k < 95; k++)
						{
							if (((data.Sweets)allRecipe_.ElementAt(k + 1)).sellingNow_)
							{
								for (int j = 0; j < 7; j++)
								{
									if (((data.Shelf)shelf_.ElementAt(j)).available_ &&
									    ((data.Shelf)shelf_.ElementAt(j)).goods_.recipeId_ == ((data.Sweets)allRecipe_.ElementAt(k + 1)).recipeId_)
									{
										((data.Shelf)shelf_.ElementAt(j)).goods_.recipeId_--;
									}
								}
							}

							((data.Sweets)allRecipe_.ElementAt(k + 1)).CopySweets((data.Sweets)allRecipe_.ElementAt(k));
							((data.Sweets)allRecipe_.ElementAt(k)).recipeId_--;
						}
						// If the count still equals the limit after the shift, the slot at limit -
						// 1 is marked unused: with a limit of 30, that is slot 29.
						if (GetHaveRecipeAmount() == GetNowStockRecipeLimit())
						{
							((data.Sweets)allRecipe_.ElementAt(GetNowStockRecipeLimit() - 1)).recipeAvailable_ = false;
						}
						return;
					}
					else
					{
						increAvailable++;
					}
				}
			}
		}
		//--------------------------------------------------------------------------
		public static int CulcAllShelfUpkeepCost()
		{
			// Only shelves in use add their upkeepCost_ to the total.
			int st_cost = 0;
			for (int i = 0; i < shelf_.Size(); i++)
			{
				if (((data.Shelf)shelf_.ElementAt(i)).available_)
				{
					st_cost += ((data.Shelf)shelf_.ElementAt(i)).upkeepCost_;
				}
			}
			return st_cost;
		}
		//--------------------------------------------------------------------------
		public static int CheckSellKind()
		{
			int kind_count = 0;
			// Counts the item kinds with stock above zero, not the total number of items.
			for (int i = 0; i < shop_item_stock.Length; i++)
			{
				if (shop_item_stock[i] > 0)
				{
					kind_count++;
				}
			}
			return kind_count;
		}
		//--------------------------------------------------------------------------
		public static string GetName(int id)
		{
			// Each lookup builds a new ItemData from the id and reads one field from it.
			data.ItemData itemd = new data.ItemData(id);
			return itemd.name_;
		}
		//--------------------------------------------------------------------------
		public static int GetPrice(int id)
		{
			data.ItemData itemd = new data.ItemData(id);
			return itemd.price_;
		}
		//--------------------------------------------------------------------------
		public static string GetItemExplain(int id)
		{
			data.ItemData itemd = new data.ItemData(id);
			return itemd.explain_;
		}
		//--------------------------------------------------------------------------
		public static void AddHaveItem(int id)
		{
			AddHaveItem(id,1);
		}
		//--------------------------------------------------------------------------
		public static void AddHaveItem(int id, int amount)
		{
			// One ItemData is added per unit, so amount 3 adds three entries. Zero or a negative
			// amount adds none.
			for (int k = 0; k < amount; k++)
			{
				data.ItemData itemd = new data.ItemData(id);
				haveItem_.AddElement(itemd);
			}
		}
		//--------------------------------------------------------------------------
		public static void SubHaveItem(int id)
		{
			// Removes only the first held item with this id. An empty list or no match leaves the
			// list unchanged.
			if (haveItem_.Size() == 0)
			{
				return;
			}
			for (int i = 0; i < haveItem_.Size(); i++)
			{
				if (((data.ItemData)haveItem_.ElementAt(i)).id_ == id)
				{
					haveItem_.RemoveElementAt(i);
					break;
				}
			}
		}
	}
}
