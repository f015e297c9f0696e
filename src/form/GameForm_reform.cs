/*
 * Draws and runs the shop reform screen, plus a few shared helpers for touch picking and a
 * flashing frame around the shop area. Each of eight parts has three values: the current interior
 * (apdat_.GetInteriorX), a pending pick (SubForm.tempReserveSelectX_) and a saved reservation
 * (apdat_.GetReserveInteriorX, -1 when empty). DrawSelectInteriorInfo shows those states as
 * labels, blinking costs and touch cells, and CulcReformCost totals the pending changes. ExeReform
 * later copies every saved reservation into the current interior and then clears all eight back to
 * -1. Several small counters (flashShopArea_, touchHumanTime) step down once per update call and
 * drive what the draw methods show.
 */
using java.lang;
using main;
using kairo.unity.ui;
using surface;
using game;
using java.util;
using kairo.common.cfg;
using kairo.unity.util;

namespace form
{
	public partial class GameForm : MyFormBase
	{
		/// <summary>
		/// Lays out eight part cells in two rows of four, in the index order of reformSelect_:
		/// columns xs1..xs4, top row yminami2, bottom row yminami3. Both rows hang from the bottom
		/// of the game area, so they move with the screen height. The selected cell's label is
		/// drawn in the highlight colour and the others in the light colour. A cell blinks between
		/// its label and its cost when its pending pick differs from the current interior while no
		/// reservation is running, or differs from a reservation that exists. A "new" marker is
		/// drawn on cells whose check reports something new, and each cell is registered as a touch
		/// region.
		/// </summary>
		public void DrawSelectInteriorInfo(Graphics g)
		{
			int d2 = FLAG_SET_OKASHI;
			int d3 = 26;
			int xs1 = 4;
			int xs2 = FLAG_SET_ALL_SHELF;
			int xs3 = FLAG_FIRST_ITEM_TO_CLERK;
			int xs4 = 181;
			// yminami2 is 9 below this base and yminami3 is 42 below it, so the two rows are 33
			// apart.
			int yminami1 = view_.GetGameHeight() - FLAG_ACHIEVE_UNIVERSITY_2 + 24 - 4;
			int yminami2 = yminami1 + 5 + 4;
			int yminami3 = yminami1 + 28 + 14;
			int add1 = 3;
			int add2 = 3;
			int iconpuri = 0;
			// Maps selection 0..7 to header frame 1..8; any other value, such as no selection,
			// uses frame 0.
			switch (main.AppData.reformSelect_)
			{
				case 0:
				{
					iconpuri = 1;
					break;
				}

				case 1:
				{
					iconpuri = 2;
					break;
				}

				case 2:
				{
					iconpuri = 3;
					break;
				}

				case 3:
				{
					iconpuri = 4;
					break;
				}

				case 4:
				{
					iconpuri = 5;
					break;
				}

				case 5:
				{
					iconpuri = 6;
					break;
				}

				case 6:
				{
					iconpuri = 7;
					break;
				}

				case 7:
				{
					iconpuri = 8;
					break;
				}

				default:
				{
					iconpuri = 0;
					break;
				}
			}
			main.AppData.resCom_.DrawSeb(g, (float)0, (float)yminami1, 259, iconpuri);
			g.SetColor(255, 255, 255);
			if (main.AppData.reformSelect_ == 0)
			{
				g.SetColor(38, 38, DISCOVER_PROG_ROLE);
			}
			else
			{
				g.SetColor(239, 250, 255);
			}
			// First branch: no reservation is running (GetReserveNow() is 0), a pick exists (not
			// -1) and it differs from the current part, so the price of the change is shown.
			if ((apdat_.GetInteriorYane() != SubForm.tempReserveSelectYane_) && (SubForm.tempReserveSelectYane_ != -1) && (apdat_.GetReserveNow() == 0))
			{
				// frameDrawNew_ / 20 flips parity every 20 frames: frames 0 to 19 show the label,
				// 20 to 39 the cost, and so on. For example, 45 / 20 = 2, which is even, so the
				// label is shown.
				if ((frameDrawNew_ / 20) % 2 == 0)
				{
					g.DrawString(LF("10"), "屋根", (float)(xs1 + (d2 / 2)), (float)(yminami2 + 4 + add1), 2);
				}
				else
				{
					// The cost view puts an effect sprite at the left of the cell and the price of
					// the pending pick 36 pixels to its right.
					main.AppData.resEffect_.DrawSeb(g, (float)(xs1 + 5), (float)(yminami2 + 4 - 1 + add1), 5, 0);
					main.AppData.GetInstance().DrawNumImage(g, FLAG_ACHIEVE_GAMECENTER_2, (long)main.AppData.GetInteriorCostYane(SubForm.tempReserveSelectYane_), xs1 + 36, yminami2 + 4 + add1, 2);
				}
			}
			else
			{
				// Second branch: a reservation exists for this part and the pick now differs from
				// it, so the new price also blinks. If it matches the reservation, or none exists,
				// only the plain label is shown.
				if ((SubForm.tempReserveSelectYane_ != apdat_.GetReserveInteriorYane()) && (apdat_.GetReserveInteriorYane() != -1))
				{
					if ((frameDrawNew_ / 20) % 2 == 0)
					{
						g.DrawString(LF("10"), "屋根", (float)(xs1 + (d2 / 2)), (float)(yminami2 + 4 + add1), 2);
					}
					else
					{
						main.AppData.resEffect_.DrawSeb(g, (float)(xs1 + 5), (float)(yminami2 + 4 - 1 + add1), 5, 0);
						main.AppData.GetInstance().DrawNumImage(g, FLAG_ACHIEVE_GAMECENTER_2, (long)main.AppData.GetInteriorCostYane(SubForm.tempReserveSelectYane_), xs1 + 36, yminami2 + 4 + add1, 2);
					}
				}
				else
				{
					g.DrawString(LF("10"), "屋根", (float)(xs1 + (d2 / 2)), (float)(yminami2 + 4 + add1), 2);
				}
			}
			if (main.AppData.reformSelect_ == 1)
			{
				g.SetColor(38, 38, DISCOVER_PROG_ROLE);
			}
			else
			{
				g.SetColor(239, 250, 255);
			}
			if ((apdat_.GetInteriorHisashi() != SubForm.tempReserveSelectHisashi_) && (SubForm.tempReserveSelectHisashi_ != -1) && (apdat_.GetReserveNow() == 0))
			{
				if ((frameDrawNew_ / 20) % 2 == 0)
				{
					g.DrawString(LF("10"), "ひさし", (float)(xs2 + (d2 / 2)), (float)(yminami2 + 4 + add1), 2);
				}
				else
				{
					main.AppData.resEffect_.DrawSeb(g, (float)(xs2 + 5), (float)(yminami2 + 4 - 1 + add1), 5, 0);
					main.AppData.GetInstance().DrawNumImage(g, FLAG_ACHIEVE_GAMECENTER_2, (long)main.AppData.GetInteriorCostHisashi(SubForm.tempReserveSelectHisashi_), xs2 + 36, yminami2 + 4 + add1, 2);
				}
			}
			else
			{
				if ((SubForm.tempReserveSelectHisashi_ != apdat_.GetReserveInteriorHisashi()) && (apdat_.GetReserveInteriorHisashi() != -1))
				{
					if ((frameDrawNew_ / 20) % 2 == 0)
					{
						g.DrawString(LF("10"), "ひさし", (float)(xs2 + (d2 / 2)), (float)(yminami2 + 4 + add1), 2);
					}
					else
					{
						main.AppData.resEffect_.DrawSeb(g, (float)(xs2 + 5), (float)(yminami2 + 4 - 1 + add1), 5, 0);
						main.AppData.GetInstance().DrawNumImage(g, FLAG_ACHIEVE_GAMECENTER_2, (long)main.AppData.GetInteriorCostHisashi(SubForm.tempReserveSelectHisashi_), xs2 + 36, yminami2 + 4 + add1, 2);
					}
				}
				else
				{
					g.DrawString(LF("10"), "ひさし", (float)(xs2 + (d2 / 2)), (float)(yminami2 + 4 + add1), 2);
				}
			}
			if (main.AppData.reformSelect_ == 2)
			{
				g.SetColor(38, 38, DISCOVER_PROG_ROLE);
			}
			else
			{
				g.SetColor(239, 250, 255);
			}
			if ((apdat_.GetInteriorHashira() != SubForm.tempReserveSelectHashira_) && (SubForm.tempReserveSelectHashira_ != -1) && (apdat_.GetReserveNow() == 0))
			{
				if ((frameDrawNew_ / 20) % 2 == 0)
				{
					g.DrawString(LF("10"), "柱", (float)(xs3 + (d2 / 2)), (float)(yminami2 + 4 + add1), 2);
				}
				else
				{
					main.AppData.resEffect_.DrawSeb(g, (float)(xs3 + 5), (float)(yminami2 + 4 - 1 + add1), 5, 0);
					main.AppData.GetInstance().DrawNumImage(g, FLAG_ACHIEVE_GAMECENTER_2, (long)main.AppData.GetInteriorCostHashira(SubForm.tempReserveSelectHashira_), xs3 + 36, yminami2 + 4 + add1, 2);
				}
			}
			else
			{
				if ((SubForm.tempReserveSelectHashira_ != apdat_.GetReserveInteriorHashira()) && (apdat_.GetReserveInteriorHashira() != -1))
				{
					if ((frameDrawNew_ / 20) % 2 == 0)
					{
						g.DrawString(LF("10"), "柱", (float)(xs3 + (d2 / 2)), (float)(yminami2 + 4 + add1), 2);
					}
					else
					{
						main.AppData.resEffect_.DrawSeb(g, (float)(xs3 + 5), (float)(yminami2 + 4 - 1 + add1), 5, 0);
						main.AppData.GetInstance().DrawNumImage(g, FLAG_ACHIEVE_GAMECENTER_2, (long)main.AppData.GetInteriorCostHashira(SubForm.tempReserveSelectHashira_), xs3 + 36, yminami2 + 4 + add1, 2);
					}
				}
				else
				{
					g.DrawString(LF("10"), "柱", (float)(xs3 + (d2 / 2)), (float)(yminami2 + 4 + add1), 2);
				}
			}
			if (main.AppData.reformSelect_ == 3)
			{
				g.SetColor(38, 38, DISCOVER_PROG_ROLE);
			}
			else
			{
				g.SetColor(239, 250, 255);
			}
			if ((apdat_.GetInteriorGenkan() != SubForm.tempReserveSelectGenkan_) && (SubForm.tempReserveSelectGenkan_ != -1) && (apdat_.GetReserveNow() == 0))
			{
				if ((frameDrawNew_ / 20) % 2 == 0)
				{
					g.DrawString(LF("10"), "入口の床", (float)(xs4 + (d2 / 2)), (float)(yminami2 + 4 + add1), 2);
				}
				else
				{
					main.AppData.resEffect_.DrawSeb(g, (float)(xs4 + 5), (float)(yminami2 + 4 - 1 + add1), 5, 0);
					main.AppData.GetInstance().DrawNumImage(g, FLAG_ACHIEVE_GAMECENTER_2, (long)main.AppData.GetInteriorCostGenkan(SubForm.tempReserveSelectGenkan_), xs4 + 36, yminami2 + 4 + add1, 2);
				}
			}
			else
			{
				if ((SubForm.tempReserveSelectGenkan_ != apdat_.GetReserveInteriorGenkan()) && (apdat_.GetReserveInteriorGenkan() != -1))
				{
					if ((frameDrawNew_ / 20) % 2 == 0)
					{
						g.DrawString(LF("10"), "入口の床", (float)(xs4 + (d2 / 2)), (float)(yminami2 + 4 + add1), 2);
					}
					else
					{
						main.AppData.resEffect_.DrawSeb(g, (float)(xs4 + 5), (float)(yminami2 + 4 - 1 + add1), 5, 0);
						main.AppData.GetInstance().DrawNumImage(g, FLAG_ACHIEVE_GAMECENTER_2, (long)main.AppData.GetInteriorCostGenkan(SubForm.tempReserveSelectGenkan_), xs4 + 36, yminami2 + 4 + add1, 2);
					}
				}
				else
				{
					g.DrawString(LF("10"), "入口の床", (float)(xs4 + (d2 / 2)), (float)(yminami2 + 4 + add1), 2);
				}
			}
			if (main.AppData.reformSelect_ == 4)
			{
				g.SetColor(38, 38, DISCOVER_PROG_ROLE);
			}
			else
			{
				g.SetColor(239, 250, 255);
			}
			if ((apdat_.GetInteriorInnerShop() != SubForm.tempReserveSelectInnerShop_) && (SubForm.tempReserveSelectInnerShop_ != -1) && (apdat_.GetReserveNow() == 0))
			{
				if ((frameDrawNew_ / 20) % 2 == 0)
				{
					g.DrawString(LF("10"), "店内", (float)(xs1 + (d2 / 2)), (float)(yminami3 + 4 + add2), 2);
				}
				else
				{
					main.AppData.resEffect_.DrawSeb(g, (float)(xs1 + 5), (float)(yminami3 + 4 - 1 + add2), 5, 0);
					main.AppData.GetInstance().DrawNumImage(g, FLAG_ACHIEVE_GAMECENTER_2, (long)main.AppData.GetInteriorCostInnerShop(SubForm.tempReserveSelectInnerShop_), xs1 + 36, yminami3 + 4 + add2, 2);
				}
			}
			else
			{
				if ((SubForm.tempReserveSelectInnerShop_ != apdat_.GetReserveInteriorInnerShop()) && (apdat_.GetReserveInteriorInnerShop() != -1))
				{
					if ((frameDrawNew_ / 20) % 2 == 0)
					{
						g.DrawString(LF("10"), "店内", (float)(xs1 + (d2 / 2)), (float)(yminami3 + 4 + add2), 2);
					}
					else
					{
						main.AppData.resEffect_.DrawSeb(g, (float)(xs1 + 5), (float)(yminami3 + 4 - 1 + add2), 5, 0);
						main.AppData.GetInstance().DrawNumImage(g, FLAG_ACHIEVE_GAMECENTER_2, (long)main.AppData.GetInteriorCostInnerShop(SubForm.tempReserveSelectInnerShop_), xs1 + 36, yminami3 + 4 + add2, 2);
					}
				}
				else
				{
					g.DrawString(LF("10"), "店内", (float)(xs1 + (d2 / 2)), (float)(yminami3 + 4 + add2), 2);
				}
			}
			if (main.AppData.reformSelect_ == 5)
			{
				g.SetColor(38, 38, DISCOVER_PROG_ROLE);
			}
			else
			{
				g.SetColor(239, 250, 255);
			}
			if ((apdat_.GetInteriorKadan() != SubForm.tempReserveSelectKadan_) && (SubForm.tempReserveSelectKadan_ != -1) && (apdat_.GetReserveNow() == 0))
			{
				if ((frameDrawNew_ / 20) % 2 == 0)
				{
					g.DrawString(LF("10"), "花だん", (float)(xs2 + (d2 / 2)), (float)(yminami3 + 4 + add2), 2);
				}
				else
				{
					main.AppData.resEffect_.DrawSeb(g, (float)(xs2 + 5), (float)(yminami3 + 4 - 1 + add2), 5, 0);
					main.AppData.GetInstance().DrawNumImage(g, FLAG_ACHIEVE_GAMECENTER_2, (long)main.AppData.GetInteriorCostKadan(SubForm.tempReserveSelectKadan_), xs2 + 36, yminami3 + 4 + add2, 2);
				}
			}
			else
			{
				if ((SubForm.tempReserveSelectKadan_ != apdat_.GetReserveInteriorKadan()) && (apdat_.GetReserveInteriorKadan() != -1))
				{
					if ((frameDrawNew_ / 20) % 2 == 0)
					{
						g.DrawString(LF("10"), "花だん", (float)(xs2 + (d2 / 2)), (float)(yminami3 + 4 + add2), 2);
					}
					else
					{
						main.AppData.resEffect_.DrawSeb(g, (float)(xs2 + 5), (float)(yminami3 + 4 - 1 + add2), 5, 0);
						main.AppData.GetInstance().DrawNumImage(g, FLAG_ACHIEVE_GAMECENTER_2, (long)main.AppData.GetInteriorCostKadan(SubForm.tempReserveSelectKadan_), xs2 + 36, yminami3 + 4 + add2, 2);
					}
				}
				else
				{
					g.DrawString(LF("10"), "花だん", (float)(xs2 + (d2 / 2)), (float)(yminami3 + 4 + add2), 2);
				}
			}
			if (main.AppData.reformSelect_ == 6)
			{
				g.SetColor(38, 38, DISCOVER_PROG_ROLE);
			}
			else
			{
				g.SetColor(239, 250, 255);
			}
			if ((apdat_.GetInteriorTable() != SubForm.tempReserveSelectTable_) && (SubForm.tempReserveSelectTable_ != -1) && (apdat_.GetReserveNow() == 0))
			{
				if ((frameDrawNew_ / 20) % 2 == 0)
				{
					g.DrawString(LF("10"), "ﾃｰﾌﾞﾙｾｯﾄ", (float)(xs3 + (d2 / 2)), (float)(yminami3 + 4 + add2), 2);
				}
				else
				{
					main.AppData.resEffect_.DrawSeb(g, (float)(xs3 + 5), (float)(yminami3 + 4 - 1 + add2), 5, 0);
					main.AppData.GetInstance().DrawNumImage(g, FLAG_ACHIEVE_GAMECENTER_2, (long)main.AppData.GetInteriorCostTable(SubForm.tempReserveSelectTable_), xs3 + 36, yminami3 + 4 + add2, 2);
				}
			}
			else
			{
				if ((SubForm.tempReserveSelectTable_ != apdat_.GetReserveInteriorTable()) && (apdat_.GetReserveInteriorTable() != -1))
				{
					if ((frameDrawNew_ / 20) % 2 == 0)
					{
						g.DrawString(LF("10"), "ﾃｰﾌﾞﾙｾｯﾄ", (float)(xs3 + (d2 / 2)), (float)(yminami3 + 4 + add2), 2);
					}
					else
					{
						main.AppData.resEffect_.DrawSeb(g, (float)(xs3 + 5), (float)(yminami3 + 4 - 1 + add2), 5, 0);
						main.AppData.GetInstance().DrawNumImage(g, FLAG_ACHIEVE_GAMECENTER_2, (long)main.AppData.GetInteriorCostTable(SubForm.tempReserveSelectTable_), xs3 + 36, yminami3 + 4 + add2, 2);
					}
				}
				else
				{
					g.DrawString(LF("10"), "ﾃｰﾌﾞﾙｾｯﾄ", (float)(xs3 + (d2 / 2)), (float)(yminami3 + 4 + add2), 2);
				}
			}
			if (main.AppData.reformSelect_ == 7)
			{
				g.SetColor(38, 38, DISCOVER_PROG_ROLE);
			}
			else
			{
				g.SetColor(239, 250, 255);
			}
			if ((apdat_.GetInteriorShutter() != SubForm.tempReserveSelectShutter_) && (SubForm.tempReserveSelectShutter_ != -1) && (apdat_.GetReserveNow() == 0))
			{
				if ((frameDrawNew_ / 20) % 2 == 0)
				{
					g.DrawString(LF("10"), "ｼｬｯﾀｰ", (float)(xs4 + (d2 / 2)), (float)(yminami3 + 4 + add2), 2);
				}
				else
				{
					main.AppData.resEffect_.DrawSeb(g, (float)(xs4 + 5), (float)(yminami3 + 4 - 1 + add2), 5, 0);
					main.AppData.GetInstance().DrawNumImage(g, FLAG_ACHIEVE_GAMECENTER_2, (long)main.AppData.GetInteriorCostShutter(SubForm.tempReserveSelectShutter_), xs4 + 36, yminami3 + 4 + add2, 2);
				}
			}
			else
			{
				if ((SubForm.tempReserveSelectShutter_ != apdat_.GetReserveInteriorShutter()) && (apdat_.GetReserveInteriorShutter() != -1))
				{
					if ((frameDrawNew_ / 20) % 2 == 0)
					{
						g.DrawString(LF("10"), "ｼｬｯﾀｰ", (float)(xs4 + (d2 / 2)), (float)(yminami3 + 4 + add2), 2);
					}
					else
					{
						main.AppData.resEffect_.DrawSeb(g, (float)(xs4 + 5), (float)(yminami3 + 4 - 1 + add2), 5, 0);
						main.AppData.GetInstance().DrawNumImage(g, FLAG_ACHIEVE_GAMECENTER_2, (long)main.AppData.GetInteriorCostShutter(SubForm.tempReserveSelectShutter_), xs4 + 36, yminami3 + 4 + add2, 2);
					}
				}
				else
				{
					g.DrawString(LF("10"), "ｼｬｯﾀｰ", (float)(xs4 + (d2 / 2)), (float)(yminami3 + 4 + add2), 2);
				}
			}
			// These flags are filled in one per part, in the same order the cells were laid out.
			bool ny = false;
			bool nh = false;
			bool nhs = false;
			bool ng = false;
			bool ns = false;
			bool nk = false;
			bool nt = false;
			bool nsy = false;
			if (CheckNewInteriorYaneExist())
			{
				ny = true;
			}
			if (CheckNewInteriorHisashiExist())
			{
				nh = true;
			}
			if (CheckNewInteriorHashiraExist())
			{
				nhs = true;
			}
			if (CheckNewInteriorGenkanExist())
			{
				ng = true;
			}
			if (CheckNewInteriorInnerShopExist())
			{
				ns = true;
			}
			if (CheckNewInteriorKadanExist())
			{
				nk = true;
			}
			if (CheckNewInteriorTableExist())
			{
				nt = true;
			}
			if (CheckNewInteriorShutterExist())
			{
				nsy = true;
			}
			// The marker is offset 1 pixel right and down from each cell's top-left corner.
			int wx = 1;
			int wy = 1;
			if (ny)
			{
				main.AppData.resCom_.DrawSeb(g, (float)(xs1 + wx), (float)(yminami2 + wy), 148, 0);
			}
			if (nh)
			{
				main.AppData.resCom_.DrawSeb(g, (float)(xs2 + wx), (float)(yminami2 + wy), 148, 0);
			}
			if (nhs)
			{
				main.AppData.resCom_.DrawSeb(g, (float)(xs3 + wx), (float)(yminami2 + wy), 148, 0);
			}
			if (ng)
			{
				main.AppData.resCom_.DrawSeb(g, (float)(xs4 + wx), (float)(yminami2 + wy), 148, 0);
			}
			if (ns)
			{
				main.AppData.resCom_.DrawSeb(g, (float)(xs1 + wx), (float)(yminami3 + wy), 148, 0);
			}
			if (nk)
			{
				main.AppData.resCom_.DrawSeb(g, (float)(xs2 + wx), (float)(yminami3 + wy), 148, 0);
			}
			if (nt)
			{
				main.AppData.resCom_.DrawSeb(g, (float)(xs3 + wx), (float)(yminami3 + wy), 148, 0);
			}
			if (nsy)
			{
				main.AppData.resCom_.DrawSeb(g, (float)(xs4 + wx), (float)(yminami3 + wy), 148, 0);
			}
			surface.GameView.AddTouch(4, 11, TouchOption.Create(2));
			// Touch IDs are (30 << 16) plus the cell index 0..7, the same numbering as
			// reformSelect_, so a handler can take the index from the low 16 bits. The top row
			// uses Margin(2, 2, 5, 2) and the bottom row Margin(2, 2, 2, 5), so the two rows get
			// different extra touch area.
			surface.GameView.AddTouch(g, 10, xs1, yminami2, d2, d3, (30 << 16), TouchOption.Create(16).Margin(2, 2, 5, 2));
			surface.GameView.AddTouch(g, 10, xs2, yminami2, d2, d3, ((30 << 16)) + 1, TouchOption.Create(16).Margin(2, 2, 5, 2));
			surface.GameView.AddTouch(g, 10, xs3, yminami2, d2, d3, ((30 << 16)) + 2, TouchOption.Create(16).Margin(2, 2, 5, 2));
			surface.GameView.AddTouch(g, 10, xs4, yminami2, d2, d3, ((30 << 16)) + 3, TouchOption.Create(16).Margin(2, 2, 5, 2));
			surface.GameView.AddTouch(g, 10, xs1, yminami3, d2, d3, ((30 << 16)) + 4, TouchOption.Create(16).Margin(2, 2, 2, 5));
			surface.GameView.AddTouch(g, 10, xs2, yminami3, d2, d3, ((30 << 16)) + 5, TouchOption.Create(16).Margin(2, 2, 2, 5));
			surface.GameView.AddTouch(g, 10, xs3, yminami3, d2, d3, ((30 << 16)) + 6, TouchOption.Create(16).Margin(2, 2, 2, 5));
			surface.GameView.AddTouch(g, 10, xs4, yminami3, d2, d3, ((30 << 16)) + 7, TouchOption.Create(16).Margin(2, 2, 2, 5));
		}

