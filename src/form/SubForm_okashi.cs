/*
 * Draws several information panels for sweets and materials on the form, and picks a character's
 * head and body values from a contest id and judge number. ChangeJudgeGraphic is static and only
 * writes fields of the Character it is given. The drawing methods take the Graphics to paint on
 * and read the passed Sweets or Material, together with shared statics such as the AppData
 * singleton, its resource sheets, Sweets.infoNow_ and Jp(). DrawOkashiPop moves the Graphics
 * origin by offY and sets it back at its end, so callers keep their own origin.
 * DrawOkashiMoreDetail calls SetCaloryOverAmount on the sweets before it reads calory_over to pick
 * the calorie text color.
 */
using java.lang;


using kairo.unity.ui;

using surface;

using main;

using data;


namespace form
{
    public partial class SubForm : MyFormBase,JRunnable
    {

        /// <summary>
        /// Sets chara's appearance fields by concId first and then judgeId, which is expected to be
        /// 1, 2 or 3. concLv only matters for concId 22 and 23 with judgeId 2. A concId other than
        /// 12, 13, 14 or 16 to 23, or a judgeId outside 1 to 3, leaves chara unchanged. The
        /// branches for 12, 13, 14, 16 and 17 set only head_ and bodyUpper_, so bodyLower_ keeps
        /// its old value there. The branches for 18 to 23 also set bodyLower_.
        /// </summary>
        public static void ChangeJudgeGraphic(Character chara, int concId, int judgeId, int concLv)
        {
            // For concId 17, all three judge results write the same head_ and bodyUpper_, so the
            // judge makes no visible difference.
            if (concId == 17)
            {
                if (judgeId == 1)
                {
                    chara.head_ = SubForm.TYPE_INTERIOR_SELECT_GENKAN;
                    chara.bodyUpper_ = 111;
                }
                else if (judgeId == 2)
                {
                    chara.head_ = SubForm.TYPE_INTERIOR_SELECT_GENKAN;
                    chara.bodyUpper_ = 111;
                }
                else if (judgeId == 3)
                {
                    chara.head_ = SubForm.TYPE_INTERIOR_SELECT_GENKAN;
                    chara.bodyUpper_ = 111;
                }
            }
            else if (concId == 16)
            {
                // For concId 16, each judge result gets its own head_ value, and judges 1 and 2
                // also take bodyUpper_ from named constants.
                if (judgeId == 1)
                {
                    chara.head_ = SubForm.TYPE_ITEM_USE_CLERK;
                    chara.bodyUpper_ = SubForm.TYPE_GATYA_MENU;
                }
                else if (judgeId == 2)
                {
                    chara.head_ = SubForm.TYPE_INTERIOR_SELECT_YANE;
                    chara.bodyUpper_ = SubForm.TYPE_SELECT_OSUSUME_MENU;
                }
                else if (judgeId == 3)
                {
                    chara.head_ = SubForm.TYPE_INTERIOR_SELECT_HISASHI;
                    chara.bodyUpper_ = 110;
                }
            }
            else if (concId == 12)
            {
                if (judgeId == 1)
                {
                    chara.head_ = SubForm.TYPE_MOVE_SALES_PAST_LOG;
                    chara.bodyUpper_ = SubForm.TYPE_LABO_EVENT_OK;
                }
                else if (judgeId == 2)
                {
                    chara.head_ = SubForm.TYPE_MOVE_SALES_TRESURE_RESULT;
                    chara.bodyUpper_ = SubForm.TYPE_LABO_EVENT_CHALLENGE;
                }
                else if (judgeId == 3)
                {
                    chara.head_ = SubForm.TYPE_INTERIOR_SELECT_KADAN;
                    chara.bodyUpper_ = SubForm.TYPE_CHARA_MAKE_UPPER;
                }
            }
            else if (concId == 13)
            {
                // In this branch head_ takes literal numbers rather than named constants, while
                // bodyUpper_ still comes from constants.
                if (judgeId == 1)
                {
                    chara.head_ = 74;
                    chara.bodyUpper_ = SubForm.TYPE_GET_DENDOU_TRESURE_RESULT;
                }
                else if (judgeId == 2)
                {
                    chara.head_ = 75;
                    chara.bodyUpper_ = SubForm.TYPE_GATYA;
                }
                else if (judgeId == 3)
                {
                    chara.head_ = 82;
                    chara.bodyUpper_ = SubForm.TYPE_CHARA_MAKE_LOWER;
                }
            }
            else if (concId == 14)
            {
                if (judgeId == 1)
                {
                    chara.head_ = SubForm.TYPE_ITEM_COMPOTISION_INFO;
                    chara.bodyUpper_ = SubForm.TYPE_SPECIAL_WEEKLY_BONUS;
                }
                else if (judgeId == 2)
                {
                    chara.head_ = 65;
                    chara.bodyUpper_ = SubForm.TYPE_HOME_MENU;
                }
                else if (judgeId == 3)
                {
                    chara.head_ = SubForm.TYPE_OKASHI_MOVESALE_INFO_SET;
                    chara.bodyUpper_ = SubForm.TYPE_ITEM_COMPOTISION_INFO;
                }
            }
            else if (concId == 18)
            {
                // From concId 18 onward every branch sets bodyUpper_ to 132 and bodyLower_ to 74,
                // so only head_ changes with the judge.
                if (judgeId == 1)
                {
                    chara.head_ = SubForm.TYPE_INTERIOR_SELECT_SHUTTER;
                    chara.bodyUpper_ = 132;
                    chara.bodyLower_ = 74;
                }
                else if (judgeId == 2)
                {
                    chara.head_ = SubForm.TYPE_INTERIOR_SELECT_TABLE;
                    chara.bodyUpper_ = 132;
                    chara.bodyLower_ = 74;
                }
                else if (judgeId == 3)
                {
                    chara.head_ = SubForm.TYPE_INTERIOR_SELECT_INNER_SHOP;
                    chara.bodyUpper_ = 132;
                    chara.bodyLower_ = 74;
                }
            }
            else if (concId == 19)
            {
                if (judgeId == 1)
                {
                    chara.head_ = SubForm.TYPE_SPECIAL_MINI_MAKE_LIMIT_UP;
                    chara.bodyUpper_ = 132;
                    chara.bodyLower_ = 74;
                }
                else if (judgeId == 2)
                {
                    chara.head_ = SubForm.TYPE_SPECIAL_MINI_MAKE_HEAL;
                    chara.bodyUpper_ = 132;
                    chara.bodyLower_ = 74;
                }
                else if (judgeId == 3)
                {
                    chara.head_ = 90;
                    chara.bodyUpper_ = 132;
                    chara.bodyLower_ = 74;
                }
            }
            else if (concId == 20)
            {
                if (judgeId == 1)
                {
                    chara.head_ = SubForm.TYPE_TEST_WAIRO_SHOP;
                    chara.bodyUpper_ = 132;
                    chara.bodyLower_ = 74;
                }
                else if (judgeId == 2)
                {
                    chara.head_ = SubForm.TYPE_SPECIAL_MINI_USE_ITEM_BONUS;
                    chara.bodyUpper_ = 132;
                    chara.bodyLower_ = 74;
                }
                else if (judgeId == 3)
                {
                    chara.head_ = SubForm.TYPE_MATERIAL_USE_ITEM_LIST;
                    chara.bodyUpper_ = 132;
                    chara.bodyLower_ = 74;
                }
            }
            else if (concId == 21)
            {
                if (judgeId == 1)
                {
                    chara.head_ = SubForm.TYPE_CLERK_USE_ITEM_LIST;
                    chara.bodyUpper_ = 132;
                    chara.bodyLower_ = 74;
                }
                else if (judgeId == 2)
                {
                    chara.head_ = SubForm.TYPE_PRODUCTION_GET_EXP;
                    chara.bodyUpper_ = 132;
                    chara.bodyLower_ = 74;
                }
                else if (judgeId == 3)
                {
                    chara.head_ = 96;
                    chara.bodyUpper_ = 132;
                    chara.bodyLower_ = 74;
                }
            }
            else if (concId == 22)
            {
                if (judgeId == 1)
                {
                    chara.head_ = SubForm.TYPE_GET_CONCOUR_TRESURE_RESULT;
                    chara.bodyUpper_ = 132;
                    chara.bodyLower_ = 74;
                }
                else if (judgeId == 2)
                {
                    // Only concLv exactly 3 takes the first head_. Any other level, such as 1, 2
                    // or 4, falls to the else. Example: concId 22, judgeId 2, concLv 3 gives
                    // TYPE_LABO_EVENT_CHALLENGE, and concLv 2 gives TYPE_LABO_EVENT_NG.
                    if (concLv == 3)
                    {
                        chara.head_ = SubForm.TYPE_LABO_EVENT_CHALLENGE;
                        chara.bodyUpper_ = 132;
                        chara.bodyLower_ = 74;
                    }
                    else
                    {
                        chara.head_ = SubForm.TYPE_LABO_EVENT_NG;
                        chara.bodyUpper_ = 132;
                        chara.bodyLower_ = 74;
                    }
                }
                else if (judgeId == 3)
                {
                    chara.head_ = SubForm.TYPE_GET_CONCOUR_TRESURE_RESULT;
                    chara.bodyUpper_ = 132;
                    chara.bodyLower_ = 74;
                }
            }
            else if (concId == 23)
            {
                if (judgeId == 1)
                {
                    chara.head_ = SubForm.TYPE_KYOUKA_RECIPE;
                    chara.bodyUpper_ = 132;
                    chara.bodyLower_ = 74;
                }
                else if (judgeId == 2)
                {
                    // Same level check as concId 22, but here the two body values are written once
                    // after the choice, so both levels share them.
                    if (concLv == 3)
                    {
                        chara.head_ = SubForm.TYPE_GET_DENDOU_TRESURE_RESULT;
                    }
                    else
                    {
                        chara.head_ = SubForm.TYPE_RECIPE_LABO;
                    }
                    chara.bodyUpper_ = 132;
                    chara.bodyLower_ = 74;
                }
                else if (judgeId == 3)
                {
                    chara.head_ = SubForm.TYPE_KYOUKA_RECIPE;
                    chara.bodyUpper_ = 132;
                    chara.bodyLower_ = 74;
                }
            }
        }


