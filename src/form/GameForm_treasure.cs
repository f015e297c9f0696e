/*
 * Runs the per-frame logic for three features that share only GameForm's static fields and save
 * slots. A flock of up to 20 "suzume" sprites is stepped by UpdateSuzume, which also spawns new
 * ones through SetSuzume into free slots of parallel arrays. A set of move-sales values is kept at
 * fixed indices of apdat_.save_.ints and lngs, behind Init/Get/Set wrappers, and drawn by the two
 * Draw*MoveSalesParam methods. Treasure rewards are queued by SwapStockItemToEventItem into 50
 * parallel slots with staggered countdowns. UpdateEventItem ticks those countdowns and pays each
 * reward through GetItemEvent, while DrawTresureEventBottom renders the bar from the same
 * counters.
 */
using System;
using kairo.unity.ui;
using kairo.unity.graph;
using data;
using main;
using form;
namespace form
{
	public partial class GameForm : MyFormBase
	{
		/// <summary>
		/// Advances every live slot by one step, then may spawn one new bird. State 0 eases in from
		/// the birth point, states 4 and 8 wait out the stay time, and state 12 eases out to the
		/// fly-away point. suzume_ doubles as the per-state step counter and is reset to 1 whenever
		/// the state changes.
		/// </summary>
		public void UpdateSuzume ()
		{
			// 0x14 is 20 slots, the same count SetSuzume scans when looking for a free slot.
			for (int i = 0; i < 0x14; i++) {
				// SetSuzume treats -1 as a free slot; a live slot starts at 1 and counts up by one
				// per call.
				if (form.GameForm.suzume_ [i] > 0) {
					form.GameForm.suzume_ [i]++;
					if (form.GameForm.suzumeAct_ [i] == 0) {
						// Both axes use the same counter, so X and Y move together from the birth
						// point toward the end point.
						int x = kairo.unity.graph.Graph.Easing (form.GameForm.suzumeBirthX_ [i], form.GameForm.suzumeEndX_ [i], 50, form.GameForm.suzume_ [i], 80);
						int y = kairo.unity.graph.Graph.Easing (form.GameForm.suzumeBirthY_ [i], form.GameForm.suzumeEndY_ [i], 50, form.GameForm.suzume_ [i], 80);
						form.GameForm.suzumeX_ [i] = x;
						form.GameForm.suzumeY_ [i] = y;
						// Arrival is decided on Y alone: once the eased Y reaches the end Y it is
						// clamped there and the bird switches to state 4.
						if (form.GameForm.suzumeY_ [i] >= form.GameForm.suzumeEndY_ [i]) {
							form.GameForm.suzumeY_ [i] = form.GameForm.suzumeEndY_ [i];
							form.GameForm.suzumeAct_ [i] = 4;
						}
					} else if ((form.GameForm.suzumeAct_ [i] == 4) || (form.GameForm.suzumeAct_ [i] == 8)) {
						// The stay time starts at 0x23 + Random(6) in SetSuzume. The branches are
						// checked in the order ≤0, ≤5, ≤10, so values 6..10 take the third branch
						// and values 1..5 the second. For example, from 35 the bird sits until 10,
						// stays in state 8 with its counter pinned to 1 until 6, turns toward its
						// exit from 5 to 1, and leaves at 0.
						if (form.GameForm.suzumeStayTime_ [i] > 0) {
							form.GameForm.suzumeStayTime_ [i]--;
							if (form.GameForm.suzumeStayTime_ [i] <= 0) {
								// The counter restarts at 1 so the fly-away easing below begins
								// from the bird's resting point.
								form.GameForm.suzumeAct_ [i] = 12;
								form.GameForm.suzume_ [i] = 1;
							} else if (form.GameForm.suzumeStayTime_ [i] <= 5) {
								// The two tests are exact complements, so one of the two facings
								// is always applied.
								if (form.GameForm.suzumeFlyAwayX_ [i] > FLAG_FIRST_MOVE_SELL_MENU) {
									form.GameForm.suzumeDir_ [i] = 0;
								} else if (form.GameForm.suzumeFlyAwayX_ [i] <= FLAG_FIRST_MOVE_SELL_MENU) {
									form.GameForm.suzumeDir_ [i] = 2;
								}
							} else if (form.GameForm.suzumeStayTime_ [i] <= 10) {
								form.GameForm.suzume_ [i] = 1;
								form.GameForm.suzumeAct_ [i] = 8;
							}
						}
					} else if (form.GameForm.suzumeAct_ [i] == 12) {
						// Eases from the resting point to the fly-away point, with
						// DISCOVER_PROG_WAFFLE as the last argument where arrival uses 80.
						int flyX = kairo.unity.graph.Graph.Easing (form.GameForm.suzumeEndX_ [i], form.GameForm.suzumeFlyAwayX_ [i], 50, form.GameForm.suzume_ [i], DISCOVER_PROG_WAFFLE);
						int flyY = kairo.unity.graph.Graph.Easing (form.GameForm.suzumeEndY_ [i], form.GameForm.suzumeFlyAwayY_ [i], 50, form.GameForm.suzume_ [i], DISCOVER_PROG_WAFFLE);
						form.GameForm.suzumeX_ [i] = flyX;
						form.GameForm.suzumeY_ [i] = flyY;
						if (form.GameForm.suzumeFlyAwayX_ [i] > FLAG_FIRST_MOVE_SELL_MENU) {
							form.GameForm.suzumeDir_ [i] = 0;
						} else if (form.GameForm.suzumeFlyAwayX_ [i] <= FLAG_FIRST_MOVE_SELL_MENU) {
							form.GameForm.suzumeDir_ [i] = 2;
						}
					}
					// The counter restarted at 1 on entering state 12, so the slot is handed to
					// InitSuzume about 99 calls after take-off.
					if ((form.GameForm.suzume_ [i] >= 100) && (form.GameForm.suzumeAct_ [i] == 12)) {
						InitSuzume (i);
					}
				}
			}
			// Spawning is skipped when ints[2] + 1 is 2 or lies in 4..9, that is, when ints[2] is
			// 1 or 3..8. Birds that are already live were still updated above.
			if (((form.GameForm.apdat_.save_.ints [2] + 1) == 2) || ((form.GameForm.apdat_.save_.ints [2] + 1) == 4) || ((form.GameForm.apdat_.save_.ints [2] + 1) == 5) || ((form.GameForm.apdat_.save_.ints [2] + 1) == 6) || ((form.GameForm.apdat_.save_.ints [2] + 1) == 7) || ((form.GameForm.apdat_.save_.ints [2] + 1) == 8) || ((form.GameForm.apdat_.save_.ints [2] + 1) == 9)) {
				return;
			}
			int time = form.GameForm.apdat_.GetTime ();
			// The hour is the time integer-divided by 0xe10, and only hours 4, 5 and 6 pass the
			// test below.
			int hour = time / 0xe10;
			if ((hour > 3) && (hour < 7)) {
				int popRank = 0;
				// A shop pop sum below 0x3e8 spawns nothing. Otherwise the rank is 1 below
				// PRODUCTION_2_NEED_EXP, 2 below 0x9c4, 3 below 0xbb8, and 4 above that.
				int shopPopSum = form.GameForm.GetShopPopSum ();
				if (shopPopSum >= 0x3e8) {
					if (shopPopSum < PRODUCTION_2_NEED_EXP) {
						popRank = 1;
					} else if (shopPopSum < 0x9c4) {
						popRank = 2;
					} else if (shopPopSum < 0xbb8) {
						popRank = 3;
					} else {
						popRank = 4;
					}
					// The range passed to Random shrinks as the rank grows. For example, rank 4
					// rolls Random(11) and rank 1 rolls Random(14), and a spawn needs a result of
					// 1.
					if (main.AppData.Random (15 - popRank) == 1) {
						if (main.AppData.Random (2) == 1) {
							// This branch spawns on the right: x is 0xf0 + 40 plus up to
							// Random(30), i.e. from 280 upward, at y 80. The target X is
							// FLAG_FIRST_MOVE_SELL_MENU ± 20 shifted right by
							// FLAG_FIRST_HAVE_MOVE_TRACK. The else branch mirrors it on the left,
							// starting at -40 minus up to Random(30) and shifting the target left.
							form.GameForm.SetSuzume ((0xf0 + main.AppData.Random (30)) + 40, 80, ((FLAG_FIRST_MOVE_SELL_MENU + main.AppData.Random (40)) - 20) + FLAG_FIRST_HAVE_MOVE_TRACK, JP_POINT_3 + main.AppData.Random (6) + 2 + 5);
						} else {
							form.GameForm.SetSuzume (-main.AppData.Random (30) - 40, 80, ((FLAG_FIRST_MOVE_SELL_MENU + main.AppData.Random (40)) - 20) - FLAG_FIRST_HAVE_MOVE_TRACK, JP_POINT_3 + main.AppData.Random (6) + 2 + 5);
						}
					}
				}
			}
		}