		public void DrawMedalReform(Graphics g)
		{
			// The medal count is drawn only while this form is on top of the form stack.
			if (formMan_.GetTopForm() != this)
			{
				return;
			}
			int dy = view_.GetGameHeight() - FLAG_ACHIEVE_UNIVERSITY_2 + 24 - 4;
			int x0N = 174;
			int y0N = dy + FLAG_SET_OKASHI;
			x0N = 186;
			y0N = 13;
			// The medal sprite and count are drawn at a fixed spot (186, 13), and the number sits
			// FLAG_FIRST_EVOLVED pixels to the right of the sprite.
			main.AppData.resCom_.DrawSeb(g, (float)x0N, (float)y0N, FLAG_FIRST_FRIEND_SHOP, 0);
			main.AppData.GetInstance().DrawNumImage(g, FLAG_ACHIEVE_GAMECENTER_2, (long)apdat_.GetMedal(), x0N + FLAG_FIRST_EVOLVED, y0N + 4, 4);
		}

		public void DrawReformCost(Graphics g, int x, int y)
		{
			int ryo = 0;
			ryo = CulcReformCost();
			main.AppData.GetInstance().DrawNumImage(g, FLAG_ACHIEVE_GAMECENTER_2, (long)ryo, x, y, 2);
		}