        /// <summary>
        /// Draws a twelve-row table of monthly trend boosts for nowSweets. Months 1 to 6 go in a
        /// left column at x 45 and months 7 to 12 in a right column at x 141, with six rows from y
        /// 86. Each row gets a month number, a sprite, a separator line and a gauge. A header with
        /// the sweets name or a fixed label, a title and an ingredient icon is drawn after that.
        /// </summary>
        public void DrawAllTrendBoostWindow(Graphics g, Sweets nowSweets)
        {
            // The boost values go straight to DrawTrendGauge2 without clamping, so their valid
            // range is whatever that gauge accepts.
            int boost1 = nowSweets.GetMonthTrendBoost_1();
            int boost2 = nowSweets.GetMonthTrendBoost_2();
            int boost3 = nowSweets.GetMonthTrendBoost_3();
            int boost4 = nowSweets.GetMonthTrendBoost_4();
            int boost5 = nowSweets.GetMonthTrendBoost_5();
            int boost6 = nowSweets.GetMonthTrendBoost_6();
            int boost7 = nowSweets.GetMonthTrendBoost_7();
            int boost8 = nowSweets.GetMonthTrendBoost_8();
            int boost9 = nowSweets.GetMonthTrendBoost_9();
            int boost10 = nowSweets.GetMonthTrendBoost_10();
            int boost11 = nowSweets.GetMonthTrendBoost_11();
            int boost12 = nowSweets.GetMonthTrendBoost_12();

            // The rows are 18 pixels apart and the same six y values serve both columns.
            int row_y1 = 86;
            int row_y2 = 104;
            int row_y3 = 122;
            int row_y4 = 140;
            int row_y5 = 158;
            int row_y6 = 176;
            // grp_w is the length of each separator line, in pixels.
            int grp_w = 81;
            int grp_x = 45;
            
            // The right column sits 96 pixels to the right of the left column.
            int grp_x1_2 = 141;
            // grp_y1 is added to the column x, not to a y. It puts each gauge 32 pixels right of
            // its column, at x 77 on the left and x 173 on the right.
            int grp_y1 = 32;

            int grp_ofsy = 1;
            // The separator starts 16 pixels left of the column x and lies 15 pixels below the row
            // y. Example: the first left line runs from (29,101) to (110,101).
            int grp_locoffset = - 16;
            int grp_locadd = 15;

            int seb_x = 12;
            int seb_offsety = 0;

            // The digits 1 to 6 are drawn at column x + 10, which is x 55, one per row. Their
            // order here fixes which month each row stands for.
            AppData.GetInstance().DrawNumImage(g, 40, 1, grp_x + 10 , row_y1, 4);
            AppData.GetInstance().DrawNumImage(g, 40, 2, grp_x + 10 , row_y2, 4);
            AppData.GetInstance().DrawNumImage(g, 40, 3, grp_x + 10 , row_y3, 4);
            AppData.GetInstance().DrawNumImage(g, 40, 4, grp_x + 10 , row_y4, 4);
            AppData.GetInstance().DrawNumImage(g, 40, 5, grp_x + 10 , row_y5, 4);
            AppData.GetInstance().DrawNumImage(g, 40, 6, grp_x + 10 , row_y6, 4);


            // The right column repeats the layout with the digits 7 to 12 at x 151.
            AppData.GetInstance().DrawNumImage(g, 40, 7,  grp_x1_2 + 10 , row_y1, 4);
            AppData.GetInstance().DrawNumImage(g, 40, 8,  grp_x1_2 + 10 , row_y2, 4);
            AppData.GetInstance().DrawNumImage(g, 40, 9,  grp_x1_2 + 10 , row_y3, 4);
            AppData.GetInstance().DrawNumImage(g, 40, 10, grp_x1_2 + 10 , row_y4, 4);
            AppData.GetInstance().DrawNumImage(g, 40, 11, grp_x1_2 + 10 , row_y5, 4);
            AppData.GetInstance().DrawNumImage(g, 40, 12, grp_x1_2 + 10 , row_y6, 4);


            // Every row gets the same sprite from the common sheet at column x + 12. seb_offsety
            // is 0, so the sprite sits on the row y.
            AppData.resCom_.DrawSeb(g, grp_x + seb_x, row_y1 + seb_offsety, 40, 11);
            AppData.resCom_.DrawSeb(g, grp_x + seb_x, row_y2 + seb_offsety, 40, 11);
            AppData.resCom_.DrawSeb(g, grp_x + seb_x, row_y3 + seb_offsety, 40, 11);
            AppData.resCom_.DrawSeb(g, grp_x + seb_x, row_y4 + seb_offsety, 40, 11);
            AppData.resCom_.DrawSeb(g, grp_x + seb_x, row_y5 + seb_offsety, 40, 11);
            AppData.resCom_.DrawSeb(g, grp_x + seb_x, row_y6 + seb_offsety, 40, 11);


            AppData.resCom_.DrawSeb(g, grp_x1_2 + seb_x, row_y1 + seb_offsety, 40, 11);
            AppData.resCom_.DrawSeb(g, grp_x1_2 + seb_x, row_y2 + seb_offsety, 40, 11);
            AppData.resCom_.DrawSeb(g, grp_x1_2 + seb_x, row_y3 + seb_offsety, 40, 11);
            AppData.resCom_.DrawSeb(g, grp_x1_2 + seb_x, row_y4 + seb_offsety, 40, 11);
            AppData.resCom_.DrawSeb(g, grp_x1_2 + seb_x, row_y5 + seb_offsety, 40, 11);
            AppData.resCom_.DrawSeb(g, grp_x1_2 + seb_x, row_y6 + seb_offsety, 40, 11);



            // One color is set here for all twelve separator lines, so it must come before the
            // DrawLine calls.
            g.SetColor(198, 224, 232);


            g.DrawLine(grp_x + grp_locoffset, row_y1 + grp_locadd, grp_x + grp_locoffset + grp_w, row_y1 + grp_locadd, 1);
            g.DrawLine(grp_x + grp_locoffset, row_y2 + grp_locadd, grp_x + grp_locoffset + grp_w, row_y2 + grp_locadd, 1);
            g.DrawLine(grp_x + grp_locoffset, row_y3 + grp_locadd, grp_x + grp_locoffset + grp_w, row_y3 + grp_locadd, 1);
            g.DrawLine(grp_x + grp_locoffset, row_y4 + grp_locadd, grp_x + grp_locoffset + grp_w, row_y4 + grp_locadd, 1);
            g.DrawLine(grp_x + grp_locoffset, row_y5 + grp_locadd, grp_x + grp_locoffset + grp_w, row_y5 + grp_locadd, 1);
            g.DrawLine(grp_x + grp_locoffset, row_y6 + grp_locadd, grp_x + grp_locoffset + grp_w, row_y6 + grp_locadd, 1);

            g.DrawLine(grp_x1_2 + grp_locoffset, row_y1 + grp_locadd, grp_x1_2 + grp_locoffset + grp_w, row_y1 + grp_locadd, 1);
            g.DrawLine(grp_x1_2 + grp_locoffset, row_y2 + grp_locadd, grp_x1_2 + grp_locoffset + grp_w, row_y2 + grp_locadd, 1);
            g.DrawLine(grp_x1_2 + grp_locoffset, row_y3 + grp_locadd, grp_x1_2 + grp_locoffset + grp_w, row_y3 + grp_locadd, 1);
            g.DrawLine(grp_x1_2 + grp_locoffset, row_y4 + grp_locadd, grp_x1_2 + grp_locoffset + grp_w, row_y4 + grp_locadd, 1);
            g.DrawLine(grp_x1_2 + grp_locoffset, row_y5 + grp_locadd, grp_x1_2 + grp_locoffset + grp_w, row_y5 + grp_locadd, 1);
            g.DrawLine(grp_x1_2 + grp_locoffset, row_y6 + grp_locadd, grp_x1_2 + grp_locoffset + grp_w, row_y6 + grp_locadd, 1);


            // Row n of the left column shows boost n, and row n of the right column shows boost n
            // + 6. The gauge's y is one pixel below the row y.
            GameForm.DrawTrendGauge2(g, grp_x + grp_y1, row_y1 + grp_ofsy, boost1);
            GameForm.DrawTrendGauge2(g, grp_x + grp_y1, row_y2 + grp_ofsy, boost2);
            GameForm.DrawTrendGauge2(g, grp_x + grp_y1, row_y3 + grp_ofsy, boost3);
            GameForm.DrawTrendGauge2(g, grp_x + grp_y1, row_y4 + grp_ofsy, boost4);
            GameForm.DrawTrendGauge2(g, grp_x + grp_y1, row_y5 + grp_ofsy, boost5);
            GameForm.DrawTrendGauge2(g, grp_x + grp_y1, row_y6 + grp_ofsy, boost6);

            GameForm.DrawTrendGauge2(g, grp_x1_2 + grp_y1, row_y1 + grp_ofsy, boost7);
            GameForm.DrawTrendGauge2(g, grp_x1_2 + grp_y1, row_y2 + grp_ofsy, boost8);
            GameForm.DrawTrendGauge2(g, grp_x1_2 + grp_y1, row_y3 + grp_ofsy, boost9);
            GameForm.DrawTrendGauge2(g, grp_x1_2 + grp_y1, row_y4 + grp_ofsy, boost10);
            GameForm.DrawTrendGauge2(g, grp_x1_2 + grp_y1, row_y5 + grp_ofsy, boost11);
            GameForm.DrawTrendGauge2(g, grp_x1_2 + grp_y1, row_y6 + grp_ofsy, boost12);



            // When the static Sweets.infoNow_ is false, a fixed label replaces the sweets name in
            // the header.
            bool is_cooking = !Sweets.infoNow_;
            g.SetColor(AppData.COLOR_TEXT_BLACK);
            if (is_cooking)
            {
                g.DrawString("創作中のお菓子", 40, 63, 1);
            }
            else
            {
                // In Japanese mode the name is clipped to a 113 by 14 box at (40,63) so that a
                // long name cannot spill over. The clip is cleared right away so later drawing is
                // not cut. Other languages lay the name out in a 140 by 10 box starting at x 32.
                if (SubForm.Jp())
                {
                    g.SetClip(40, 63, 113, 14);
                    g.DrawString(nowSweets.name_, 40, 63, 1);
                    g.ClearClip();
                }
                else
                {
                    TextLayout.Draw(g, nowSweets.name_, 32, 63, 140, 10, g.GetColor(), 2, 33);
                }
            }


            // The column title is drawn at x 220, using the format that LF builds.
            g.DrawString(LF("9,+5"), "各月の流行", 220 , 63, 4);

            int box_x = 20;
            int box_y = 62;

            // A background frame is drawn first and the material's shelf sprite is drawn at the
            // same spot on top of it. Non-Japanese mode moves both 7 pixels left, to x 18 instead
            // of x 25.
            if (SubForm.Jp())
            {
                AppData.resBox_.DrawSeb(g, box_x + 5 , box_y + 3, 4, 0);
                AppData.resBox_.DrawSeb(g, box_x + 5, box_y + 3, 0, Sweets.GetShelfMaterialDrawID(nowSweets.GetMainMaterialID()));
            }
            else
            {
                AppData.resBox_.DrawSeb(g, box_x + 5 - 7, box_y + 3, 4, 0);
                AppData.resBox_.DrawSeb(g, box_x + 5 - 7, box_y + 3, 0, Sweets.GetShelfMaterialDrawID(nowSweets.GetMainMaterialID()));
            }
        }


