/*
 * Draws the main game screen each frame and handles some of its cursor and key input. Draw times
 * the frame when debug counting is on, calls _draw, and then adds debug overlays. _draw runs
 * _drawGame, the main menu, and the make-point touch area in that order. _drawGame either draws
 * the customer page or top bar alone, or builds the shop frame: it adds touch regions, copies the
 * offscreen game image, then layers medals, make points, reform-mode layers, news, command-window
 * text, bottom info, popups and sales info. The bottom command window is drawn by three
 * near-identical methods that share one cost-and-text rule; MoveCursor2 and UpdateCommandWindow
 * open it, close it and slide it. CheckAvailableOkashi rebuilds the per-genre lists of usable
 * materials, and SortAvailDish orders the dish list.
 */
using kairo.common.cfg;
using surface;
using kairo.unity.ui;
using kairo.unity.ui.input;
using main;
using cfg;
using data;
using Graphics = kairo.unity.ui.Graphics;

namespace form
{
	public partial class GameForm : MyFormBase
    {
        /// <summary>
        /// Resets the shelf-selection tracking before applying the new flag. The three trackers get
        /// negative values, outside the shelf index range 0 to shelfMax_-1 that MoveCursor2 keeps
        /// selectShelf_ in.
        /// </summary>
        public static void SetSelectChelfFlag(bool set)
        {
            selectChelfFlag_ = set;
            beforeSelectShelf = -1;
            nowTouchSelectIn_ = -2;
            nowTouchSelectOut_ = -1;

            // The flag is stored first and then forced back to false when a mode change is not
            // allowed. The tracker resets above still take effect when the request is refused.
            if (!ModeChangeEnable())
            {
                selectChelfFlag_ = false;
            }

            // This runs for both true and false requests, so every call leaves
            // notTouchShowMainMenu_ set.
            SetNotTouchShowMainMenu(true);
        }

        public static void SetNotTouchShowMainMenu(bool set)
        {
            notTouchShowMainMenu_ = set;
        }

        public override void Draw(Graphics g)
        {
            base.Draw(g);
            VIEW_W = view_.GetGameWidth();
            // VIEW_H leaves out a 24-pixel strip at the top. _drawGame adds it back for the
            // full-screen touch region and places the offscreen image at y 24.
            VIEW_H = view_.GetGameHeight() - 24;
            long d = 0L;
            // The counters are zeroed before _draw so they cover only this frame. d stays 0 and
            // drawTime_ is left untouched unless both DEBUG and COUNT_ENABLE are set.
            if (Config.DEBUG && Config.COUNT_ENABLE)
            {
                Config.drawImageCount_ = 0;
                Config.drawStringCount_ = 0;
                Config.drawShapeCount_ = 0;
                Config.drawImageArea_ = 0;
                d = java.lang.JSystem.CurrentTimeMillis();
            }
            _draw(g);
            if (Config.DEBUG && Config.COUNT_ENABLE)
            {
                MyConfig.drawTime_ = java.lang.JSystem.CurrentTimeMillis() - d;
            }
            // Debug overlays are drawn after the game so they sit on top. They are skipped while
            // formMan_.IsCapturing() is true.
            if (drawDebugInfo_ && Config.DEBUG && !formMan_.IsCapturing())
            {
                DrawInnerRealTime(g);
            }
            if (drawDebugMemory_ && Config.DEBUG && !formMan_.IsCapturing())
            {
                apdat_.DebugDraw(g);
                apdat_.DrawMemory(g, 220, 10);
                DrawCheckTime(g);
            }
            // When the operation parameter is flagged, it is printed in red at (3, 27) over the
            // frame.
            if (Config.DEBUG_CMD && apdat_.IsIllegalOperationParameter() && Config.DEBUG
            && !formMan_.IsCapturing())
            {
                g.SetColor(Graphics.GetColorOfRGB(255, 0, 0));
                g.DrawString("ﾁｰﾄ " + apdat_.GetIllegalOperationParameter(), 3f, 27f);
            }
        }

        /// <summary>
        /// Order sets layering: game first, main menu over it, then the heal make-point touch area.
        /// That touch area is added only while showMakePoint_ is positive and reform mode is off.
        /// </summary>
        public void _draw(Graphics g)
        {
            _drawGame(g);
            DrawMainMenu(g);
            if (showMakePoint_ > 0 && !nowReformMode_)
            {
                // The origin is reset so the make-point touch area is placed in screen
                // coordinates, whatever origin the earlier draws left behind.
                g.SetOrigin(0f, 0f);
                SetTouchHealMakePoint(g);
            }
        }

