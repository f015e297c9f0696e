/*
 * Handles touches on the main game screen and draws its bottom menu bar and popup band.
 * OnTouchCamera dispatches on an event type: type 0 arms a target (a human, a shelf, a bottom-bar
 * slot or a command slot), type 8 re-aims it from the pointer's movement, type 1 acts on it, and
 * types 3, 6 and 10 drop a pending menu touch. Shelf hits go through CheckTouchShelf. Fields such
 * as selectChelfFlag_, nowTouchSelectIn_, nowMainMenuTouchIn_, beforeSelectCommand_ and
 * thisCommandIgnore carry state from one event to the next, so an action fires only when press and
 * release agree. DrawBottomData and DrawPopup read the same fields, and DrawBottomData also resets
 * the bar selection while the bar is hidden.
 */
using kairo.unity.ui;
using kairo.unity.ui.input;
using kairo.unity.surface;
using main;
using kairo.unity.util;
using data;
namespace form
{
	public partial class GameForm:MyFormBase
	{
		public void OnTouchCamera(int type,int v,TouchEvent e) {
			TouchComponent touchComp = e.component;
			long rad;
			float dRadX = e.dx;
			float dRadY = e.dy;
			int rx = e.x;
			int ry = e.y;
			// The hour is whole seconds divided by 3600. Hours 22 and up, or 7 and below, count as
			// night, and at night the command row below ignores touches.
			int time = GameForm.apdat_.GetTime();
			int hour = time / 3600;
			bool night = false;
			if (hour >= 22 || hour <= 7) {
				night = true;
			}
			// camY shifts screen y into the space used for humans and shelves. With a game height
			// of 480 and ANDROID_Y_ADJUST at 0, camY is (480-24-330)/2 + 36 = 99. A touch at ry
			// 200 then gives ry2 = 200 - 99 + 30 = 131.
			int camY = (view_.GetGameHeight() - 24 - 330) / 2 + 24 + 17 - 5 + ANDROID_Y_ADJUST;
				
			int ry2 = ry - camY + 30;
			switch (type) {
				case 2:
					break;
				case 0:
					int h0 = 0;
					int h1 = 5;
					// When not in sugoroku, between hours 0 and 5 save slot 4 is raised to at
					// least 60290 and never lowered.
					if (sugorokuNow_ == false && hour >= h0 && hour <= h1) {
						if (apdat_.save_.ints[4] < 60290) {
							apdat_.save_.ints[4] = 60290;
						}
					}
					// Only touches above the 53-pixel bottom bar can pick a human or open shelf
					// selection.
					int humanAreaY = view_.GetGameHeight() - 53;
					if (ry >= 0 && ry <= humanAreaY) {
						touchHuman_ = GetHuman(rx,ry2);
						if (touchHuman_ != null) {
							// A human whose x_ is left of shutter_x plus the widened width, and
							// whose y_ is also above shutter_y plus the widened height, cannot be
							// picked.
							if (shutter_x + SHUTTER_TOUCH_EXPAND_W > (int)touchHuman_.x_ && shutter_y + SHUTTER_TOUCH_EXPAND_H > (int)touchHuman_.y_) {
								touchHuman_ = null;
							}
						}
						if (touchHuman_ != null) {
							// Outside shelf selection any picked human is accepted. The break
							// skips the shelf hit test and the menu handling for this press, and
							// the -2 stops a later release from clicking a shelf.
							if(selectChelfFlag_ == false) { 
								surface.TouchEffect efc = view_.AddEffect(
									2,0,0,-1,null
								);
								efc.arg_ = touchHuman_;
								touchHumanTime = 12;
								nowTouchSelectIn_ = -2;
								SetNotTouchShowMainMenu(true);
								break;
							} else { 
								// In shelf selection a human counts only inside these ry2/rx
								// bands. Otherwise the human is dropped and the touch falls
								// through to CheckTouchShelf.
								if (ry2 > 180) { 
									surface.TouchEffect efc = view_.AddEffect(
										2,0,0,-1,null
									);
									efc.arg_ = touchHuman_;
									touchHumanTime = 12;
									nowTouchSelectIn_ = -2;
									SetNotTouchShowMainMenu(true);
									break;
								} else if (ry2 > 144 && rx >= 100 && rx <= 140) {
									surface.TouchEffect efc = view_.AddEffect(
										2,0,0,-1,null
									);
									efc.arg_ = touchHuman_;
									touchHumanTime = 12;
									nowTouchSelectIn_ = -2;
									SetNotTouchShowMainMenu(true);
									break;
								} else if (ry2 < 144 && rx > 140) { 
									surface.TouchEffect efc = view_.AddEffect(
										2,0,0,-1,null
									);
									efc.arg_ = touchHuman_;
									touchHumanTime = 12;
									nowTouchSelectIn_ = -2;
									SetNotTouchShowMainMenu(true);
									break;
								} else if (ry2 < 114) { 
									surface.TouchEffect efc = view_.AddEffect(
										2,0,0,-1,null
									);
									efc.arg_ = touchHuman_;
									touchHumanTime = 12;
									nowTouchSelectIn_ = -2;
									SetNotTouchShowMainMenu(true);
									break;
								} else {
									touchHuman_ = null;
								}
							}
						} else {
							// A press on empty floor enters shelf selection. State 3 is entered
							// only when the selection is not real-time. The soft labels follow
							// whether the currently selected shelf is available.
							if (selectChelfFlag_ == false) {
								SetSelectChelfFlag(true);
								if (selectChelfRealTime_ == false) {
									ChangeState(3);
								}
								if(((Shelf)shelf_.ElementAt(selectShelf_)).available_) { 
									SetSoftLabel(main.AppData.softLabels_[26],main.AppData.softLabels_[3],null,null);
								} else { 
									SetSoftLabel(main.AppData.softLabels_[0],main.AppData.softLabels_[3],null,null);
								}
								SetFlashShopArea();
							}
						}
					}
					// ry2 serves the shelf boxes and ry the bar test. Because
					// beforeSelectChelfFlag_ is still false here, a press that just opened shelf
					// selection cannot close it again when it misses every shelf.
					CheckTouchShelf(rx,ry2,0, rx, ry);
					// Press on the bar, with five 48-pixel slots over 240 pixels. Pressing the
					// slot that is already open records it in nowMainMenuTouchIn_, so the matching
					// release closes the menu. Pressing a different slot resets subMenuSelect_ and
					// opens that slot.
					if (nowBottomInfoMode == 0 && selectChelfFlag_ == false) {
						int bottomDiv = 48;
						int bottomY = view_.GetGameHeight() - 53;
						if (ry >= bottomY && ry < (bottomY + 53)) {
							if (rx >= (bottomDiv * 0) && rx < bottomDiv) {
								if (nowAndroidMenuSelect_ != 0) {
									subMenuSelect_ = -1;
								}
								if (nowAndroidMenuSelect_ == 0) {
									nowMainMenuTouchIn_ = 0;
								}
								nowAndroidMenuSelect_ = 0;
								mainMenuOn_ = true;
							}
							if (rx >= (bottomDiv * 1) && rx < (bottomDiv * 2)) {
								if (nowAndroidMenuSelect_ != 1) {
									subMenuSelect_ = -1;
								}
								if (nowAndroidMenuSelect_ == 1) {
									nowMainMenuTouchIn_ = 1;
								}
								nowAndroidMenuSelect_ = 1;
								mainMenuOn_ = true;
							}
							if (rx >= (bottomDiv * 2) && rx < (bottomDiv * 3)) {
								// Slot 2 exists only while the shop-boost item is held.
								if (CheckHaveItem(FLAG_ADD_SHOP_SUPER_BOOST_SKILL)) {
									if (nowAndroidMenuSelect_ != 2) {
										subMenuSelect_ = -1;
									}
									if (nowAndroidMenuSelect_ == 2) {
										nowMainMenuTouchIn_ = 2;
									}
									nowAndroidMenuSelect_ = 2;
									mainMenuOn_ = true;
								}
							}
							if (rx >= (bottomDiv * 3) && rx < (bottomDiv * 4)) {
								if (nowAndroidMenuSelect_ != 3) {
									subMenuSelect_ = -1;
								}
								if (nowAndroidMenuSelect_ == 3) {
									nowMainMenuTouchIn_ = 3;
								}
								nowAndroidMenuSelect_ = 3;
								mainMenuOn_ = true;
							}
							if (rx >= (bottomDiv * 4) && rx < (bottomDiv * 5)) {
								if (nowAndroidMenuSelect_ != 4) {
									subMenuSelect_ = -1;
								}
								if (nowAndroidMenuSelect_ == 4) {
									nowMainMenuTouchIn_ = 4;
								}
								nowAndroidMenuSelect_ = 4;
								mainMenuOn_ = true;
							}
						}
					}
					// Command row, four 60-pixel slots starting 25 pixels above the bar. Pressing
					// a new command only selects it, and thisCommandIgnore stops the release from
					// firing. Pressing the command already selected arms it in
					// beforeSelectCommand_.
					if (state_ == 0) {
						if (selectChelfFlag_ == false && nowBottomInfoMode == 1 && night == false) {
							int rectDiv = 60;
							int magY = view_.GetGameHeight() - 53;
							if (ry >= (magY - 25) && ry < (magY + 53)) {
								if (rx >= (rectDiv * 0) && rx < rectDiv) {
									if (command_select != 0) {
										command_select = 0;
										beforeSelectCommand_ = command_select;
										thisCommandIgnore = true;
									} else {
										beforeSelectCommand_ = command_select;
										thisCommandIgnore = false;
									}
								}
								if (rx >= (rectDiv * 1) && rx < (rectDiv * 2)) {
									if (command_select != 1) {
										command_select = 1;
										beforeSelectCommand_ = command_select;
										thisCommandIgnore = true;
									} else {
										beforeSelectCommand_ = command_select;
										thisCommandIgnore = false;
									}
								}
								if (rx >= (rectDiv * 2) && rx < (rectDiv * 3)) {
									if (command_select != 2) {
										command_select = 2;
										beforeSelectCommand_ = command_select;
										thisCommandIgnore = true;
									} else {
										beforeSelectCommand_ = command_select;
										thisCommandIgnore = false;
									}
								}
								if (rx >= (rectDiv * 3) && rx < (rectDiv * 4)) {
									if (command_select != 3) {
										command_select = 3;
										beforeSelectCommand_ = command_select;
										thisCommandIgnore = true;
									} else {
										beforeSelectCommand_ = command_select;
										thisCommandIgnore = false;
									}
								}
							}
						}
					}
					break;
				case 8:
					// dx and dy give the movement distance. With dx 3 and dy 4 the sum is 25 and
					// the root is 5, which is not over the limit, so the picked human stays.
					// Anything farther drops it while touchHumanTime is positive.
					rad = (long)(dRadX * dRadX + dRadY * dRadY);
					rad = KairoMath.Sqrt(rad);
					if (rad > 5 && touchHumanTime > 0) {
						touchHuman_ = null;
					}
					if (nowBottomInfoMode == 0 && selectChelfFlag_ == false) {
						// Without the item the bar has four 60-pixel slots, and the third slot
						// maps to menu 3 because there is no menu 2. Moving onto another slot
						// selects it and clears nowMainMenuTouchIn_, so the release will not close
						// a menu.
						if (CheckHaveItem(FLAG_ADD_SHOP_SUPER_BOOST_SKILL) == false) {
							int bottomDiv = 60;
							int bottomY = view_.GetGameHeight() - 53;
							if (ry >= bottomY && ry < (bottomY + 53)) {
								if (rx >= (bottomDiv * 0) && rx < (bottomDiv * 1)) {
									if (nowAndroidMenuSelect_ != 0) {
										nowMainMenuTouchIn_ = -1;
										subMenuSelect_ = -1;
									}
									nowAndroidMenuSelect_ = 0;
								}
								if (rx >= (bottomDiv * 1) && rx < (bottomDiv * 2)) {
									if (nowAndroidMenuSelect_ != 1) {
										nowMainMenuTouchIn_ = -1;
										subMenuSelect_ = -1;
									}
									nowAndroidMenuSelect_ = 1;
								}
								if (rx >= (bottomDiv * 2) && rx < (bottomDiv * 3)) {
									if (nowAndroidMenuSelect_ != 3) {
										nowMainMenuTouchIn_ = -1;
										subMenuSelect_ = -1;
									}
									nowAndroidMenuSelect_ = 3;
								}
								if (rx >= (bottomDiv * 3) && rx < (bottomDiv * 4)) {
									if (nowAndroidMenuSelect_ != 4) {
										nowMainMenuTouchIn_ = -1;
										subMenuSelect_ = -1;
									}
									nowAndroidMenuSelect_ = 4;
								}
							}
						} else {
							int bottomDiv = 48;
							int bottomY = view_.GetGameHeight() - 53;
							if (ry >= bottomY && ry < (bottomY + 53)) {
								if (rx >= (bottomDiv * 0) && rx < (bottomDiv * 1)) {
									if (nowAndroidMenuSelect_ != 0) {
										nowMainMenuTouchIn_ = -1;
										subMenuSelect_ = -1;
									}
									nowAndroidMenuSelect_ = 0;
								}
								if (rx >= (bottomDiv * 1) && rx < (bottomDiv * 2)) {
									if (nowAndroidMenuSelect_ != 1) {
										nowMainMenuTouchIn_ = -1;
										subMenuSelect_ = -1;
									}
									nowAndroidMenuSelect_ = 1;
								}
								if (rx >= (bottomDiv * 2) && rx < (bottomDiv * 3)) {
									if (CheckHaveItem(FLAG_ADD_SHOP_SUPER_BOOST_SKILL)) {
										if (nowAndroidMenuSelect_ != 2) {
											nowMainMenuTouchIn_ = -1;
											subMenuSelect_ = -1;
										}
										nowAndroidMenuSelect_ = 2;
									}
								}
								if (rx >= (bottomDiv * 3) && rx < (bottomDiv * 4)) {
									if (nowAndroidMenuSelect_ != 3) {
										nowMainMenuTouchIn_ = -1;
										subMenuSelect_ = -1;
									}
									nowAndroidMenuSelect_ = 3;
								}
								if (rx >= (bottomDiv * 4) && rx < (bottomDiv * 5)) {
									if (nowAndroidMenuSelect_ != 4) {
										nowMainMenuTouchIn_ = -1;
										subMenuSelect_ = -1;
									}
									nowAndroidMenuSelect_ = 4;
								}
							}
						}
					}
					// Moving onto another command selects it but disarms it, so releasing there
					// does nothing until a fresh press on the same slot.
					if (state_ == 0) {
						if (selectChelfFlag_ == false && nowBottomInfoMode == 1 && night == false) {
							int rectDiv = 60;
							int magY = view_.GetGameHeight() - 53;
							if (ry >= (magY - 25) && ry < (magY + 53)) {
								if (rx >= (rectDiv * 0) && rx < (rectDiv * 1)) {
									if (command_select != 0) {
										beforeSelectCommand_ = -1;
										thisCommandIgnore = true;
									}
									command_select = 0;
								}
								if (rx >= (rectDiv * 1) && rx < (rectDiv * 2)) {
									if (command_select != 1) {
										beforeSelectCommand_ = -1;
										thisCommandIgnore = true;
									}
									command_select = 1;
								}
								if (rx >= (rectDiv * 2) && rx < (rectDiv * 3)) {
									if (command_select != 2) {
										beforeSelectCommand_ = -1;
										thisCommandIgnore = true;
									}
									command_select = 2;
								}
								if (rx >= (rectDiv * 3) && rx < (rectDiv * 4)) {
									if (command_select != 3) {
										beforeSelectCommand_ = -1;
										thisCommandIgnore = true;
									}
									command_select = 3;
								}
							}
						}
					}
					// With type 8 CheckTouchShelf moves the highlighted shelf but never closes
					// shelf selection.
					CheckTouchShelf(rx,ry2,8, rx, ry);
					break;
				case 5:
					break;
				case 3:
					nowMainMenuTouchIn_ = -1;
					break;
				case 6:
					nowMainMenuTouchIn_ = -1;
					break;
				case 10:
					nowMainMenuTouchIn_ = -1;
					thisCommandIgnore = false;
					break;
				// Commit. The main menu is allowed again first, and a picked human is then opened
				// in a sub-form. A non-clerk gets form 32. A clerk gets form 14 with the status
				// view and the matching clerk index, unless the shutter area covers it.
				case 1:
					SetNotTouchShowMainMenu(false);
					if (touchHuman_ != null) {
						if (touchHuman_.flagClerk_ == false) {
							SubForm sub = new SubForm(32);
							// SubForm's static fields are set after construction but before Push,
							// which may depend on them being ready.
							SubForm.humanId_ = touchHuman_.id_;
							base.Push(sub);
							touchHuman_ = null;
						} else {
							if (shutter_x + SHUTTER_TOUCH_EXPAND_W > (int)touchHuman_.x_ && shutter_y + SHUTTER_TOUCH_EXPAND_H > (int)touchHuman_.y_) {
								touchHuman_ = null;
							} else {
								SubForm sub = new SubForm(14);
								SubForm.humanId_ = touchHuman_.id_;
								sub.charaStatusDrawFlag_ = true;
								SubForm.clerkSelectNow_ = SubForm.GetClerkSelectNowFromHumanId(touchHuman_.id_);
								base.Push(sub);
								touchHuman_ = null;
							}
						}
					}
					// For type 1 this turns into a SELECT key click when the release lands on the
					// shelf that was armed on press.
					CheckTouchShelf(rx,ry2,1,rx, ry);
					if (state_ == 0) {
						if (selectChelfFlag_ == false && nowBottomInfoMode == 1 && night == false) {
							int cDiv = 60;
							int magY = view_.GetGameHeight() - 53;
							if (ry >= (magY - 25) && ry < (magY + 53)) {
								// tanaCommand stays 100 when rx is at or beyond 240.
								// beforeSelectCommand_ only holds -1 or 0 to 3, so 100 never
								// matches.
								int tanaCommand = 100;
								if (rx >= (cDiv * 0) && rx < (cDiv * 1)) {
									tanaCommand = 0;
								}
								if (rx >= (cDiv * 1) && rx < (cDiv * 2)) {
									tanaCommand = 1;
								}
								if (rx >= (cDiv * 2) && rx < (cDiv * 3)) {
									tanaCommand = 2;
								}
								if (rx >= (cDiv * 3) && rx < (cDiv * 4)) {
									tanaCommand = 3;
								}
								// A release after a press that only changed the selection clears
								// the ignore flag and disarms, so nothing fires.
								if (thisCommandIgnore) {
									thisCommandIgnore = false;
									beforeSelectCommand_ = -1;
								}
								if (beforeSelectCommand_ == tanaCommand) {
									int Req = 0;
									// Each command checks the medal balance against its cost
									// before acting. Commands 0, 1 and 3 run a second time with
									// the extra flag while weekly bonus 3 is active.
									switch (tanaCommand) {
										case 0:
											Req = 1;
											if (apdat_.GetMedal() >= Req) {
												ActMedalActAllShelf(0);
												if (AppData.WeeklyBonusNow(3)) {
													ActMedalActAllShelf(0, true);
												}
											}
											break;
										case 1:
											Req = 1;
											if (apdat_.GetMedal() >= Req) {
												ActMedalActAllShelf(1);
												if (AppData.WeeklyBonusNow(3)) {
													ActMedalActAllShelf(1, true);
												}
											}
											break;
										case 2:
											// The cost of command 2 grows with the number of
											// available shelves among the first seven: 1 for one
											// or two, 2 for three or four, 3 for five or more, and
											// 0 if none. With four open shelves the cost is 2.
											int openNum = 0;
											for (int i = 0;i < 7;i++) {
												if (((Shelf)shelf_.ElementAt(i)).available_) {
													openNum++;
												}
											}
											Req = 0;
											if (openNum == 1) {
												Req = 1;
											}
											if (openNum == 2) {
												Req = 1;
											}
											if (openNum == 3) {
												Req = 2;
											}
											if (openNum == 4) {
												Req = 2;
											}
											if (openNum == 5) {
												Req = 3;
											}
											if (openNum == 6) {
												Req = 3;
											}
											if (openNum == 7) {
												Req = 3;
											}
											if (apdat_.GetMedal() >= Req) {
												ActMedalActAllShelf(2);
											}
											break;
										case 3:
											Req = 5;
											if (apdat_.GetMedal() >= Req) {
												ActMedalActAllShelf(3);
												if (AppData.WeeklyBonusNow(3)) {
													ActMedalActAllShelf(3, true);
												}
											}
											break;
									}
									// Disarming here means the next action needs a new press on
									// the selected command.
									beforeSelectCommand_ = -1;
									// The effect is drawn once per showCommandEffect_ at x = slot
									// × 60, so command 2 plays at x 120.
									if (showCommandEffect_) {
										int cwd = 0;
										if (tanaCommand == 0) {
											cwd = 0;
										} else if (tanaCommand == 1) {
											cwd = 60;
										} else if (tanaCommand == 2) {
											cwd = 120;
										} else if (tanaCommand == 3) {
											cwd = 180;
										}
										surface.TouchEffect etanactF = view_.AddEffectCommand(
											1,
											cwd,magY + 2,touchComp.paintFrame,touchComp
										);
										showCommandEffect_ = false;
									}
								}
							}
						}
					}
					// A release closes the menu only when the same slot was both open and
					// re-pressed, as set in types 0 and 8. Slot widths follow the item, as in type
					// 8.
					if (nowBottomInfoMode == 0 && selectChelfFlag_ == false) {
						if (CheckHaveItem(FLAG_ADD_SHOP_SUPER_BOOST_SKILL) == false) {
							int bottomDiv = 60;
							int bottomY = view_.GetGameHeight() - 53;
							if (ry >= bottomY && ry < (bottomY + 53)) {
								if (rx >= (bottomDiv * 0) && rx < (bottomDiv * 1)) {
									if (nowAndroidMenuSelect_ == 0 && nowMainMenuTouchIn_ == 0) {
										CloseMainAndSubMenu();
									}
								}
								if (rx >= (bottomDiv * 1) && rx < (bottomDiv * 2)) {
									if (nowAndroidMenuSelect_ == 1 && nowMainMenuTouchIn_ == 1) {
										CloseMainAndSubMenu();
									}
								}
								if (rx >= (bottomDiv * 2) && rx < (bottomDiv * 3)) {
									if (nowAndroidMenuSelect_ == 3 && nowMainMenuTouchIn_ == 3) {
										CloseMainAndSubMenu();
									}
								}
								if (rx >= (bottomDiv * 3) && rx < (bottomDiv * 4)) {
									if (nowAndroidMenuSelect_ == 4 && nowMainMenuTouchIn_ == 4) {
										CloseMainAndSubMenu();
									}
								}
							}
						} else {
							int bottomDiv = 48;
							int bottomY = view_.GetGameHeight() - 53;
							if (ry >= bottomY && ry < (bottomY + 53)) {
								if (rx >= (bottomDiv * 0) && rx < (bottomDiv * 1)) {
									if (nowAndroidMenuSelect_ == 0 && nowMainMenuTouchIn_ == 0) {
										CloseMainAndSubMenu();
									}
								}
								if (rx >= (bottomDiv * 1) && rx < (bottomDiv * 2)) {
									if (nowAndroidMenuSelect_ == 1 && nowMainMenuTouchIn_ == 1) {
										CloseMainAndSubMenu();
									}
								}
								if (rx >= (bottomDiv * 2) && rx < (bottomDiv * 3)) {
									if (CheckHaveItem(FLAG_ADD_SHOP_SUPER_BOOST_SKILL)) {
										if (nowAndroidMenuSelect_ == 2 && nowMainMenuTouchIn_ == 2) {
											CloseMainAndSubMenu();
										}
									}
								}
								if (rx >= (bottomDiv * 3) && rx < (bottomDiv * 4)) {
									if (nowAndroidMenuSelect_ == 3 && nowMainMenuTouchIn_ == 3) {
										CloseMainAndSubMenu();
									}
								}
								if (rx >= (bottomDiv * 4) && rx < (bottomDiv * 5)) {
									if (nowAndroidMenuSelect_ == 4 && nowMainMenuTouchIn_ == 4) {
										CloseMainAndSubMenu();
									}
								}
							}
						}
					}
					SetNotTouchShowMainMenu(false);
					break;
			}
			beforeSelectChelfFlag_ = selectChelfFlag_;
		}
		/// <summary>
		/// Hit-tests seven 40×38 shelf boxes, where the &lt;= bounds make each one 41×39, and does
		/// two jobs. A type 1 release clicks SELECT if it lands on the shelf armed at press. Types
		/// 0 and 8 move the selection, and a type 0 miss closes shelf selection. Touches on the
		/// bottom bar are ignored while selecting.
		/// </summary>
		private void CheckTouchShelf(int touch_abs_x,int touch_abs_y,int touchType, int touch_screen_x,int touch_screen_y) {
			if (selectChelfFlag_ == true && touch_screen_y >= view_.GetGameHeight() - 53) {
				return;
			}
			int aX = 20;
			int aY = 147;
			int bX = 60;
			int bY = 147;
			int cX = 140;
			int cY = 147;
			int fX = 180;
			int fY = 147;
			int gX = 20;
			int gY = 111;
			int hX = 60;
			int hY = 111;
			int jX = 100;
			int jY = 111;
			// Release path. nowTouchSelectIn_ is -2 if the press changed the selection or picked a
			// human, so only a second tap on the already-selected shelf reaches KeyClick. Both
			// trackers are reset to -1 afterwards.
			if (selectChelfFlag_ == true && touchType == 1) {
				if (touch_abs_x >= aX && touch_abs_x <= aX + 40 && touch_abs_y >= aY && touch_abs_y <= aY + 38) {
					nowTouchSelectOut_ = 0;
				} else if (touch_abs_x >= bX && touch_abs_x <= bX + 40 && touch_abs_y >= bY && touch_abs_y <= bY + 38) {
					nowTouchSelectOut_ = 1;
				} else if (touch_abs_x >= cX && touch_abs_x <= cX + 40 && touch_abs_y >= cY && touch_abs_y <= cY + 38) {
					nowTouchSelectOut_ = 2;
				} else if (touch_abs_x >= fX && touch_abs_x <= fX + 40 && touch_abs_y >= fY && touch_abs_y <= fY + 38) {
					nowTouchSelectOut_ = 3;
				} else if (touch_abs_x >= gX && touch_abs_x <= gX + 40 && touch_abs_y >= gY && touch_abs_y <= gY + 38) {
					nowTouchSelectOut_ = 4;
				} else if (touch_abs_x >= hX && touch_abs_x <= hX + 40 && touch_abs_y >= hY && touch_abs_y <= hY + 38) {
					nowTouchSelectOut_ = 5;
				} else if (touch_abs_x >= jX && touch_abs_x <= jX + 40 && touch_abs_y >= jY && touch_abs_y <= jY + 38) {
					nowTouchSelectOut_ = 6;
				} else {
					nowTouchSelectOut_ = -1;
				}
				if (nowTouchSelectIn_ == nowTouchSelectOut_ && nowTouchSelectIn_ >= 0) {
					base.canvas_.KeyClick(Key.SELECT);
				}
				nowTouchSelectIn_ = -1;
				nowTouchSelectOut_ = -1;
			} else if (selectChelfFlag_ == true) {
				if (touch_abs_x >= aX && touch_abs_x <= aX + 40 && touch_abs_y >= aY && touch_abs_y <= aY + 38) {
					if (selectShelf_ != 0) {
						selectShelf_ = 0;
						CheckAndChangeSoftShelf(0);
					}
				} else if (touch_abs_x >= bX && touch_abs_x <= bX + 40 && touch_abs_y >= bY && touch_abs_y <= bY + 38) {
					if (selectShelf_ != 1) {
						selectShelf_ = 1;
						CheckAndChangeSoftShelf(1);
					}
				} else if (touch_abs_x >= cX && touch_abs_x <= cX + 40 && touch_abs_y >= cY && touch_abs_y <= cY + 38) {
					if (selectShelf_ != 2) {
						selectShelf_ = 2;
						CheckAndChangeSoftShelf(2);
					}
				} else if (touch_abs_x >= fX && touch_abs_x <= fX + 40 && touch_abs_y >= fY && touch_abs_y <= fY + 38) {
					if (selectShelf_ != 3) {
						selectShelf_ = 3;
						CheckAndChangeSoftShelf(3);
					}
				} else if (touch_abs_x >= gX && touch_abs_x <= gX + 40 && touch_abs_y >= gY && touch_abs_y <= gY + 38) {
					if (selectShelf_ != 4) {
						selectShelf_ = 4;
						CheckAndChangeSoftShelf(4);
					}
				} else if (touch_abs_x >= hX && touch_abs_x <= hX + 40 && touch_abs_y >= hY && touch_abs_y <= hY + 38) {
					if (selectShelf_ != 5) {
						selectShelf_ = 5;
						CheckAndChangeSoftShelf(5);
					}
				} else if (touch_abs_x >= jX && touch_abs_x <= jX + 40 && touch_abs_y >= jY && touch_abs_y <= jY + 38) {
					if (selectShelf_ != 6) {
						selectShelf_ = 6;
						CheckAndChangeSoftShelf(6);
					}
				} else {
					// Only a type 0 miss closes selection, and only if selection was already open
					// before this event.
					if (touchType != 8 && touchType != 1) {
						if (beforeSelectChelfFlag_) {
							SetSelectChelfFlag(false);
							ChangeState(0);
						}
					}
				}
				// Arms the press on the shelf now selected. If the selection changed since the
				// last call, -2 marks the press as a move rather than a tap. Example: with shelf 2
				// selected, a press on 4 gives -2 and no click, while a press on 2 gives 2 and the
				// release on 2 clicks.
				if (nowTouchSelectIn_ == -1) {
					nowTouchSelectIn_ = selectShelf_;
				}
				beforeSelectShelf = nowSelectShelf;
				nowSelectShelf = selectShelf_;
				if (nowSelectShelf != beforeSelectShelf) {
					nowTouchSelectIn_ = -2;
				}
			}
		}
		public bool HideBottomInfo() {
			if (formMan_.GetTopForm().GetId() == 4 && ((form.SubForm)formMan_.GetTopForm()).IsMenu() == false) {
				return true;
			}
			return false;
		}
		/// <summary>
		/// Draws the five-slot bottom bar unless reform mode, the DISCOVER_PROG_VANILLA sub-form or
		/// info mode 1 or 2 suppresses it. While hidden it also clears nowAndroidMenuSelect_, so
		/// drawing changes input state.
		/// </summary>
		public void DrawBottomData(Graphics g) {
			if (nowReformMode_ == true) {
				return;
			}
			bool animeHide = false;
			if(HideBottomInfo()){ 
				animeHide = true;
				nowAndroidMenuSelect_ = -1;
			}
			if (formMan_.GetTopForm().GetId() == 4 && ((form.SubForm)formMan_.GetTopForm()).type_ == DISCOVER_PROG_VANILLA) {
				return;
			}
			if (nowBottomInfoMode == 1) {
				return;
			}
			if (nowBottomInfoMode == 2) {
				return;
			}
			
			int bottomY = view_.GetGameHeight() - 53;
			g.SetColor(0,0,255);
			g.FillRect(0,bottomY,240,53);
			// Tiles come from sheet 280 without the item and from sheet 248 with it. Hidden tiles
			// use frame 10+i, and the selected tile uses i+5. Slot i is drawn at x = i × 48.
			for (int i = 0;i < 5;i++) {
				int dg5 = 0;
				if (i == nowAndroidMenuSelect_) {
					dg5 = 5;
				}
				if (animeHide) {
					if (CheckHaveItem(FLAG_ADD_SHOP_SUPER_BOOST_SKILL) == false) {
						main.AppData.resCom_.DrawSeb(g,(float)(i * 48),(float)bottomY, 280,10 + i);
						DrawInvestProgressGauge(g,48,bottomY,4,true);
					} else {
						main.AppData.resCom_.DrawSeb(g,(float)(i * 48),(float)bottomY, 248,10 + i);
						DrawInvestProgressGauge(g,48,bottomY,5,true);
					}
				} else {
					if (CheckHaveItem(FLAG_ADD_SHOP_SUPER_BOOST_SKILL) == false) {
						main.AppData.resCom_.DrawSeb(g,(float)(i * 48),(float)bottomY, 280,i + dg5);
						DrawInvestProgressGauge(g,48,bottomY,4,false);
					} else {
						main.AppData.resCom_.DrawSeb(g,(float)(i * 48),(float)bottomY, 248,i + dg5);
						DrawInvestProgressGauge(g,48,bottomY,5,false);
					}
				}
				// Badge sources: slot 0 for new materials or contests, slot 1 for invest, clerk or
				// production, slot 4 for shop, interior or gatya. Gatya counts only while its flag
				// is set.
				bool newFlagExist = false;
				if (i == 0) {
					if (CheckNewMaterialExist() || CheckNewConcourExist()) {
						newFlagExist = true;
					}
				} else if (i == 1) {
					if (CheckNewInvestExist() || CheckNewClerkExist() || CheckNewProductionExist()) {
						newFlagExist = true;
					}
				} else if (i == 4) {
					if (CheckNewShopExist()) {
						newFlagExist = true;
					}
					if (CheckNewInteriorExist()) {
						newFlagExist = true;
					}
					if (CheckNewGatyaExist() && flag_list[FLAG_GATYA_AVAILABLE]) {
						newFlagExist = true;
					}
				}
				if (newFlagExist) {
					// For zh-CN a bold text glyph at font size 6 marks the slot. The font size is
					// restored before the font is disposed.
					if (Language.GetLanguageCode() == "zh-CN") {
						global::kairo.unity.ui.Font cFont = new kairo.unity.ui.Font();
						int bak = cFont.GetSize();
						cFont.SetSize(6,true);
						g.SetFont(cFont);
						g.SetColor(Graphics.GetColorOfRGB(251,236,62));
						g.DrawStringBold("新",(float)(i * 48 + 3),(float)(bottomY + 3),Graphics.GetColorOfRGB(88,65,18));
						cFont.SetSize(bak,true);
						g.SetFont(cFont);
						cFont.Dispose();
					} else {
						if (CheckHaveItem(FLAG_ADD_SHOP_SUPER_BOOST_SKILL) == false) {
							if (animeHide) {
								main.AppData.resCom_.DrawSeb(g,(float)(i * 48 + 3),(float)(bottomY + 3), 148,2);
							} else {
								// The badge blinks: frame_ 0–9 gives frame 0, 10–19 gives frame 1,
								// and so on. Hidden bars show the still frame 2.
								int cf = frame_ / 10 % 2;
								main.AppData.resCom_.DrawSeb(g,(float)(i * 48 + 3),(float)(bottomY + 3), 148,cf);
							}
						} else {
							if (animeHide) {
								main.AppData.resCom_.DrawSeb(g,(float)(i * 48 + 3),(float)(bottomY + 3), 148,2);
							} else {
								int cf = frame_ / 10 % 2;
								main.AppData.resCom_.DrawSeb(g,(float)(i * 48 + 3),(float)(bottomY + 3), 148,cf);
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// -1 matches no slot index, so no bar tile is highlighted.
		/// </summary>
		public static void InitAndroidMenuSelect() {
			nowAndroidMenuSelect_ = -1;
		}

		public void DrawFillBlackAlpha(Graphics g) {
			base.DrawScreenBlack(g);
		}
		
		/// <summary>
		/// Draws the popup buffer through a 22-pixel band just above the bottom bar, only while
		/// this form is on top and no menu or blocking shelf selection is open. With command_off_y
		/// 0, dk is 146 and the buffer is drawn at y 188 + android_zureY. A treasure event moves
		/// both the band and the drawing up 18 pixels.
		/// </summary>
		public void DrawPopup(Graphics g) {
			if (mainMenuOn_) {
				return;
			}
			if (nowReformMode_ == true) {
				return;
			}
			if (this.formMan_.GetTopForm() == this) {
				if (selectChelfFlag_ == false || selectChelfRealTime_ == true) {
					int df = 17 - command_off_y;
					int dk = 182 + df - 53;
					int EVENT_SHOW_SHELF_Y = view_.GetGameHeight() - 53 - 22;
					int yd5 = 0;
					int yd4 = 22;
					if(showTresureEventNow_ == true){
						yd5 = 18;
					}
					g.ClipRect(0,EVENT_SHOW_SHELF_Y - yd5,VIEW_W,yd4,true);
					apdat_.DrawPopupBuffer(g,0,dk + 17 + 25 -yd5 + android_zureY);
					// The clip is popped and then cleared, so later drawing is not confined to the
					// band.
					g.PopClip();
					g.ClearClip();
				}
			}
			
		}

		
		/// <summary>
		/// Shows soft label 26 for an available shelf and 0 otherwise, with label 3 on the other
		/// side, the same rule the press handler uses when entering selection.
		/// </summary>
		public void CheckAndChangeSoftShelf(int id) {
			if(((Shelf)shelf_.ElementAt(id)).available_) { 
				SetSoftLabel(main.AppData.softLabels_[26],main.AppData.softLabels_[3],null,null);
			} else { 
				SetSoftLabel(main.AppData.softLabels_[0],main.AppData.softLabels_[3],null,null);
			}
		}

		
		/// <summary>
		/// Copies only true temp flags into the live table and clears them in temp. A false temp
		/// entry leaves the live entry as it was, so this can set discover flags but never clear
		/// them.
		/// </summary>
		public static void SwapDiscoverTempItemToDiscoverItem() {
			for (int i = 0;i < FLAG_ACHIEVE_UNIVERSITY_2;i++) {
				for (int j = 0;j < 3;j++) {
					if (moveSellDiscoverItemTemp_[i][j]) {
						moveSellDiscoverItem_[i][j] = moveSellDiscoverItemTemp_[i][j];
						moveSellDiscoverItemTemp_[i][j] = false;
					}
				}
			}
		}
		/// <summary>
		/// Clears every temp flag over FLAG_ACHIEVE_UNIVERSITY_2 rows of three. The live table is
		/// left untouched.
		/// </summary>
		public static void InitDiscoverTempItem() {
			for (int i = 0;i < FLAG_ACHIEVE_UNIVERSITY_2;i++) {
				for (int j = 0;j < 3;j++) {
					moveSellDiscoverItemTemp_[i][j] = false;
				}
			}
		}

		public static bool NotDraw() {
			return notDraw_;
		}

	}
}