        /// <summary>
        /// Draws the popularity panel with no vertical offset.
        /// </summary>
        public static void DrawOkashiPop(Graphics g, Sweets tempSweets)
        {
            DrawOkashiPop(g, tempSweets, 0);
        }

        /// <summary>
        /// Draws a white box with a border and two tinted columns, 32 by 70 at x 51 and x 83. It
        /// then adds three rows 25 pixels apart from y 110, each with a male gauge and number in
        /// one column and a female gauge and number in the other. The origin is moved down by offY
        /// for the whole drawing and set back at the end.
        /// </summary>
        public static void DrawOkashiPop(Graphics g, Sweets tempSweets, int offY)
        {
            int orgX = g.GetOriginX();
            int orgY = g.GetOriginY();

            g.SetOrigin(orgX, orgY + offY);

            int count = -1;

            int gaugePowerArray_child_man_  = tempSweets.popChild_man_;
            int gaugePowerArray_child_woman_ = tempSweets.popChild_woman_;
            int gaugePowerArray_young_man_  = tempSweets.popYoung_man_;
            int gaugePowerArray_young_woman_ = tempSweets.popYoung_woman_;
            int gaugePowerArray_old_man_ = tempSweets.popElder_man_;
            int gaugePowerArray_old_woman_ = tempSweets.popElder_woman_;


            g.SetColor(255, 255, 255);
            g.FillRect(21, 82, 97, 113);

            g.SetColor(180, 222, 254);
            g.DrawRect(22, 83, 95, 111);

            g.SetColor(210, 243, 255);//210 243 255
            g.FillRect(51, 108, 32, 70);

            g.SetColor(255, 219, 225);
            g.FillRect(83, 108, 32, 70);

            // The left column's x comes from TYPE_EDUCATE_RESULT and the right column's x from
            // TYPE_INTERIOR_SELECT_SHUTTER. Despite their names, the disp_child_y variables are
            // passed as x coordinates in the gauge and number calls.
            int disp_child_x1 = SubForm.TYPE_EDUCATE_RESULT;
            int disp_child_y1 = SubForm.TYPE_INTERIOR_SELECT_SHUTTER;

            int disp_child_x2 = SubForm.TYPE_EDUCATE_RESULT;
            int disp_child_y2 = SubForm.TYPE_INTERIOR_SELECT_SHUTTER;
            
            int disp_child_x3 = SubForm.TYPE_EDUCATE_RESULT;
            int disp_child_y3 = SubForm.TYPE_INTERIOR_SELECT_SHUTTER;

            // The rows fall at y 110, 135 and 160. The _man, _woman and _old suffixes select the
            // row, and the y1 and y2 variables of each pair are equal.
            int disp_gap = 25;

            int disp_child_y1_man = 110 + disp_gap * 0;
            int disp_child_y2_man = 110 + disp_gap * 0;
            
            int disp_child_y1_woman = 110 + disp_gap * 1;
            int disp_child_y2_woman = 110 + disp_gap * 1;
            
            int disp_child_y1_old = 110 + disp_gap * 2;
            int disp_child_y2_old = 110 + disp_gap * 2;

            // Row labels sit 28 pixels left of the left column and 1 pixel above their row. The
            // header labels sit 20 pixels above the first row.
            g.SetColor(54, 129, 244);
            g.DrawString("子供", disp_child_x1 - 28, disp_child_y1_man - 1);
            g.DrawString("大人", disp_child_x2 - 28, disp_child_y1_woman - 1);
            g.DrawString("年配", disp_child_x3 - 28, disp_child_y1_old - 1);

            g.DrawString("人気", disp_child_x1 - 28, disp_child_y1_man -20);
            // The two column headers are each placed 2 pixels right of their column's x, with
            // their own text formats.
            g.DrawString(TextFormat.Create(",-2"), "男性", disp_child_x1 + 2, disp_child_y1_man - 20);
            g.DrawString(TextFormat.Create(",-5"), "女性", disp_child_y1 + 2, disp_child_y2_man - 20);
            

            // Each row pairs the male value in the left column with the female value in the right
            // column. The child values go at y 110, the young values at 135 and the elder values
            // at 160.
            GameForm.DrawPopGauge(g, disp_child_x1, disp_child_y1_man, gaugePowerArray_child_man_);
            GameForm.DrawPopGauge(g, disp_child_y1, disp_child_y2_man, gaugePowerArray_child_woman_);

            
            GameForm.DrawPopGauge(g, disp_child_x2, disp_child_y1_woman, gaugePowerArray_young_man_);
            GameForm.DrawPopGauge(g, disp_child_y2, disp_child_y2_woman, gaugePowerArray_young_woman_);
            
            GameForm.DrawPopGauge(g, disp_child_x3, disp_child_y1_old, gaugePowerArray_old_man_);
            GameForm.DrawPopGauge(g, disp_child_y3, disp_child_y2_old, gaugePowerArray_old_woman_);


            // Each number is drawn 14 pixels right of and 8 pixels below its gauge's position.
            int number_diff = 14;
            int number_y_diff = 8;


            // The numbers show the same raw pop values that feed the gauges, so the bar and the
            // digits always agree.
            AppData.GetInstance().DrawNumImage(g, SubForm.TYPE_CLEARPOINT, gaugePowerArray_child_man_, disp_child_x1 + number_diff, disp_child_y1_man + number_y_diff, 2);
            AppData.GetInstance().DrawNumImage(g, SubForm.TYPE_CLEARPOINT, gaugePowerArray_child_woman_, disp_child_y1 + number_diff, disp_child_y2_man + number_y_diff, 2);

            AppData.GetInstance().DrawNumImage(g, SubForm.TYPE_CLEARPOINT, gaugePowerArray_young_man_, disp_child_x2 + number_diff, disp_child_y1_woman + number_y_diff, 2);
            AppData.GetInstance().DrawNumImage(g, SubForm.TYPE_CLEARPOINT, gaugePowerArray_young_woman_, disp_child_y2 + number_diff, disp_child_y2_woman + number_y_diff, 2);

            AppData.GetInstance().DrawNumImage(g, SubForm.TYPE_CLEARPOINT, gaugePowerArray_old_man_, disp_child_x3 + number_diff, disp_child_y1_old + number_y_diff, 2);
            AppData.GetInstance().DrawNumImage(g, SubForm.TYPE_CLEARPOINT, gaugePowerArray_old_woman_, disp_child_y3 + number_diff, disp_child_y2_old + number_y_diff, 2);


            // Sets back the origin saved on entry, so the caller's later drawing is not shifted by
            // offY.
            g.SetOrigin(orgX, orgY);
		
        }