        public void _drawGame(Graphics g)
        {
            // With enableDrawAll and DEBUG both set, nothing of the game is drawn, including touch
            // regions.
            if (enableDrawAll && Config.DEBUG)
            {
                return;
            }
            // Page 1 shows only the customer list and page 2 only the top bar. Both return before
            // any shop layer or touch region below is added.
            if (mainPage_ == 1)
            {
                DrawCustomerAll(g);
                return;
            }
            if (mainPage_ == 2)
            {
                DrawTopBar(g);
                return;
            }
            // errCode_ is overwritten before each early step, so the value left in it is the one
            // from the last assignment reached.
            errCode_ = FLAG_ADD_KOKOROE;
            g.SetColor(JP_POINT_3, 0, 0);
            errCode_ = 80;
            apdat_.ClearZSortObjects();
            errCode_ = FLAG_ACHIEVE_MALL_1;
            if (!nowReformMode_)
            {
                // Touch region 17 covers the whole screen, top strip included, while
                // CheckFirstTouch(17) is false. Once it is true, the region moves to (-1000,
                // -1000) with flag 40, which places it at negative coordinates.
                if (view_.CheckFirstTouch(17))
                {
                    GameView.AddTouch(g, 17, -1000, -1000, PRODUCTION_2_NEED_EXP, PRODUCTION_2_NEED_EXP,
                        0, TouchOption.Drag(1, 1).Flag(40));
                }
                else
                {
                    GameView.AddTouch(g, 17, 0, 0, VIEW_W, VIEW_H + 24, 0,
                        TouchOption.Drag(1, 1));
                }
            }
            if (!selectChelfFlag_ && !nowReformMode_)
            {
                if (state_ == 0 || state_ == 4)
                {
                    // This region starts at y -200 and is 234 high, so its on-screen part is the
                    // top 34 pixels. It is added only in states 0 and 4, outside shelf selection
                    // and reform mode.
                    GameView.AddTouch(g, 4, 0, -200, VIEW_W, 234, 20,
                        TouchOption.Create(DISCOVER_PROG_KAIRO));
                }
            }
            DrawTopBar(g);
            // graph is the same Graphics object, passed to the shop back layers in reform mode.
            Graphics graph = g;
            // VIEW_W and VIEW_H are switched to the full game size and restored only inside the
            // state check below. For a state_ outside 0 to 4, the full size stays in effect until
            // the next Draw recomputes them.
            int tempW = VIEW_W;
            int tempH = VIEW_H;
            VIEW_W = GetGameWidth();
            VIEW_H = GetGameHeight();
            int originY = 0;
            g.SetOrigin(0f, originY);
            apdat_.ClearZSortObjects();
            if (state_ == 0 || state_ == 2 || state_ == 4 || state_ == 3 || state_ == 1)
            {
                VIEW_W = tempW;
                VIEW_H = tempH;
                if (!nowReformMode_)
                {
                    // Outside reform mode the offscreen game image is scaled into the VIEW_W by
                    // VIEW_H area starting at y 24, below the top strip.
                    g.DrawScaledImage(offGameScreen_.Image, 0.0f, 24f,
                        VIEW_W, VIEW_H, 0, 24,
                        GetGameWidth(), GetGameHeight());
                }
            }
            if (state_ == 0 || state_ == 2 || state_ == 4 || state_ == 3 || state_ == 1)
            {
                // Medals are drawn only while this form is the top form, so a pushed sub-form
                // hides them.
                if (formMan_.GetTopForm() == this)
                {
                    apdat_.DrawMedal(g, 10, 50);
                    apdat_.DrawPlatinumMedal(g, 10, FLAG_MAKE_A);
                }
            }
            // SetCheckTime is called between drawing stages throughout this method.
            SetCheckTime();
            SetCheckTime();
            if (state_ == 0 || state_ == 2 || state_ == 4 || state_ == 3 || state_ == 1)
            {
                DrawMakePoint(g, 4, 6);
                DrawHealMakePointEffect(g);
            }
            SetCheckTime();
            if (nowReformMode_)
            {
                // In reform mode the layers go from the background margin through the shop backs
                // to the interior info, medals, top info and the talk popup, each drawn over the
                // previous one.
                DrawYohaku(g, view_.GetGameHeight());
                DrawReformBack(g);
                DrawShopInnerBack(graph, true);
                DrawShopBack(graph, true);
                DrawSelectInteriorInfo(g);
                DrawMedalReform(g);
                DrawReformTopInfoLoop(g);
                DrawKumaxTalkPop(g);
            }
            SetCheckTime();
            if (!nowReformMode_)
            {
                // The news string is drawn in its first variant when the top form has id 4 or the
                // main menu is on, and in its second variant otherwise.
                if (formMan_.GetTopForm().GetId() == 4 || mainMenuOn_)
                {
                    DrawMonthlyNewsOnlyString(g, true);
                }
                else
                {
                    DrawMonthlyNewsOnlyString(g, false);
                }
            }
            SetCheckTime();
            if (!nowReformMode_)
            {
                DrawBurstMedal(g, originY);
            }
            SetCheckTime();
            // Only the text of the command window is drawn here; its graphics come from
            // DrawCommandWindow or DrawCommandWindowWithoutString.
            DrawCommandWindowOnlyString(g);
            SetCheckTime();
            if (selectChelfFlag_)
            {
                // Bottom info is shown only during shelf selection with save slot 30 at 0. During
                // a mail order it is raised 17 pixels and the origin is then restored to (0, 0).
                if (apdat_.save_.ints[30] == 0)
                {
                    if (CheckMailOrderNow())
                    {
                        g.SetOrigin(0.0f, -17f);
                        DrawBottomInfo(g, g.GetOriginY());
                        g.SetOrigin(0f, 0f);
                    }
                    else
                    {
                        DrawBottomInfo(g, g.GetOriginY());
                    }
                }
            }
            SetCheckTime();
            DrawPopup(g);
            if (formMan_.GetTopForm() == this)
            {
                // The treasure-event strip is placed 293 pixels above the bottom of the view (240
                // + 53), and the origin is reset afterwards.
                int eventY = view_.GetGameHeight() - 240;
                g.SetOrigin(0f, eventY - 53);
                DrawTresureEventBottom(g);
                g.SetOrigin(0f, 0f);
            }
            SetCheckTime();
            if (formMan_.GetTopForm() == this && !nowReformMode_ && showMoveSellInfo_)
            {
                // Touch region 5 rises as the command window slides out. Example: GetGameHeight()
                // 300, command_off_y 20, popY 0 gives 300 + 8 - 20 - 53 = 235. During sugoroku it
                // moves up 30 more, to 205.
                int baseY = GetGameHeight() + 8;
                if (apdat_.CheckGetServerTimeIs() && CheckMoveFirstActDone())
                {
                    int touchY = baseY - command_off_y - 53 + popY;
                    if (sugorokuNow_)
                    {
                        touchY -= 30;
                    }
                    GameView.AddTouch(g, 5, FLAG_SELECT_MAKE_FIRST, touchY, FLAG_FIRST_ITEM_TO_CLERK, 12, 10,
                        TouchOption.Create(4).Margin(12, 12, 15, 5));
                }
            }
            SetCheckTime();
            // While an android menu item is selected, the make points and the second medal
            // variants are drawn again on top, with the show time set to 1.
            if (nowAndroidMenuSelect_ != -1)
            {
                SetShowMakePointTime(1);
                DrawMakePoint(g, 4, 6);
                apdat_.DrawMedal2(g, 10, 50);
                apdat_.DrawPlatinumMedal2(g, 10, FLAG_MAKE_A);
            }
            SetCheckTime();
            if (formMan_.GetTopForm() == this)
            {
                DrawSalesInfo(g);
            }
            // Customer friend ids are a debug overlay, hidden while capturing.
            if (Config.DEBUG && debugFPS_ && !formMan_.IsCapturing())
            {
                DrawCustomerFriendId(g);
            }
        }