		/// <summary>
		/// Adds the cost of the pending pick for each part whose pick differs from the current
		/// interior; parts that match add nothing. For example, if only Yane differs (current 1,
		/// pick 2), the result is GetInteriorCostYane(2). A saved reservation does not change the
		/// sum, because only picks and current values are compared.
		/// </summary>
		public int CulcReformCost()
		{
			int ryo = 0;
			if (SubForm.tempReserveSelectYane_ != apdat_.GetInteriorYane())
			{
				ryo += (main.AppData.GetInteriorCostYane(SubForm.tempReserveSelectYane_));
			}
			if (SubForm.tempReserveSelectGenkan_ != apdat_.GetInteriorGenkan())
			{
				ryo += (main.AppData.GetInteriorCostGenkan(SubForm.tempReserveSelectGenkan_));
			}
			if (SubForm.tempReserveSelectInnerShop_ != apdat_.GetInteriorInnerShop())
			{
				ryo += (main.AppData.GetInteriorCostInnerShop(SubForm.tempReserveSelectInnerShop_));
			}
			if (SubForm.tempReserveSelectHashira_ != apdat_.GetInteriorHashira())
			{
				ryo += (main.AppData.GetInteriorCostHashira(SubForm.tempReserveSelectHashira_));
			}
			if (SubForm.tempReserveSelectHisashi_ != apdat_.GetInteriorHisashi())
			{
				ryo += (main.AppData.GetInteriorCostHisashi(SubForm.tempReserveSelectHisashi_));
			}
			if (SubForm.tempReserveSelectTable_ != apdat_.GetInteriorTable())
			{
				ryo += (main.AppData.GetInteriorCostTable(SubForm.tempReserveSelectTable_));
			}
			if (SubForm.tempReserveSelectShutter_ != apdat_.GetInteriorShutter())
			{
				ryo += (main.AppData.GetInteriorCostShutter(SubForm.tempReserveSelectShutter_));
			}
			if (SubForm.tempReserveSelectKadan_ != apdat_.GetInteriorKadan())
			{
				ryo += (main.AppData.GetInteriorCostKadan(SubForm.tempReserveSelectKadan_));
			}
			return ryo;
		}