		/// <summary>
		/// Fills the first slot whose counter is -1 and does nothing if all 20 are live. The facing
		/// is set from whether the end X lies right of the birth X. The exit side follows the birth
		/// side: a bird born left of FLAG_FIRST_MOVE_SELL_MENU leaves toward x -50..-59, any other
		/// toward 290 and up, and both exits use a Y of 30 plus Random(0xf).
		/// </summary>
		public static void SetSuzume (int x, int y, int end_x, int end_y)
		{
			for (int i = 0; i < 20; i++) {
				if (form.GameForm.suzume_ [i] == -1) {
					form.GameForm.suzume_ [i] = 1;
					form.GameForm.suzumeX_ [i] = x;
					form.GameForm.suzumeY_ [i] = y;
					form.GameForm.suzumeAct_ [i] = 0;
					form.GameForm.suzumeBirthX_ [i] = x;
					form.GameForm.suzumeBirthY_ [i] = y;
					form.GameForm.suzumeEndX_ [i] = end_x;
					form.GameForm.suzumeEndY_ [i] = end_y;
					form.GameForm.suzumeStayTime_ [i] = 0x23 + main.AppData.Random (6);
					if (form.GameForm.suzumeEndX_ [i] > form.GameForm.suzumeBirthX_ [i]) {
						form.GameForm.suzumeDir_ [i] = 0;
					} else {
						form.GameForm.suzumeDir_ [i] = 2;
					}
					if (form.GameForm.suzumeBirthX_ [i] < FLAG_FIRST_MOVE_SELL_MENU) {
						form.GameForm.suzumeFlyAwayX_ [i] = -50 - main.AppData.Random (10);
						form.GameForm.suzumeFlyAwayY_ [i] = 30 + main.AppData.Random (0xf);
					} else {
						form.GameForm.suzumeFlyAwayX_ [i] = 290 + main.AppData.Random (10);
						form.GameForm.suzumeFlyAwayY_ [i] = 30 + main.AppData.Random (0xf);
					}
					// Stops after one slot so a single call places a single bird.
					break;
				}
			}
		}

		/// <summary>
		/// Each move-sales value lives at one fixed save index, shared by its Init, Get and Set
		/// methods. Moving an index means changing all three methods. Stamina starts at 100, the
		/// sales level at 1, and charm, kutikomi and uriage sum at 0.
		/// </summary>
		public static void InitMoveSalesStamina ()
		{
			form.GameForm.apdat_.save_.ints [FLAG_FIRST_MOVE_SELL_MENU] = 100;
		}

		public static void InitMoveSalesSalesLv ()
		{
			form.GameForm.apdat_.save_.ints [FLAG_FIRST_ITEM_TO_MATERIAL] = 1;
		}

		public static void InitMoveSalesCharm ()
		{
			form.GameForm.apdat_.save_.ints [FLAG_FIRST_ITEM_TO_CLERK] = 0;
		}

		public static void InitMoveSalesKutikomi ()
		{
			form.GameForm.apdat_.save_.ints [0x7b] = 0;
		}

		public static void InitMoveSalesUriageSum ()
		{
			form.GameForm.apdat_.save_.ints [FLAG_FIRST_GATYA_RANKUP] = 0;
		}

		public static int GetMoveSalesStamina ()
		{
			return form.GameForm.apdat_.save_.ints [FLAG_FIRST_MOVE_SELL_MENU];
		}

		public static int GetMoveSalesSalesLv ()
		{
			return form.GameForm.apdat_.save_.ints [FLAG_FIRST_ITEM_TO_MATERIAL];
		}

		public static int GetMoveSalesCharm ()
		{
			return form.GameForm.apdat_.save_.ints [FLAG_FIRST_ITEM_TO_CLERK];
		}

		public static int GetMoveSalesKutikomi ()
		{
			return form.GameForm.apdat_.save_.ints [0x7b];
		}

		public static int GetMoveSalesUriageSum ()
		{
			return form.GameForm.apdat_.save_.ints [FLAG_FIRST_GATYA_RANKUP];
		}

		/// <summary>
		/// The end time sits in lngs[1]. DrawMiniMoveSalesParam subtracts apdat_.GetAppliTime from
		/// it to get the remaining time shown.
		/// </summary>
		public static long GetMoveSalesEndTime ()
		{
			return form.GameForm.apdat_.save_.lngs [1];
		}

		public static void SetMoveSalesEndTime (long endtime)
		{
			form.GameForm.apdat_.save_.lngs [1] = endtime;
		}

		public static void InitMoveSalesTime ()
		{
			form.GameForm.apdat_.save_.lngs [1] = 0;
		}