        /// <summary>
        /// Draws five labeled property rows for a sweets item: cost, texture, sweetness, calories
        /// and theme color. Each label is drawn twice, first in a light color 1 pixel lower and
        /// then in a dark color at the row y, which leaves a shadow under the text. Values go at x
        /// 214 and x 215.
        /// </summary>
        public void DrawOkashiMoreDetail(Graphics g, Sweets tempSweets)
        {
            // Runs before calory_over is read below, so the red calorie color depends on this call
            // happening first.
            tempSweets.SetCaloryOverAmount();

            // The first two row positions come from named constants. The other three rows are 21
            // pixels apart, at 133, 154 and 175.
            int row_nebiki_y = SubForm.TYPE_TEST_WAIRO_SHOP;
            int row_texsample_y = SubForm.TYPE_CHARA_MAKE_UPPER;

            int row_sweetsample_y = 133;
            int row_caroly_y = 154;
            int row_colorsample_y = 175;

            int valrow_x = 123;
            int offset_x = 214;

            g.SetColor(255, 210, 174);

            // Shadow pass: the light color, one pixel below each label.
            g.DrawString("食材費", valrow_x, row_nebiki_y + 1);
            g.DrawString("食感", valrow_x, row_texsample_y + 1);
            g.DrawString("甘さ", valrow_x, row_sweetsample_y + 1);
            g.DrawString("ｶﾛﾘｰ", valrow_x, row_caroly_y + 1);
            g.DrawString("ﾃｰﾏ色", valrow_x, row_colorsample_y + 1);

            g.SetColor(123, 51, 0);

            // Main pass: the dark color on top of the shadow, at the row y itself.
            g.DrawString("食材費", valrow_x, row_nebiki_y);
            g.DrawString("食感", valrow_x, row_texsample_y);
            g.DrawString("甘さ", valrow_x, row_sweetsample_y);
            g.DrawString("ｶﾛﾘｰ", valrow_x, row_caroly_y);
            g.DrawString("ﾃｰﾏ色", valrow_x, row_colorsample_y);

            g.SetColor(0, 0, 0);
            // The cost is comma-separated by AppData.CommaSeparate and followed by the currency
            // text from apdat_.
            g.DrawString(AppData.CommaSeparate(tempSweets.foodCost_) + apdat_.GetCurrncy(), offset_x, row_nebiki_y, 4);

            // The calorie text turns red when calory_over is set. The color goes back to black
            // straight after, so the color sample and any later text are not tinted red.
            if (tempSweets.calory_over)
            {
                g.SetColor(255, 0, 0);
            }
            // LT is given the pattern and calory_ to build the calorie text.
            g.DrawString(LT("<0>kcal", tempSweets.calory_), offset_x, row_caroly_y, 4);
            g.SetColor(0, 0, 0);

            // The color sample is drawn 16 pixels left of the value x and 2 pixels above its row.
            tempSweets.DrawImageColorSample(g, offset_x - 16, row_colorsample_y - 2);

            int disp_text_x = 215;
            g.SetColor(AppData.COLOR_TEXT_BLUE);
            // The texture and sweetness descriptions are drawn in blue at x 215, with their icons
            // 60 pixels to the left. Non-Japanese mode moves each icon 3 pixels right, so it lands
            // at x 158 instead of x 155.
            g.DrawString(Sweets.GetTexInfo(tempSweets.tex_), disp_text_x, row_texsample_y, 4);

            if (Jp())
            {
                Sweets.DrawTexIcon(g, tempSweets.tex_, disp_text_x - 60, row_texsample_y);
            }
            else
            {
                Sweets.DrawTexIcon(g, tempSweets.tex_, disp_text_x - 60 + 3, row_texsample_y);
            }

            g.DrawString(Sweets.GetSweetInfo(tempSweets.sweet_), disp_text_x, row_sweetsample_y, 4);

            if (Jp())
            {
                Sweets.DrawSweetIcon(g, tempSweets.sweet_, disp_text_x - 60, row_sweetsample_y);
            }
            else
            {
                Sweets.DrawSweetIcon(g, tempSweets.sweet_, disp_text_x - 60 + 3, row_sweetsample_y);
            }
        }

