// Shop screen: the scene drawn into offGameScreen_ each frame, which _drawGame copies to the screen.
using System.Collections.Generic;
using game;
using data;
using kairo.unity.ui;
using kairo.unity.graphics;

namespace form
{
	public partial class GameForm : IGameScreen
	{
		// Top left corner of display shelf 0 to 6: four in the front row, three behind it, as the
		// friend's shop lays them out (a customer takes from the front of each).
		static readonly int[][] SCENE_SHELF_POS_ = {
			new int[] { 60, 165 }, new int[] { 140, 165 }, new int[] { 20, 165 }, new int[] { 180, 165 },
			new int[] { 100, 129 }, new int[] { 60, 129 }, new int[] { 20, 129 },
		};

		public Offscreen GetGameScreen()
		{
			return offGameScreen_;
		}

		/// <summary>
		/// Draws the shop back to front: street and floor, inner wall, entrance and door, stock,
		/// ovens and dough, shelves, the sweets on the conveyor, the people (farther ones first),
		/// the storefront, the street life, the night shutter, effects, then the boards over the
		/// scene and the bottom bar. Reform mode and pages 1 and 2 draw straight to the screen and
		/// show no offscreen, so nothing is drawn then.
		/// </summary>
		public bool RenderGameScreen(Graphics g, Offscreen offscreen)
		{
			if (nowReformMode_ || mainPage_ != 0)
			{
				return false;
			}
			VIEW_W = view_.GetGameWidth();
			VIEW_H = view_.GetGameHeight() - 24;
			g.SetOrigin(0f, 0f);
			g.ClearClip();
			g.SetRenderMode();
			g.SetFlipMode(0);
			// Clears last frame's scene.
			g.SetColor(0, 0, 0);
			g.FillRect(0f, 0f, (float)offscreen.Image.GetWidth(), (float)offscreen.Image.GetHeight());

			DrawReformBack(g);
			apdat_.DrawShopInnerBack(g);
			apdat_.DrawShopBackGenkan(g);
			DrawAutoDoor(g);
			DrawStock(g);
			DrawCoffeeStock(g, 154, 98);
			DrawOven(g);
			DrawDoughAll(g);
			DrawRareMochiEffect(g, 0);
			for (int i = 0; i < shelf_.Size() && i < SCENE_SHELF_POS_.Length; i++)
			{
				Shelf shelf = (Shelf)shelf_.ElementAt(i);
				if (shelf.available_)
				{
					int selected = (selectChelfFlag_ && i == nowSelectShelf) ? 1 : 0;
					shelf.Draw(g, SCENE_SHELF_POS_[i][0], SCENE_SHELF_POS_[i][1], selected);
				}
			}
			DrawOkashiOnConveyor(g);
			DrawOkashiStockAndTorei(g);
			DrawScenePeople(g);
			DrawCustomerForcedEffect(g, 0);
			apdat_.DrawShopBack(g);

			for (int i = 0; i < varPass_.Length; i++)
			{
				if (varPass_[i] > 0)
				{
					DrawVarPass(g, (int)varPassX_[i], varPassY_[i], varPass_[i], varPassKind_[i]);
				}
			}
			DrawSuzume(g);
			DrawTyoutyo(g);
			DrawBlossom(g);
			// save_.ints[31] is how far the shutter is down, 0 to 100.
			if (apdat_.save_.ints[DISCOVER_PROG_B_PDING] > 0)
			{
				DrawShutter(g);
			}

			DrawEffect(g);
			DrawMakeCoffeeEffect(g, 0);
			DrawFlashShopArea(g);
			DrawShopInfoFrame(g);
			if (state_ == STATE_PREPARE)
			{
				DrawTrendOkashi(g);
				DrawPrepareBottomInfo2(g);
			}
			DrawSugorokuMap(g);
			DrawOrderComeWindow(g);

			g.SetOrigin(0f, 0f);
			DrawBottomData(g);
			DrawCommandWindowWithoutString(g);
			// The small peddling panel over the command bar; _drawGame puts its touch area there.
			if (formMan_.GetTopForm() == this && showMoveSellInfo_ && CheckMoveSalesNow())
			{
				DrawMiniMoveSalesParam(g, GetGameHeight() + 8, GetMoveSellRestTime() <= 0);
			}
			if (kairo.common.cfg.Config.DEBUG)
			{
				DrawSleepTime(g);
			}
			g.SetOrigin(0f, 0f);
			g.ClearClip();
			return true;
		}

		/// <summary>Customers and clerks in the shop, the ones farther back (smaller y) first.</summary>
		void DrawScenePeople(Graphics g)
		{
			List<Human> people = new List<Human>();
			AddScenePeople(people, humans_);
			AddScenePeople(people, clerk_);
			int idle = (frame_ / 8) % 2;
			foreach (Human h in people)
			{
				h.Draw(g, (int)h.x_, (int)h.y_, idle);
			}
		}

		/// <summary>Puts each person who is there after those not farther forward (a stable order).</summary>
		static void AddScenePeople(List<Human> people, java.util.Vector list)
		{
			for (int i = 0; i < list.Size(); i++)
			{
				Human h = (Human)list.ElementAt(i);
				if (!h.exist_)
				{
					continue;
				}
				int at = people.Count;
				while (at > 0 && people[at - 1].y_ > h.y_)
				{
					at--;
				}
				people.Insert(at, h);
			}
		}
	}
}