		public static void SetMoveSalesStamina (int set)
		{
			form.GameForm.apdat_.save_.ints [FLAG_FIRST_MOVE_SELL_MENU] = set;
		}

		public static void SetMoveSalesSalesLv (int set)
		{
			form.GameForm.apdat_.save_.ints [FLAG_FIRST_ITEM_TO_MATERIAL] = set;
		}

		public static void SetMoveSalesCharm (int set)
		{
			form.GameForm.apdat_.save_.ints [FLAG_FIRST_ITEM_TO_CLERK] = set;
		}

		public static void SetMoveSalesKutikomi (int set)
		{
			form.GameForm.apdat_.save_.ints [0x7b] = set;
		}

		public static void SetMoveSalesUriageSum (int set)
		{
			form.GameForm.apdat_.save_.ints [FLAG_FIRST_GATYA_RANKUP] = set;
		}

		/// <summary>
		/// Clears the occurrence list and resets the five int values. The end time in lngs[1] is
		/// not touched here; InitMoveSalesTime resets it separately.
		/// </summary>
		public static void InitAllMovaSalesParam ()
		{
			form.GameForm.allMoveSellOccurenece_.RemoveAllElements ();
			form.GameForm.InitMoveSalesStamina ();
			form.GameForm.InitMoveSalesSalesLv ();
			form.GameForm.InitMoveSalesCharm ();
			form.GameForm.InitMoveSalesKutikomi ();
			form.GameForm.InitMoveSalesUriageSum ();
		}

		/// <summary>
		/// Temporarily moves the drawing origin to (0, y) so every coordinate below is
		/// panel-relative. The old origin is restored on the last line, so any new early return
		/// must restore it too.
		/// </summary>
		public static void DrawMoveSalesParam (Graphics g, int y)
		{
			int originX = g.GetOriginX ();
			int originY = g.GetOriginY ();
			g.SetOrigin (0f, (float)y);
			int baseY = 0xd0;
			int offsetX = CONCOUR_REGIST;
			main.AppData.resCom_.DrawSeb (g, 0f, 208f, 0xcf, 2);
			// offsetX equals CONCOUR_REGIST, so the stamina number is drawn at twice
			// CONCOUR_REGIST.
			form.GameForm.apdat_.DrawNumImage (g, FLAG_ADD_CLERK_16, (long)form.GameForm.GetMoveSalesStamina (), CONCOUR_REGIST + offsetX, 0xd5, 2);
			form.GameForm.apdat_.DrawNumImage (g, FLAG_ADD_CLERK_16, (long)form.GameForm.GetMoveSalesCharm (), FLAG_TUT_SELECT_MOVE_SWEETS + offsetX, 0xd5, 2);
			form.GameForm.apdat_.DrawNumImage (g, FLAG_ADD_CLERK_16, (long)form.GameForm.GetMoveSalesKutikomi (), 170 + offsetX, 0xd5, 2);
			int moneyImage = 0xd6;
			main.AppData.DrawNumMoneyCommaImage (g, main.AppData.resCom_, moneyImage, int.MaxValue, form.GameForm.GetMoveSalesUriageSum (), int.MaxValue, FLAG_ACHIEVE_OFFICE_TOWN_1 + offsetX, 0xe1, 0, 4);
			// The second figure is equipped treasure plus current max cargo minus equipped weight,
			// capped at 50. For example, 10 + 48 - 5 = 53 is shown as 50.
			int val = (form.SubForm.GetEquipTresure () + form.GameForm.GetNowMaxCargo ()) - form.SubForm.GetEquipWeight ();
			if (val > 50) {
				val = 50;
			}
			// Only the X positions of the two numbers differ between the Jp() layout and the other
			// layout.
			if (form.MyFormBase.Jp ()) {
				form.GameForm.apdat_.DrawNumImage (g, FLAG_FIRST_MOVE_SELL_MENU, (long)form.GameForm.GetNowTresureAmount (), 210, 0xe1, 4);
				form.GameForm.apdat_.DrawNumImage (g, FLAG_FIRST_MOVE_SELL_MENU, (long)val, 0xe9, 0xe1, 4);
			} else {
				form.GameForm.apdat_.DrawNumImage (g, FLAG_FIRST_MOVE_SELL_MENU, (long)form.GameForm.GetNowTresureAmount (), 0xd5, 0xe1, 4);
				form.GameForm.apdat_.DrawNumImage (g, FLAG_FIRST_MOVE_SELL_MENU, (long)val, 0xeb, 0xe1, 4);
			}
			int restTime = form.GameForm.GetMoveSellRestTime ();
			// With B = FLAG_CONCOUR_WIN_51, hours is rest / B / B, minutes is what is left divided
			// by B, and seconds is the final remainder. For example, rest = 2*B*B + 3*B + 4 gives
			// 2, 3 and 4.
			int hours = restTime / FLAG_CONCOUR_WIN_51 / FLAG_CONCOUR_WIN_51;
			int minutes = (restTime - ((hours * FLAG_CONCOUR_WIN_51) * FLAG_CONCOUR_WIN_51)) / FLAG_CONCOUR_WIN_51;
			int seconds = (restTime - ((hours * FLAG_CONCOUR_WIN_51) * FLAG_CONCOUR_WIN_51)) - (minutes * FLAG_CONCOUR_WIN_51);
			int timeOffsetX = -74;
			int timeOffsetY = 15;
			form.GameForm.apdat_.DrawNumImage (g, 0xd6, (long)hours, 86 + timeOffsetX, baseY + 2 + timeOffsetY, 4);
			form.GameForm.apdat_.DrawNumImage (g, 0xd6, (long)minutes, 103 + timeOffsetX, baseY + 2 + timeOffsetY, 4);
			form.GameForm.apdat_.DrawNumImage (g, 0xd6, (long)seconds, FLAG_FIRST_MOVE_SELL_MENU + timeOffsetX, baseY + 2 + timeOffsetY, 4);
			// A single-digit minute or second gets an extra 0 drawn 6 pixels to its left, so 3
			// shows as 03.
			if ((minutes / 10) == 0) {
				form.GameForm.apdat_.DrawNumImage (g, 0xd6, 0L, (103 + timeOffsetX) - 6, baseY + 2 + timeOffsetY, 4);
			}
			if ((seconds / 10) == 0) {
				form.GameForm.apdat_.DrawNumImage (g, 0xd6, 0L, (FLAG_FIRST_MOVE_SELL_MENU + timeOffsetX) - 6, baseY + 2 + timeOffsetY, 4);
			}
			g.SetOrigin ((float)originX, (float)originY);
		}