        /// <summary>
        /// Draws the reform talk popup inside a 240 by 22 clip. The popup image sits 22 pixels
        /// below talkY minus kumaPopMove_, so an offset of 0 keeps it below the clip and 22 shows
        /// it fully. The effective offset is kumaPopMove_, which replaces the kuma_move value read
        /// just before.
        /// </summary>
        private void DrawKumaxTalkPop(Graphics g)
        {
            int talkY = view_.GetGameHeight() - FLAG_ACHIEVE_UNIVERSITY_2 + 24 - 4;
            talkY -= 22;
            int moveOffset = kuma_move[frameDrawNew_ % 160];
            moveOffset = kumaPopMove_;
            g.SetClip(0f, talkY, 240f, 22f);
            AppData.resCom_.DrawSeb(g, 0.0f, talkY - moveOffset + 22, 370);
            g.SetColor(AppData.COLOR_TEXT_WHITE);
            g.DrawString("左ｿﾌﾄｷｰの「改装」で決定します", 10f, talkY + 5 - moveOffset + 22);
            g.ClearClip();
        }

        /// <summary>
        /// Draws the full bottom command window: background, the highlight for the selected of four
        /// 60-pixel slots, the medal cost, the action text and the slot labels. Nothing is drawn
        /// without item 38, or when nowBottomInfoMode is 0 or 2.
        /// </summary>
        public void DrawCommandWindow(Graphics g)
        {
            if (!CheckHaveItem(38))
            {
                return;
            }
            if (nowBottomInfoMode == 2)
            {
                return;
            }
            if (nowBottomInfoMode == 0)
            {
                return;
            }
            int offsetY = 0;
            int windowY = view_.GetGameHeight() - 53;
            AppData.resCom_.DrawSeb(g, 0.0f, windowY - offsetY, 249, 0);
            bool closedTime = false;
            bool hideInfo = false;
            int time = apdat_.GetTime();
            // apdat_.GetTime() is divided by 3600 to get the hour. Example: 80000 gives hour 22.
            // Hours 22 through 7 count as closed time.
            int hour = time / 3600;
            if (hour >= 22 || hour <= 7)
            {
                closedTime = true;
            }
            if (HideBottomInfo())
            {
                hideInfo = true;
            }
            // The highlight is frame 1 + command_select, at x = 60 * command_select. Any other
            // value of command_select draws no highlight.
            switch (command_select)
            {
                case 0:
                    AppData.resCom_.DrawSeb(g, 0.0f, windowY - offsetY, 249, 1);
                    break;
                case 1:
                    AppData.resCom_.DrawSeb(g, 60f, windowY - offsetY, 249, 2);
                    break;
                case 2:
                    AppData.resCom_.DrawSeb(g, 120f, windowY - offsetY, 249, 3);
                    break;
                case 3:
                    AppData.resCom_.DrawSeb(g, 180f, windowY - offsetY, 249, 4);
                    break;
            }
            // The saved value is the cost only when command_select is outside 0 to 3; each case
            // below replaces it.
            int medalCost = apdat_.save_.ints[CONCOUR_REGIST];
            string text = string.Empty;
            g.SetColor(255, 255, 255);
            switch (command_select)
            {
                case 0:
                    medalCost = 1;
                    text = "すごい生地を生産";
                    break;
                case 1:
                    medalCost = 1;
                    text = "通行人を呼び込む";
                    break;
                case 2:
                    {
                        // The refill cost depends on how many of the first seven shelves are
                        // available: 0 costs 0, 1 or 2 cost 1, 3 or 4 cost 2, and 5 to 7 cost 3.
                        // Example: four available shelves give a cost of 2.
                        int availableCount = 0;
                        for (int i = 0; i < 7; i++)
                        {
                            if (((Shelf)shelf_.ElementAt(i)).available_)
                            {
                                availableCount++;
                            }
                        }
                        medalCost = 0;
                        if (availableCount == 1)
                        {
                            medalCost = 1;
                        }
                        if (availableCount == 2)
                        {
                            medalCost = 1;
                        }
                        if (availableCount == 3)
                        {
                            medalCost = 2;
                        }
                        if (availableCount == 4)
                        {
                            medalCost = 2;
                        }
                        if (availableCount == 5)
                        {
                            medalCost = 3;
                        }
                        if (availableCount == 6)
                        {
                            medalCost = 3;
                        }
                        if (availableCount == 7)
                        {
                            medalCost = 3;
                        }
                        text = "全棚にすぐ１個補充";
                        break;
                    }
                case 3:
                    medalCost = 5;
                    text = "ｺｰﾋｰの一杯ｻｰﾋﾞｽで満足UP";
                    break;
            }
            // A done message replaces the action description while its push counter is positive.
            // Only the first positive counter is used, in the order Mochi, Charge, Coffee,
            // Customer.
            if (pushCommand_Mochi > 0)
            {
                text = "生地を作りました";
            }
            else if (pushCommand_Charge > 0)
            {
                text = "補充しました";
            }
            else if (pushCommand_Coffee > 0)
            {
                text = "ｺｰﾋｰを入れました";
            }
            else if (pushCommand_Customer > 0)
            {
                text = "呼び込みました";
            }
            // Closed or hidden info greys the window, draws text in grey and omits the cost
            // number. The closed-time text depends on the hour: 22 gets the just-before-closing
            // message, 23 to 5 the closed message, and 6 or 7 the opening-soon message. Hidden
            // info alone keeps the action text.
            if (closedTime || hideInfo)
            {
                AppData.resCom_.DrawSeb(g, 0.0f, windowY - offsetY, 249, 5);
                if (closedTime)
                {
                    if (hour == 22)
                    {
                        text = "閉店間際は使えません";
                    }
                    else if (hour >= 23 || hour <= 5)
                    {
                        text = "閉店中は使えません";
                    }
                    else if (hour == 6 || hour == 7)
                    {
                        text = "まもなく開店";
                    }
                }
                g.SetColor(180, 180, 180);
            }
            else
            {
                apdat_.DrawNumImage(g, FLAG_ACHIEVE_GAMECENTER_2, medalCost, 35, windowY + DISCOVER_PROG_BAUMU - offsetY, 2);
            }
            g.DrawString(text, 147f, windowY + DISCOVER_PROG_BAUMU - offsetY, 2);
            g.SetColor(AppData.COLOR_TEXT_BLACK);
            // The four slot labels are centred on x 39, 99, 159 and 219, 60 pixels apart like the
            // highlight frames.
            g.DrawString(LF("10"), "生産", 39f, windowY + 36 - offsetY - 25, 2);
            g.DrawString(LF("10"), "呼込", 99f, windowY + 36 - offsetY - 25, 2);
            g.DrawString(LF("10"), "補充", 159f, windowY + 36 - offsetY - 25, 2);
            g.DrawString(LF("10"), "ｻｰﾋﾞｽ", 219f, windowY + 36 - offsetY - 25, 2);
            // Each call during weekly bonus 3 lowers showEigyouInfo by one. The indicator's y
            // moves by frame_ / 10 % 2, which alternates between 0 and 1 every 10 frames.
            if (AppData.WeeklyBonusNow(3))
            {
                showEigyouInfo--;
                DrawYoubiInfo2(g, FLAG_FIRST_EVOLVED, windowY + 36 - offsetY - 25 + 12 + frame_ / 10 % 2, 4);
            }
        }