		public void DrawReformBack(Graphics g)
		{
			// Centres a 240-pixel-tall background vertically, then applies two constant
			// adjustments. The panel image is drawn at (18, 46) relative to that offset, the same
			// rectangle that the flash and shop frames use.
			int dy = (view_.GetGameHeight() - 240) / 2 - DISCOVER_PROG_KAIRO + ANDROID_Y_ADJUST;
			main.AppData.resBack_.DrawSeb(g, 0, dy, 5);
			g.DrawImage(AppData.resBack_.img[1], 18, 46 + dy);
		}

		public void DrawReformTopInfoLoop(Graphics g)
		{
			// The origin is saved and reset to (0, 0) so the strip stays fixed to the screen top
			// whatever scroll offset the caller set, and it is restored at the end.
			int savesx = g.GetOriginX();
			int savesy = g.GetOriginY();
			g.SetOrigin(0, 0);
			// Scroll offset: it advances one pixel every 3 frames and wraps at
			// FLAG_FIRST_MOVE_SELL_MENU, so the tiles slide left and then jump back.
			int kantak = frameDrawNew_ / 3 % FLAG_FIRST_MOVE_SELL_MENU;
			int[] a = AppData.resCom_.seb[261].GetSprite(0, 0);
			// Steps across the screen by the sprite width a[4]. Each step draws the tile twice,
			// the second copy 240 pixels further right, so the slide leaves no gap on the right.
			for (int i = 0; i < view_.GetGameWidth(); i += a[4])
			{
				g.DrawImage(AppData.resCom_.img[a[1]], i - kantak, 0, a[2], a[3], a[4], a[5]);
				g.DrawImage(AppData.resCom_.img[a[1]], i - kantak + 240, 0, a[2], a[3], a[4], a[5]);
			}
			g.SetOrigin(savesx, savesy);
		}