		/// <summary>
		/// Draws nothing unless CheckMoveSalesNow is true. The panel follows the first popup so the
		/// two do not overlap, and it is lifted a further 30 pixels during sugoroku.
		/// </summary>
		public static void DrawMiniMoveSalesParam (Graphics g, int temp_y, bool timeZero)
		{
			int offsetX = FLAG_SELECT_MAKE_FIRST;
			int offsetY = -MyFormBase.command_off_y - 0x35;
			if (form.GameForm.CheckMoveSalesNow ()) {
				// popY takes the first popup's y_ plus 2, clamped to at most 0, and newPopY keeps
				// the value before the +2. If the previous frame ended at -20 and more than one
				// popup is queued, both are held at -20 so the panel does not drop back between
				// popups.
				if (form.GameForm.apdat_.popupBuffer_.Size () > 0) {
					form.GameForm.popY = (form.GameForm.apdat_.popupBuffer_.ElementAt (0) as main.AppData.Popup).y_;
					form.GameForm.newPopY = form.GameForm.popY;
					form.GameForm.popY += 2;
					if (form.GameForm.popY > 0) {
						form.GameForm.popY = 0;
					}
					if ((form.GameForm.oldPopY == -20) && (form.GameForm.apdat_.popupBuffer_.Size () > 1)) {
						form.GameForm.newPopY = -20;
						form.GameForm.popY = -20;
					}
					offsetY += form.GameForm.popY;
					form.GameForm.oldPopY = form.GameForm.popY;
				}
				if (form.GameForm.sugorokuNow_) {
					offsetY -= 30;
				}
				// With a server time the stamina, the timer (or its replacement) and an animated
				// icon are drawn. Without one, only the FLAG_ACHIEVE_EVENTSITE_1 cell is shown.
				if (form.GameForm.apdat_.CheckGetServerTimeIs ()) {
					main.AppData.resEffect_.DrawSeb (g, (float)((1 + offsetX) + 1), (float)(temp_y + offsetY), FLAG_LOSE_AND_ORG_100, 0);
					form.GameForm.apdat_.DrawNumImage (g, FLAG_ADD_CLERK_16, (long)form.GameForm.GetMoveSalesStamina (), ((59 + offsetX) + 5) + FLAG_SET_OKASHI, (temp_y + 2) + offsetY, 4);
					if (!timeZero) {
						// The difference of the two long times is cast to int before being split
						// with the same base as DrawMoveSalesParam, but shifted 42 pixels left.
						int restTime = (int)(form.GameForm.GetMoveSalesEndTime () - form.GameForm.apdat_.GetAppliTime ());
						int hours = restTime / FLAG_CONCOUR_WIN_51 / FLAG_CONCOUR_WIN_51;
						int minutes = (restTime - ((hours * FLAG_CONCOUR_WIN_51) * FLAG_CONCOUR_WIN_51)) / FLAG_CONCOUR_WIN_51;
						int seconds = (restTime - ((hours * FLAG_CONCOUR_WIN_51) * FLAG_CONCOUR_WIN_51)) - (minutes * FLAG_CONCOUR_WIN_51);
						form.GameForm.apdat_.DrawNumImage (g, 0xd6, (long)hours, ((86 + offsetX) - 40) - 2, (temp_y + 2) + offsetY, 4);
						form.GameForm.apdat_.DrawNumImage (g, 0xd6, (long)minutes, ((103 + offsetX) - 40) - 2, (temp_y + 2) + offsetY, 4);
						form.GameForm.apdat_.DrawNumImage (g, 0xd6, (long)seconds, ((FLAG_FIRST_MOVE_SELL_MENU + offsetX) - 40) - 2, (temp_y + 2) + offsetY, 4);
						if ((minutes / 10) == 0) {
							form.GameForm.apdat_.DrawNumImage (g, 0xd6, 0L, (((103 + offsetX) - 6) - 40) - 2, (temp_y + 2) + offsetY, 4);
						}
						if ((seconds / 10) == 0) {
							form.GameForm.apdat_.DrawNumImage (g, 0xd6, 0L, (((FLAG_FIRST_MOVE_SELL_MENU + offsetX) - 6) - 40) - 2, (temp_y + 2) + offsetY, 4);
						}
					}
					// Steps through 8 animation cells, moving to the next one every 20 frames.
					int animFrame = (form.GameForm.frame_ / 20) % 8;
					main.AppData.resEffect_.DrawSeb (g, (float)((((5 + offsetX) - 2) + 6) - 2), (float)((temp_y + 2) + offsetY), SHOP_ADD_RECIPE, animFrame);
					// When timeZero is set, the timer digits above were skipped and cell 0x180 is
					// drawn in their place.
					if (timeZero) {
						int x = offsetX;
						int y = (temp_y + 2) + offsetY;
						main.AppData.resCom_.DrawSeb (g, (float)(x + 0x23), (float)y, 0x180);
					}
				} else {
					main.AppData.resEffect_.DrawSeb (g, (float)((1 + offsetX) + 1), (float)(temp_y + offsetY), FLAG_ACHIEVE_EVENTSITE_1, 0);
				}
			}
		}

		/// <summary>
		/// Adds one of the id to the owned stock, then passes the id to CheckEquipItemLimit. Unlike
		/// AddNewMoveItem, it does not raise addNewMoveItem_.
		/// </summary>
		public static void SwapTresureItemToHaveItem (int id)
		{
			form.GameForm.haveEquipItemAll_ [id]++;
			form.GameForm.CheckEquipItemLimit (id);
		}

		/// <summary>
		/// Returns true while any of the 50 slots still has a kind. UpdateEventItem sets the kind
		/// back to -1 when a slot's countdown reaches 0, so this stays true until every queued
		/// reward has finished.
		/// </summary>
		public static bool CheckDrawTresureEvent ()
		{
			bool flag = false;
			for (int i = 0; i < 50; i++) {
				if (form.GameForm.tresureEventKind_ [i] != -1) {
					flag = true;
					break;
				}
			}
			return flag;
		}

		/// <summary>
		/// Empties the caption buffer shared by the draw loop. Clearing tresureItemBufWait lets the
		/// next falling item claim the caption.
		/// </summary>
		public static void InitTresureGetBuf ()
		{
			form.GameForm.tresureItemBuf = string.Empty;
			form.GameForm.tresureItemBufTime = 0;
			form.GameForm.tresureRareBuf = 0;
			form.GameForm.tresureItemBufWait = false;
			form.GameForm.tresureIconBuf = 0;
		}

