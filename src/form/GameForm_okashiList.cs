/*
 * Builds and orders the shared list of usable materials, sets a monthly trend profile, draws the
 * shelf info strip and the cost summary, sorts four per-category material lists, and runs a small
 * pool of timed money effects. All state lives in static GameForm fields, so each method here
 * reads or rewrites data the rest of the form also sees. The list builders clear materialList_,
 * refill it from availList_ and materialAll_, then replace it with SortAvailableOkashiList's
 * genre-ordered copy, so that sort must run after the fill. Effects sit in three parallel arrays
 * where int.MaxValue marks a free slot: SetEffect fills one, UpdateEffect counts it down and frees
 * it, and DrawEffect renders it.
 */
using data;
using kairo.unity.ui;
using main;

namespace form
{
	public partial class GameForm : MyFormBase
	{
		/// <summary>
		/// Rebuilds materialList_ with every material whose availList_ flag is set, then reorders
		/// it by genre. availList_ and materialAll_ must both hold at least 162 entries, because
		/// ids 0 to 161 are indexed directly.
		/// </summary>
		public static void CheckAvailableOkashiList()
		{
			// The list is emptied first so repeated calls do not pile up duplicates.
			GameForm.materialList_.RemoveAllElements();
			for (int i = 0; i < 162; i++)
			{
				if (GameForm.availList_[i])
				{
					Material elem = new Material(i);
					// The entry at position i of materialAll_ is what gets added, so position i
					// there must be the material whose id is i in availList_.
					elem = (Material)GameForm.materialAll_.ElementAt(i);
					GameForm.materialList_.AddElement(elem);
				}
			}
			// The sort reads materialList_, so it has to run after the loop has filled it. Its
			// return value is a new vector that then replaces the field.
			GameForm.materialList_ = GameForm.SortAvailableOkashiList();
		}

		/// <summary>
		/// Works like CheckAvailableOkashiList, but skips materials of genre 4. Because the later
		/// sort puts genre 4 first, the result here starts with genre 3.
		/// </summary>
		public static void CheckAvailableOkashiListWithoutDish()
		{
			GameForm.materialList_.RemoveAllElements();
			for (int i = 0; i < 162; i++)
			{
				if (GameForm.availList_[i])
				{
					Material material = new Material(i);
					material = (Material)GameForm.materialAll_.ElementAt(i);
					if (material.genre_ != 4)
					{
						GameForm.materialList_.AddElement(material);
					}
				}
			}
			GameForm.materialList_ = GameForm.SortAvailableOkashiList();
		}

		/// <summary>
		/// Returns a new vector holding materialList_'s entries grouped by genre in the order 4, 3,
		/// 1, 2, making one pass over the list per genre. Within each group the original order is
		/// kept. Entries with any other genre value do not appear in the result. For example,
		/// genres [1, 4, 2, 3, 4] come out as [4, 4, 3, 1, 2]. materialList_ itself is left
		/// unchanged.
		/// </summary>
		public static java.util.Vector SortAvailableOkashiList()
		{
			java.util.Vector vector = new java.util.Vector();
			for (int i = 0; i < GameForm.materialList_.Size(); i++)
			{
				if (((Material)GameForm.materialList_.ElementAt(i)).genre_ == 4)
				{
					vector.AddElement(GameForm.materialList_.ElementAt(i));
				}
			}
			for (int j = 0; j < GameForm.materialList_.Size(); j++)
			{
				if (((Material)GameForm.materialList_.ElementAt(j)).genre_ == 3)
				{
					vector.AddElement(GameForm.materialList_.ElementAt(j));
				}
			}
			for (int k = 0; k < GameForm.materialList_.Size(); k++)
			{
				if (((Material)GameForm.materialList_.ElementAt(k)).genre_ == 1)
				{
					vector.AddElement(GameForm.materialList_.ElementAt(k));
				}
			}
			for (int l = 0; l < GameForm.materialList_.Size(); l++)
			{
				if (((Material)GameForm.materialList_.ElementAt(l)).genre_ == 2)
				{
					vector.AddElement(GameForm.materialList_.ElementAt(l));
				}
			}
			return vector;
		}