		internal Human GetHuman(int x, int y)
		{
			// Uses 12 pixels of padding in each direction, giving a 28 by 40 hit box.
			return GetHuman(x, y, 12, 12);
		}

		/// <summary>
		/// Finds the existing customer or clerk whose hit box contains (x, y) and whose position is
		/// nearest to it by squared distance; returns null if no box is hit. The box is 16+px wide
		/// and 28+py tall. Its left edge is w/2+2 left of the human, and its top is h.y_ minus px
		/// minus 22. For example, with px=py=12 and a human at (100, 200), the box is 28 by 40
		/// starting at (84, 166).
		/// </summary>
		internal Human GetHuman(int x, int y, int px, int py)
		{
			int human_wt = 16 + px;
			int human_ht = 28 + py;
			Human touch0 = null;
			int len2 = int.MaxValue;
			for (int i = 0; i < humans_.Size(); i++)
			{
				Human h = (Human)humans_.ElementAt(i);
				if (!h.exist_)
				{
					continue;
				}
				int human_xt = (int)h.x_ - human_wt / 2 - 2;
				int human_yt = (int)(h.y_ - px) - 15 - 7;
				// The test* fields are overwritten for every existing human checked, hit or not,
				// so after the call they describe the last box tested; DrawGetHumanTouch draws
				// them.
				testTouchX = x;
				testTouchY = y;
				testHumanX = human_xt;
				testHumanY = human_yt;
				testHumanW = human_wt;
				testHumanH = human_ht;
				if (BririlinMath.CheckHitPointRect(x, y, human_xt, human_yt, human_wt, human_ht))
				{
					int dxA = (int)(h.x_ - x);
					int dyA = (int)(h.y_ - y);
					int len2A = dxA * dxA + dyA * dyA;
					// The strict comparison keeps the first human found when distances tie.
					// Customers are scanned before clerks, so on a tie a customer wins.
					if (len2A < len2)
					{
						touch0 = h;
						len2 = len2A;
					}
				}
			}
			for (int i = 0; i < clerk_.Size(); i++)
			{
				Human h = (Human)clerk_.ElementAt(i);
				if (!h.exist_)
				{
					continue;
				}
				int human_xt = (int)h.x_ - human_wt / 2 - 2;
				int human_yt = (int)(h.y_ - px) - 15 - 7;
				testTouchX = x;
				testTouchY = y;
				testHumanX = human_xt;
				testHumanY = human_yt;
				testHumanW = human_wt;
				testHumanH = human_ht;
				if (BririlinMath.CheckHitPointRect(x, y, human_xt, human_yt, human_wt, human_ht))
				{
					int dxA = (int)(h.x_ - x);
					int dyA = (int)(h.y_ - y);
					int len2A = dxA * dxA + dyA * dyA;
					if (len2A < len2)
					{
						touch0 = h;
						len2 = len2A;
					}
				}
			}
			return touch0;
		}