		/// <summary>
		/// Draws only while rewards are queued, nowMoveEndFrame_ is -1 and the main menu is closed.
		/// It makes three passes over the 50 slots: the icon row, then the falling item with its
		/// caption, then the waiting sprite. It reads the countdowns but changes only the caption
		/// buffer.
		/// </summary>
		public static void DrawTresureEventBottom (Graphics g)
		{
			if (form.GameForm.CheckDrawTresureEvent ()) {
				if (form.GameForm.nowMoveEndFrame_ == -1) {
					if (!form.GameForm.mainMenuOn_) {
						int clipX = 0x15;
						int clipMargin = DISCOVER_PROG_WAFFLE;
						int barY = 0xba;
						int barHeight = 0x16;
						g.SetClip ((float)clipX, (float)barY, (float)(240 - clipMargin), (float)barHeight);
						g.SetColor (0, 0, 0);
						g.FillRect (0f, (float)barY, 240f, (float)barHeight);
						g.SetColor (0xff, 0xff, 0xff);
						g.FillRect (137f, (float)barY, 103f, (float)barHeight);
						main.AppData.resCom_.DrawSeb (g, -22f, (float)((barY - 0xde) - 1), 0xdb, 0);
						// The clip is one pixel shorter than the bar so the icons do not cover its
						// bottom edge.
						g.SetClip ((float)clipX, (float)barY, (float)(240 - clipMargin), (float)(barHeight - 1));
						int iconCount = 0;
						int slideX = 0;
						int rareIndex = 0;
						// Each active slot adds an icon 0x17 pixels further left. The icons slide
						// by the tresure_off_x entry of the first active slot, indexed by its
						// countdown minus its rarity adjustment, unless FLAG_FIRST_RESULT_TRESURE
						// pins the slide at 0x17. A slot with a rarity outside 1..3 reuses the
						// previous slot's rareIndex.
						for (int i = 0; i < 50; i++) {
							if (form.GameForm.tresureEventActTime_ [i] > 0) {
								int rareAdjust = 0;
								if (form.GameForm.tresureEventRare_ [i] == 1) {
									rareAdjust = RARE_ADJUST_1;
								}
								if (form.GameForm.tresureEventRare_ [i] == 2) {
									rareAdjust = RARE_ADJUST_2;
								}
								if (form.GameForm.tresureEventRare_ [i] == 3) {
									rareAdjust = RARE_ADJUST_3;
								}
								if (form.GameForm.tresureEventRare_ [i] == 1) {
									rareIndex = 0;
								} else if (form.GameForm.tresureEventRare_ [i] == 2) {
									rareIndex = 1;
								} else if (form.GameForm.tresureEventRare_ [i] == 3) {
									rareIndex = 2;
								}
								if (iconCount == 0) {
									slideX = form.GameForm.tresure_off_x [form.GameForm.tresureEventActTime_ [i] - rareAdjust];
								}
								int fadeIndex = 0;
								// Once a slot's countdown drops below 0x30 plus its adjustment,
								// the icon switches to the faded cells, which are 3 above the
								// normal ones.
								if (form.GameForm.tresureEventActTime_ [i] < (0x30 + rareAdjust)) {
									fadeIndex = 3;
								}
								if (form.GameForm.flag_list [FLAG_FIRST_RESULT_TRESURE]) {
									slideX = 0x17;
								}
								main.AppData.resCom_.DrawSeb (g, (float)(((((FLAG_MAKING_SUSPEND - (iconCount * 0x17)) + slideX) - 0x1b) - 5) + 1 + -22), (float)((barY - 2) + 10), 0xda, rareIndex + fadeIndex);
								iconCount++;
							}
						}
						// The caption is drawn while its timer is positive and loses one tick per
						// draw. When it hits 0 the wait flag clears, so the next falling item can
						// write its name.
						if (form.GameForm.tresureItemBufTime > 0) {
							g.SetColor (main.AppData.COLOR_TEXT_BLACK);
							g.DrawString (TextFormat.Create ("9,,+2"), form.GameForm.tresureItemBuf, 174f, (float)((barY + 4) + 2), 2);
							int x = FLAG_YOBI_18;
							int y = ((barY - 2) + 3);
							form.SubForm.DrawRareGauge (g, form.GameForm.tresureRareBuf, x + -22, y);
							form.GameForm.tresureItemBufTime--;
							if (form.GameForm.tresureItemBufTime == 0) {
								form.GameForm.tresureItemBufWait = false;
							}
							main.AppData.resEffect_.DrawSeb (g, 117f, (float)((barY + 2) + 2), FIRST_AURA, form.GameForm.tresureIconBuf);
							main.AppData.resCom_.DrawSeb (g, 116f, (float)((barY - 3) + 2), 0xdd, 0);
						}
						bool showEmpty = true;
						for (int j = 0; j < 50; j++) {
							// The clip is cleared on every pass so the bouncing item can be drawn
							// outside the bar.
							g.ClearClip ();
							int rareAdjust = 0;
							if (form.GameForm.tresureEventRare_ [j] == 1) {
								rareAdjust = RARE_ADJUST_1;
							}
							if (form.GameForm.tresureEventRare_ [j] == 2) {
								rareAdjust = RARE_ADJUST_2;
							}
							if (form.GameForm.tresureEventRare_ [j] == 3) {
								rareAdjust = RARE_ADJUST_3;
							}
							// A slot is falling when its countdown lies strictly between 0 and
							// 0x30 + rareAdjust. Its bounce height comes from jump_tresure_item_y
							// at the countdown minus the adjustment.
							if ((form.GameForm.tresureEventActTime_ [j] > 0) && (form.GameForm.tresureEventActTime_ [j] < (0x30 + rareAdjust))) {
								int jumpIndex = form.GameForm.tresureEventActTime_ [j] - rareAdjust;
								int jumpY = -form.GameForm.jump_tresure_item_y [jumpIndex];
								// Kind 0 captions the event name, kind 1 a medal count built from
								// the template with the parameter, and kind 2 the item name. Each
								// kind also records its own rarity source and icon cell, and takes
								// the caption only if no other item holds it.
								if (form.GameForm.tresureEventKind_ [j] == 0) {
									main.AppData.resEffect_.DrawSeb (g, 90f, (float)((((((barY - 2) + jumpY) + 6) - 4) + 5) + 2 + 2), FIRST_AURA, 1);
									if (!form.GameForm.tresureItemBufWait) {
										g.SetColor (main.AppData.COLOR_TEXT_BLACK);
										string eventName = data.MoveSellOccurence.GetEventName (form.GameForm.tresureEventParam_ [j]);
										form.GameForm.tresureItemBuf = eventName;
										form.GameForm.tresureRareBuf = data.MoveItem.GetEventRewardRare (form.GameForm.tresureEventParam_ [j]);
										if (form.GameForm.tresureEventRare_ [j] == 1) {
											form.GameForm.tresureItemBufTime = 0x10;
										}
										if (form.GameForm.tresureEventRare_ [j] == 2) {
											form.GameForm.tresureItemBufTime = 0x10;
										}
										if (form.GameForm.tresureEventRare_ [j] == 3) {
											form.GameForm.tresureItemBufTime = 0x10;
										}
										form.GameForm.tresureItemBufWait = true;
										form.GameForm.tresureIconBuf = 1;
									}
								} else if (form.GameForm.tresureEventKind_ [j] == 1) {
									main.AppData.resEffect_.DrawSeb (g, 90f, (float)((barY - 2) + jumpY + 6), FIRST_AURA, 2);
									if (!form.GameForm.tresureItemBufWait) {
										g.SetColor (main.AppData.COLOR_TEXT_BLACK);
										form.GameForm.tresureItemBuf = MyFormBase.LT ("満足ﾒﾀﾞﾙ <0>枚", form.GameForm.tresureEventParam_ [j] + string.Empty);
										form.GameForm.tresureRareBuf = data.MoveItem.GetMedalRewardRare (form.GameForm.tresureEventParam_ [j]);
										if (form.GameForm.tresureEventRare_ [j] == 1) {
											form.GameForm.tresureItemBufTime = 0x10;
										}
										if (form.GameForm.tresureEventRare_ [j] == 2) {
											form.GameForm.tresureItemBufTime = 0x10;
										}
										if (form.GameForm.tresureEventRare_ [j] == 3) {
											form.GameForm.tresureItemBufTime = 0x10;
										}
										form.GameForm.tresureItemBufWait = true;
										form.GameForm.tresureIconBuf = 2;
									}
								} else if (form.GameForm.tresureEventKind_ [j] == 2) {
									main.AppData.resEffect_.DrawSeb (g, 90f, (float)(((barY - 2) + jumpY + 6) + 2), FIRST_AURA, 0);
									if (!form.GameForm.tresureItemBufWait) {
										string itemName = data.MoveItem.GetName (form.GameForm.tresureEventParam_ [j]);
										g.SetColor (main.AppData.COLOR_TEXT_BLACK);
										form.GameForm.tresureItemBuf = itemName;
										form.GameForm.tresureRareBuf = data.MoveItem.GetRare (form.GameForm.tresureEventParam_ [j]);
										if (form.GameForm.tresureEventRare_ [j] == 1) {
											form.GameForm.tresureItemBufTime = 0x10;
										}
										if (form.GameForm.tresureEventRare_ [j] == 2) {
											form.GameForm.tresureItemBufTime = 0x10;
										}
										if (form.GameForm.tresureEventRare_ [j] == 3) {
											form.GameForm.tresureItemBufTime = 0x10;
										}
										form.GameForm.tresureItemBufWait = true;
										form.GameForm.tresureIconBuf = 0;
									}
								}
								showEmpty = false;
							}
						}
						// The full bar clip is restored. The empty-state cell is drawn only when
						// no slot is falling and no caption is still on screen.
						g.SetClip ((float)clipX, (float)barY, (float)(240 - clipMargin), (float)barHeight);
						if (form.GameForm.tresureItemBufTime > 0) {
							showEmpty = false;
						}
						if (showEmpty) {
							main.AppData.resCom_.DrawSeb (g, -23f, (float)(barY - 0xde), 0xde, 0);
						}
						bool itemFalling = false;
						// Only the first slot with a positive countdown decides the sprite: it
						// waits above 0x30 + rareAdjust and counts as falling otherwise.
						for (int k = 0; k < 50; k++) {
							if (form.GameForm.tresureEventActTime_ [k] > 0) {
								int rareAdjust = 0;
								if (form.GameForm.tresureEventRare_ [k] == 1) {
									rareAdjust = RARE_ADJUST_1;
								}
								if (form.GameForm.tresureEventRare_ [k] == 2) {
									rareAdjust = RARE_ADJUST_2;
								}
								if (form.GameForm.tresureEventRare_ [k] == 3) {
									rareAdjust = RARE_ADJUST_3;
								}
								if (form.GameForm.tresureEventActTime_ [k] > (0x30 + rareAdjust)) {
									itemFalling = false;
								} else {
									itemFalling = true;
								}
								break;
							}
						}
						int waitX = 0;
						int waitY = 0;
						// The waiting sprite drifts and bobs with beforeTresureWait_. For example,
						// a wait of 12 gives waitX 6 and waitY 0, and a wait of 6 gives waitX 3
						// and waitY -1.
						waitX = form.GameForm.beforeTresureWait_ / 2;
						waitY = -((form.GameForm.beforeTresureWait_ / 6) % 2);
						g.SetClip (98f, (float)barY, 17f, (float)(barHeight - 1));
						if (!itemFalling) {
							main.AppData.resCom_.DrawSeb (g, (float)(FLAG_FIRST_MOVE_SELL_MENU + waitX + -22), (float)(barY + waitY), 220, 0);
						} else {
							main.AppData.resCom_.DrawSeb (g, (float)(FLAG_FIRST_MOVE_SELL_MENU + waitX + -22), (float)(barY + waitY), 220, 1);
						}
						g.ClearClip ();
					}
				}
			}
		}