        /// <summary>
        /// Same guards, background, highlight, cost and weekday indicator as DrawCommandWindow, but
        /// the text and labels are not drawn. _drawGame draws those through
        /// DrawCommandWindowOnlyString.
        /// </summary>
        public void DrawCommandWindowWithoutString(Graphics g)
        {
            if (!CheckHaveItem(38))
            {
                return;
            }
            if (nowBottomInfoMode == 2)
            {
                return;
            }
            if (nowBottomInfoMode == 0)
            {
                return;
            }
            int offsetY = 0;
            int windowY = view_.GetGameHeight() - 53;
            AppData.resCom_.DrawSeb(g, 0.0f, windowY - offsetY, 249, 0);
            bool closedTime = false;
            bool hideInfo = false;
            int time = apdat_.GetTime();
            int hour = time / 3600;
            if (hour >= 22 || hour <= 7)
            {
                closedTime = true;
            }
            if (HideBottomInfo())
            {
                hideInfo = true;
            }
            switch (command_select)
            {
                case 0:
                    AppData.resCom_.DrawSeb(g, 0.0f, windowY - offsetY, 249, 1);
                    break;
                case 1:
                    AppData.resCom_.DrawSeb(g, 60f, windowY - offsetY, 249, 2);
                    break;
                case 2:
                    AppData.resCom_.DrawSeb(g, 120f, windowY - offsetY, 249, 3);
                    break;
                case 3:
                    AppData.resCom_.DrawSeb(g, 180f, windowY - offsetY, 249, 4);
                    break;
            }
            // Here the cost is used only by DrawNumImage, which is skipped when the window is
            // greyed.
            int medalCost = apdat_.save_.ints[CONCOUR_REGIST];
            string text = string.Empty;
            g.SetColor(255, 255, 255);
            switch (command_select)
            {
                case 0:
                    medalCost = 1;
                    text = "すごい生地を生産";
                    break;
                case 1:
                    medalCost = 1;
                    text = "通行人を呼び込む";
                    break;
                case 2:
                    {
                        int availableCount = 0;
                        for (int i = 0; i < 7; i++)
                        {
                            if (((Shelf)shelf_.ElementAt(i)).available_)
                            {
                                availableCount++;
                            }
                        }
                        medalCost = 0;
                        if (availableCount == 1)
                        {
                            medalCost = 1;
                        }
                        if (availableCount == 2)
                        {
                            medalCost = 1;
                        }
                        if (availableCount == 3)
                        {
                            medalCost = 2;
                        }
                        if (availableCount == 4)
                        {
                            medalCost = 2;
                        }
                        if (availableCount == 5)
                        {
                            medalCost = 3;
                        }
                        if (availableCount == 6)
                        {
                            medalCost = 3;
                        }
                        if (availableCount == 7)
                        {
                            medalCost = 3;
                        }
                        text = "全棚にすぐ１個補充";
                        break;
                    }
                case 3:
                    medalCost = 5;
                    text = "ｺｰﾋｰの一杯ｻｰﾋﾞｽで満足UP";
                    break;
            }
            if (pushCommand_Mochi > 0)
            {
                text = "生地を作りました";
            }
            else if (pushCommand_Charge > 0)
            {
                text = "補充しました";
            }
            else if (pushCommand_Coffee > 0)
            {
                text = "ｺｰﾋｰを入れました";
            }
            else if (pushCommand_Customer > 0)
            {
                text = "呼び込みました";
            }
            if (closedTime || hideInfo)
            {
                AppData.resCom_.DrawSeb(g, 0.0f, windowY - offsetY, 249, 5);
                if (closedTime)
                {
                    if (hour == 22)
                    {
                        text = "閉店間際は使えません";
                    }
                    else if (hour >= 23 || hour <= 5)
                    {
                        text = "閉店中は使えません";
                    }
                    else if (hour == 6 || hour == 7)
                    {
                        text = "まもなく開店";
                    }
                }
                g.SetColor(180, 180, 180);
            }
            else
            {
                apdat_.DrawNumImage(g, FLAG_ACHIEVE_GAMECENTER_2, medalCost, 35, windowY + DISCOVER_PROG_BAUMU - offsetY, 2);
            }
            if (AppData.WeeklyBonusNow(3))
            {
                showEigyouInfo--;
                DrawYoubiInfo2(g, FLAG_FIRST_EVOLVED, windowY + 36 - offsetY - 25 + 12 + frame_ / 10 % 2, 4);
            }
        }