		/// <summary>
		/// Writes the month's profile into the shared trendSweets_ object.
		/// </summary>
		public static void SetTrendOkashi(int month)
		{
			GameForm.SetTrendOkashi(month, GameForm.trendSweets_);
		}

		/// <summary>
		/// Overwrites fixed fields of targetSweets with the profile for a month from 1 to 12. Any
		/// other value matches no case and leaves the object unchanged. Fields a case does not
		/// assign keep their earlier values. taste_ is assigned only in case 4, so in every other
		/// month it keeps whatever it held before.
		/// </summary>
		public static void SetTrendOkashi(int month, Sweets targetSweets)
		{
			switch (month)
			{
			case 1:
				targetSweets.sweet_ = 0;
				targetSweets.tex_ = 3;
				targetSweets.imageColor_ = 7;
				targetSweets.temperature_ = 10;
				targetSweets.fruit_ = 1;
				targetSweets.chocolate_ = 1;
				targetSweets.okashiKind_ = 4;
				break;
			case 2:
				targetSweets.sweet_ = 3;
				targetSweets.tex_ = 6;
				targetSweets.imageColor_ = 5;
				targetSweets.temperature_ = 10;
				targetSweets.fruit_ = 1;
				targetSweets.chocolate_ = 1;
				targetSweets.okashiKind_ = 4;
				break;
			case 3:
				targetSweets.sweet_ = 6;
				targetSweets.tex_ = 3;
				targetSweets.imageColor_ = 1;
				targetSweets.temperature_ = 10;
				targetSweets.fruit_ = 1;
				targetSweets.chocolate_ = 1;
				targetSweets.okashiKind_ = 3;
				break;
			case 4:
				targetSweets.sweet_ = 3;
				targetSweets.tex_ = 0;
				targetSweets.taste_ = 0;
				targetSweets.imageColor_ = 1;
				targetSweets.temperature_ = 10;
				targetSweets.fruit_ = 1;
				targetSweets.chocolate_ = 1;
				targetSweets.okashiKind_ = 3;
				break;
			case 5:
				targetSweets.sweet_ = 0;
				targetSweets.tex_ = 3;
				targetSweets.imageColor_ = 2;
				targetSweets.temperature_ = 5;
				targetSweets.fruit_ = 1;
				targetSweets.chocolate_ = 1;
				targetSweets.okashiKind_ = 1;
				break;
			case 6:
				targetSweets.sweet_ = 3;
				targetSweets.tex_ = 6;
				targetSweets.imageColor_ = 3;
				targetSweets.temperature_ = 3;
				targetSweets.fruit_ = 1;
				targetSweets.chocolate_ = 1;
				targetSweets.okashiKind_ = 1;
				break;
			case 7:
				targetSweets.sweet_ = 6;
				targetSweets.tex_ = 3;
				targetSweets.imageColor_ = 4;
				targetSweets.temperature_ = 1;
				targetSweets.fruit_ = 1;
				targetSweets.chocolate_ = 1;
				targetSweets.okashiKind_ = 5;
				break;
			case 8:
				targetSweets.sweet_ = 3;
				targetSweets.tex_ = 0;
				targetSweets.imageColor_ = 3;
				targetSweets.temperature_ = 1;
				targetSweets.fruit_ = 1;
				targetSweets.chocolate_ = 1;
				targetSweets.okashiKind_ = 5;
				break;
			case 9:
				targetSweets.sweet_ = 0;
				targetSweets.tex_ = 3;
				targetSweets.imageColor_ = 4;
				targetSweets.temperature_ = 1;
				targetSweets.fruit_ = 1;
				targetSweets.chocolate_ = 1;
				targetSweets.okashiKind_ = 0;
				break;
			case 10:
				targetSweets.sweet_ = 3;
				targetSweets.tex_ = 6;
				targetSweets.imageColor_ = 6;
				targetSweets.temperature_ = 10;
				targetSweets.fruit_ = 1;
				targetSweets.chocolate_ = 1;
				targetSweets.okashiKind_ = 0;
				break;
			case 11:
				targetSweets.sweet_ = 6;
				targetSweets.tex_ = 3;
				targetSweets.imageColor_ = 7;
				targetSweets.temperature_ = 14;
				targetSweets.fruit_ = 1;
				targetSweets.chocolate_ = 1;
				targetSweets.okashiKind_ = 2;
				break;
			case 12:
				targetSweets.sweet_ = 3;
				targetSweets.tex_ = 0;
				targetSweets.imageColor_ = 1;
				targetSweets.temperature_ = 18;
				targetSweets.fruit_ = 1;
				targetSweets.chocolate_ = 1;
				targetSweets.okashiKind_ = 2;
				break;
			}
		}