		/// <summary>
		/// -1 in all four parallel arrays marks a slot as empty; CheckDrawTresureEvent and
		/// UpdateEventItem test for it.
		/// </summary>
		public static void InitTresureEvent ()
		{
			for (int i = 0; i < 50; i++) {
				form.GameForm.tresureEventKind_ [i] = -1;
				form.GameForm.tresureEventParam_ [i] = -1;
				form.GameForm.tresureEventActTime_ [i] = -1;
				form.GameForm.tresureEventRare_ [i] = -1;
			}
		}

		/// <summary>
		/// Clears the queue, then fills slot k from reward k + 1, since SeekRewardAt is read as
		/// 1-based here. Reward kind 0x24 is rarity 1, DISCOVER_PROG_J_PAFE rarity 2 and 0x28
		/// rarity 3. The countdowns accumulate, so with A = FLAG_ADD_CLERK_16 + RARE_ADJUST_1, two
		/// rarity-1 rewards get A and 2A and pay out one after the other.
		/// </summary>
		public static void SwapStockItemToEventItem ()
		{
			InitTresureEvent ();
			int rare1Amount = form.GameForm.GetRare1Amount ();
			int rare2Amount = form.GameForm.GetRare2Amount ();
			int rare3Amount = form.GameForm.GetRare3Amount ();
			int total = (rare1Amount + rare2Amount) + rare3Amount;
			int actTime = 0;
			for (int k = 0; k < total; k++) {
				int rewardEvent = form.GameForm.SeekRewardAt (k + 1).rewardEvent_;
				int rewardMedal = form.GameForm.SeekRewardAt (k + 1).rewardMedal_;
				int rewardItem = form.GameForm.SeekRewardAt (k + 1).rewardItem_;
				int awardKind = form.GameForm.SeekRewardAt (k + 1).kind_;
				if (awardKind == 0x24) {
					form.GameForm.tresureEventRare_ [k] = 1;
				} else if (awardKind == DISCOVER_PROG_J_PAFE) {
					form.GameForm.tresureEventRare_ [k] = 2;
				} else if (awardKind == 0x28) {
					form.GameForm.tresureEventRare_ [k] = 3;
				}
				int rareAdjust = 0;
				if (form.GameForm.tresureEventRare_ [k] == 1) {
					rareAdjust = RARE_ADJUST_1;
				}
				if (form.GameForm.tresureEventRare_ [k] == 2) {
					rareAdjust = RARE_ADJUST_2;
				}
				if (form.GameForm.tresureEventRare_ [k] == 3) {
					rareAdjust = RARE_ADJUST_3;
				}
				// An event takes precedence over a medal count, and a medal count over an item. A
				// reward with none of the three leaves its slot at -1 and does not extend actTime.
				if (rewardEvent != -1) {
					form.GameForm.tresureEventKind_ [k] = 0;
					form.GameForm.tresureEventParam_ [k] = rewardEvent;
					actTime += FLAG_ADD_CLERK_16 + rareAdjust;
					form.GameForm.tresureEventActTime_ [k] = actTime;
				} else if (rewardMedal > 0) {
					form.GameForm.tresureEventKind_ [k] = 1;
					form.GameForm.tresureEventParam_ [k] = rewardMedal;
					actTime += FLAG_ADD_CLERK_16 + rareAdjust;
					form.GameForm.tresureEventActTime_ [k] = actTime;
				} else if (rewardItem != -1) {
					form.GameForm.tresureEventKind_ [k] = 2;
					form.GameForm.tresureEventParam_ [k] = rewardItem;
					actTime += FLAG_ADD_CLERK_16 + rareAdjust;
					form.GameForm.tresureEventActTime_ [k] = actTime;
				}
			}
			// Set after filling. It pins the icon slide in DrawTresureEventBottom until the first
			// slot's countdown reaches 0.
			form.GameForm.flag_list [FLAG_FIRST_RESULT_TRESURE] = true;
		}