        /// <summary>
        /// Text-only counterpart of DrawCommandWindowWithoutString. It uses the same guards, text
        /// choice and greying rule, draws the labels with a different font setting, and also runs
        /// the weekly-bonus step.
        /// </summary>
        public void DrawCommandWindowOnlyString(Graphics g)
        {
            if (!CheckHaveItem(38))
            {
                return;
            }
            if (nowBottomInfoMode == 2)
            {
                return;
            }
            if (nowBottomInfoMode == 0)
            {
                return;
            }
            int offsetY = 0;
            int windowY = view_.GetGameHeight() - 53;
            bool closedTime = false;
            bool hideInfo = false;
            int time = apdat_.GetTime();
            int hour = time / 3600;
            if (hour >= 22 || hour <= 7)
            {
                closedTime = true;
            }
            if (HideBottomInfo())
            {
                hideInfo = true;
            }
            int medalCost = apdat_.save_.ints[CONCOUR_REGIST];
            string text = string.Empty;
            g.SetColor(255, 255, 255);
            switch (command_select)
            {
                case 0:
                    medalCost = 1;
                    text = "すごい生地を生産";
                    break;
                case 1:
                    medalCost = 1;
                    text = "通行人を呼び込む";
                    break;
                case 2:
                    {
                        int availableCount = 0;
                        for (int i = 0; i < 7; i++)
                        {
                            if (((Shelf)shelf_.ElementAt(i)).available_)
                            {
                                availableCount++;
                            }
                        }
                        medalCost = 0;
                        if (availableCount == 1)
                        {
                            medalCost = 1;
                        }
                        if (availableCount == 2)
                        {
                            medalCost = 1;
                        }
                        if (availableCount == 3)
                        {
                            medalCost = 2;
                        }
                        if (availableCount == 4)
                        {
                            medalCost = 2;
                        }
                        if (availableCount == 5)
                        {
                            medalCost = 3;
                        }
                        if (availableCount == 6)
                        {
                            medalCost = 3;
                        }
                        if (availableCount == 7)
                        {
                            medalCost = 3;
                        }
                        text = "全棚にすぐ１個補充";
                        break;
                    }
                case 3:
                    medalCost = 5;
                    text = "ｺｰﾋｰの一杯ｻｰﾋﾞｽで満足UP";
                    break;
            }
            if (pushCommand_Mochi > 0)
            {
                text = "生地を作りました";
            }
            else if (pushCommand_Charge > 0)
            {
                text = "補充しました";
            }
            else if (pushCommand_Coffee > 0)
            {
                text = "ｺｰﾋｰを入れました";
            }
            else if (pushCommand_Customer > 0)
            {
                text = "呼び込みました";
            }
            if (closedTime || hideInfo)
            {
                if (closedTime)
                {
                    if (hour == 22)
                    {
                        text = "閉店間際は使えません";
                    }
                    else if (hour >= 23 || hour <= 5)
                    {
                        text = "閉店中は使えません";
                    }
                    else if (hour == 6 || hour == 7)
                    {
                        text = "まもなく開店";
                    }
                }
                // The grey colour set for closed or hidden state applies to the action text drawn
                // next; the labels then switch to black.
                g.SetColor(180, 180, 180);
            }
            g.DrawString(text, 147f, windowY + DISCOVER_PROG_BAUMU - offsetY, 2);
            g.SetColor(AppData.COLOR_TEXT_BLACK);
            g.DrawString(LF("9,,+1"), "生産", 39f, windowY + 36 - offsetY - 25, 2);
            g.DrawString(LF("9,,+1"), "呼込", 99f, windowY + 36 - offsetY - 25, 2);
            g.DrawString(LF("9,,+1"), "補充", 159f, windowY + 36 - offsetY - 25, 2);
            g.DrawString(LF("9,,+1"), "ｻｰﾋﾞｽ", 219f, windowY + 36 - offsetY - 25, 2);
            if (AppData.WeeklyBonusNow(3))
            {
                showEigyouInfo--;
                DrawYoubiInfo2(g, FLAG_FIRST_EVOLVED, windowY + 36 - offsetY - 25 + 12 + frame_ / 10 % 2, 4);
            }
        }