		public void DrawGetHumanTouch(Graphics g)
		{
			// This overlay is drawn only in debug builds: a red dot at the last touch and a blue
			// box for the last hit rectangle tested.
			if (!Config.DEBUG)
			{
				return;
			}
			g.SetColor(255, 0, 0);
			g.DrawRect((float)testTouchX, (float)testTouchY, 2, 2);
			g.SetColor(0, 0, 255);
			g.DrawRect((float)testHumanX, (float)testHumanY, (float)testHumanW, (float)testHumanH);
		}

		public void UpdateTouchHumanCount()
		{
			// Counts down once per call. touchHuman_ is cleared only on the step from 1 to 0; a
			// counter already at 0 does nothing.
			if (touchHumanTime > 0)
			{
				touchHumanTime--;
				if (touchHumanTime == 0)
				{
					touchHuman_ = null;
				}
			}
		}

		public static bool ModeChangeEnable()
		{
			bool ret = true;
			// Mode changes are blocked while this saved counter is positive.
			if (apdat_.save_.ints[DISCOVER_PROG_B_PDING] > 0)
			{
				ret = false;
			}
			return ret;
		}

		public void SetFlashShopArea()
		{
			if (!ModeChangeEnable())
			{
				return;
			}
			// Starts a five-step flash, unless mode changes are blocked. UpdateFlashShopArea
			// lowers the counter by one per call until it reaches 0.
			flashShopArea_ = 5;
		}