		/// <summary>
		/// Ticks every queued countdown once per call, but not while nowMoveEndFrame_ is not -1,
		/// nor while beforeTresureWait_ is still counting down. At FLAG_FIRST_EVOLVED + rareAdjust
		/// a rarity-3 or rarity-2 reward triggers one to three speech bubbles. At 40 + rareAdjust
		/// the reward is paid, and at 0 the slot's kind and parameter are cleared.
		/// </summary>
		public static void UpdateEventItem ()
		{
			if (form.GameForm.CheckDrawTresureEvent ()) {
				form.GameForm.showTresureEventNow_ = true;
			}
			if (form.GameForm.nowMoveEndFrame_ != -1) {
				return;
			}
			if (form.GameForm.beforeTresureWait_ > 0) {
				form.GameForm.beforeTresureWait_--;
				return;
			}
			for (int i = 0; i < form.GameForm.tresureEventActTime_.Length; i++) {
				if (form.GameForm.tresureEventActTime_ [i] != -1) {
					int rareAdjust = 0;
					if (form.GameForm.tresureEventRare_ [i] == 1) {
						rareAdjust = RARE_ADJUST_1;
					}
					if (form.GameForm.tresureEventRare_ [i] == 2) {
						rareAdjust = RARE_ADJUST_2;
					}
					if (form.GameForm.tresureEventRare_ [i] == 3) {
						rareAdjust = RARE_ADJUST_3;
					}
					if (form.GameForm.tresureEventActTime_ [i] > 0) {
						form.GameForm.tresureEventActTime_ [i]--;
						if (form.GameForm.tresureEventActTime_ [i] == (FLAG_FIRST_EVOLVED + rareAdjust)) {
							if (form.GameForm.tresureEventRare_ [i] == 3) {
								// A roll of 0, 1 or 2 gives three, two or one rarity-3 bubbles.
								// Bubble 5 is always included.
								switch (main.AppData.Random (3)) {
								case 0:
									form.SubForm.SetTresureFukidashi (DISCOVER_PROG_VANILLA, 0x19);
									form.SubForm.SetTresureFukidashi (0x1a, 0x19);
									form.SubForm.SetTresureFukidashi (5, 0x19);
									break;

								case 1:
									form.SubForm.SetTresureFukidashi (0x1a, 0x19);
									form.SubForm.SetTresureFukidashi (5, 0x19);
									break;

								case 2:
									form.SubForm.SetTresureFukidashi (5, 0x19);
									break;
								}
							} else if (form.GameForm.tresureEventRare_ [i] == 2) {
								switch (main.AppData.Random (3)) {
								case 0:
									form.SubForm.SetTresureFukidashi (0x13, 15);
									form.SubForm.SetTresureFukidashi (15, 15);
									form.SubForm.SetTresureFukidashi (14, 15);
									break;

								case 1:
									form.SubForm.SetTresureFukidashi (15, 15);
									form.SubForm.SetTresureFukidashi (14, 15);
									break;

								case 2:
									form.SubForm.SetTresureFukidashi (14, 15);
									break;
								}
							}
						}
						// The payout tick falls inside the falling window used by the draw loop,
						// so the reward is paid while its item is on screen.
						if (form.GameForm.tresureEventActTime_ [i] == (40 + rareAdjust)) {
							form.GameForm.GetItemEvent (form.GameForm.tresureEventKind_ [i], form.GameForm.tresureEventParam_ [i]);
						}
						// Only the kind and parameter go back to -1. The countdown stays at 0 and
						// the rarity is kept, so later loops see 0 here rather than -1.
						if (form.GameForm.tresureEventActTime_ [i] == 0) {
							form.GameForm.tresureEventKind_ [i] = -1;
							form.GameForm.tresureEventParam_ [i] = -1;
							if (form.GameForm.flag_list [FLAG_FIRST_RESULT_TRESURE]) {
								form.GameForm.flag_list [FLAG_FIRST_RESULT_TRESURE] = false;
							}
						}
					}
				}
			}
			// A result is prepared when some slot is at 1 or 0. This is cancelled when every slot
			// is at 0 or -1, so prepareMakeTresureResult_ is set to 2 only while other rewards are
			// still pending alongside a finished one.
			bool resultReady = false;
			for (int j = 0; j < form.GameForm.tresureEventActTime_.Length; j++) {
				if ((form.GameForm.tresureEventActTime_ [j] == 1) || (form.GameForm.tresureEventActTime_ [j] == 0)) {
					resultReady = true;
					break;
				}
			}
			int finishedCount = 0;
			for (int k = 0; k < form.GameForm.tresureEventActTime_.Length; k++) {
				if ((form.GameForm.tresureEventActTime_ [k] == 0) || (form.GameForm.tresureEventActTime_ [k] == -1)) {
					finishedCount++;
				}
			}
			if (finishedCount == form.GameForm.tresureEventActTime_.Length) {
				resultReady = false;
			}
			if (resultReady) {
				form.GameForm.prepareMakeTresureResult_ = 2;
			}
		}