        /// <summary>
        /// Draws the same five-row layout for a Material. The cost is joined as a plain number
        /// without comma separation. The calorie text stays black because no over-limit check is
        /// made. In non-Japanese mode the icons move 12 pixels right, to x 167.
        /// </summary>
        public void DrawMaterialMoreDetail(Graphics g, Material tempMate)
        {
            int row_nebiki_y = SubForm.TYPE_TEST_WAIRO_SHOP;
            int row_texsample_y = SubForm.TYPE_CHARA_MAKE_UPPER;

            int row_sweetsample_y = 133;
            int row_caroly_y = 154;
            int row_colorsample_y = 175;

            int valrow_x = 123;
            int offset_x = 214;

            g.SetColor(255, 210, 174);

            g.DrawString("食材費", valrow_x, row_nebiki_y + 1);
            g.DrawString("食感", valrow_x, row_texsample_y + 1);
            g.DrawString("甘さ", valrow_x, row_sweetsample_y + 1);
            g.DrawString("ｶﾛﾘｰ", valrow_x, row_caroly_y + 1);
            g.DrawString("ﾃｰﾏ色", valrow_x, row_colorsample_y + 1);

            g.SetColor(123, 51, 0);

            g.DrawString("食材費", valrow_x, row_nebiki_y);
            g.DrawString("食感", valrow_x, row_texsample_y);
            g.DrawString("甘さ", valrow_x, row_sweetsample_y);
            g.DrawString("ｶﾛﾘｰ", valrow_x, row_caroly_y);
            g.DrawString("ﾃｰﾏ色", valrow_x, row_colorsample_y);

            g.SetColor(0, 0, 0);
            // The cost is concatenated as is, so 12000 shows as 12000 plus the currency text, not
            // with separators as in DrawOkashiMoreDetail.
            g.DrawString(tempMate.foodCost_ + apdat_.GetCurrncy(), offset_x, row_nebiki_y, 4);


            g.DrawString(tempMate.calory_ + "kcal", offset_x, row_caroly_y, 4);

            // The color sample uses the same offsets as the sweets panel: 16 pixels left of the
            // value x and 2 pixels above the row.
            tempMate.DrawImageColorSample(g, offset_x-16, row_colorsample_y -2);

            int disp_text_x = 215;
            g.SetColor(AppData.COLOR_TEXT_BLUE);
            g.DrawString(Sweets.GetTexInfo(tempMate.tex_), disp_text_x, row_texsample_y, 4);

            if (Jp())
            {
                Sweets.DrawTexIcon(g, tempMate.tex_, disp_text_x - 60, row_texsample_y);
            }
            else
            {
                Sweets.DrawTexIcon(g, tempMate.tex_, disp_text_x - 60 + 12, row_texsample_y);
            }
            
            g.DrawString(Sweets.GetSweetInfo(tempMate.sweet_), disp_text_x, row_sweetsample_y, 4);

            if (Jp())
            {
                Sweets.DrawSweetIcon(g, tempMate.sweet_, disp_text_x - 60, row_sweetsample_y);
            }
            else
            {
                Sweets.DrawSweetIcon(g, tempMate.sweet_, disp_text_x - 60 + 12, row_sweetsample_y);
            }
            
        }