		public void UpdateFlashShopArea()
		{
			if (flashShopArea_ > 0)
			{
				flashShopArea_--;
			}
		}

		/// <summary>
		/// Draws a translucent frame around the rectangle at (18, 46), 203 wide and
		/// FLAG_FIRST_RECIPE_SELL tall. As the counter falls from 5 to 1, the frame width goes 4,
		/// 4, 6, 9, 12, while colour and alpha change per step.
		/// </summary>
		public static void DrawFlashShopArea(Graphics g)
		{
			if (flashShopArea_ > 0)
			{
				int dy = 0;
				int dw = 0;
				int alp = 0;
				switch (flashShopArea_)
				{
					case 1:
					{
						g.SetColor(255, JP_POINT_3, FLAG_ACHIEVE_ELE_SCHOOL_1);
						dw = 12;
						alp = 20;
						break;
					}

					case 2:
					{
						g.SetColor(255, 222, FLAG_FIRST_BECOME_JP);
						dw = 9;
						alp = 50;
						break;
					}

					case 3:
					{
						g.SetColor(255, 255, 210);
						dw = 6;
						alp = FLAG_ACHIEVE_PARK_2;
						break;
					}

					case 4:
					{
						g.SetColor(255, 255, 210);
						dw = 4;
						alp = FLAG_DENDOU_NEWS;
						break;
					}

					// The starting value 5 lands here and looks the same as step 4.
					default:
					{
						g.SetColor(255, 255, 210);
						dw = 4;
						alp = FLAG_DENDOU_NEWS;
						break;
					}
				}
				// The alpha is capped at FLAG_FIRST_STOP_JP before it is used.
				if (alp > FLAG_FIRST_STOP_JP)
				{
					alp = FLAG_FIRST_STOP_JP;
				}
				// Blends with alp and its complement 255 - alp. The parameterless SetRenderMode
				// call below restores the default mode for later drawing.
				g.SetRenderMode(1, alp, 255 - alp);
				int x = 18;
				int xw = 203;
				int yh = FLAG_FIRST_RECIPE_SELL;
				// Four strips form the frame. The left and right strips are dw wide and run yh +
				// 2*dw tall to cover the corners. The top and bottom strips span only the inner
				// width xw, so the corners are not painted twice.
				g.FillRect((float)x - dw, (float)46 + dy - dw, dw, yh + dw * 2);
				g.FillRect((float)x + xw, (float)46 + dy - dw, dw, yh + dw * 2);
				g.FillRect((float)x, (float)46 + dy - dw, xw, dw);
				g.FillRect((float)x, (float)46 + dy + yh, xw, dw);
				g.SetRenderMode();
			}
		}