        /// <summary>
        /// Slides the command window 5 pixels per call between offset 0 and 20. Example: from 0,
        /// the offset goes 5, 10, 15, 20, and the fifth call reaches 25 and is clamped to 20. On
        /// that call the medal explanation talk is pushed once, with flag_list[4] blocking repeats.
        /// </summary>
        public void UpdateCommandWindow()
        {
            if (bottom_command_show)
            {
                // While the window is shown, the save slot indexed by FLAG_FIRST_EVOLVED is set to
                // DISCOVER_PROG_TIRAMISU on every call.
                apdat_.save_.ints[FLAG_FIRST_EVOLVED] = DISCOVER_PROG_TIRAMISU;
                command_off_y += 5;
                if (command_off_y > 20)
                {
                    if (!flag_list[4])
                    {
                        base.Push(SubForm.MakeTalkForm("右上に表示されている満足メダルを使って、営業活動が行えますよ。"));
                        flag_list[4] = true;
                    }
                    command_off_y = 20;
                }
                return;
            }
            // When hidden, the offset drops 5 per call and stops at 0.
            command_off_y -= 5;
            if (command_off_y < 0)
            {
                command_off_y = 0;
            }
        }
        public override bool Resume()
        {
            base.Resume();
            return true;
        }

        public override bool Finish()
        {
            base.Finish();
            // The offscreen game buffer is disposed and released. _drawGame reads
            // offGameScreen_.Image, so the shop blit must not run after Finish.
            offGameScreen_.Dispose();
            offGameScreen_ = null;
            app_.ResetOrientation();
            return true;
        }

        public void ChangeState(int state)
        {
            ChangeState(state, true);
        }

        /// <summary>
        /// Resets frame_ and drops dialog_ along with the state change. Soft labels are updated
        /// only when changeSoftKey is true.
        /// </summary>
        public void ChangeState(int state, bool changeSoftKey)
        {
            if (changeSoftKey)
            {
                SetStateSoftLabel(state);
            }
            frame_ = 0;
            dialog_ = null;
            state_ = state;
        }

        public void SetStateSoftLabel(int state)
        {
            // softLabels_[state] holds a pair of indices into AppData.softLabels_. A null entry
            // leaves the current soft labels unchanged.
            int[] labels = softLabels_[state];
            if (labels != null)
            {
                int leftLabel = labels[0];
                int rightLabel = labels[1];
                SetSoftLabel(AppData.softLabels_[leftLabel], AppData.softLabels_[rightLabel], null, null);
            }
        }

