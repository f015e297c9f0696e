/*
 * Draws the sub-form's current window each frame by branching on type_ inside _draw2, and
 * registers its touch areas through GameView.AddTouch as it draws. Types 24,
 * TYPE_TALK_INSTALL_BONUS, 26 and 40 share one talk-window body. Most other types hand off to
 * dedicated Draw helpers, often after DrawMedalInfo or DrawMoveOrderSelect. Type 5 lays out a
 * three-row settings window inline, and any type not matched here is passed on to _draw3. The
 * drawing reads shared form state such as type_, select_, frame_, loopCounter_, textLay_,
 * humanCharaIndex_ and useItemKeyWait_.
 */
using kairo.unity.ui;
using surface;
using data;
using main;
#pragma warning disable 108, 114

namespace form {
    public partial class SubForm : MyFormBase, java.lang.JRunnable {
        /// <summary>
        /// Only the first matching branch of this if/else chain runs, so a type tested earlier
        /// shadows any later test for it. The font is fetched once up front for the width
        /// measurements in the talk branches.
        /// </summary>
        void _draw2(Graphics g) {
            Font font = g.GetFont(null);
            // Talk window: frame and box first, then the text layout at (36, 90), then the speaker
            // portrait and name, so the speaker is painted over the box.
            if (type_ == 24) {
                apdat_.DrawWindow(g, 204, 132, 0, "会話ウィンドウ");
                apdat_.DrawBox(g, 26, TYPE_INTERIOR_SELECT_KADAN, 213, 158);
                AppData.resCom_.seb[8].Draw(g, 170f, 155f, AppData.resCom_.img, -1);
                textLay_.Draw(g, 36f, 90f);
                // The seb[10] marker appears only once the text layout reports it has reached its
                // end.
                if (textLay_.IsEnd()) {
                    AppData.resCom_.seb[10].Draw(g, 201f, 151f, AppData.resCom_.img, -1);
                }
                g.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
                // An index of -1 selects the built-in speaker, animated from sprite set 3. Its
                // frame is loopCounter_ modulo that set's frame count: with 4 frames, loopCounter_
                // 10 shows frame 2. Any other index is looked up in GameForm.charas_ and cast to
                // Character.
                if (humanCharaIndex_ == -1) {
                    AppData.resCom_.DrawSeb(g, 186f, 177f, 3, loopCounter_ % AppData.resCom_.seb[3].GetMaxFrame());
                    int nameWidth = font.StringWidth("菓子谷ちよ子");
                    g.DrawString("菓子谷ちよ子", 98f, 166f, 2);
                } else {
                    Character character = (Character)GameForm.charas_.ElementAt(humanCharaIndex_);
                    int nameWidth = font.StringWidth(character.name_);
                    // loopCounter_ / 12 % 2 switches between two poses every 12 ticks. This branch
                    // draws the character at y 177, like the other talk types.
                    character.DrawWaitMove(g, 186, 177, loopCounter_ / 12 % 2);
                    g.DrawString(character.name_, 98f, 166f, 2);
                }
                // Touch id 2 is registered after drawing, and each of the four talk types
                // registers it the same way.
                GameView.AddTouch(2);
            } else if (type_ == TYPE_TALK_INSTALL_BONUS) {
                apdat_.DrawWindow(g, 204, 132, 0, "会話ウィンドウ");
                apdat_.DrawBox(g, 26, TYPE_INTERIOR_SELECT_KADAN, 213, 158);
                AppData.resCom_.seb[8].Draw(g, 170f, 155f, AppData.resCom_.img, -1);
                textLay_.Draw(g, 36f, 90f);
                if (textLay_.IsEnd()) {
                    AppData.resCom_.seb[10].Draw(g, 201f, 151f, AppData.resCom_.img, -1);
                }
                g.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
                if (humanCharaIndex_ == -1) {
                    AppData.resCom_.DrawSeb(g, 186f, 177f, 3, loopCounter_ % AppData.resCom_.seb[3].GetMaxFrame());
                    int nameWidth = font.StringWidth("菓子谷ちよ子");
                    g.DrawString("菓子谷ちよ子", 98f, 166f, 2);
                } else {
                    Character character = (Character)GameForm.charas_.ElementAt(humanCharaIndex_);
                    int nameWidth = font.StringWidth(character.name_);
                    character.DrawWaitMove(g, 186, 177, loopCounter_ / 12 % 2);
                    g.DrawString(character.name_, 98f, 166f, 2);
                }
                GameView.AddTouch(2);
            } else if (type_ == 26) {
                apdat_.DrawWindow(g, 204, 132, 0, "会話ウィンドウ");
                apdat_.DrawBox(g, 26, TYPE_INTERIOR_SELECT_KADAN, 213, 158);
                AppData.resCom_.seb[8].Draw(g, 170f, 155f, AppData.resCom_.img, -1);
                textLay_.Draw(g, 36f, 90f);
                if (textLay_.IsEnd()) {
                    AppData.resCom_.seb[10].Draw(g, 201f, 151f, AppData.resCom_.img, -1);
                }
                g.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
                if (humanCharaIndex_ == -1) {
                    AppData.resCom_.DrawSeb(g, 186f, 177f, 3, loopCounter_ % AppData.resCom_.seb[3].GetMaxFrame());
                    int nameWidth = font.StringWidth("菓子谷ちよ子");
                    g.DrawString("菓子谷ちよ子", 98f, 166f, 2);
                } else {
                    Character character = (Character)GameForm.charas_.ElementAt(humanCharaIndex_);
                    int nameWidth = font.StringWidth(character.name_);
                    character.DrawWaitMove(g, 186, 177, loopCounter_ / 12 % 2);
                    g.DrawString(character.name_, 98f, 166f, 2);
                }
                GameView.AddTouch(2);
            } else if (type_ == 40) {
                apdat_.DrawWindow(g, 204, 132, 0, "会話ウィンドウ");
                apdat_.DrawBox(g, 26, TYPE_INTERIOR_SELECT_KADAN, 213, 158);
                AppData.resCom_.seb[8].Draw(g, 170f, 155f, AppData.resCom_.img, -1);
                textLay_.Draw(g, 36f, 90f);
                if (textLay_.IsEnd()) {
                    AppData.resCom_.seb[10].Draw(g, 201f, 151f, AppData.resCom_.img, -1);
                }
                g.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
                if (humanCharaIndex_ == -1) {
                    AppData.resCom_.DrawSeb(g, 186f, 177f, 3, loopCounter_ % AppData.resCom_.seb[3].GetMaxFrame());
                    int nameWidth = font.StringWidth("菓子谷ちよ子");
                    g.DrawString("菓子谷ちよ子", 98f, 166f, 2);
                } else {
                    Character character = (Character)GameForm.charas_.ElementAt(humanCharaIndex_);
                    int nameWidth = font.StringWidth(character.name_);
                    character.DrawWaitMove(g, 186, 177, loopCounter_ / 12 % 2);
                    g.DrawString(character.name_, 98f, 166f, 2);
                }
                GameView.AddTouch(2);
            } else if (type_ == 41) {
                // The following types each delegate to a single Draw helper, which does its own
                // layout and touch registration.
                DrawSamplingWindow(g);
            } else if (type_ == TYPE_SHOP_RANKING) {
                DrawShopRankingWindow(g);
            } else if (type_ == TYPE_ITEM_COMPOTISION_INFO) {
                DrawCompositionInfoWindow(g);
            } else if (type_ == 75) {
                DrawSelectCompositionWindow(g);
            } else if (type_ == TYPE_SELECT_EQUIP) {
                if (type_ == TYPE_SELECT_EQUIP) {
                    DrawMoveOrderSelect(g, false);
                }
                DrawSelectEquipWindow(g);
            } else if (type_ == TYPE_SPECIAL_MINI_MAKE_HEAL || type_ == TYPE_SPECIAL_MINI_MAKE_LIMIT_UP || type_ == TYPE_SPECIAL_MINI_USE_ITEM_BONUS || type_ == TYPE_SPECIAL_WEEKLY_BONUS || type_ == 96 || type_ == TYPE_SPECIAL_MINI_WINDOW_GET_TICKET) {
                if (type_ == 96) {
                    DrawProductionGetExpWindow(g);
                }
                DrawMiniWindow(g);
                if (type_ == TYPE_SPECIAL_WEEKLY_BONUS) {
                    // Only the weekly bonus adds sprite 399 at (42, 158).
                    AppData.resCom_.DrawSeb(g, 42f, 158f, 399);
                }
                GameView.AddTouch(20);
                if (type_ == TYPE_SPECIAL_WEEKLY_BONUS) {
                    // The touch area starts at the sprite position (42, 158) with value 21, and
                    // Margin widens its hit box beyond the drawn sprite.
                    GameView.AddTouch(g, 4, 42, 158, 156, TYPE_COMMAND_MENU, 21, TouchOption.Create().Margin(10, 10, 10, 5));
                }
            } else if (type_ == TYPE_SELECT_PLACE) {
                // The place, time and plan selectors all draw the move-order selector first with
                // false, then their own window over it.
                DrawMoveOrderSelect(g, false);
                DrawSelectPlaceWindow(g);
            } else if (type_ == TYPE_MOVE_SALES_RESULT) {
                // While view_.CheckFirstTouch(17) holds, the drag area spans -1000 to 1000 on both
                // axes and carries flag 40. Otherwise it is limited to the
                // VIEW_X/VIEW_Y/VIEW_W/VIEW_H rectangle.
                if (view_.CheckFirstTouch(17)) {
                    GameView.AddTouch(g, 17, -1000, -1000, 2000, 2000, 0,
                        TouchOption.Drag(1, 1).Flag(40));
                    } else {
                        GameView.AddTouch(g, 17, VIEW_X, VIEW_Y, VIEW_W, VIEW_H, 0,
                        TouchOption.Drag(1, 1));
                    }
                DrawMoveSalesResult(g);
                // Medal info is drawn after the result so it sits on top.
                DrawMedalInfo(g, 0, 0);
            } else if (type_ == TYPE_MOVE_SALES_TRESURE_RESULT) {
                DrawMoveSalesTresureResult(g);
            } else if (type_ == TYPE_GET_DENDOU_TRESURE_RESULT) {
                DrawGetDendouTresureResult(g);
            } else if (type_ == TYPE_GET_CONCOUR_TRESURE_RESULT) {
                DrawGetConcourTresureResult(g);
            } else if (type_ == TYPE_SELECT_TIME) {
                DrawMoveOrderSelect(g, false);
                DrawSelectTimeWindow(g);
            } else if (type_ == TYPE_SELECT_PLAN) {
                DrawMoveOrderSelect(g, false);
                DrawSelectPlanWindow(g);
            } else if (type_ == TYPE_SHOP_RANKING_INVITATION) {
                DrawShopRankingInvitationWindow(g);
            } else if (type_ == TYPE_MATERIAL_USE_ITEM_LIST) {
                // The list and detail types from here on draw medal info first, then their panel
                // over it.
                DrawMedalInfo(g, 0, 0);
                DrawMaterialInfo(g);
            } else if (type_ == 27) {
                DrawMedalInfo(g, 0, 0);
                DrawMaterialInfo(g);
            } else if (type_ == 35) {
                DrawMedalInfo(g, 0, 0);
                DrawMaterialDetail(g);
            } else if (type_ == 31) {
                DrawMedalInfo(g, 0, 0);
                DrawShelfInfo(g);
            } else if (type_ == 32) {
                DrawMedalInfo(g, 0, 0);
                DrawCustomerData(g);
            } else if (type_ == 34) {
                DrawMedalInfo(g, 0, 0);
                DrawDevelopWindow(g);
            } else if (type_ == TYPE_PRODUCTION_GET_EXP) {
                DrawMedalInfo(g, 0, 0);
                DrawProductionGetExpWindow(g);
                // Unlike the plain list types, production exp also registers touch 20.
                GameView.AddTouch(20);
            } else if (type_ == 33) {
                DrawMedalInfo(g, 0, 0);
                DrawAllOkashiWindow(g);
            } else if (type_ == 28) {
                DrawMedalInfo(g, 0, 0);
                DrawHaveItem(g);
            } else if (type_ == 29) {
                DrawUseItem(g);
                // Touch 20 exists only while useItemKeyWait_ is set; the clerk item branch below
                // follows the same rule.
                if (useItemKeyWait_) {
                    GameView.AddTouch(20);
                }
            } else if (type_ == 90) {
                DrawSystemWindow(g);
            } else if (type_ == TYPE_TEST_WAIRO_SHOP) {
                DrawTestWairoShop(g);
                // Here medal info is drawn after the shop window, the reverse of the other medal
                // branches.
                DrawMedalInfo(g, 0, 0);
            } else if (type_ == TYPE_ITEM_USE_CLERK) {
                DrawUseItemClerk(g);
                if (useItemKeyWait_) {
                    GameView.AddTouch(20);
                }
            } else if (type_ == TYPE_INTERIOR_SELECT_YANE || type_ == TYPE_INTERIOR_SELECT_HISASHI ||
                       type_ == TYPE_INTERIOR_SELECT_GENKAN || type_ == TYPE_INTERIOR_SELECT_KADAN ||
                       type_ == TYPE_INTERIOR_SELECT_HASHIRA || type_ == TYPE_INTERIOR_SELECT_TABLE ||
                       type_ == TYPE_INTERIOR_SELECT_SHUTTER || type_ == TYPE_INTERIOR_SELECT_INNER_SHOP) {
                // On frame 1 the screen is blacked out before the selector is drawn.
                // DrawSelectInterior receives type_ so one routine serves every interior part.
                if (frame_ == 1) {
                    DrawScreenBlack(g);
                }
                DrawSelectInterior(g, type_);
            } else if (type_ == 5) {
                // Settings window layout: labelX is the label column, rowY is the row y, and the
                // value column runs from valueLeft to valueRight. Rows are 34 apart; with layout[4] = 40 the
                // rows sit at 59, 93 and 127.
                int[] layout = DrawWindow(g, 210, 180, "設定", 4, 4, 39, TYPE_INTERIOR_SELECT_GENKAN, 4);
                // As an example, if layout[7] were 20, labelX would be 30, valueLeft 95, and the
                // valueTouchLeft computed below 60.
                int labelX = layout[7] + 10;
                int rowY = layout[4] + 10 + 9;
                int valueLeft = labelX + 65;
                int valueRight = layout[5] - 15;
                int i = 0;
                // Exactly three rows are drawn, so CONFIG_NAMES, CONFIG_VALUES,
                // CONFIG_VALUE_REVERSE and CONFIG_VALUE_NAMES must each hold at least three
                // entries.
                while (i < 3) {
                    int highlightWidth = 36;
                    // The highlight is 36 wide by default and wider for the BGM and SE rows. That
                    // width applies only when Jp() is true; other languages use a fixed 56.
                    if (i == CONFIG_BGM || i == CONFIG_SE) {
                        highlightWidth = TYPE_COMMAND_MENU;
                    }
                    if (select_ == i) {
                        g.SetColor(159, 189, 255);
                        if (Jp()) {
                            g.FillRect((float)(labelX - 1), (float)(rowY - 1), (float)(highlightWidth + 2), 14f);
                        } else {
                            g.FillRect((float)(labelX - 1), (float)(rowY - 1), 56f, 14f);
                        }
                    }
                    int valueTouchLeft = labelX + 30;
                    // This row-wide touch reaches left of the window to x -120 and carries 131072
                    // | i, so the row index sits in the low bits: row 2 gives 131074. It is
                    // registered before the value-specific touches of the same row.
                    GameView.AddTouch(g, 6, -120, rowY - 6, TYPE_TAP_JOY + valueTouchLeft, 34, 131072 | i);
                    g.SetColor(30, 30, 30);
                    g.DrawString(CONFIG_NAMES[i], (float)labelX, (float)rowY);
                    // Reversed rows flip the stored value with (v + 1) % 2, so 0 displays as 1 and
                    // 1 as 0.
                    int displayValue = GetTouchValue(CONFIG_VALUES[i], 0);
                    if (CONFIG_VALUE_REVERSE[i]) {
                        displayValue = (displayValue + 1) % 2;
                    }
                    if (i == CONFIG_BGM || i == CONFIG_SE) {
                        g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                        // BGM and SE show the number just left of valueLeft. They get touch 21 on
                        // the left, touch 20 on the right and a drag bar between them, and the two
                        // buttons are told apart by their extended values.
                        g.DrawString((long)displayValue, (float)(valueLeft - 12), (float)rowY, 4);
                        GameView.AddTouch(g, 21, valueTouchLeft, rowY - 10, valueLeft + 20 - valueTouchLeft, 34, 131072 | i,
                            TouchOption.Create().ExtendValues(65552));
                        GameView.AddTouch(g, 20, valueRight - 20, rowY - 10, 240, 34, 131072 | i,
                            TouchOption.Create().ExtendValues(65554));
                        // The drag range is the bar's own span, valueLeft + 25 to valueRight - 25, and it
                        // carries the row id in its extended values.
                        GameView.AddTouch(g, 19, valueLeft + 25, rowY - 10, valueRight - valueLeft - 50, 34, CONFIG_VALUES[i],
                            TouchOption.Drag(valueLeft + 25, 0, valueRight - valueLeft - 50, 0, 6, 0).Flag(4).ExtendValues(131072 | i));
                    } else {
                        // Each choice gets half of the valueLeft to valueRight span from
                        // GetEvenlyDivisionArea. Its label and a 54-wide highlight are centred on
                        // that half, starting 27 left of the centre. With a half of 95 to 150 the
                        // centre is 122 and the highlight starts at 95.
                        for (int j = 0; j < CONFIG_VALUE_NAMES[i].Length; j++) {
                            int[] areaEvenlyDivision = apdat_.GetEvenlyDivisionArea(valueLeft, valueRight, 2, j, 2);
                            bool isCurrentChoice = false;
                            if (displayValue == j) {
                                isCurrentChoice = true;
                            }
                            if (isCurrentChoice) {
                                g.SetColor(159, 189, 255);
                                g.FillRect((float)(areaEvenlyDivision[0] + (areaEvenlyDivision[1] - areaEvenlyDivision[0]) / 2 - 26 - 1), (float)(rowY - 1), 54f, 14f);
                            }
                            g.SetColor(30, 30, 30);
                            g.DrawString(CONFIG_VALUE_NAMES[i][j], (float)(areaEvenlyDivision[0] + (areaEvenlyDivision[1] - areaEvenlyDivision[0]) / 2), (float)rowY, 2);
                            // comU applies the same flip in reverse, so the touch sends the stored
                            // value for the column shown, not the column index.
                            int comU = j;
                            if (CONFIG_VALUE_REVERSE[i]) {
                                comU = (comU + 1) % 2;
                            }
                            // The first choice's touch reaches back to valueTouchLeft, and the
                            // second runs 240 to the right from 2 before its area. Taps beside the
                            // labels therefore still hit a choice.
                            if (j == 0) {
                                GameView.AddTouch(g, 6, valueTouchLeft, rowY - 6, areaEvenlyDivision[1] + 2 - valueTouchLeft, 34, Tv(CONFIG_VALUES[i], comU), TouchOption.Create().ExtendValues(131072 | i));
                            } else {
                                GameView.AddTouch(g, 6, areaEvenlyDivision[0] - 2, rowY - 6, 240, 34, Tv(CONFIG_VALUES[i], comU), TouchOption.Create().ExtendValues(131072 | i));
                            }
                        }
                        // The arrows bob outward: loopCounter_ % 20 / 5 steps through 0 to 3, so
                        // loopCounter_ 37 gives 17 / 5 = 3. The left arrow shifts left by that
                        // amount and the right arrow shifts right.
                        AppData.resCom_.DrawSeb(g, (float)(valueLeft - 7 - loopCounter_ % 20 / 5), (float)(rowY + 4), 4, 3);
                        AppData.resCom_.DrawSeb(g, (float)(valueRight + loopCounter_ % 20 / 5), (float)(rowY + 4), 4, 1);
                    }
                    i++;
                    rowY += 34;
                }
                int helpTextY = 0;
                // Help text starts at the box footer and its two lines are 18 apart. Rows 1 and 2
                // share the same text, and any other select_ value draws none.
                helpTextY = GetBoxFooterY(layout[6]);
                if (select_ == 0) {
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    g.DrawString("速度優先にすると一部の演出や", 36f, (float)helpTextY);
                    helpTextY += 18;
                    g.DrawString("表示が削除されます", 36f, (float)helpTextY);
                } else if (select_ == 1) {
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    g.DrawString("ゲーム中のボリュームを", 36f, (float)helpTextY);
                    helpTextY += 18;
                    g.DrawString("設定します", 36f, (float)helpTextY);
                } else if (select_ == 2) {
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    g.DrawString("ゲーム中のボリュームを", 36f, (float)helpTextY);
                    helpTextY += 18;
                    g.DrawString("設定します", 36f, (float)helpTextY);
                }
            } else {
                // Every type not handled above is drawn by _draw3.
                _draw3(g);
            }
        }
    }
}