		public static void DrawShopInfoFrame(Graphics g)
		{
			// The outline is drawn only while selectChelfFlag_ is set; it is one pixel larger than
			// the panel on each side horizontally.
			if (!selectChelfFlag_)
			{
				return;
			}
			int x1 = 18;
			int x2 = 203;
			int y2 = FLAG_FIRST_SEE_LOG;
			g.SetColor(FLAG_ALL, 251, FLAG_FIRST_SP_GATYA);
			g.DrawRect((float)x1 - 1, 46, (float)x2 + 2, (float)y2 + 2);
		}

		/// <summary>
		/// Applies every saved reservation that is not -1 to the current interior; parts with no
		/// reservation keep their current value.
		/// </summary>
		public static void ExeReform()
		{
			if (apdat_.GetReserveInteriorGenkan() != -1)
			{
				apdat_.SetInteriorGenkan(apdat_.GetReserveInteriorGenkan());
			}
			if (apdat_.GetReserveInteriorYane() != -1)
			{
				apdat_.SetInteriorYane(apdat_.GetReserveInteriorYane());
			}
			if (apdat_.GetReserveInteriorHisashi() != -1)
			{
				apdat_.SetInteriorHisashi(apdat_.GetReserveInteriorHisashi());
			}
			if (apdat_.GetReserveInteriorHashira() != -1)
			{
				apdat_.SetInteriorHashira(apdat_.GetReserveInteriorHashira());
			}
			if (apdat_.GetReserveInteriorInnerShop() != -1)
			{
				apdat_.SetInteriorInnerShop(apdat_.GetReserveInteriorInnerShop());
			}
			if (apdat_.GetReserveInteriorKadan() != -1)
			{
				apdat_.SetInteriorKadan(apdat_.GetReserveInteriorKadan());
			}
			if (apdat_.GetReserveInteriorShutter() != -1)
			{
				apdat_.SetInteriorShutter(apdat_.GetReserveInteriorShutter());
			}
			if (apdat_.GetReserveInteriorTable() != -1)
			{
				apdat_.SetInteriorTable(apdat_.GetReserveInteriorTable());
			}
			// This must run after all the copies above: it resets every reservation to -1, and
			// running it first would discard them.
			InitReserveReform();
		}

		/// <summary>
		/// -1 is the "no reservation" value that ExeReform, CheckReformReservedNow and the blink
		/// logic test for.
		/// </summary>
		public static void InitReserveReform()
		{
			apdat_.SetReserveInteriorGenkan(-1);
			apdat_.SetReserveInteriorYane(-1);
			apdat_.SetReserveInteriorHisashi(-1);
			apdat_.SetReserveInteriorHashira(-1);
			apdat_.SetReserveInteriorInnerShop(-1);
			apdat_.SetReserveInteriorKadan(-1);
			apdat_.SetReserveInteriorShutter(-1);
			apdat_.SetReserveInteriorTable(-1);
		}

		public static bool CheckReformReservedNow()
		{
			bool ret = false;
			// True when at least one of the eight parts has a reservation.
			if ((apdat_.GetReserveInteriorGenkan() != -1) || (apdat_.GetReserveInteriorYane() != -1) || (apdat_.GetReserveInteriorHisashi() != -1) || (apdat_.GetReserveInteriorHashira() != -1) || (apdat_.GetReserveInteriorInnerShop() != -1) || (apdat_.GetReserveInteriorKadan() != -1) || (apdat_.GetReserveInteriorShutter() != -1) || (apdat_.GetReserveInteriorTable() != -1))
			{
				ret = true;
			}
			return ret;
		}
	}
}