        public void MoveCursor2(int frameCount)
        {
            // Between hours 0 and 5 all input here is ignored and cursorHideWait_ is reset.
            // Example: a time of 20000 gives hour 5, which is ignored, while 21600 gives hour 6,
            // which proceeds.
            int time = apdat_.GetTime();
            int hour = time / 3600;
            int closeStart = 0;
            int closeEnd = 6;
            if (hour >= closeStart && hour <= closeEnd - 1)
            {
                cursorHideWait_ = 0;
                return;
            }
            KeyShelfSelect();
            UpdateLikeScope();
            // On the customer page SELECT opens the customer data form, and no other key is
            // handled here.
            if (mainPage_ == 1)
            {
                if (canvas_.CheckKeyPulse(Key.SELECT))
                {
                    base.Push(SubForm.MakeCustomerDataForm());
                }
                return;
            }
            if (mainPage_ == 0)
            {
                if (!debugCustomerLv_)
                {
                    // With the inner check on save slot 30, the arrow and soft-key handling runs
                    // only when that slot is 0, the DISCOVER_PROG_B_PDING slot is 0 or less, and
                    // state_ is not 3.
                    if (apdat_.save_.ints[DISCOVER_PROG_B_PDING] <= 0 || apdat_.save_.ints[30] == 1)
                    {
                        if (state_ != 3 && apdat_.save_.ints[30] == 0)
                        {
                            // Left and right act only when frameCount is 0 and cycle
                            // command_select through 0 to 3 with wrap-around. Right while the
                            // window is hidden calls UpdateLikeScope instead.
                            if (canvas_.CheckKeyRepeat(Key.LEFT) && frameCount == 0)
                            {
                                if (bottom_command_show)
                                {
                                    command_select--;
                                    if (command_select < 0)
                                    {
                                        command_select = 3;
                                    }
                                }
                            }
                            else if (canvas_.CheckKeyRepeat(Key.RIGHT) && frameCount == 0)
                            {
                                if (!bottom_command_show)
                                {
                                    UpdateLikeScope();
                                }
                                else
                                {
                                    command_select++;
                                    if (command_select > 3)
                                    {
                                        command_select = 0;
                                    }
                                }
                            }
                            else if ((canvas_.CheckKeyPulse(Key.UP) || canvas_.CheckKeyPulse(Key.DOWN))
                                && !debugSoundTestMode_ && CheckHaveItem(38))
                            {
                                // Up or down opens or closes the window only up to hour 20 and
                                // only while drawMonthlySalesFrame_ is 0. Closing also resets both
                                // medal frames.
                                if (hour <= 20)
                                {
                                    if (!bottom_command_show)
                                    {
                                        if (drawMonthlySalesFrame_ == 0)
                                        {
                                            bottom_command_show = true;
                                        }
                                    }
                                    else if (drawMonthlySalesFrame_ == 0)
                                    {
                                        bottom_command_show = false;
                                        apdat_.SetMedalFrame(0);
                                        apdat_.SetPlatinumMedalFrame(0);
                                    }
                                }
                            }
                            else if (apdat_.IsPushSoftLabel(3))
                            {
                                // Soft key 3 resets the medal frames if the window is shown, and
                                // closes it unless the monthly sales display is running.
                                if (bottom_command_show)
                                {
                                    apdat_.SetMedalFrame(0);
                                    apdat_.SetPlatinumMedalFrame(0);
                                }
                                if (drawMonthlySalesFrame_ == 0)
                                {
                                    bottom_command_show = false;
                                }
                            }
                        }
                    }
                }
                if (canvas_.CheckKeyPulse(Key.SELECT) && !debugCustomerLv_)
                {
                    // SELECT is accepted when the DISCOVER_PROG_B_PDING slot is exactly 0 or save
                    // slot 30 is 1, and it handles the first matching case: info view open, shelf
                    // selection on, or neither.
                    if (apdat_.save_.ints[DISCOVER_PROG_B_PDING] == 0 || apdat_.save_.ints[30] == 1)
                    {
                        if (infoViewNow_)
                        {
                            // Closing the info view restores the soft labels of state 3 and resets
                            // cursorHideWait_, without changing state_.
                            infoViewNow_ = false;
                            int currentFrame = frame_;
                            frame_ = currentFrame;
                            SetStateSoftLabel(3);
                            cursorHideWait_ = 0;
                        }
                        else if (selectChelfFlag_)
                        {
                            // Selecting an empty shelf offers to place one only if there is a
                            // recipe that can be displayed. Otherwise the player is told to create
                            // one. Three shelves can stand, and one more per shelf kit (item 5)
                            // held, up to all seven.
                            if (!((Shelf)shelf_.ElementAt(selectShelf_)).available_)
                            {
                                int availableCount = 0;
                                for (int i = 0; i < 7; i++)
                                {
                                    if (((Shelf)shelf_.ElementAt(i)).available_)
                                    {
                                        availableCount++;
                                    }
                                }
                                // Example: with one shelf kit the limit is min(7, 4) = 4, so a
                                // fifth shelf is refused while four are available.
                                if (availableCount >= System.Math.Min(7, 3 + GetKindItem(5)))
                                {
                                    base.Push(SubForm.MakeTalkForm("これ以上棚を置くことはできません。<br>棚増設キットがあれば、置ける棚を増やせますよ。"));
                                }
                                else if (CheckHaveSetAvailRecipe())
                                {
                                    base.Push(SubForm.MakeTalkForm("どの棚を置きましょうか。"));
                                    base.Push(SubForm.MakeSelectShelfForm());
                                    SubForm.addShelfNow = true;
                                }
                                else
                                {
                                    base.Push(SubForm.MakeTalkForm("陳列できる商品ﾚｼﾋﾟがないようです。新しくお菓子を創作しましょう。"));
                                }
                            }
                            else
                            {
                                // An occupied shelf opens the info window for the goods it holds.
                                base.Push(SubForm.MakeOkashiInfoWindowGameForm("ダミー", ((Shelf)shelf_.ElementAt(selectShelf_)).goods_));
                            }
                        }
                        else
                        {
                            // With slot 30 at 0, SELECT enters shelf selection when the window is
                            // hidden, switching to state 3 unless real-time selection is on. With
                            // the window shown, it runs the selected medal action. With slot 30
                            // nonzero, selection is cleared and state 3 is entered.
                            if (apdat_.save_.ints[30] == 0)
                            {
                                if (!bottom_command_show)
                                {
                                    selectChelfFlag_ = true;
                                    if (!selectChelfRealTime_)
                                    {
                                        ChangeState(3);
                                    }
                                }
                                else
                                {
                                    ActMedalActAllShelf(command_select);
                                }
                            }
                            else
                            {
                                SetSelectChelfFlag(false);
                                ChangeState(3);
                            }
                        }
                    }
                }
                // Wraps selectShelf_ into 0 to shelfMax_-1 by one step only. Example: with
                // shelfMax_ 7, a value of 7 becomes 0 and -1 becomes 6.
                if (selectShelf_ >= shelfMax_)
                {
                    selectShelf_ = 0;
                }
                if (selectShelf_ < 0)
                {
                    selectShelf_ = shelfMax_ - 1;
                }
            }
        }

        public void SetCursor(int x, int y)
        {
            // Cursor x and y are clamped to -120 through 234 and kept in save slots 5 and 6.
            apdat_.save_.ints[5] = AppData.Clamp(x, -120, 234);
            apdat_.save_.ints[6] = AppData.Clamp(y, -120, 234);
        }