        /// <summary>
        /// Draws a message and a highlighted button with a sprite, and adds the button's touch
        /// region. When type_ is 36 it also adds two animated arrow touch regions near the top.
        /// </summary>
        public void NotAvailDraw(Graphics g){
            g.SetColor( AppData.COLOR_TEXT_BLACK);
            g.DrawString("棚が設置されていません",120, 120, 2);
            g.SetColor(AppData.COLOR_SELECT_FILL);
            // The filled box at (74,201), 92 by 15, is the button background that the second
            // string is drawn on.
            g.FillRect(74, 201, 92, 15);
            g.SetColor( 22, 22, 22);
            g.DrawString("棚を設置する",120, 203, 2);

            int touchwidth = 160;
            int touchheight = 30;

            // Adds touch id 2 over a 320 by 30 area. The area starts 160 pixels left of
            // TYPE_TAP_JOY and runs from y 194 to 224, so it is centered on y 209.
            GameView.AddTouch(g, 2, TYPE_TAP_JOY - touchwidth, 209 - touchheight / 2, touchwidth *2, touchheight);

		    // Draws sprite 6 of the common sheet at (170,209), which is inside the touch area just
		    // added.
		    AppData.resCom_.seb[6].Draw(g, 170, 209, AppData.resCom_.img, -1);	
            

            // frame_ % 20 / 5 goes 0, 1, 2, 3, so the arrows step one pixel outward every five
            // frames and jump back every 20 frames. Example: at frame 7 the offset is 1, so the
            // left arrow sits at TYPE_TAP_JOY - ARROR_WIDTH - 7. Both arrows use sprite 16 at y 47
            // under touch id 1.
            if(type_ == 36){
    		    GameView.AddTouch(g, 1, TYPE_TAP_JOY - ARROR_WIDTH - 6 - frame_ % 20 / 5, 47, AppData.resCom_.seb[16], 3 , 16); 
    		    GameView.AddTouch(g, 1, TYPE_TAP_JOY + ARROR_WIDTH + 3 + frame_ % 20 / 5, 47, AppData.resCom_.seb[16], 2 , 18);             
            }
            

        }
        


    }
}