		/// <summary>
		/// Pays one queued reward: kind 0 runs the event effect, kind 1 adds param medals to
		/// getTresureMedal_, and kind 2 adds one of item param to the stock. Any other kind does
		/// nothing.
		/// </summary>
		public static void GetItemEvent (int tresureKind, int param)
		{
			if (tresureKind == 0) {
				form.GameForm.DoRewardEvent (param);
			} else if (tresureKind == 1) {
				form.GameForm.getTresureMedal_ += param;
			} else if (tresureKind == 2) {
				form.GameForm.SwapTresureItemToHaveItem (param);
			}
		}

		public static void DoRewardEvent (int param)
		{
			// Cases 0-2 heal make points by 1, 2 or 3, or give 2, 5 or 10 medals when the points
			// already equal their limit. Cases 3-18 apply shelf bonuses in groups of four
			// (appearance, taste, flavor, price), each group stepping through 10, 50, JP_POINT_3
			// and 500. Any other value does nothing.
			switch (param) {
			case 0:
				// The medal branch also sets SubForm.gyousyouGetPointToMedal_. The heal branch
				// instead starts makeHealMakePointEffect at 20.
				if (form.GameForm.apdat_.secureMakePNow_.Get () == form.GameForm.apdat_.secureMakePLimit_.Get ()) {
					form.GameForm.getTresureMedal_ += 2;
					form.SubForm.gyousyouGetPointToMedal_ = true;
				} else {
					form.GameForm.AddMakePoint (1);
					form.GameForm.makeHealMakePointEffect = 20;
				}
				break;

			case 1:
				if (form.GameForm.apdat_.secureMakePNow_.Get () == form.GameForm.apdat_.secureMakePLimit_.Get ()) {
					form.GameForm.getTresureMedal_ += 5;
					form.SubForm.gyousyouGetPointToMedal_ = true;
				} else {
					form.GameForm.AddMakePoint (2);
					form.GameForm.makeHealMakePointEffect = 20;
				}
				break;

			case 2:
				if (form.GameForm.apdat_.secureMakePNow_.Get () == form.GameForm.apdat_.secureMakePLimit_.Get ()) {
					form.GameForm.getTresureMedal_ += 10;
					form.SubForm.gyousyouGetPointToMedal_ = true;
				} else {
					form.GameForm.AddMakePoint (3);
					form.GameForm.makeHealMakePointEffect = 20;
				}
				break;

			case 3:
				form.GameForm.AllShelfBonusAppearance (10);
				break;

			case 4:
				form.GameForm.AllShelfBonusAppearance (50);
				break;

			case 5:
				form.GameForm.AllShelfBonusAppearance (JP_POINT_3);
				break;

			case 6:
				form.GameForm.AllShelfBonusAppearance (500);
				break;

			case 7:
				form.GameForm.AllShelfBonusTaste (10);
				break;

			case 8:
				form.GameForm.AllShelfBonusTaste (50);
				break;

			case 9:
				form.GameForm.AllShelfBonusTaste (JP_POINT_3);
				break;

			case 10:
				form.GameForm.AllShelfBonusTaste (500);
				break;

			case 11:
				form.GameForm.AllShelfBonusFlavor (10);
				break;

			case 12:
				form.GameForm.AllShelfBonusFlavor (50);
				break;

			case 13:
				form.GameForm.AllShelfBonusFlavor (JP_POINT_3);
				break;

			case 14:
				form.GameForm.AllShelfBonusFlavor (500);
				break;

			case 15:
				form.GameForm.AllShelfBonusPrice (10);
				break;

			case 16:
				form.GameForm.AllShelfBonusPrice (50);
				break;

			case 17:
				form.GameForm.AllShelfBonusPrice (JP_POINT_3);
				break;

			case 18:
				form.GameForm.AllShelfBonusPrice (500);
				break;
			}
		}

		/// <summary>
		/// Raises addNewMoveItem_ before adding to the stock, then passes the id to
		/// CheckEquipItemLimit just as SwapTresureItemToHaveItem does.
		/// </summary>
		public static void AddNewMoveItem (int id)
		{
			form.GameForm.addNewMoveItem_ = true;
			form.GameForm.haveEquipItemAll_ [id]++;
			form.GameForm.CheckEquipItemLimit (id);
		}

		public static void AddNewMoveItem (int id, int amount)
		{
			form.GameForm.addNewMoveItem_ = true;
			form.GameForm.haveEquipItemAll_ [id] += amount;
			form.GameForm.CheckEquipItemLimit (id);
		}

		public static void SubNewMoveItem (int id)
		{
			form.GameForm.SubNewMoveItem (id, 1);
		}

		/// <summary>
		/// Takes one off the stock per iteration, so an amount of 0 or less changes nothing.
		/// CheckEquipItemLimit is not called on this path.
		/// </summary>
		public static void SubNewMoveItem (int id, int amount)
		{
            for (int i = 0; i < amount; i++)
            {
				form.GameForm.haveEquipItemAll_ [id]--;
			}
		}

		/// <summary>
		/// Adds each equipped id in the first GetNowItemSlotAmount slots back to the stock, which
		/// also raises addNewMoveItem_. Empty slots hold -1, and equipItemNow_ itself is left
		/// unchanged.
		/// </summary>
		public static void GetBackEquipItem ()
		{
			for (int i = 0; i < form.GameForm.GetNowItemSlotAmount(); i++) {
				if (form.SubForm.equipItemNow_[i] != -1) {
					form.GameForm.AddNewMoveItem (form.SubForm.equipItemNow_[i]);
				}
			}
		}

		public static void DiscoverAllMoveSellCustomer ()
		{
            for (int i = 0; i < form.GameForm.moveSellDiscoverCustomer_.Length; i++)
            {
				form.GameForm.moveSellDiscoverCustomer_ [i] = true;
			}
		}

		/// <summary>
		/// For every occurrence after index 0, releaseTime_ becomes JP_POINT_6 plus its index, and
		/// the end time is set to 0x270f. With one or no occurrence the loop body never runs, so
		/// the end time is left as it was.
		/// </summary>
		public static void EndAllMoveSaleLog ()
		{
			int count = form.GameForm.allMoveSellOccurenece_.Size ();
            for (int i = 1; i < count; i++)
            {
				data.MoveSellOccurence occurence = form.GameForm.allMoveSellOccurenece_.ElementAt (i) as data.MoveSellOccurence;
				occurence.releaseTime_ = JP_POINT_6 + i;
				form.GameForm.SetMoveSalesEndTime (0x270fL);
			}
		}

	}
}