        public kairo.unity.ui.Seb GetChipSeb(ChipModel model)
        {
            kairo.unity.ui.Seb result = null;
            // Only seb indices below 100 are looked up. For any other index the result is null,
            // and callers must handle it.
            if (model.seb_ < 100)
            {
                result = apdat_.resChip_.seb[model.seb_];
            }
            return result;
        }

        public void DrawMapChip(Graphics g, int cx, int cy, int cw, int ch)
        {
        }

        /// <summary>
        /// Rebuilds the four available-material lists from materialAll_. The first pass sets
        /// availList_ for genre-3 materials from whether the mapped kind item is owned, and always
        /// marks id 0 available. The second pass copies available materials into the lists by genre
        /// 1 to 4, in index order.
        /// </summary>
        public static void CheckAvailableOkashi()
        {
            availDeco_.RemoveAllElements();
            availSauce_.RemoveAllElements();
            availMain_.RemoveAllElements();
            availDish_.RemoveAllElements();
            for (int i = 0; i < FLAG_YOBI_17; i++)
            {
                Material material = (Material)materialAll_.ElementAt(i);
                int kindItemId = 0;
                // Material ids not listed here keep kindItemId 0, so their availability follows
                // GetKindItem(0).
                switch (material.id_)
                {
                    case 1:
                        kindItemId = DISCOVER_PROG_WAFFLE;
                        break;
                    case 21:
                        kindItemId = DISCOVER_PROG_ROLE;
                        break;
                    case 29:
                        kindItemId = DISCOVER_PROG_VANILLA;
                        break;
                    case 30:
                        kindItemId = DISCOVER_PROG_TIRAMISU;
                        break;
                    case 34:
                        kindItemId = 46;
                        break;
                    case 35:
                        kindItemId = FLAG_FIRST_EVOLVED;
                        break;
                    case 40:
                        kindItemId = 48;
                        break;
                    case 41:
                        kindItemId = FLAG_MEDAL_INFO;
                        break;
                    case 42:
                        kindItemId = 50;
                        break;
                    case 43:
                        kindItemId = CONCOUR_REGIST;
                        break;
                    case 44:
                        kindItemId = FIRST_AURA;
                        break;
                    case 45:
                        kindItemId = 53;
                        break;
                    case 46:
                        kindItemId = FIRST_ROLE_CHANGE;
                        break;
                    case 47:
                        kindItemId = FLAG_SET_OKASHI;
                        break;
                    case 48:
                        kindItemId = FLAG_LOSE_AND_ORG_100;
                        break;
                    case 49:
                        kindItemId = SHOP_ADD_RECIPE;
                        break;
                    case 50:
                        kindItemId = FLAG_ADD_CLERK_16;
                        break;
                    case 51:
                        kindItemId = 59;
                        break;
                    case 52:
                        kindItemId = FLAG_CONCOUR_WIN_51;
                        break;
                    case 53:
                        kindItemId = FLAG_MAKE_KAIRO;
                        break;
                    case 54:
                        kindItemId = 62;
                        break;
                    case 5:
                        kindItemId = FLAG_SET_ALL_SHELF;
                        break;
                    case 6:
                        kindItemId = FLAG_HISYOKO_INVEST;
                        break;
                    case 39:
                        kindItemId = FLAG_FIRST_RESULT_TRESURE;
                        break;
                }
                // Material id 2 is skipped and keeps its previous flag. availList_ entries of
                // other genres are not set in this pass, except id 0, so they keep their earlier
                // values.
                if (material.genre_ == 3 && material.id_ != 2)
                {
                    if (GetKindItem(kindItemId) == 0)
                    {
                        availList_[i] = false;
                    }
                    else
                    {
                        availList_[i] = true;
                    }
                }
                if (material.id_ == 0)
                {
                    availList_[i] = true;
                }
            }
            for (int i = 0; i < FLAG_YOBI_17; i++)
            {
                if (availList_[i])
                {
                    Material material = (Material)materialAll_.ElementAt(i);
                    if (material.genre_ == 1)
                    {
                        availDeco_.AddElement(material);
                    }
                    if (material.genre_ == 2)
                    {
                        availSauce_.AddElement(material);
                    }
                    if (material.genre_ == 3)
                    {
                        availMain_.AddElement(material);
                    }
                    if (material.genre_ == 4)
                    {
                        availDish_.AddElement(material);
                    }
                }
            }
        }

        /// <summary>
        /// Bubble-sorts availDish_ ascending by dish make point. Swapping only on a strictly
        /// greater left value keeps equal points in their original order. Example: points 5, 3, 4
        /// become 3, 5, 4 on the first pass and 3, 4, 5 on the second.
        /// </summary>
        public static void SortAvailDish()
        {
            for (int i = 0; i < availDish_.Size(); i++)
            {
                for (int j = availDish_.Size() - 1; j > i; j--)
                {
                    int leftPoint = Material.GetDishMakePoint(((Material)availDish_.ElementAt(j - 1)).id_);
                    int rightPoint = Material.GetDishMakePoint(((Material)availDish_.ElementAt(j)).id_);
                    if (leftPoint > rightPoint)
                    {
                        // The static temp_material_make holds the left element during the swap.
                        temp_material_make = (Material)availDish_.ElementAt(j - 1);
                        availDish_.SetElementAt((Material)availDish_.ElementAt(j), j - 1);
                        availDish_.SetElementAt(temp_material_make, j);
                    }
                }
            }
        }
    }
}