		/// <summary>
		/// Draws up to three labels at fixed x positions 30, 110 and 190 on one row. The labels
		/// depend on trendSweets_: sweet_ above 0, wayou_ above 0, and calory_ below 1800.
		/// </summary>
		public void DrawTrendOkashi(Graphics g)
		{
			g.SetColor(0, 0, 0);
			if (GameForm.trendSweets_.sweet_ > 0)
			{
				g.DrawString("甘い", 30f, 30f);
			}
			if (GameForm.trendSweets_.wayou_ > 0)
			{
				g.DrawString("和風", 110f, 30f);
			}
			if (GameForm.trendSweets_.calory_ < 1800)
			{
				g.DrawString("ﾍﾙｼｰ", 190f, 30f);
			}
		}

		/// <summary>
		/// Draws the info strip along the bottom of the screen for the selected shelf. The graphics
		/// origin is saved, set to 0,0 for absolute placement, and restored at the end, so the
		/// caller's origin is unchanged whichever branch runs.
		/// </summary>
		public void DrawBottomInfo(Graphics g, int drawZureY)
		{
			int originX = g.GetOriginX();
			int originY = g.GetOriginY();
			g.SetOrigin(0f, 0f);
			// The strip's top edge sits 41 pixels above the bottom of the game area. Every y value
			// below is an offset from it.
			int infoY = this.view_.GetGameHeight() - 41;
			if (GameForm.infoViewNow_)
			{
				// While infoViewNow_ is set, the result view is drawn in place of the shelf info.
				this.DrawResultGameForm(g);
			}
			else
			{
				int time = GameForm.apdat_.GetTime();
				// The time is converted to whole hours by integer division. For example, 7,300
				// gives 2. At 9,999 hours or more (a time of 35,996,400 or above) nothing is
				// drawn.
				int hours = time / 3600;
				if (hours < 9999)
				{
					// The strip is drawn only while this form is the top form, so overlaying forms
					// hide it.
					if (this.formMan_.GetTopForm() == this)
					{
						g.SetColor(0, 0, 0);
						Font font = g.GetFont(null);
						// selectShelf_ must be a valid index into shelf_. An unavailable shelf
						// gets the alternate background and a single message in place of the goods
						// details.
						if (!((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).available_)
						{
							AppData.resCom_.DrawSeb(g, 0f, (float)infoY, 50, 1);
							string str = "棚が設置されていません";
							g.DrawString(str, 120f, (float)(infoY + 9), 2);
						}
						else
						{
							AppData.resCom_.DrawSeb(g, 0f, (float)infoY, 50, 0);
							GameForm.apdat_.DrawHasen(g, 100, infoY + 6, 135, 1);
							GameForm.apdat_.DrawHasen(g, 100, infoY + 22, 135, 1);
							g.SetColor(AppData.COLOR_TEXT_BLACK);
							if (MyFormBase.Jp())
							{
								// In Japanese mode the goods name is drawn as one string.
								// Otherwise it is laid out by TextLayout inside a 135 by 16 box
								// starting at x 100.
								g.DrawString(string.Empty + ((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).goods_.name_, 165f, (float)(infoY - 7), 2);
							}
							else
							{
								TextLayout.Draw(MyFormBase.LF("10"), g, string.Empty + ((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).goods_.name_, 100f, (float)(infoY - 8), 135f, 16f, g.GetColor(), 0, 34);
							}
							g.SetColor(AppData.COLOR_TEXT_BLUE);
							g.DrawString("利益", 109f, (float)(infoY + 9));
							g.SetColor(AppData.COLOR_TEXT_BLACK);
							// The red colour is chosen from the shelf goods' own totalSellMoney_.
							// The figures drawn next are read from the allRecipe_ entry at the
							// goods' recipeId_.
							if (((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).goods_.totalSellMoney_ < 0)
							{
								g.SetColor(AppData.COLOR_TEXT_RED);
							}
							Sweets sweets = (Sweets)GameForm.allRecipe_.ElementAt(((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).goods_.recipeId_);
							g.DrawString(AppData.CommaSeparate(sweets.totalSellMoney_) + GameForm.apdat_.GetCurrncy(), 227f, (float)(infoY + 9), 4);
							g.SetColor(AppData.COLOR_TEXT_BLUE);
							g.DrawString("売上", 109f, (float)(infoY + 25));
							g.SetColor(AppData.COLOR_TEXT_BLACK);
							g.DrawString(MyFormBase.LT("<0>個", AppData.CommaSeparate(sweets.totalSellAmount_) + string.Empty), 227f, (float)(infoY + 25), 4);
							((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).goods_.DrawOkashiDetailInfo(g, infoY);
							// The clip is cleared before the price tag is drawn, so the tag is not
							// limited by any clip still set at this point.
							g.ClearClip();
							AppData.GetInstance().DrawNehudaNumImage(g, 69, (long)((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).goods_.sellPrice_, 43, infoY + 19, 2);
							if (((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).goods_.haveOrder_ > 0)
							{
								AppData.resCom_.DrawSeb(g, 5f, (float)(infoY - 9), 191);
							}
							if (((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).goods_.CheckNewSweets())
							{
								// The badge frame alternates every 8 frames. For example, frames 0
								// to 7 give frame 0, frames 8 to 15 give frame 1, and so on.
								AppData.resCom_.DrawSeb(g, 13f, (float)(infoY + 12), 193, GameForm.frame_ / 8 % 2);
							}
						}
					}
				}
			}
			g.SetOrigin((float)originX, (float)originY);
		}

		/// <summary>
		/// Draws the three running costs on separate rows and their sum as a total. Each cost
		/// method is called again for its own row, so the rows match the total only if the values
		/// stay the same between calls. For example, upkeep 1,000, food 2,500 and staff 500 show a
		/// total of 4,000.
		/// </summary>
		public void DrawPrepareBottomInfo2(Graphics g)
		{
			int a = CulcAllShelfUpkeepCost() + this.GetAllFoodCost() + (int)GameForm.apdat_.GetRunningCostHuman();
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			g.DrawString("維持費", 10f, 195f);
			g.DrawString(AppData.CommaSeparate(CulcAllShelfUpkeepCost()) + GameForm.apdat_.GetCurrncy(), 80f, 195f);
			g.DrawString("食材費", 10f, 211f);
			g.DrawString(AppData.CommaSeparate(this.GetAllFoodCost()) + GameForm.apdat_.GetCurrncy(), 80f, 211f);
			g.DrawString("人件費", 10f, 227f);
			g.DrawString(AppData.CommaSeparate(GameForm.apdat_.GetRunningCostHuman()) + GameForm.apdat_.GetCurrncy(), 80f, 227f);
			g.DrawString("合計", 140f, 227f);
			g.DrawString(AppData.CommaSeparate(a) + GameForm.apdat_.GetCurrncy(), 190f, 227f);
		}

		public void DrawFingerShelf(Graphics g)
		{
		}

		/// <summary>
		/// Bubble-sorts the four available-material lists in place on one key chosen by sort_id.
		/// The locals refer to the same shared vectors, so the static fields themselves end up
		/// reordered. Case 0 sorts by calory_ ascending, 1 by price_ ascending, 3 by wayou_
		/// ascending, 2 by wayou_ descending, and 4 by temperature_ descending. Any other value
		/// leaves the lists untouched. Swaps happen only on a strict comparison, so items with
		/// equal keys keep their order.
		/// </summary>
		public static void SortMaterial(int sort_id)
		{
			java.util.Vector decoList = GameForm.availDecoTurn_;
			java.util.Vector dishList = GameForm.availDishTurn_;
			java.util.Vector mainList = GameForm.availMainTurn_;
			java.util.Vector sauceList = GameForm.availSauceTurn_;
			Material swap = new Material();
			switch (sort_id)
			{
			case 0:
			{
				// Each outer pass bubbles the smallest remaining item from the back down to
				// position i. For example, calories [30, 10, 20] become [10, 30, 20] on pass 0 and
				// [10, 20, 30] on pass 1.
				for (int i = 0; i < dishList.Size(); i++)
				{
					for (int j = dishList.Size() - 1; j > i; j--)
					{
						if (((Material)dishList.ElementAt(j - 1)).calory_ > ((Material)dishList.ElementAt(j)).calory_)
						{
							swap = (Material)dishList.ElementAt(j - 1);
							dishList.SetElementAt((Material)dishList.ElementAt(j), j - 1);
							dishList.SetElementAt(swap, j);
						}
					}
				}
				for (int i = 0; i < decoList.Size(); i++)
				{
					for (int j = decoList.Size() - 1; j > i; j--)
					{
						if (((Material)decoList.ElementAt(j - 1)).calory_ > ((Material)decoList.ElementAt(j)).calory_)
						{
							swap = (Material)decoList.ElementAt(j - 1);
							decoList.SetElementAt((Material)decoList.ElementAt(j), j - 1);
							decoList.SetElementAt(swap, j);
						}
					}
				}
				for (int i = 0; i < mainList.Size(); i++)
				{
					for (int j = mainList.Size() - 1; j > i; j--)
					{
						if (((Material)mainList.ElementAt(j - 1)).calory_ > ((Material)mainList.ElementAt(j)).calory_)
						{
							swap = (Material)mainList.ElementAt(j - 1);
							mainList.SetElementAt((Material)mainList.ElementAt(j), j - 1);
							mainList.SetElementAt(swap, j);
						}
					}
				}
				for (int i = 0; i < sauceList.Size(); i++)
				{
					for (int j = sauceList.Size() - 1; j > i; j--)
					{
						if (((Material)sauceList.ElementAt(j - 1)).calory_ > ((Material)sauceList.ElementAt(j)).calory_)
						{
							swap = (Material)sauceList.ElementAt(j - 1);
							sauceList.SetElementAt((Material)sauceList.ElementAt(j), j - 1);
							sauceList.SetElementAt(swap, j);
						}
					}
				}
				break;
			}
			case 1:
			{
				for (int i = 0; i < dishList.Size(); i++)
				{
					for (int j = dishList.Size() - 1; j > i; j--)
					{
						if (((Material)dishList.ElementAt(j - 1)).price_ > ((Material)dishList.ElementAt(j)).price_)
						{
							swap = (Material)dishList.ElementAt(j - 1);
							dishList.SetElementAt((Material)dishList.ElementAt(j), j - 1);
							dishList.SetElementAt(swap, j);
						}
					}
				}
				for (int i = 0; i < decoList.Size(); i++)
				{
					for (int j = decoList.Size() - 1; j > i; j--)
					{
						if (((Material)decoList.ElementAt(j - 1)).price_ > ((Material)decoList.ElementAt(j)).price_)
						{
							swap = (Material)decoList.ElementAt(j - 1);
							decoList.SetElementAt((Material)decoList.ElementAt(j), j - 1);
							decoList.SetElementAt(swap, j);
						}
					}
				}
				for (int i = 0; i < mainList.Size(); i++)
				{
					for (int j = mainList.Size() - 1; j > i; j--)
					{
						if (((Material)mainList.ElementAt(j - 1)).price_ > ((Material)mainList.ElementAt(j)).price_)
						{
							swap = (Material)mainList.ElementAt(j - 1);
							mainList.SetElementAt((Material)mainList.ElementAt(j), j - 1);
							mainList.SetElementAt(swap, j);
						}
					}
				}
				for (int i = 0; i < sauceList.Size(); i++)
				{
					for (int j = sauceList.Size() - 1; j > i; j--)
					{
						if (((Material)sauceList.ElementAt(j - 1)).price_ > ((Material)sauceList.ElementAt(j)).price_)
						{
							swap = (Material)sauceList.ElementAt(j - 1);
							sauceList.SetElementAt((Material)sauceList.ElementAt(j), j - 1);
							sauceList.SetElementAt(swap, j);
						}
					}
				}
				break;
			}
			case 3:
			{
				for (int i = 0; i < dishList.Size(); i++)
				{
					for (int j = dishList.Size() - 1; j > i; j--)
					{
						if (((Material)dishList.ElementAt(j - 1)).wayou_ > ((Material)dishList.ElementAt(j)).wayou_)
						{
							swap = (Material)dishList.ElementAt(j - 1);
							dishList.SetElementAt((Material)dishList.ElementAt(j), j - 1);
							dishList.SetElementAt(swap, j);
						}
					}
				}
				for (int i = 0; i < decoList.Size(); i++)
				{
					for (int j = decoList.Size() - 1; j > i; j--)
					{
						if (((Material)decoList.ElementAt(j - 1)).wayou_ > ((Material)decoList.ElementAt(j)).wayou_)
						{
							swap = (Material)decoList.ElementAt(j - 1);
							decoList.SetElementAt((Material)decoList.ElementAt(j), j - 1);
							decoList.SetElementAt(swap, j);
						}
					}
				}
				for (int i = 0; i < mainList.Size(); i++)
				{
					for (int j = mainList.Size() - 1; j > i; j--)
					{
						if (((Material)mainList.ElementAt(j - 1)).wayou_ > ((Material)mainList.ElementAt(j)).wayou_)
						{
							swap = (Material)mainList.ElementAt(j - 1);
							mainList.SetElementAt((Material)mainList.ElementAt(j), j - 1);
							mainList.SetElementAt(swap, j);
						}
					}
				}
				for (int i = 0; i < sauceList.Size(); i++)
				{
					for (int j = sauceList.Size() - 1; j > i; j--)
					{
						if (((Material)sauceList.ElementAt(j - 1)).wayou_ > ((Material)sauceList.ElementAt(j)).wayou_)
						{
							swap = (Material)sauceList.ElementAt(j - 1);
							sauceList.SetElementAt((Material)sauceList.ElementAt(j), j - 1);
							sauceList.SetElementAt(swap, j);
						}
					}
				}
				break;
			}
			case 2:
			{
				for (int i = 0; i < dishList.Size(); i++)
				{
					for (int j = dishList.Size() - 1; j > i; j--)
					{
						if (((Material)dishList.ElementAt(j - 1)).wayou_ < ((Material)dishList.ElementAt(j)).wayou_)
						{
							swap = (Material)dishList.ElementAt(j - 1);
							dishList.SetElementAt((Material)dishList.ElementAt(j), j - 1);
							dishList.SetElementAt(swap, j);
						}
					}
				}
				for (int i = 0; i < decoList.Size(); i++)
				{
					for (int j = decoList.Size() - 1; j > i; j--)
					{
						if (((Material)decoList.ElementAt(j - 1)).wayou_ < ((Material)decoList.ElementAt(j)).wayou_)
						{
							swap = (Material)decoList.ElementAt(j - 1);
							decoList.SetElementAt((Material)decoList.ElementAt(j), j - 1);
							decoList.SetElementAt(swap, j);
						}
					}
				}
				for (int i = 0; i < mainList.Size(); i++)
				{
					for (int j = mainList.Size() - 1; j > i; j--)
					{
						if (((Material)mainList.ElementAt(j - 1)).wayou_ < ((Material)mainList.ElementAt(j)).wayou_)
						{
							swap = (Material)mainList.ElementAt(j - 1);
							mainList.SetElementAt((Material)mainList.ElementAt(j), j - 1);
							mainList.SetElementAt(swap, j);
						}
					}
				}
				for (int i = 0; i < sauceList.Size(); i++)
				{
					for (int j = sauceList.Size() - 1; j > i; j--)
					{
						if (((Material)sauceList.ElementAt(j - 1)).wayou_ < ((Material)sauceList.ElementAt(j)).wayou_)
						{
							swap = (Material)sauceList.ElementAt(j - 1);
							sauceList.SetElementAt((Material)sauceList.ElementAt(j), j - 1);
							sauceList.SetElementAt(swap, j);
						}
					}
				}
				break;
			}
			case 4:
			{
				for (int i = 0; i < dishList.Size(); i++)
				{
					for (int j = dishList.Size() - 1; j > i; j--)
					{
						if (((Material)dishList.ElementAt(j - 1)).temperature_ < ((Material)dishList.ElementAt(j)).temperature_)
						{
							swap = (Material)dishList.ElementAt(j - 1);
							dishList.SetElementAt((Material)dishList.ElementAt(j), j - 1);
							dishList.SetElementAt(swap, j);
						}
					}
				}
				for (int i = 0; i < decoList.Size(); i++)
				{
					for (int j = decoList.Size() - 1; j > i; j--)
					{
						if (((Material)decoList.ElementAt(j - 1)).temperature_ < ((Material)decoList.ElementAt(j)).temperature_)
						{
							swap = (Material)decoList.ElementAt(j - 1);
							decoList.SetElementAt((Material)decoList.ElementAt(j), j - 1);
							decoList.SetElementAt(swap, j);
						}
					}
				}
				for (int i = 0; i < mainList.Size(); i++)
				{
					for (int j = mainList.Size() - 1; j > i; j--)
					{
						if (((Material)mainList.ElementAt(j - 1)).temperature_ < ((Material)mainList.ElementAt(j)).temperature_)
						{
							swap = (Material)mainList.ElementAt(j - 1);
							mainList.SetElementAt((Material)mainList.ElementAt(j), j - 1);
							mainList.SetElementAt(swap, j);
						}
					}
				}
				for (int i = 0; i < sauceList.Size(); i++)
				{
					for (int j = sauceList.Size() - 1; j > i; j--)
					{
						if (((Material)sauceList.ElementAt(j - 1)).temperature_ < ((Material)sauceList.ElementAt(j)).temperature_)
						{
							swap = (Material)sauceList.ElementAt(j - 1);
							sauceList.SetElementAt((Material)sauceList.ElementAt(j), j - 1);
							sauceList.SetElementAt(swap, j);
						}
					}
				}
				break;
			}
			}
		}

		/// <summary>
		/// Marks material id as available and new, then hands it to SetTempNewMaterial. id must be
		/// a valid index into both availList_ and newList_.
		/// </summary>
		public static void AddAvailMaterial(int id)
		{
			GameForm.availList_[id] = true;
			GameForm.newList_[id] = true;
			GameForm.SetTempNewMaterial(id);
		}

		public static void AllMaterialNewToFalse()
		{
		}

		public static void UpdateStock()
		{
		}

		/// <summary>
		/// Draws one icon per stock unit, filling two rows column by column. For unit i, x is 183 +
		/// (i / 2) * 8 + 1 and y is 103 + (i % 2) * 7, so unit 3 lands at 192, 110.
		/// </summary>
		public static void DrawStock(Graphics g)
		{
			for (int i = 0; i < GameForm.apdat_.save_.ints[36]; i++)
			{
				g.DrawImage(AppData.resBox_.img[3], (float)(183 + i / 2 * 8 + 1), (float)(103 + i % 2 * 7));
			}
		}

		/// <summary>
		/// Draws every occupied effect slot whose kind is 0. Other kinds are kept but not drawn
		/// here.
		/// </summary>
		public void DrawEffect(Graphics g)
		{
			for (int i = 0; i < GameForm.effect_.Length; i++)
			{
				if (GameForm.effect_[i] != int.MaxValue)
				{
					if (GameForm.effect_[i] == 0)
					{
						// The frame difference selects a rise offset from f2. For example, an f2
						// value of 10 places the number at y 82 - 5 - 4 = 73.
						int elapsed = GameForm.TEST_money_frame - GameForm.effectFrame_[i];
						if (elapsed < 0)
						{
							// A negative difference ends the whole loop, so any later slots are
							// not drawn this frame.
							break;
						}
						AppData.DrawNumMoneyCommaImage(g, AppData.resCom_, 58, int.MaxValue, GameForm.effectValue_[i], int.MaxValue, 165, 82 - this.f2[elapsed] / 2 - 4, 0, 2);
					}
				}
			}
		}

		/// <summary>
		/// Frees every effect slot by setting all three parallel arrays to the int.MaxValue marker.
		/// effectValue_ and effectFrame_ need at least effect_.Length entries.
		/// </summary>
		public static void ClearEffect()
		{
			for (int i = 0; i < GameForm.effect_.Length; i++)
			{
				GameForm.effect_[i] = int.MaxValue;
				GameForm.effectValue_[i] = int.MaxValue;
				GameForm.effectFrame_[i] = int.MaxValue;
			}
		}

		/// <summary>
		/// Counts each occupied slot's frame down by one per call. A slot is removed once its count
		/// goes below zero, so a slot set with frame 1 is removed on the second call. With
		/// main_loop set, slots are packed toward the front. Otherwise the slot is cleared in
		/// place, which can leave gaps between occupied slots.
		/// </summary>
		public static void UpdateEffect(bool main_loop)
		{
			for (int i = 0; i < GameForm.effect_.Length; i++)
			{
				if (GameForm.effect_[i] != int.MaxValue)
				{
					GameForm.effectFrame_[i]--;
					if (GameForm.effectFrame_[i] < 0)
					{
						if (main_loop)
						{
							// Expired entries are removed by shifting the later entries down one
							// slot and clearing the last one. After the shift the loop goes on at
							// i + 1, so the entry moved into slot i is not counted down again on
							// this pass.
							for (int j = i; j + 1 < GameForm.effect_.Length; j++)
							{
								GameForm.effect_[j] = GameForm.effect_[j + 1];
								GameForm.effectValue_[j] = GameForm.effectValue_[j + 1];
								GameForm.effectFrame_[j] = GameForm.effectFrame_[j + 1];
							}
							GameForm.effect_[GameForm.effect_.Length - 1] = int.MaxValue;
							GameForm.effectValue_[GameForm.effectValue_.Length - 1] = int.MaxValue;
							GameForm.effectFrame_[GameForm.effectFrame_.Length - 1] = int.MaxValue;
						}
						else
						{
							// Clearing in place keeps every other slot where it was, and a later
							// SetEffect reuses the earliest free slot.
							GameForm.effect_[i] = int.MaxValue;
							GameForm.effectValue_[i] = int.MaxValue;
							GameForm.effectFrame_[i] = int.MaxValue;
						}
					}
				}
			}
		}

		/// <summary>
		/// Stores the effect in the first slot that is free (int.MaxValue) or holds a negative
		/// kind. If every slot holds a kind of zero or more, the request is silently dropped.
		/// </summary>
		public static void SetEffect(int effect, int value, int frame)
		{
			for (int i = 0; i < GameForm.effect_.Length; i++)
			{
				if (GameForm.effect_[i] == int.MaxValue || GameForm.effect_[i] < 0)
				{
					GameForm.effect_[i] = effect;
					GameForm.effectValue_[i] = value;
					GameForm.effectFrame_[i] = frame;
					break;
				}
			}
		}
	}
}
